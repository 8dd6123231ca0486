using System;
using System.Drawing;
using System.Windows.Forms;

namespace Peltatec
{
	/// <summary>
	/// Draws a list view (title, column headers, rows and copyright) with GDI+, either on a given
	/// graphics device (printing) or into a bitmap put on the clipboard. One shared instance holds
	/// the display settings set by the project.
	/// </summary>
	public class GDIListView
	{
		#region Fields

		private static GDIListView _instance = null;

		private string _copyright = "";
		private HorizontalAlignment _alignment = HorizontalAlignment.Left;
		private int _spacing = 0;
		private Brush _titleBrush = Brushes.White;
		private bool _showFontSelectionDialog = true;

		#endregion

		#region Constructor

		/// <summary>
		/// Only the shared instance exists.
		/// </summary>
		private GDIListView()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Shared instance, created on first use.
		/// </summary>
		public static GDIListView Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new GDIListView();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Text drawn under the table. Nothing is drawn when it is null or empty.
		/// </summary>
		public string Copyright
		{
			get { return _copyright; }
			set { _copyright = value; }
		}

		/// <summary>
		/// Alignment of the title across the width of the table.
		/// </summary>
		public HorizontalAlignment Alignment
		{
			get { return _alignment; }
			set { _alignment = value; }
		}

		/// <summary>
		/// Margin, in units of the graphics device, between a text and the border of its cell.
		/// </summary>
		public int Spacing
		{
			get { return _spacing; }
			set { _spacing = value; }
		}

		/// <summary>
		/// Background of the title band.
		/// </summary>
		public Brush TitleBrush
		{
			get { return _titleBrush; }
			set { _titleBrush = value; }
		}

