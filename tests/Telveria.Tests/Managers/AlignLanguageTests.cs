using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Telveria.Tests.OPC;
using Telveria.vbXManager;
using Xunit;

namespace Telveria.Tests.Managers
{
    // each manager dialog takes the language Ascent (the Delphi host) keeps for the program
    public class AlignLanguageTests
    {
        [Fact]
        public void Each_dialog_opens_in_the_language_of_the_host()
        {
            const string key = @"HKEY_CURRENT_USER\Software\Borland\Locales";
            string program = Application.ExecutablePath;
            object before = Registry.GetValue(key, program, null);
            Registry.SetValue(key, program, "DE");
            List<string> cultures = new List<string>();
            try
            {
                foreach (Func<Form> open in new Func<Form>[] { () => new AddMerinoForm(""),
                    () => new AddOnlineForm("", DeviceType.RangerStation), () => new ChangeOnlineForm("") })
                {
                    Dialogs.Run(() =>
                    {
                        Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
                        using (Form form = open())
                        {
                            cultures.Add(form.GetType().Name + " " + Thread.CurrentThread.CurrentUICulture.Name);
                            form.ShowDialog();
                        }
                    }, form =>
                    {
                        form.Close();
                        return true;
                    });
                }
            }
            finally
            {
                using (RegistryKey locales = Registry.CurrentUser.OpenSubKey(@"Software\Borland\Locales", true))
                {
                    if (before == null)
                        locales.DeleteValue(program, false);
                    else
                        locales.SetValue(program, before);
                }
            }
            Assert.Equal(new[] { "AddMerinoForm de", "AddOnlineForm de", "ChangeOnlineForm de" }, cultures);
        }
    }
}
