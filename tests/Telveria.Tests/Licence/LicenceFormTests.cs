/*
 * Drives four licence dialogs on their own STA threads and checks what they read from
 * ExternalInfo.txt in a redirected user folder. A test that needs the file first writes one
 * tab-separated line for the form's key with WriteInfo inside UserFolder. It then builds the form
 * in OnUiThread, shows it and pumps messages once, so the load handlers have run before any
 * control is read. Controls are reached by name with Find and buttons are pressed with
 * PerformClick, so the order of clicks walks the wizard pages as a user would.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LanmeVia.Controls;
using RensaTra;
using RensaTra.AddVBwizard;
using RensaTra.Forms;
using Telveria.Common.INI;
using Telveria.Protocol.LMWebServiceExchange;
using Xunit;
using static Telveria.Tests.Licence.LicenceTestHelper;

namespace Telveria.Tests.Licence
{
    // 015 forms under Xvfb: AddVBform, CustomerRegForm, DongleTradeInWizard, GetLicenseWizard
    public class LicenceFormTests
    {
        /// <summary>
        /// Overwrites ExternalInfo.txt in UTF-16 with a comment header naming the columns (form,
        /// manually, text, link, info) and one data line. Each call replaces whatever an earlier
        /// call in the same folder wrote.
        /// </summary>
        private static void WriteInfo(string userFolder, string line)
        {
            File.WriteAllText(Path.Combine(userFolder, "ExternalInfo.txt"), "# form\tmanually\ttext\tlink\tinfo\n" + line + "\n", Encoding.Unicode);
        }

        [Fact]
        public void AddVBform_saves_the_request_and_goes_to_done()
        {
            UserFolder("addvb", userFolder =>
            {
                // The info column's "|" separated parts come back in lblInfo joined by newlines.
                // The text column, not the link column, becomes the link label's caption.
                WriteInfo(userFolder, "addOnVB_form\tmanually\t+44 1632 960123\thttp://www.vendor.example/\tTelveria Service|Northwind");
                OnUiThread(() =>
                {
                    using (AddVBform form = new AddVBform())
                    {
                        form.Show();
                        // Lets the load and show handlers, which fill the labels from the info
                        // file, finish before the asserts read them.
                        Application.DoEvents();
                        Assert.Equal("Telveria Service\nNorthwind", Find<Label>(form, "lblInfo").Text);
                        Assert.Equal("+44 1632 960123", Find<LinkLabel>(form, "labelLink").Text);

                        Wizard wizard = Find<Wizard>(form, "dongleTradeInWiz");
                        // Two Next presses move from the first page to wizardPage3, where the
                        // trade-in fields are.
                        Find<Button>(form, "nextButton").PerformClick();
                        Find<Button>(form, "nextButton").PerformClick();
                        Assert.Equal("wizardPage3", wizard.SelectedPage.Name);
                        Find<MaskedTextBox>(form, "fixedNumberTextBox").Text = "01632 960000";
                        Find<MaskedTextBox>(form, "mobileNumberTextBox").Text = "07700 900000";
                        Find<TextBox>(form, "textBox3").Text = "123456";
                        Find<TextBox>(form, "textBox4").Text = "second vbX";
                        // btnExtButton writes the four fields to TradeInPerfectTools.txt in the
                        // order fixed, mobile, textBox3, textBox4, each followed by "\n". It also
                        // moves the wizard to the page whose StateID is "done".
                        Find<Button>(form, "btnExtButton").PerformClick();

                        Assert.Equal("done", wizard.SelectedPage.StateID);
                        Assert.True(Find<Panel>(form, "emailPanel").Visible);
                        string path = Find<TextBox>(form, "textBox2").Text;
                        // The expected path joins the user folder with a backslash, as the form
                        // builds it, whatever the platform's separator.
                        Assert.Equal(PathOperation.GetUserFolderPath() + @"\TradeInPerfectTools.txt", path);
                        Assert.Equal("01632 960000\n07700 900000\n123456\nsecond vbX\n", File.ReadAllText(path));
                    }
                });
            });
        }

        /// <summary>
        /// Needs no info file: the contact choice comes from the configuration or the customer
        /// object passed to the constructor.
        /// </summary>
        [Fact]
        public void CustomerRegForm_takes_the_contact_choice_from_the_config_and_quits()
        {
            OnUiThread(() =>
            {
                XmlIni config = new XmlIni(null, "configuration");
                // CST07 set to "1" selects "Telephone" in comboBox1. A fresh configuration with an
                // empty LicenseCustomerOb leaves it at "Any", as the second form checks.
                config["CST07"].Value = "1";
                using (CustomerRegForm form = new CustomerRegForm("TEST0CLK0001", config))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("Telephone", Find<ComboBox>(form, "comboBox1").SelectedItem);
                    // button2 hides the form, which the next assert checks through Visible.
                    Find<Button>(form, "button2").PerformClick();
                    Assert.False(form.Visible);
                }
                using (CustomerRegForm form = new CustomerRegForm("TEST0CLK0001", new XmlIni(null, "configuration"), new LicenseCustomerOb()))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("Any", Find<ComboBox>(form, "comboBox1").SelectedItem);
                    form.Close();
                }
            });
        }

        [Fact]
        public void DongleTradeInWizard_shows_the_return_text_and_cancels()
        {
            UserFolder("tradein", userFolder =>
            {
                // With an empty link column, label1 shows the text column followed by each "|"
                // part of the info column, each on its own line.
                WriteInfo(userFolder, "dongleReturnForm\tmanually\tReturn the dongle to Telveria\t\tNorthwind|Unit 4");
                OnUiThread(() =>
                {
                    using (DongleTradeInWizard form = new DongleTradeInWizard())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal("Return the dongle to Telveria\nNorthwind\nUnit 4", Find<Label>(form, "label1").Text);
                        // The Next button's caption changes to "&Finish" once the wizard reaches
                        // its last page, wizardPage2.
                        Assert.Equal("&Next >", Find<Button>(form, "nextButton").Text);
                        Find<Button>(form, "nextButton").PerformClick();
                        Assert.Equal("wizardPage2", Find<Wizard>(form, "dongleTradeInWiz").SelectedPage.Name);
                        Assert.Equal("&Finish", Find<Button>(form, "nextButton").Text);
                        // Cancel both sets DialogResult.Cancel and hides the form.
                        Find<Button>(form, "cancelButton").PerformClick();
                        Assert.Equal(DialogResult.Cancel, form.DialogResult);
                        Assert.False(form.Visible);
                    }
                });
            });
        }

        [Fact]
        public void GetLicenseWizard_shows_the_licence_text_and_link()
        {
            UserFolder("getlicence", userFolder =>
            {
                // A sixth column gives the caption of llbByClicked. The later WriteInfo call drops
                // it to check the fallback.
                WriteInfo(userFolder, "getLicenceForm\tmanually\tGet a licence\t\tNorthwind|Service\tLicence form");
                OnUiThread(() =>
                {
                    using (GetLicenseWizard form = new GetLicenseWizard())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal("Get a licence\nNorthwind\nService", Find<Label>(form, "label1").Text);
                        Assert.Equal("Licence form", Find<LinkLabel>(form, "llbByClicked").Text);

                        Find<Button>(form, "btnAssure").PerformClick();
                        Assert.Equal("wizardPage2", Find<Button>(form, "btnAssure").Parent.Name);
                        form.Close();
                    }
                });
                // Overwrites the file with only the form, manually and text columns. label1 then
                // shows the text alone and llbByClicked falls back to its built-in caption.
                WriteInfo(userFolder, "getLicenceForm\tmanually\tGet a licence");
                // A second OnUiThread call gives the new form its own thread, started after the
                // first form has closed.
                OnUiThread(() =>
                {
                    using (GetLicenseWizard form = new GetLicenseWizard())
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.Equal("Get a licence", Find<Label>(form, "label1").Text);
                        Assert.Equal("Telveria licence request", Find<LinkLabel>(form, "llbByClicked").Text);
                        form.Close();
                    }
                });
            });
        }
    }
}
