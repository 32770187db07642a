using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Telveria.Common.IO;
using Telveria.Common.Print;
using Xunit;

namespace Telveria.Tests.Common
{
    public class PrintingTests
    {
        static PrintingTests()
        {
            NativeStandIns.Load();
        }

        /// <summary>The page images of a PDF written by the PrintCE stand-in</summary>
        static Bitmap Page(byte[] pdf, int index)
        {
            string text = Encoding.ASCII.GetString(pdf);
            int pos = -1;
            for (int i = 0; i <= index; i++)
                pos = text.IndexOf("/DCTDecode /Length ", pos + 1);
            int end = text.IndexOf(" >>", pos);
            int length = int.Parse(text.Substring(pos + 19, end - pos - 19));
            int start = text.IndexOf("stream\n", end) + 7;
            return new Bitmap(new MemoryStream(pdf, start, length));
        }

        static int DarkPixels(Bitmap page, Rectangle area)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5)
                        count++;
            return count;
        }

        [Fact]
        public void PagesPrintToAPdfFile()
        {
            string pdf = Path.Combine(ProgramRunner.TempFolder("print"), "report.pdf");
            PrinterController controller = new PrinterController(new PrintCE());
            controller.PdfFile = pdf;
            int width = controller.PageWidth;

            PrintPage page = controller.NewPage();
            page.Writeln("Vibration report");
            Bitmap logo = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(logo))
                g.Clear(Color.Black);
            float imageTop = page.CurrentY;
            page.Write(logo);
            page.NextLine();
            float belowImage = page.CurrentY;
            page.Writeln("Machine 7");
            PrintPage second = page.NextPage();
            second.DrawRectangle(Color.Black, 3, 100, 100, 200, 100);

            Assert.True(controller.Print(), controller.LastError);

            byte[] data = File.ReadAllBytes(pdf);
            string text = Encoding.ASCII.GetString(data);
            Assert.StartsWith("%PDF-1.4", text);
            Assert.Contains("/Count 2", text);
            Bitmap first = Page(data, 0), last = Page(data, 1);
            Assert.Equal(width, first.Width);
            Assert.True(DarkPixels(first, new Rectangle(0, 0, 300, 30)) > 50);
            Assert.Equal(imageTop + 40, belowImage);
            Assert.True(DarkPixels(first, new Rectangle(0, (int)belowImage, 300, 30)) > 20);
            Assert.True(DarkPixels(last, new Rectangle(95, 95, 210, 10)) > 500);
            Assert.Equal(0, DarkPixels(last, new Rectangle(0, 0, 90, 90)));
        }

        [Fact]
        public void TextAfterAnImageAtXYPrintsBelowIt()
        {
            string pdf = Path.Combine(ProgramRunner.TempFolder("printxy"), "image.pdf");
            PrinterController controller = new PrinterController(new PrintCE());
            controller.PdfFile = pdf;
            PrintPage page = controller.NewPage();
            Bitmap logo = new Bitmap(30, 15);
            using (Graphics g = Graphics.FromImage(logo))
                g.Clear(Color.Black);
            page.Writeln(logo, 100, 120);
            page.Writeln("Machine 7");
            Assert.True(controller.Print(), controller.LastError);

            Bitmap first = Page(File.ReadAllBytes(pdf), 0);
            Assert.True(DarkPixels(first, new Rectangle(0, 180, 100, 30)) > 20);
            Assert.Equal(0, DarkPixels(first, new Rectangle(0, 120, 100, 60)));
        }

        [Fact]
        public void TextWrittenInPartsContinuesOnTheLine()
        {
            PrintPage page = new PrinterController(new PrintCE()).NewPage();
            page.Write("Machine ");
            float x = page.CurrentX;
            page.Write("7");
            Assert.True(x > 0);
            Assert.True(page.CurrentX > x);
            Assert.Equal(0f, page.CurrentY);
        }

        [Fact]
        public void WithoutAPrinterPrintFails()
        {
            PrinterController controller = new PrinterController(new PrintCE());
            controller.NewPage().Writeln("lost");
            Assert.False(controller.Print());
            Assert.Equal("Connection Errors detected", controller.LastError);
        }

        [Fact]
        public void AsciiPrintingToAFile()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("ascii"), "out.prn");
            PrintASCII printer = new PrintASCII();
            Assert.True(printer.Connect(ASCII_PORT.ASCII_FILE, file));
            Assert.True(printer.SendString("TICKET "));
            Assert.True(printer.SendByte(0x31));
            Assert.True(printer.SendBytes(new byte[] { 0x0D, 0x0A, 0x00 }, 2));
            Assert.Equal(10, printer.SentBytes);
            printer.Disconnect();
            printer.UnInit();
            Assert.Equal("TICKET 1\r\n", File.ReadAllText(file));
            Assert.False(printer.Connect(ASCII_PORT.ASCII_BLUETOOTH_MICROSOFT, ""));
        }
    }
}
