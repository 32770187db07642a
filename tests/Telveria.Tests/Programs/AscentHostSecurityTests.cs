/*
 * Drives AscentHost from the command line to call methods on the security COM classes and checks
 * the printed results. Each argument string names a class, then a method and its arguments, with
 * further calls separated by "--". The host prints values as "name = value" lines and results as
 * "method returned value". The tests cover the dongle class with no dongle present, the demo and
 * online manager variants, and the errors and exit codes for an unknown class or method.
 */
using Xunit;

namespace Telveria.Tests.Programs
{
    // AscentHost doing the Delphi host's part for 011's COM classes
    public class AscentHostSecurityTests
    {
        private const string Exe = "AscentHost.exe";

        [Fact]
        public void AscentSecurity_refuses_without_a_dongle()
        {
            string output = ProgramRunner.Run(Exe, "AscentSecurity.AscentSecurity InitialiseSecurity 0 \"\" -- IsInitialized -- IsUserLicensedToRun ENABLEOPC -- SecurityStillValid -- GetDongleSerialNumber");
            Assert.Contains("status = -1", output);
            Assert.Contains("errMessage = Dongle is not connected.", output);
            Assert.Contains("IsInitialized returned False", output);
            Assert.Contains("IsUserLicensedToRun returned False", output);
            Assert.Contains("SecurityStillValid returned False", output);
            // Carriage returns are stripped so the empty serial number matches as "returned "
            // followed directly by a line feed, whatever line endings the host writes.
            Assert.Contains("GetDongleSerialNumber returned \n", output.Replace("\r", ""));
        }

        [Fact]
        public void Demo_security_licenses_only_demo_mode()
        {
            string output = ProgramRunner.Run(Exe, "DemoAscentSecurity InitialiseSecurity 9 x -- IsUserLicensedToRun DEMO_MODE -- IsUserLicensedToRun ENABLEOPC -- GetAscentMode -- IsInDemo -- CheckExpiry 0 true");
            Assert.Contains("status = 0", output);
            // Both licence checks are matched as one adjacent pair, so their order is checked too:
            // DEMO_MODE is true, then ENABLEOPC is false.
            Assert.Contains("IsUserLicensedToRun returned True\nIsUserLicensedToRun returned False", output.Replace("\r", ""));
            Assert.Contains("GetAscentMode returned Ascent Level 2", output);
            Assert.Contains("IsInDemo returned True", output);
            Assert.Contains("days_left = 65535", output);
        }

        [Fact]
        public void Online_manager_security_licenses_every_feature_at_level_3()
        {
            string output = ProgramRunner.Run(Exe, "OnlineManagerSecurity InitialiseSecurity 9 x -- IsUserLicensedToRun ENABLEOPC -- GetAscentMode -- IsInDemo");
            Assert.Contains("status = 0", output);
            Assert.Contains("IsUserLicensedToRun returned True", output);
            Assert.Contains("GetAscentMode returned Ascent Level 3", output);
            Assert.Contains("IsInDemo returned False", output);
        }

        [Fact]
        public void Unknown_class_or_method_is_reported()
        {
            // An unknown class is expected to exit with code 2, and an unknown method on a known
            // class with code 1; Run is given the expected exit code.
            Assert.Contains("no COM class NoSuchThing", ProgramRunner.Run(Exe, "NoSuchThing Foo", exitCode: 2));
            Assert.Contains("NoSuchMethod: no such method", ProgramRunner.Run(Exe, "DemoAscentSecurity NoSuchMethod", exitCode: 1));
        }
    }
}
