// Stand-in for PrintCE, the .NET class of FieldSoftware's Windows CE printer SDK (PrintCE.dll) that
// 003's PrinterController, PrintPage and BasePrintPage draw through, and whose printer and port lists
// 014's PrintOptions shows. No Windows CE printer can be reached here: the pages are drawn with
// System.Drawing on bitmaps of a 200 dpi page, and EndDoc writes them as a PDF file when PDFFile is
// set; with no PDF file there is no printer to send to and EndDoc answers 2 (connection error).
// Compiled into the library (it uses the library's Telveria.Common.Print types).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Telveria.Common.Print
{
	public class PrintCE
	{
		/// <summary>The SDK's registration key (the stand-in does not ask for one)</summary>
		public static string _TelveriaLicenseKey = "";

		private const float DPI = 200;

		/// <summary>The printers: index, name, color modes and papers (size in inches and in pixels)</summary>
		public static DataMap[] PrinterTypes = new DataMap[] {
			new DataMap(0, "PDF file",
				new DataMap[] { new DataMap(0, "Black and white"), new DataMap(1, "Color") },
				new DataMap[] {
					new DataMap(0, "Letter", 8.5, 11, (int)(8.5 * DPI), (int)(11 * DPI)),
					new DataMap(1, "A4", 8.27, 11.69, (int)(8.27 * DPI), (int)(11.69 * DPI)) }),
		};

		/// <summary>
		/// The ports as 014's PrintOptions lists them: USB (18, its default) first, then the network printer
		/// (14, whose path it asks for; item 1 is the one NetworkPrintingOnly selects), then the others by
		/// their ASCII_PORT number
		/// </summary>
		public static DataMap[] PortOptions = BuildPortOptions();

		private readonly List<Bitmap> _Pages = new List<Bitmap>();
		private Graphics _Graphics;
		private Font _Font;

		public string PDFFile;
		public double PageWidth = PrinterTypes[0].PaperOptions[0].Width;
		public double PageHeight = PrinterTypes[0].PaperOptions[0].Height;
		public double LeftMargin = DPI / 4;
		public double RightMargin = DPI / 4;

		public string FontName = "Arial";
		public double FontSize = 10;
		public bool FontBold, FontItalic, FontUnderline, FontStrike;

		public Color LineColor = Color.Black;
		public double LineWidth = 1;
		/// <summary>Shapes are filled with this color unless it is Color.Empty</summary>
		public Color FillColor = Color.Empty;
		public Color TextColor = Color.Black;
		public TextHorAlign TextHorAlign = TextHorAlign.Left;
		public TextVertAlign TextVertAlign = TextVertAlign.Top;

		private static DataMap[] BuildPortOptions()
		{
			List<DataMap> list = new List<DataMap>();
			list.Add(new DataMap((int)ASCII_PORT.ASCII_USB, "USB"));
			list.Add(new DataMap(14, "Network"));
			foreach (ASCII_PORT port in Enum.GetValues(typeof(ASCII_PORT)))
				if (port < ASCII_PORT.ASCII_NET || port > ASCII_PORT.ASCII_COM12 && port != ASCII_PORT.ASCII_USB)
					list.Add(new DataMap((int)port, port.ToString().Substring("ASCII_".Length)));
			return list.ToArray();
		}

		public override string ToString()
		{
			return "PrintCE (stand-in): " + _Pages.Count + " pages" + (PDFFile != null ? " to " + PDFFile : "");
		}

		#region Document

		public void StartDoc()
		{
			UnInit();
		}

		public void StartPage()
		{
			Bitmap page = new Bitmap((int)PageWidth, (int)PageHeight, PixelFormat.Format24bppRgb);
			page.SetResolution(DPI, DPI);
			_Pages.Add(page);
			if (_Graphics != null)
				_Graphics.Dispose();
			_Graphics = Graphics.FromImage(page);
			_Graphics.Clear(Color.White);
		}

		/// <summary>
		/// Ends the document: 0 when the pages are written to PDFFile, 2 when there is no printer to send them to
		/// </summary>
		public int EndDoc()
		{
			if (string.IsNullOrEmpty(PDFFile))
				return 2;
			using (FileStream fs = new FileStream(PDFFile, FileMode.Create, FileAccess.Write))
				WritePdf(fs);
			return 0;
		}

		public void UnInit()
		{
			if (_Graphics != null)
			{
				_Graphics.Dispose();
				_Graphics = null;
			}
			foreach (Bitmap page in _Pages)
				page.Dispose();
			_Pages.Clear();
		}

		#endregion

		#region Drawing

		private Graphics Page
		{
			get
			{
				if (_Graphics == null)
					StartPage();
				return _Graphics;
			}
		}

		private Font CurrentFont
		{
			get
			{
				FontStyle style = FontStyle.Regular;
				if (FontBold) style |= FontStyle.Bold;
				if (FontItalic) style |= FontStyle.Italic;
				if (FontUnderline) style |= FontStyle.Underline;
				if (FontStrike) style |= FontStyle.Strikeout;
				if (_Font == null || _Font.Name != FontName || _Font.Size != (float)FontSize || _Font.Style != style)
				{
					if (_Font != null)
						_Font.Dispose();
					_Font = new Font(FontName, (float)FontSize, style, GraphicsUnit.Point);
				}
				return _Font;
			}
		}

		private static Rectangle Box(int x1, int y1, int x2, int y2)
		{
			return Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
		}

		public void DrawEllipse(int x1, int y1, int x2, int y2)
		{
			Rectangle box = Box(x1, y1, x2, y2);
			if (FillColor != Color.Empty)
				using (Brush brush = new SolidBrush(FillColor))
					Page.FillEllipse(brush, box);
			using (Pen pen = new Pen(LineColor, (float)LineWidth))
				Page.DrawEllipse(pen, box);
		}

		public void DrawRect(int x1, int y1, int x2, int y2)
		{
			Rectangle box = Box(x1, y1, x2, y2);
			if (FillColor != Color.Empty)
				using (Brush brush = new SolidBrush(FillColor))
					Page.FillRectangle(brush, box);
			using (Pen pen = new Pen(LineColor, (float)LineWidth))
				Page.DrawRectangle(pen, box);
		}

		public void DrawSolidRect(int x1, int y1, int x2, int y2, Color color)
		{
			using (Brush brush = new SolidBrush(color))
				Page.FillRectangle(brush, Box(x1, y1, x2, y2));
		}

		public void DrawLine(int x1, int y1, int x2, int y2)
		{
			using (Pen pen = new Pen(LineColor, (float)LineWidth))
				Page.DrawLine(pen, x1, y1, x2, y2);
		}

		public void DrawText(string s, double x, double y)
		{
			DrawAlignedText(s, x, y, TextHorAlign, TextVertAlign);
		}

		/// <summary>
		/// Draws the text with (x, y) at its left, right or center and top, bottom or center
		/// </summary>
		public void DrawAlignedText(string s, double x, double y, TextHorAlign horAlign, TextVertAlign vertAlign)
		{
			SizeF size = Page.MeasureString(s, CurrentFont, PointF.Empty, StringFormat.GenericTypographic);
			float left = (float)x, top = (float)y;
			if (horAlign == TextHorAlign.Right)
				left -= size.Width;
			else if (horAlign == TextHorAlign.Center)
				left -= size.Width / 2;
			if (vertAlign == TextVertAlign.Bottom)
				top -= size.Height;
			else if (vertAlign == TextVertAlign.Center)
				top -= size.Height / 2;
			using (Brush brush = new SolidBrush(TextColor))
				Page.DrawString(s, CurrentFont, brush, left, top, StringFormat.GenericTypographic);
		}

		public void DrawBitmap(Bitmap bitmap, int x, int y, int width, int height, bool keepAspect)
		{
			if (keepAspect)
			{
				double scale = Math.Min((double)width / bitmap.Width, (double)height / bitmap.Height);
				width = (int)(bitmap.Width * scale);
				height = (int)(bitmap.Height * scale);
			}
			Page.DrawImage(bitmap, x, y, width, height);
		}

		public float GetTextWidth(string s)
		{
			return Page.MeasureString(s, CurrentFont, PointF.Empty, StringFormat.GenericTypographic).Width;
		}

		public float GetTextHeight(string s)
		{
			return Page.MeasureString(s, CurrentFont, PointF.Empty, StringFormat.GenericTypographic).Height;
		}

		#endregion

		#region PDF

		/// <summary>
		/// Writes the pages as a PDF, each page one JPEG image the size of the paper
		/// </summary>
		private void WritePdf(Stream stream)
		{
			List<long> offsets = new List<long>();
			int count = _Pages.Count;
			StringBuilder kids = new StringBuilder();
			for (int i = 0; i < count; i++)
				kids.Append((3 + i * 3) + " 0 R ");

			WriteText(stream, "%PDF-1.4\n");
			WriteObject(stream, offsets, "<< /Type /Catalog /Pages 2 0 R >>", null);
			WriteObject(stream, offsets, "<< /Type /Pages /Kids [" + kids + "] /Count " + count + " >>", null);
			for (int i = 0; i < count; i++)
			{
				Bitmap page = _Pages[i];
				double w = page.Width * 72 / DPI, h = page.Height * 72 / DPI;
				string size = w.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " +
					h.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
				byte[] jpeg;
				using (MemoryStream ms = new MemoryStream())
				{
					page.Save(ms, ImageFormat.Jpeg);
					jpeg = ms.ToArray();
				}
				byte[] content = System.Text.Encoding.ASCII.GetBytes("q " + size.Replace(" ", " 0 0 ") + " 0 0 cm /Im0 Do Q\n");
				int obj = 3 + i * 3;
				WriteObject(stream, offsets, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + size + "] /Resources << /XObject << /Im0 " +
					(obj + 2) + " 0 R >> >> /Contents " + (obj + 1) + " 0 R >>", null);
				WriteObject(stream, offsets, "<< /Length " + content.Length + " >>", content);
				WriteObject(stream, offsets, "<< /Type /XObject /Subtype /Image /Width " + page.Width + " /Height " + page.Height +
					" /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>", jpeg);
			}

			long xref = stream.Position;
			StringBuilder sb = new StringBuilder();
			sb.Append("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long offset in offsets)
				sb.Append(offset.ToString("0000000000") + " 00000 n \n");
			sb.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			WriteText(stream, sb.ToString());
		}

		private static void WriteObject(Stream stream, List<long> offsets, string dictionary, byte[] data)
		{
			offsets.Add(stream.Position);
			WriteText(stream, offsets.Count + " 0 obj\n" + dictionary + "\n");
			if (data != null)
			{
				WriteText(stream, "stream\n");
				stream.Write(data, 0, data.Length);
				WriteText(stream, "\nendstream\n");
			}
			WriteText(stream, "endobj\n");
		}

		private static void WriteText(Stream stream, string text)
		{
			byte[] data = System.Text.Encoding.ASCII.GetBytes(text);
			stream.Write(data, 0, data.Length);
		}

		#endregion
	}
}
