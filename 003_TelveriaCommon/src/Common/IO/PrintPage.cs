using System;
using System.Collections.Generic;
using System.Drawing;
using Telveria.Common.Print;
using Telveria.Common.Text;

namespace Telveria.Common.IO
{
	/// <summary>
	/// This is a Print messaging container classes.
	/// Pages will be avaiable in the Document object that wrote them.
	/// Note the Page object is the object used to print.
	/// </summary>
	public class PrintPage : BasePrintPage
	{
		#region Variables

		// Internal Variables
		private float			_CurrentX = 0;
		private float			_CurrentY = 0;
		private PrintColumn		_CurrentColumn = null;
		private Font			_Font = new Font("Arial", 8, FontStyle.Regular);
		private int				_LargestY = -1;
		private readonly List<PrintTable>	_TableList = new List<PrintTable>();

		#endregion

		#region Constructors

		/// <summary>
		/// Create a Print Page. The page will use the PrintCE "targetPrinter" for creation.
		/// </summary>
		/// <param name="targetPrinter">Print target, used for constructing suitable messages for the printer</param>
		public PrintPage(PrintCE targetPrinter)
		: base(targetPrinter)
		{ }

		/// <summary>
		/// Returns the Printer Name
		/// </summary>
		/// <returns>PrinterName</returns>
		public override string ToString()
		{
			return "Page: " + this._TargetPrinter;
		}

		#endregion

		#region Cursor

		/// <summary>
		/// Set or get the X position of the next text cursor
		/// </summary>
		public float CurrentX
		{
			get { return _CurrentX; }
			set { _CurrentX = value; }
		}

		/// <summary>
		/// Set or get the Y position of the next text cursor
		/// </summary>
		public float CurrentY
		{
			get { return _CurrentY; }
			set { _CurrentY = value; }
		}

		/// <summary>
		/// Set or get the Font for thw next text
		/// </summary>
		public Font Font
		{
			get { return _Font; }
			set { _Font = value; }
		}

		#endregion

		#region Column and Table methods

		/// <summary>
		/// Return the Column Object for the specified columnID
		/// </summary>
		/// <param name="id">Column ID</param>
		/// <returns>Column ID Object or NULL</returns>
		internal PrintColumn GetColumnID(string id)
		{
			int	x;
			PrintColumn	column;

			for (x=0; x<_TableList.Count; x++)
			{
				column	= _TableList[x].GetColumnID(id);
				if (column != null)
					return column;
			}
			return null;
		}

		/// <summary>
		/// Calculate the Pixel Width and Height of the string
		/// </summary>
		/// <param name="s">Text</param>
		/// <param name="font"></param>
		/// <returns>Width and Height</returns>
		private SizeF TextSize(string s, Font font)
		{
			SizeF	result = new SizeF();

			this.UpdateFont(font);
			result.Width	= _TargetPrinter.GetTextWidth(s);
			result.Height	= _TargetPrinter.GetTextHeight(s);

			return result;
		}

		/// <summary>
		/// Create a Table on the Page. The table use the full width.
		/// The TableID will identify your table, and must be unique
		/// </summary>
		/// <param name="tableID">ID of Table</param>
		/// <returns>Created Table</returns>
		public PrintTable AddTable(string tableID)
		{
			return AddTable(tableID, this.Width);
		}

		/// <summary>
		/// Create a table on the Page. The table will use the width specified.
		/// The TableID will identify your table, and must be unique. The table
		/// will center itself on the page.
		/// </summary>
		/// <param name="tableID">ID of Table</param>
		/// <param name="width">Width of Table, Must be less than Page Width</param>
		/// <returns>Created Table</returns>
		public PrintTable AddTable(string tableID, int width)
		{
			int			x = (this.Width - width)/2;
			PrintTable	table  = new PrintTable(tableID, x, width);
			_TableList.Add(table);
			return table;
		}

