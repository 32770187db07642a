/*
 * Tests for the time zone table, folder copying and folder name encoding, spectrum peak picking,
 * and running an external program. The folder and program tests work in folders from
 * ProgramRunner.TempFolder, and the peak test uses a hand-made 64-bin spectrum, so the expected
 * values there can be traced from the test's own data.
 */
using System.Collections.Generic;
using System.IO;
using Telveria.Common.IO;
using Telveria.Common.Signal;
using Telveria.Common.Time;
using Telveria.Common.Windows;
using Xunit;

namespace Telveria.Tests.Common
{
    public class HelperTests
    {
        [Fact]
        public void TimeZoneLookups()
        {
            Assert.Equal(TimeZoneID.GMT, WindowsTimeZone.GMT);
            Assert.Equal("GMT Standard Time", WindowsTimeZone.getTimeZoneStdName(TimeZoneID.GMT));
            TimeZoneID tokyo = WindowsTimeZone.getTimeZoneID("Tokyo Standard Time");
            // 32400 is the offset in seconds: 9 hours × 3600.
            Assert.Equal(32400, WindowsTimeZone.getTimeZoneOffset(tokyo));
            Assert.Equal("(GMT+09:00) Osaka, Sapporo, Tokyo", WindowsTimeZone.getTimeZoneName(tokyo));
            Assert.Equal(tokyo, WindowsTimeZone.getTimeZoneID("(GMT+09:00) Osaka, Sapporo, Tokyo"));
            // An unknown name gives NONE, and NONE's display name falls back to GMT's.
            Assert.Equal(TimeZoneID.NONE, WindowsTimeZone.getTimeZoneID("Mars Standard Time"));
            Assert.Equal(WindowsTimeZone.getTimeZoneName(TimeZoneID.GMT), WindowsTimeZone.getTimeZoneName(TimeZoneID.NONE));

            string[] list = WindowsTimeZone.getTimeZonesList();
            // The list's first entry is the GMT-12:00 zone.
            Assert.StartsWith("(GMT-12:00)", list[0]);
            Assert.Contains("(GMT+09:00) Osaka, Sapporo, Tokyo", list);
        }

        [Fact]
        public void FolderCopyDeleteAndNames()
        {
            string folder = ProgramRunner.TempFolder("folders");
            string source = Path.Combine(folder, "src");
            Directory.CreateDirectory(Path.Combine(source, "deep"));
            File.WriteAllText(Path.Combine(source, "a.vbt"), "A");
            File.WriteAllText(Path.Combine(source, "skip.txt"), "S");
            File.WriteAllText(Path.Combine(source, "deep", "b.vbt"), "B");

            string target = Path.Combine(folder, "copy");
            // Copy applies the pattern in subfolders too: deep/b.vbt is copied along with its
            // folder, while skip.txt does not match and stays behind.
            Assert.True(FolderHelper.Copy(source, "*.vbt", target));
            Assert.Equal("B", File.ReadAllText(Path.Combine(target, "deep", "b.vbt")));
            Assert.False(File.Exists(Path.Combine(target, "skip.txt")));
            // Delete removes the folder together with its contents.
            FolderHelper.Delete(target);
            Assert.False(Directory.Exists(target));

            string guid;
            string encoded = FolderHelper.EncodeFolderName("Site 1/Pumps_ü", "{42}");
            // Slash, underscore and ü become _ plus their UTF-8 byte values in hex (2F, 5F, C3
            // BC), while the space stays. The second argument follows in square brackets, with its
            // braces encoded as _7B and _7D. Decoding gives back both the name and that value.
            Assert.Equal("Site 1_2FPumps_5F_C3_BC[_7B42_7D]", encoded);
            Assert.Equal("Site 1/Pumps_ü", FolderHelper.DecodeFolderName(encoded, out guid));
            Assert.Equal("{42}", guid);
        }

        [Fact]
        public void SpectrumPeaks()
        {
            double[] spectrum = new double[64];
            spectrum[9] = 2; spectrum[10] = 5; spectrum[11] = 2;
            spectrum[30] = 1; spectrum[31] = 3; spectrum[32] = 1;
            spectrum[50] = 0.2;

            // Bins 9 to 11 and bins 30 to 32 each form one peak, and the lone 0.2 at bin 50 is not
            // reported. The expected 5.5 for bin 10 equals (10 + 1) × 0.5, the last argument.
            List<SpectrumPeak> peaks = SignalProcess.GetSpectrumPeaks(spectrum, false, 0, 0, 10, false, 0.5);
            Assert.Equal(2, peaks.Count);
            Assert.Equal(10, peaks[0].BinNumber);
            Assert.Equal(5, peaks[0].Value);
            Assert.Equal(5.5, peaks[0].FrequencyOrOrders);
            Assert.Equal(31, peaks[1].BinNumber);

            // With interpolation on, the peak value is expected above the raw 5, and the position
            // is shifted off the bin: (10 − 1/7 + 1) × 1.
            List<SpectrumPeak> interpolated = SignalProcess.GetSpectrumPeaks(spectrum, true, 0, 0, 0, true, 1);
            Assert.Equal(2, interpolated.Count);
            Assert.True(interpolated[0].Interpolated);
            Assert.Equal(10 - 1.0 / 7 + 1, interpolated[0].FrequencyOrOrders, 6);
            Assert.True(interpolated[0].Value > 5);
        }

        [Fact]
        public void RunsAProgram()
        {
            int exitCode;
            string folder = ProgramRunner.TempFolder("execute");
            // The child runs in the given folder, as the pwd output written into where.txt shows.
            // A nonzero exit code still counts as Success, and the code itself comes back through
            // exitCode.
            Assert.Equal(ExecuteResult.Success, CommandExecute.Execute(folder, "/bin/sh", "-c \"pwd > where.txt; exit 3\"", false, out exitCode));
            Assert.Equal(3, exitCode);
            Assert.Equal(folder, File.ReadAllText(Path.Combine(folder, "where.txt")).Trim());
            // A program path that does not exist gives MissingFile and an exit code of -1.
            Assert.Equal(ExecuteResult.MissingFile, CommandExecute.Execute("/no/such/program", "", out exitCode));
            Assert.Equal(-1, exitCode);
        }
    }
}
