using System;
using System.IO;
using System.Text;
using Telveria.Common.IO;
using Telveria.Common.Zip;
using Xunit;

namespace Telveria.Tests.Common
{
    public class StreamTests
    {
        [Fact]
        public void SlipStreamSpillsToATempFile()
        {
            SlipStream stream = new SlipStream("spill-test");
            try
            {
                byte[] block = new byte[1024 * 1024];
                for (int i = 0; i < block.Length; i++)
                    block[i] = (byte)i;
                stream.Write(block, 0, block.Length);
                Assert.Equal(SlipStreamType.Memory, stream.SlipStreamType);
                for (int i = 0; i < 10; i++)
                    stream.Write(block, 0, block.Length);
                stream.WriteLine("end");

                Assert.Equal(SlipStreamType.File, stream.SlipStreamType);
                string file = stream.FileName;
                Assert.True(File.Exists(file));
                Assert.StartsWith(Path.Combine(Path.GetTempPath(), "slipstream"), file);
                Assert.Equal(11 * block.Length + 5, stream.Length);

                stream.Seek(5 * block.Length + 300, SeekOrigin.Begin);
                Assert.Equal(300 % 256, stream.ReadByte());
                stream.Seek(-5, SeekOrigin.End);
                Assert.Equal("end", stream.ReadLine());
                stream.RemoveFile();
                Assert.False(File.Exists(file));
            }
            finally
            {
                stream.RemoveFile();
            }
        }

        [Fact]
        public void WritesAcrossTheEndThenMove()
        {
            string target = Path.Combine(ProgramRunner.TempFolder("slipmove"), "moved.bin");
            SlipStream stream = new SlipStream("straddle-test");
            stream.Write(Encoding.ASCII.GetBytes("0123456789"), 0, 10);
            stream.Seek(5, SeekOrigin.Begin);
            stream.Write(Encoding.ASCII.GetBytes("xxABCDEFGHIJ"), 2, 10);
            stream.Seek(-1, SeekOrigin.Current);
            stream.Write("KL");
            stream.Seek(-1, SeekOrigin.End);
            stream.WriteByte((byte)'!');
            Assert.True(stream.EndOfStream);
            stream.Move(target);
            Assert.Equal("01234ABCDEFGHIK!", File.ReadAllText(target));

            SlipStream onFile = new SlipStream(target, FileMode.Open); // a file opened by name is moved as it is
            onFile.Move(target + ".2");
            Assert.Equal("01234ABCDEFGHIK!", File.ReadAllText(target + ".2"));
        }

        [Fact]
        public void MoveAfterASpillThatFailedEnds()
        {
            string folder = ProgramRunner.TempFolder("slipblocked");
            string target = Path.Combine(folder, "kept.bin");
            File.WriteAllText(Path.Combine(folder, "file"), "");
            SlipStream.Clear();
            SlipStream.Add(1, 16);
            SlipStream.Add(3, -1, Path.Combine(folder, "file", "spill"));
            try
            {
                SlipStream stream = new SlipStream("blocked-test");
                Assert.ThrowsAny<Exception>(() => stream.Write(new byte[20], 0, 20));
                Assert.True(System.Threading.Tasks.Task.Run(() => stream.Move(target)).Wait(10000));
                Assert.Equal(20, new FileInfo(target).Length);
            }
            finally
            {
                SlipStream.Clear();
            }
        }

        [Fact]
        public void SlipStreamDisposeRemovesItsTempFile()
        {
            string first, second;
            using (SlipStream stream = new SlipStream("dispose-test"))
            {
                stream.Write("data");
                first = stream.FileName;
                Assert.True(File.Exists(first));
            }
            SlipStream other = new SlipStream("dispose-test");
            other.Write("data");
            second = other.FileName;
            other.Dispose();
            Assert.False(File.Exists(first));
            Assert.False(File.Exists(second));
        }

        [Fact]
        public void SlipStreamFromDataReadsFromItsStart()
        {
            SlipStream stream = new SlipStream(Encoding.ASCII.GetBytes("abc\r\n"));
            Assert.Equal("abc", stream.ReadLine());
            stream.Seek(0, SeekOrigin.End);
            stream.WriteLine("Lager Süd");
            stream.Write('€');
            stream.WriteLine('°');
            stream.Seek(5, SeekOrigin.Begin);
            Assert.Equal("Lager Süd", stream.ReadLine());
            Assert.Equal("€°", stream.ReadLine());
        }

        [Fact]
        public void EncryptedFileWrittenAndReadBack()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("efile"), "data.efx");
            EFile writer = new EFile(file, FileMode.Create);
            writer.SetPassword("vbServer", EFileEnc.SHA256);
            byte[] text = Encoding.ASCII.GetBytes("0123456789");
            writer.Write(text, 0, 4);
            writer.Write(text, 4, 6);
            writer.SetLength(writer.Length);
            Assert.Equal(10, writer.Position);
            writer.Close();

            byte[] raw = File.ReadAllBytes(file);
            Assert.Equal(15, raw.Length);
            Assert.Equal((byte)EFileEnc.SHA256, raw[4]);
            Assert.DoesNotContain("0123", Encoding.ASCII.GetString(raw));

            EFile reader = new EFile(file, FileMode.Open);
            reader.SetPassword("vbServer");
            Assert.Equal(0, reader.Position);
            Assert.Equal(10, reader.Length);
            byte[] buffer = new byte[3];
            reader.Read(buffer, 0, 3);
            Assert.Equal("012", Encoding.ASCII.GetString(buffer));
            reader.Position = reader.Position + 2;
            reader.Read(buffer, 0, 3);
            Assert.Equal("567", Encoding.ASCII.GetString(buffer));
            reader.Seek(-6, SeekOrigin.Current);
            Assert.Equal("23456789", Encoding.ASCII.GetString(reader.ReadALL()));
            reader.Seek(-2, SeekOrigin.End);
            Assert.Equal("89", Encoding.ASCII.GetString(reader.ReadALL()));
            reader.Close();