		/// <summary>
		/// Create a table on the Page. The table will use the x pos and width specified.
		/// The TableID will identify your table, and must be unique.
		/// </summary>
		/// <param name="tableID">ID of Table</param>
		/// <param name="x">Left X co-ord of Table</param>
		/// <param name="width">Width of Table, Must be less than Page Width</param>
		/// <returns>Created Table</returns>
		public PrintTable AddTable(string tableID, int x, int width)
		{
			PrintTable	table  = new PrintTable(tableID, x, width);
			_TableList.Add(table);
			return table;
		}

		#endregion

		#region Write methods

		/// <summary>
		/// Move the cursor to the next line down, and to the start of the
		/// left hand page unless a table is active
		/// </summary>
		public void NextLine()
		{
			if (_CurrentColumn == null)
				_CurrentX	= 0;
			else
				_CurrentX	= _CurrentColumn.X;

			if (_LargestY != -1)
				_CurrentY	= _LargestY;
			else
				_CurrentY	+= 40;
			_LargestY	= -1;
		}

		/// <summary>
		/// Move the cursor to the far left side of the column
		/// </summary>
		/// <param name="columnID">Column ID to use, or NULL to disable table mode</param>
		public bool MoveColumn(string columnID)
		{
			if (columnID == null)
			{
				_CurrentColumn	= null;
				_CurrentX		= 0;
				return true;
			}

			_CurrentColumn	= GetColumnID(columnID);
			if (_CurrentColumn != null)
			{
				_CurrentX		= _CurrentColumn.X;
				return true;
			}
			_CurrentX	= 0;
			return false;
		}

		/// <summary>
		/// Move the cursor to the given position.
		/// </summary>
		/// <param name="offset"></param>
		private void MoveCursor(SizeF offset)
		{
			_CurrentX	= offset.Width;
			_CurrentY	= offset.Height;
		}

		/// <summary>
		/// Print the text to the printer (aligned properly if a column)
		/// </summary>
		/// <param name="columnID">Column ID to use</param>
		/// <param name="text">Text to print</param>
		/// <param name="updateCursor">True to update the cursor after printing</param>
		public void Write(string columnID, string text, bool updateCursor)
		{
			MoveColumn(columnID);
			Write(text, updateCursor);
		}

		/// <summary>
		/// Print the text to the printer (aligned properly if a column)
		/// </summary>
		/// <param name="text">Text to print (aligned properly if a column)</param>
		/// <param name="updateCursor">True to update the cursor after printing</param>
		public void Write(string text, bool updateCursor)
		{
			List<string>	list;
			SizeF	endPos = new SizeF();
			SizeF	size = new SizeF();
			int		width;
			float	x = _CurrentX;
			float	y = _CurrentY;

			if (_CurrentColumn == null)
			{
				// No Columns, Just write text normally
				width = (int)(Width - _CurrentX);
				list = TextHelper.GetLines(text, this.Width, width, _Font);

				for (int i=0; i<list.Count; i++)
				{
					this.DrawString(list[i], _Font, Color.Black, x, y);
					// Update to the next line
					size = this.TextSize(list[i], _Font);
					x	 = 0;
					y	+= size.Height;
				}
				if (_LargestY < y)
					_LargestY	= (int)y;
				endPos.Width	= (list.Count > 1 ? 0 : _CurrentX) + size.Width;
				endPos.Height	= y - size.Height;
			}
			else
			{
				// Move to Column x
				float	endX = 0;
				Font	font = _CurrentColumn.Font;
				if (font == null)
					font	= _Font;
				width = (int)(_CurrentColumn.CalWidth-(_CurrentX-_CurrentColumn.X));
				list = TextHelper.GetLines(text, _CurrentColumn.CalWidth, width, font);

				for (int i=0; i<list.Count; i++)
				{
					size = this.TextSize(list[i], font);
					switch (_CurrentColumn.Alignment)
					{
						case ContentAlignment.TopCenter:
							endX = _CurrentColumn.X + (_CurrentColumn.CalWidth-(x-_CurrentColumn.X)-size.Width)/2;
							break;
						default:
							endX = x;
							break;
						case ContentAlignment.TopRight:
							endX = _CurrentColumn.X + _CurrentColumn.CalWidth - size.Width;
							break;
					}
					this.DrawString(list[i], font, Color.Black, endX, y);

					// Calculate next line
					x	 = _CurrentColumn.X;
					y	+= size.Height;
				}
				if (_LargestY < y)
					_LargestY	= (int)y;
				endPos.Width	= endX + size.Width;
				endPos.Height	= y - size.Height;
			}

			if (updateCursor)
				this.MoveCursor(endPos);
		}

