/*
 * Runs the dongle check with no key attached and expects it to print only 000.
 */
using Xunit;

namespace Telveria.Tests.Programs
{
    public class DongleCheckForNSISInstallerTests
    {
        [Fact]
        public void Without_a_key_it_prints_000()
        {
            Assert.Equal("000", ProgramRunner.Run("DongleCheckForNSISInstaller.exe", "").Trim());
        }
    }
}
