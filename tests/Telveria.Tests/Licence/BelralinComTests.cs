/*
 * Runs the Ascent host's Main in-process with no licence present, feeding it one chain of
 * BELRALIN_COM calls, and checks that each call's printed result shows the refusal. A UI-thread
 * timer plays the user who closes the licence wizard that ShowLicenseForm opens. The console is
 * redirected for the run so the output can be matched afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RensaTra;
using Xunit;
using static Telveria.Tests.Licence.LicenceTestHelper;

namespace Telveria.Tests.Licence
{
    // 015 I_BELRALIN_COM, called as the Delphi Ascent host does (apps/AscentHost)
    public class BelralinComTests
    {
        [Fact]
        public void BELRALIN_COM_refuses_without_a_licence()
        {
            string output = null;
            bool wizardShown = false;
            string folder = UserFolder("belralin", userFolder => OnUiThread(() =>
            {
                // the user closes the licence wizard that ShowLicenseForm opens
                Timer user = new Timer();
                // This is a Windows Forms timer, so its ticks run on the UI thread, and only while
                // that thread pumps messages, such as while the wizard is shown.
                user.Interval = 200;
                user.Tick += delegate
                {
                    // ToArray takes a copy first, since closing a form removes it from
                    // Application.OpenForms while the loop is still running.
                    foreach (Form form in Application.OpenForms.Cast<Form>().OfType<GetLicenseWizard>().ToArray())
                    {
                        wizardShown = true;
                        form.Close();
                    }
                };
                user.Start();
                StringWriter writer = new StringWriter();
                TextWriter console = Console.Out;
                Console.SetOut(writer);
                try
                {
                    // The command line is split on single spaces, so no argument may contain a
                    // space; "--" separates one call from the next.
                    AscentHost.Program.Main(("BELRALIN_COM StartSecurity Ascent 0 -- IsUserLicensedToRun COMMUNICATE_ANY_VB" +
                        " -- IsUserLicensedToUseVB 123456 -- IsSecurityStillValidForApp Ascent false -- IsDongleConnected" +
                        " -- IsInDemo -- GetCLK -- GetFeaturesString -- GetAscentMode -- GetAllRegions -- IsMachineBlacklisted" +
                        " -- ShowLicenseForm Ascent false 0 -- IsLicenseManagementFormVisible").Split(' '));
                }
                finally
                {
                    // Restoring in finally means a throw from Main still leaves later tests with
                    // the real console and no live timer.
                    Console.SetOut(console);
                    user.Dispose();
                }
                // Dropping carriage returns lets the expected strings below use "\n" alone.
                output = writer.ToString().Replace("\r", "");
            }));

            Assert.Contains("StartSecurity done\n  status = -1\n", output);
            Assert.Contains("IsUserLicensedToRun returned False\n", output);
            Assert.Contains("IsUserLicensedToUseVB returned False\n", output);
            Assert.Contains("IsSecurityStillValidForApp returned False\n  needUpdate = False\n", output);
            Assert.Contains("IsDongleConnected returned False\n", output);
            Assert.Contains("IsInDemo returned False\n", output);
            Assert.Contains("GetCLK returned \n", output);
            Assert.Contains("GetFeaturesString returned \n", output);
            Assert.Contains("GetAscentMode returned 0\n", output);
            Assert.Contains("GetAllRegions returned 0\n", output);
            Assert.Contains("IsMachineBlacklisted returned False\n", output);
            Assert.Contains("ShowLicenseForm done\n  needUpdate = False\n", output);
            Assert.Contains("IsLicenseManagementFormVisible returned False\n", output);
            Assert.True(wizardShown);
            Assert.True(Directory.Exists(folder));
        }
    }
}