		/// <summary>
		/// Print the text to the printer (aligned properly if a column)
		/// </summary>
		/// <param name="columnID">Column ID to use</param>
		/// <param name="text">Text to print</param>
		public void Write(string columnID, string text)
		{
			MoveColumn(columnID);
			Write(text, false);
		}

		/// <summary>
		/// Print the text to the printer (aligned properly if a column)
		/// </summary>
		/// <param name="text">Text to print (aligned properly if a column)</param>
		public void Write(string text)
		{
			Write(text, true);
		}

		/// <summary>
		/// Print the line and then advance to the next line
		/// </summary>
		/// <param name="text">Text to print (aligned properly if a column)</param>
		public void Writeln(string text)
		{
			Write(text, false);
			NextLine();
		}

		/// <summary>
		/// Print the line and then advance to the next line
		/// </summary>
		/// <param name="columnID">Column ID to use</param>
		/// <param name="text">Text to print</param>
		public void Writeln(string columnID, string text)
		{
			Write(columnID, text, false);
			NextLine();
		}

		/// <summary>
		/// Print a Windows Bitmap
		/// </summary>
		/// <param name="image">Bitmap, width and height are 96 dpi, the printer will resize</param>
		public void Write(Image image)
		{
			Write(image, true);
		}

		/// <summary>
		/// Print a Windows Bitmap
		/// </summary>
		/// <param name="image">Bitmap, width and height are 96 dpi, the printer will resize</param>
		/// <param name="updateCursor">Update the cursor after printing</param>
		public void Write(Image image, bool updateCursor)
		{
			SizeF	size = new SizeF();

			if (_CurrentColumn == null)
			{
				float y = _CurrentY;
				this.DrawImage(image, (int)_CurrentX, (int)y);
				if (_LargestY < y + image.Height * IMAGE_SCALE_FACTOR)
					_LargestY	= (int)(y + image.Height * IMAGE_SCALE_FACTOR);
				size.Width		= (float)(_CurrentX + image.Width * IMAGE_SCALE_FACTOR);
				size.Height		= (float)(y + image.Height * IMAGE_SCALE_FACTOR);
			}
			else
			{
				// Move to Column x
				float	x = 0;
				Font	font = _CurrentColumn.Font;
				if (font == null)
					font	= _Font;
				int	width = (int)(image.Width*4);
				int height = (int)(image.Height*4);

				switch (_CurrentColumn.Alignment)
				{
					case ContentAlignment.TopCenter:
						x = _CurrentColumn.X + (_CurrentColumn.CalWidth - (_CurrentX-_CurrentColumn.X) - width)/2;
						break;
					default:
						x = _CurrentX;
						break;
					case ContentAlignment.TopRight:
						x = _CurrentColumn.X + _CurrentColumn.CalWidth - width;
						break;
				}
				
				this.DrawImage(image, (int)x, (int)_CurrentY);
				size.Width		= x + width;
				size.Height		= _CurrentY + height;
				if (_LargestY < size.Height)
					_LargestY	= (int)size.Height;
			}

			if (updateCursor)
				this.MoveCursor(size);
		}

		/// <summary>
		/// Print a Windows Bitmap
		/// </summary>
		/// <param name="columnID">Column ID to use</param>
		/// <param name="image">Windows Bitmap, width and height units are 96 dpi</param>
		public void Write(string columnID, Image image)
		{
			MoveColumn(columnID);
			Write(image, false);
		}

