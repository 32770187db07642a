/*
 * Wraps a PrintCE printer as a page-level drawing surface with System.Drawing-style calls.
 * Creating a page starts a page on the printer, and each drawing method turns x, y, width and
 * height into the two corners the printer expects. Colors, line width and font are properties of
 * the shared printer object. Overloads that take no style therefore draw with whatever the last
 * styled call left behind. NextPage passes the same printer on to a new PrintPage.
 */
using System;
using System.Drawing;
using Telveria.Common.Print;

namespace Telveria.Common.IO
{
  /// <summary>
  /// Summary description for BasePage.
  /// </summary>
  public class BasePrintPage : IDisposable
  {
    const double SCALE_FACTOR = 1.5;
    /// <summary>
    /// Multiplier used by the DrawImage overload that takes no size, so a 50x20 image is drawn at
    /// 200x80.
    /// </summary>
    protected const double IMAGE_SCALE_FACTOR = 4.0;
    protected PrintCE _TargetPrinter;

    public BasePrintPage(PrintCE targetPrinter)
    {
      _TargetPrinter = targetPrinter;
      // Every instance begins a new printer page, so create one only when a page should actually
      // start.
      _TargetPrinter.StartPage();
    }
    #region Deligated Calls
    public override string ToString()
    {
      return "BasePage: " + _TargetPrinter;
    }
    #endregion

    #region IDisposable Members

    public void Dispose()
    {
    }

    #endregion

    #region Properties

    public int Width
    {
      // Width is the page width minus both margins and a further 100 units, so PageWidth 2000 with
      // margins of 150 and 150 gives 2000 - 400 = 1600. Height below subtracts nothing.
      get { return (int)(_TargetPrinter.PageWidth - (_TargetPrinter.LeftMargin + _TargetPrinter.RightMargin + 100)); }
    }