		/// <summary>
		/// When true, ToClipBoard asks for the font with a font dialog before drawing.
		/// </summary>
		public bool ShowFontSelectionDialog
		{
			get { return _showFontSelectionDialog; }
			set { _showFontSelectionDialog = value; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Draws the list, from the origin of the graphics device, with the list font.
		/// </summary>
		/// <param name="listView">List to draw</param>
		/// <param name="g">Graphics device (a print page for example)</param>
		/// <param name="title">Title drawn above the table</param>
		public void ToGraphic(ListView listView, Graphics g, string title)
		{
			Render(listView, g, title, listView.Font, true);
		}

		/// <summary>
		/// Puts an image of the list on the clipboard, drawn with the list font.
		/// </summary>
		/// <param name="listView">List to copy</param>
		/// <param name="title">Title drawn above the table</param>
		public void ToClipBoard(ListView listView, string title)
		{
			ToClipBoard(listView, title, listView.Font);
		}

		/// <summary>
		/// Puts an image of the list on the clipboard, drawn with the given font. When
		/// ShowFontSelectionDialog is true, the font is first proposed in a font dialog, and
		/// cancelling it copies nothing.
		/// </summary>
		/// <param name="listView">List to copy</param>
		/// <param name="title">Title drawn above the table</param>
		/// <param name="font">Font of the rows</param>
		public void ToClipBoard(ListView listView, string title, Font font)
		{
			if (_showFontSelectionDialog)
			{
				FontDialog fontDialog = new FontDialog();
				fontDialog.MinSize = 5;
				fontDialog.MaxSize = 30;
				fontDialog.Font = font;
				if (fontDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				font = fontDialog.Font;
			}

			// The size is measured on a scratch bitmap, then the list is drawn on one of that
			// size.
			Size size;
			using (Bitmap scratch = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(scratch))
				{
					size = Render(listView, g, title, font, false);
				}
			}

			Bitmap bitmap = new Bitmap(Math.Max(size.Width, 1), Math.Max(size.Height, 1));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				Render(listView, g, title, font, true);
			}
			Clipboard.SetImage(bitmap);
		}

		#endregion

		#region Drawing

		/// <summary>
		/// Lays out the table and, when paint is true, draws it. Returns the size taken, from the
		/// origin, in units of the graphics device.
		/// </summary>
		private Size Render(ListView listView, Graphics g, string title, Font font, bool paint)
		{
			int columnCount = listView.Columns.Count;
			int[] widths = new int[columnCount];
			int spacing2 = 2 * _spacing;

			Font headerFont = new Font(font, FontStyle.Bold);
			Font titleFont = new Font(font.FontFamily, font.SizeInPoints + 2.0f, FontStyle.Bold, GraphicsUnit.Point);
			Font copyrightFont = new Font(font.FontFamily, Math.Max(6.0f, font.SizeInPoints - 2.0f), FontStyle.Regular, GraphicsUnit.Point);

			// Column widths: the widest of the header and of every cell of the column.
			for (int col = 0; col < columnCount; col++)
			{
				widths[col] = TextWidth(g, listView.Columns[col].Text, headerFont) + spacing2;
			}
			foreach (ListViewItem item in listView.Items)
			{
				for (int col = 0; col < columnCount && col < item.SubItems.Count; col++)
				{
					widths[col] = Math.Max(widths[col], TextWidth(g, item.SubItems[col].Text, font) + spacing2);
				}
			}

			int tableWidth = 0;
			for (int col = 0; col < columnCount; col++)
			{
				tableWidth += widths[col];
			}

			bool hasTitle = (title != null && title != "");
			bool hasCopyright = (_copyright != null && _copyright != "");

			int titleHeight = hasTitle ? TextHeight(g, title, titleFont) + spacing2 : 0;
			int headerHeight = TextHeight(g, "Ag", headerFont) + spacing2;
			int rowHeight = TextHeight(g, "Ag", font) + spacing2;
			int copyrightHeight = hasCopyright ? TextHeight(g, _copyright, copyrightFont) + spacing2 : 0;
			int copyrightWidth = hasCopyright ? TextWidth(g, _copyright, copyrightFont) + spacing2 : 0;
			int titleWidth = hasTitle ? TextWidth(g, title, titleFont) + spacing2 : 0;

			tableWidth = Math.Max(tableWidth, titleWidth);
			int totalWidth = Math.Max(tableWidth, copyrightWidth) + 1;
			int totalHeight = titleHeight + headerHeight + rowHeight * listView.Items.Count + copyrightHeight + 1;

			if (paint)
			{
				StringFormat format = new StringFormat();
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				format.FormatFlags = StringFormatFlags.NoWrap;

				int y = 0;

				// Title band
				if (hasTitle)
				{
					Rectangle titleRect = new Rectangle(0, y, tableWidth, titleHeight);
					g.FillRectangle(_titleBrush, titleRect);
					g.DrawRectangle(Pens.Black, titleRect);
					format.Alignment = ToStringAlignment(_alignment);
					g.DrawString(title, titleFont, Brushes.Black, Inflate(titleRect), format);
					y += titleHeight;
				}

				// Column headers
				int x = 0;
				for (int col = 0; col < columnCount; col++)
				{
					Rectangle cell = new Rectangle(x, y, widths[col], headerHeight);
					g.FillRectangle(Brushes.LightGray, cell);
					g.DrawRectangle(Pens.Black, cell);
					format.Alignment = ToStringAlignment(listView.Columns[col].TextAlign);
					g.DrawString(listView.Columns[col].Text, headerFont, Brushes.Black, Inflate(cell), format);
					x += widths[col];
				}
				y += headerHeight;

				// Rows
				foreach (ListViewItem item in listView.Items)
				{
					x = 0;
					Brush backBrush = new SolidBrush(item.BackColor);
					Brush foreBrush = new SolidBrush(item.ForeColor);
					for (int col = 0; col < columnCount; col++)
					{
						Rectangle cell = new Rectangle(x, y, widths[col], rowHeight);
						g.FillRectangle(backBrush, cell);
						g.DrawRectangle(Pens.Black, cell);
						if (col < item.SubItems.Count)
						{
							format.Alignment = ToStringAlignment(listView.Columns[col].TextAlign);
							g.DrawString(item.SubItems[col].Text, font, foreBrush, Inflate(cell), format);
						}
						x += widths[col];
					}
					backBrush.Dispose();
					foreBrush.Dispose();
					y += rowHeight;
				}

				// Copyright, under the table on the right
				if (hasCopyright)
				{
					Rectangle copyrightRect = new Rectangle(0, y, totalWidth - 1, copyrightHeight);
					format.Alignment = StringAlignment.Far;
					g.DrawString(_copyright, copyrightFont, Brushes.Gray, Inflate(copyrightRect), format);
				}

				format.Dispose();
			}

			headerFont.Dispose();
			titleFont.Dispose();
			copyrightFont.Dispose();

			return new Size(totalWidth, totalHeight);
		}

		private int TextWidth(Graphics g, string text, Font font)
		{
			return (int)Math.Ceiling(g.MeasureString(text == null ? "" : text, font).Width);
		}

		private int TextHeight(Graphics g, string text, Font font)
		{
			return (int)Math.Ceiling(g.MeasureString(text == null || text == "" ? "Ag" : text, font).Height);
		}

		/// <summary>
		/// Text area of a cell: the cell less the spacing on each side.
		/// </summary>
		private RectangleF Inflate(Rectangle cell)
		{
			return new RectangleF(cell.X + _spacing, cell.Y + _spacing, cell.Width - 2 * _spacing, cell.Height - 2 * _spacing);
		}

		private StringAlignment ToStringAlignment(HorizontalAlignment alignment)
		{
			switch (alignment)
			{
				case HorizontalAlignment.Center:
					return StringAlignment.Center;
				case HorizontalAlignment.Right:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}

		#endregion
	}
}