            EFile wrong = new EFile(file, FileMode.Open);
            wrong.SetPassword("other");
            Assert.NotEqual("0123456789", Encoding.ASCII.GetString(wrong.ReadALL()));
            wrong.Close();
        }

        [Fact]
        public void CompressesABufferLongerThan64K()
        {
            byte[] text = Encoding.ASCII.GetBytes(new StringBuilder().Insert(0, "the quick brown fox jumps over the lazy dog ", 1800).ToString());
            Assert.True(text.Length > 70000);
            Assert.Equal(text, LCompress.Decompression(LCompress.Compression(text, text.Length)));
        }

        [Fact]
        public void ArchiveAddListExtract()
        {
            string folder = ProgramRunner.TempFolder("lzip");
            string source = Path.Combine(folder, "source");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "ü.txt"), "umlaut file");
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), new string('b', 40000));
            Directory.CreateDirectory(Path.Combine(source, ".config"));
            File.WriteAllText(Path.Combine(source, ".config", "c.txt"), "dot folder");

            string archive = Path.Combine(folder, "data.lz");
            using (MyLZip zip = new MyLZip(archive, FileMode.Create, "secret"))
            {
                Assert.True(zip.Add(source, null, true));
                // its last block holds one byte, an "F", as a header's first byte
                Assert.True(zip.Add(new MemoryStream(Encoding.ASCII.GetBytes(new string('F', 0x4001))), "F.txt"));
                Assert.True(zip.Add(new MemoryStream(Encoding.UTF8.GetBytes("from a stream")), "notes.txt"));
                Assert.True(zip.Add(new MemoryStream(new byte[] { 7 }), "one.bin"));
            }
            Assert.True(MyLZip.Check(archive, "secret"));
            Assert.False(MyLZip.Check(archive, null));

            using (MyLZip zip = new MyLZip(archive, FileMode.Open, "secret"))
            {
                Assert.Equal("umlaut file", Encoding.UTF8.GetString(zip.GetFile("ü.txt")));
                Assert.Equal("from a stream", Encoding.UTF8.GetString(zip.GetFile("notes.txt")));
                Assert.Equal(new byte[] { 7 }, zip.GetFile("one.bin"));
                string target = Path.Combine(folder, "out");
                Assert.True(zip.GetAll(target));
                Assert.Equal(new string('b', 40000), File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
                Assert.Equal("umlaut file", File.ReadAllText(Path.Combine(target, "ü.txt")));
                Assert.Equal("dot folder", File.ReadAllText(Path.Combine(target, ".config", "c.txt")));
            }

            // an unencrypted archive listed in an index and read through the cache
            string plain = Path.Combine(folder, "plain.lz");
            using (MyLZip zip = new MyLZip(plain, FileMode.Create, null))
                zip.Add(source, null, true);
            using (MyLZip zip = new MyLZip(plain, FileMode.Open, null))
                Assert.True(zip.GenerateIndex(plain + ".LZI"));
            Assert.Contains("\tü.txt\t11\t", File.ReadAllText(plain + ".LZI"));
            // cut short inside the file of its subfolder: not extracted whole
            byte[] cut = File.ReadAllBytes(plain);
            Array.Resize(ref cut, cut.Length - 9);
            File.WriteAllBytes(plain + ".cut", cut);
            using (MyLZip zip = new MyLZip(plain + ".cut", FileMode.Open, null))
                Assert.False(zip.GetAll(Path.Combine(folder, "cut")));
            using (MyLZipCache cache = new MyLZipCache(plain + ".LZI"))
            {
                SlipStream b = cache.LocateFile("sub/b.txt");
                Assert.Equal(40000, b.Length);
                b.RemoveFile();
                Assert.Equal("umlaut file", cache.LocateFile("ü.txt").CompleteDataString);
            }
        }

        [Fact]
        public void ArchiveOfAFolderWithAFileInUseIsNotComplete()
        {
            string source = ProgramRunner.TempFolder("lzipbusy");
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            string busy = Path.Combine(source, "sub", "busy.txt");
            File.WriteAllText(busy, "b");
            using (new FileStream(busy, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (MyLZip zip = new MyLZip(new MemoryStream(), FileMode.Create, null))
                Assert.False(zip.Add(source, null, true));
        }

        [Fact]
        public void ArchiveFoldersDeepReadThroughTheCache()
        {
            string folder = ProgramRunner.TempFolder("lzipdeep");
            string source = Path.Combine(folder, "source");
            foreach (string branch in new[] { "a", "c" })
            {
                Directory.CreateDirectory(Path.Combine(source, "sub", branch, "deeper"));
                File.WriteAllText(Path.Combine(source, "sub", branch, "deeper", branch + ".txt"), branch + " down");
            }
            string archive = Path.Combine(folder, "deep.lz");
            using (MyLZip zip = new MyLZip(archive, FileMode.Create, null))
                zip.Add(source, null, true);
            using (MyLZip zip = new MyLZip(archive, FileMode.Open, null))
                Assert.True(zip.GenerateIndex(archive + ".LZI"));
            // both branches go down to sub/x/deeper/ and back up: the second lies in sub/ again
            using (MyLZipCache cache = new MyLZipCache(archive + ".LZI"))
                foreach (string branch in new[] { "a", "c" })
                    Assert.Equal(branch + " down", cache.LocateFile("sub/" + branch + "/deeper/" + branch + ".txt").CompleteDataString);
        }
    }
}