    public int Height
    {
      get { return (int)_TargetPrinter.PageHeight; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Every style flag is written as true or false, so a plain font clears any bold, italic,
    /// underline or strikeout left from an earlier call. For example, Bold|Italic turns bold and
    /// italic on and the other two off.
    /// </summary>
    protected void UpdateFont(Font font)
    {
      _TargetPrinter.FontName = font.Name;
      _TargetPrinter.FontSize = font.Size;

      if ((font.Style & FontStyle.Bold) == FontStyle.Bold)
        _TargetPrinter.FontBold = true;
      else
        _TargetPrinter.FontBold = false;

      if ((font.Style & FontStyle.Italic) == FontStyle.Italic)
        _TargetPrinter.FontItalic = true;
      else
        _TargetPrinter.FontItalic = false;

      if ((font.Style & FontStyle.Underline) == FontStyle.Underline)
        _TargetPrinter.FontUnderline = true;
      else
        _TargetPrinter.FontUnderline = false;

      if ((font.Style & FontStyle.Strikeout) == FontStyle.Strikeout)
        _TargetPrinter.FontStrike = true;
      else
        _TargetPrinter.FontStrike = false;
    }

    public void Clear(Color color)
    {
      // Fills from the origin to Width by Height, which by the Width rule stops short of the full
      // page width.
      FillRectangle(0, 0, Width, Height, color);
    }

    public void DrawEllipse(Color lineColor, double lineWidth, int x, int y, int width, int height)
    {
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = lineWidth;
      // The printer takes two corners, so x=10, y=20, width=30, height=40 becomes (10, 20, 40,
      // 60).
      _TargetPrinter.DrawEllipse(x, y, x + width, y + height);
    }

    public void DrawEllipse(Color lineColor, int x, int y, int width, int height)
    {
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = 1;
      _TargetPrinter.DrawEllipse(x, y, x + width, y + height);
    }

    /// <summary>
    /// Keeps the printer's current line color and width.
    /// </summary>
    public void DrawEllipse(int x, int y, int width, int height)
    {
      _TargetPrinter.DrawEllipse(x, y, x + width, y + height);
    }

    public void DrawImage(Image image, int x, int y, int width, int height, bool keepAspect)
    {
      // Drawing goes through a Bitmap copy of the image, which is disposed right after the call.
      Bitmap bmp = new Bitmap(image);
      _TargetPrinter.DrawBitmap(bmp, x, y, width, height, keepAspect);
      bmp.Dispose();
    }

    public void DrawImage(Image image, int x, int y)
    {
      DrawImage(image, x, y, (int)(image.Width * IMAGE_SCALE_FACTOR), (int)(image.Height * IMAGE_SCALE_FACTOR), true);
    }

    public void DrawLine(Color lineColor, double lineWidth, int x1, int y1, int x2, int y2)
    {
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = lineWidth;
      _TargetPrinter.DrawLine(x1, y1, x2, y2);
    }

    public void DrawLine(Color lineColor, int x1, int y1, int x2, int y2)
    {
      DrawLine(lineColor, 1, x1, y1, x2, y2);
    }

    public void DrawLine(int x1, int y1, int x2, int y2)
    {
      _TargetPrinter.DrawLine(x1, y1, x2, y2);
    }

    public void DrawLines(Color lineColor, Point[] points)
    {
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = 1;
      // Draws points.Length - 1 connected segments, so fewer than two points draw nothing.
      for (int counter = 1, length = points.Length; counter < length; counter++)
        _TargetPrinter.DrawLine(points[counter - 1].X, points[counter - 1].Y, points[counter].X, points[counter].Y);
    }

    public void DrawRectangle(Color lineColor, double lineWidth, int x, int y, int width, int height)
    {
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = lineWidth;
      _TargetPrinter.DrawRect(x, y, x + width, y + height);
    }

    public void DrawRectangle(Color lineColor, int x, int y, int width, int height)
    {
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = 1;
      _TargetPrinter.DrawRect(x, y, x + width, y + height);
    }

    public void DrawRectangle(int x, int y, int width, int height)
    {
      _TargetPrinter.DrawRect(x, y, x + width, y + height);
    }

    public void DrawString(string s, Font font, Color color, TextHorAlign alignment, double x, double y)
    {
      UpdateFont(font);
      _TargetPrinter.TextColor = color;
      _TargetPrinter.TextHorAlign = alignment;
      _TargetPrinter.TextVertAlign = TextVertAlign.Top;
      _TargetPrinter.DrawText(s, x, y);
    }

    public void DrawString(string s, Font font, Color color, double x, double y)
    {
      UpdateFont(font);
      _TargetPrinter.TextColor = color;
      _TargetPrinter.TextHorAlign = TextHorAlign.Left;
      _TargetPrinter.TextVertAlign = TextVertAlign.Top;
      // Left/top alignment is passed to DrawAlignedText and is also left set on the printer for
      // later calls.
      _TargetPrinter.DrawAlignedText(s, x, y, TextHorAlign.Left, TextVertAlign.Top);
    }

    public void DrawString(string s, double x, double y)
    {
      // Uses whatever font, color and alignment the printer last received.
      _TargetPrinter.DrawText(s, x, y);
    }

    public void FillEllipse(Color fillColor, Color lineColor, double lineWidth,
      int x, int y, int width, int height)
    {
      // FillColor stays assigned on the printer after this call, and the other ellipse overloads
      // don't reset it.
      _TargetPrinter.FillColor = fillColor;
      _TargetPrinter.LineColor = lineColor;
      _TargetPrinter.LineWidth = lineWidth;
      _TargetPrinter.DrawEllipse(x, y, x + width, y + height);
    }

    public void FillEllipse(Color fillColor, Color lineColor,
      int x, int y, int width, int height)
    {
      FillEllipse(fillColor, lineColor, 1, x, y, width, height);
    }

    public void FillEllipse(Color color, int x, int y, int width, int height)
    {
      FillEllipse(color, color, 1, x, y, width, height);
    }

    public void FillEllipse(int x, int y, int width, int height)
    {
      // Sets no colors, so it draws with the printer's current fill and line settings.
      _TargetPrinter.DrawEllipse(x, y, x + width, y + height);
    }

    public void FillRectangle(int x, int y, int width, int height, Color color)
    {
      // The color goes straight to DrawSolidRect, so the printer's fill and line properties are
      // left unchanged.
      _TargetPrinter.DrawSolidRect(x, y, x + width, y + height, color);
    }

    public PrintPage NextPage()
    {
      // The new page shares this printer instead of opening another one.
      return new PrintPage(_TargetPrinter);
    }

    #endregion
  }
}
