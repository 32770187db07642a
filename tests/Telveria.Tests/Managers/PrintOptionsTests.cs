using System;
using System.Windows.Forms;
using Telveria.Common.Print;
using Telveria.Tests.OPC;
using Xunit;

namespace Telveria.Tests.Managers
{
    // the PrintOptions control, on a form under Xvfb
    public class PrintOptionsTests
    {
        [Fact]
        public void PrintOptions_fills_the_print_info_from_the_choices()
        {
            Dialogs.Run(() =>
            {
                PrintOptions options = new PrintOptions();
                using (Form form = new Form())
                {
                    form.Controls.Add(options);
                    form.Show();
                    int changes = 0;
                    options.onChange += () => changes++;
                    Func<string, Control> control = name => Dialogs.Control<Control>(form, name);

                    // the default printer: the first one, its first paper, port 18, portrait
                    Assert.Equal(PrintCE.PrinterTypes[0].Display, control("CBPrinterType").Text);
                    Assert.Equal(18, options.PrintInfo.port);
                    Assert.True(options.PrintInfo.portrait);

                    ((ComboBox)control("CBPaperType")).SelectedIndex = 1;
                    DataMap paper = PrintCE.PrinterTypes[0].PaperOptions[1];
                    Assert.Equal(paper.Width, options.PrintInfo.paper_width);
                    Assert.Equal(paper.Height, options.PrintInfo.paper_height);
                    Assert.Equal(paper.DHeight + "\"", control("TBHeight").Text);

                    // the network path is asked for the network port (14) only, the one network printing alone selects
                    ComboBox port = (ComboBox)control("CBPort");
                    port.SelectedIndex = Array.FindIndex(PrintCE.PortOptions, p => p.Display == "Network");
                    Assert.Equal(14, options.PrintInfo.port);
                    Assert.True(control("TBNetworkPath").Enabled);
                    control("TBNetworkPath").Text = @"\\server\printer";
                    Assert.Equal(@"\\server\printer", options.PrintInfo.network_path);
                    port.SelectedIndex = Array.FindIndex(PrintCE.PortOptions, p => p.Display == "COM1");
                    Assert.False(control("TBNetworkPath").Enabled);
                    options.NetworkPrintingOnly = true;
                    Assert.Equal(14, options.PrintInfo.port);
                    Assert.True(control("TBNetworkPath").Enabled);

                    ((RadioButton)control("RBLandscape")).Checked = true;
                    Assert.False(options.PrintInfo.portrait);
                    Assert.True(changes >= 5);

                    // the same printer given again with other paper and colour: the combos show them
                    PrintInfo info = options.PrintInfo;
                    info.paper = 0;
                    info.color_mode = 1;
                    options.PrintInfo = info;
                    Assert.Equal(PrintCE.PrinterTypes[0].PaperOptions[0].Display, control("CBPaperType").Text);
                    Assert.Equal(PrintCE.PrinterTypes[0].ColorOptions[1].Display, control("CBColorMode").Text);
                }
            }, form => false);
        }
    }
}