		/// <summary>
		/// Print a Windows Bitmap
		/// </summary>
		/// <param name="image">Windows Bitmap, width and height units are 96 dpi</param>
		/// <param name="x">Left X</param>
		/// <param name="y">Top Y</param>
		public void Write(Image image, int x, int y)
		{
			this.DrawImage(image, x, y);
			_LargestY	= (int)(y + image.Height * IMAGE_SCALE_FACTOR);
		}

		/// <summary>
		/// Print a Windows Bitmap and then advance to the next line
		/// </summary>
		/// <param name="image">Windows Bitmap, width and height units are 96 dpi</param>
		public void Writeln(Image image)
		{
			Write(image);
			NextLine();
		}

		/// <summary>
		/// Print a Windows Bitmap and then advance to the next line
		/// </summary>
		/// <param name="columnID">Column ID to use</param>
		/// <param name="image">Windows Bitmap, width and height units are 96 dpi</param>
		public void Writeln(string columnID, Image image)
		{
			Write(columnID, image);
			NextLine();
		}

		/// <summary>
		/// Print a Windows Bitmap and then advance to the next line
		/// </summary>
		/// <param name="image">Windows Bitmap, width and height units are 96 dpi</param>
		/// <param name="x">Left X</param>
		/// <param name="y">Top Y</param>
		public void Writeln(Image image, int x, int y)
		{
			Write(image, x, y);
			NextLine();
		}
		#endregion
	}
	/// <summary>
	/// Page Table
	/// </summary>
	public class PrintTable
	{
		#region variables

		// Internal Variables
		private readonly string		_TableID  = null;
		private readonly int		_X		  = 0;
		private readonly int		_Width	  = -1;
		private readonly List<PrintColumn>	_ColumnList = new List<PrintColumn>();
		private bool	_SetWidths	= false;
		private int		_SpareWidth	= 0;
		private int		_WidthCount	= -1;
		#endregion

		#region constructors

		internal PrintTable(string tableID, int x, int width)
		{
			this._TableID	= tableID;
			this._X			= x;
			this._Width  	= width;
			this._SpareWidth= width;
			this._WidthCount= 0;
			this._SetWidths	= false;
		}
		
		/// <summary>
		/// Overriden, not used
		/// </summary>
		/// <returns>Tablename and Rows</returns>
		public override string ToString()
		{
			return "Table: " + this._TableID + "  width=" + this._Width + "  columns=" + this._ColumnList.Count;
		}

		#endregion

		#region methods

		internal bool	CheckID(string id)
		{
			if (this._TableID == id)
				return true;
			return false;
		}

		internal PrintColumn GetColumnID(string id)
		{
			int		i;
			if (_SetWidths == false)
			{
				// Calculate the column width spread
				int	wid = 0;
				int	equalWidth=0;
				if (_WidthCount > 0)
					equalWidth	= _SpareWidth/_WidthCount;
				else
					equalWidth  = _SpareWidth;
				for (i=0; i<_ColumnList.Count; i++)
				{
					_ColumnList[i].X	= _X + wid;
					if (_ColumnList[i].Width == -1)
					{
						_ColumnList[i].CalWidth	= equalWidth;
						wid		+= equalWidth;
					}
					else
						wid		+= _ColumnList[i].Width;
				}
				_SetWidths	= true;
			}
			for (i=0; i<_ColumnList.Count; i++)
			{
				if (_ColumnList[i].CheckID(id))
					return _ColumnList[i];
			}
			return null;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column, that will equally share the room</param>
		/// <returns>True if success, False if table does not fit on page</returns>
		public bool AddColumn(string columnID)
		{
			this._WidthCount++;
			PrintColumn	column = new PrintColumn(columnID, -1, ContentAlignment.TopLeft, null);
			this._ColumnList.Add(column);
			return true;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column, that will equally share the room</param>
		/// <param name="alignment">Alignment, TopLeft, TopCenter, TopRight</param>
		/// <returns>True if success, False if table does not fit on page</returns>
		public bool AddColumn(string columnID, ContentAlignment alignment)
		{
			this._WidthCount++;
			PrintColumn	column = new PrintColumn(columnID, -1, alignment, null);
			this._ColumnList.Add(column);
			return true;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column, that will equally share the room</param>
		/// <param name="alignment">Alignment, TopLeft, TopCenter, TopRight</param>
		/// <param name="font">Font to use, NULL to use default</param>
		/// <returns>True if success, False if table does not fit on page</returns>
		public bool AddColumn(string columnID, ContentAlignment alignment, Font font)
		{
			this._WidthCount++;
			PrintColumn	column = new PrintColumn(columnID, -1, alignment, font);
			this._ColumnList.Add(column);
			return true;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column, that will equally share the room</param>
		/// <param name="font">Font to use</param>
		/// <returns>True if success, False if table does not fit on page</returns>
		public bool AddColumn(string columnID, Font font)
		{
			this._WidthCount++;
			PrintColumn column = new PrintColumn(columnID, -1, ContentAlignment.TopLeft, font);
			this._ColumnList.Add(column);
			return true;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column ID</param>
		/// <param name="width">Width of column in Pixels (1/96 inch)</param>
		public bool AddColumn(string columnID, int width)
		{
			if (this._SpareWidth - width >= 0)
			{
				this._SpareWidth	-= width;
				PrintColumn	column = new PrintColumn(columnID, width, ContentAlignment.TopLeft, null);
				this._ColumnList.Add(column);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column ID</param>
		/// <param name="width">Width of column in Pixels (1/96 inch)</param>
		/// <param name="alignment">Alignment, TopLeft, TopCenter, TopRight</param>
		public bool AddColumn(string columnID, int width, ContentAlignment alignment)
		{
			if (this._SpareWidth - width >= 0)
			{
				this._SpareWidth	-= width;
				PrintColumn	column = new PrintColumn(columnID, width, alignment, null);
				this._ColumnList.Add(column);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Add a column ID to the table
		/// </summary>
		/// <param name="columnID">column ID</param>
		/// <param name="width">Width of column in Pixels (1/96 inch)</param>
		/// <param name="alignment"></param>
		/// <param name="font">NULL or a font</param>
		public bool AddColumn(string columnID, int width, ContentAlignment alignment, Font font)
		{
			if (this._SpareWidth - width >= 0)
			{
				this._SpareWidth	-= width;
				PrintColumn	column = new PrintColumn(columnID, width, alignment, font);
				this._ColumnList.Add(column);
				return true;
			}
			return false;
		}

		#endregion
	}

	/// <summary>
	/// A Column for a table
	/// </summary>
	internal class PrintColumn
	{
		#region variables

		// Internal Variables
		private readonly string				_ColumnID = null;
		private readonly int				_Width = -1;
		private int				_CalWidth = -1;
		private int				_X = -1;
		private readonly ContentAlignment	_Alignment = ContentAlignment.TopLeft;
		private readonly Font				_Font = null;

		#endregion

		#region constructors

		public PrintColumn(string columnID, int width, ContentAlignment alignment, Font font)
		{
			this._ColumnID	= columnID;
			this._Width		= width;
			this._CalWidth	= width;
			this._Alignment = alignment;
			this._Font		= font;
		}
		
		/// <summary>
		/// Overriden, not used
		/// </summary>
		/// <returns>Column, Width</returns>
		public override string ToString()
		{
			return "Column: " + this._ColumnID + "  width=" + this._Width;
		}

		#endregion

		#region methods

		internal int		X
		{
			set
			{
				this._X = value;
			}
			get
			{
				return this._X;
			}
		}

		internal int		Width
		{
			get{return this._Width;}
		}

		internal int		CalWidth
		{
			set{this._CalWidth = value;}
			get {return this._CalWidth;}
		}

		internal ContentAlignment Alignment
		{
			get{return this._Alignment;}
		}

		internal Font		Font
		{
			get{return this._Font;}
		}

		internal bool		CheckID(string id)
		{
			if (this._ColumnID == id)
				return true;
			return false;
		}

		#endregion
	}
}
