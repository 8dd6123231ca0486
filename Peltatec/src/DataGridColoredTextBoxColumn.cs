using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Peltatec
{
	/// <summary>
	/// Summary description for DataGridColoredTextBoxColumn.
	/// </summary>
	public class DataGridColoredTextBoxColumn : DataGridTextBoxColumn 
	{
		protected DataGrid _grid;
		protected int _columnIndex;
		protected int _numRowBeginColored;
		protected Color _color;
		protected bool _columnColored;
		protected HorizontalAlignment _cellsAlignment;

		public DataGridColoredTextBoxColumn( PropertyDescriptor pd, 
											DataGrid grid,int columnIndex, 
											int numRowBeginColored, bool columnColored,
											Color color) : base(pd)


		{
			_grid = grid;
			_columnIndex = columnIndex;
			_numRowBeginColored = numRowBeginColored;
			_color = color;
			_columnColored = columnColored;
		}

		protected override void Paint(	Graphics g, Rectangle bounds, 
			CurrencyManager source, int rowNum, 
			Brush backBrush, Brush foreBrush, 
			bool alignToRight)
		{
			string text = null;
			try
			{
				// Columns with index -1, or whose neighbouring cell text contains an underscore,
				// get the neutral control colour; any exception here still falls through to
				// painting with the incoming brush.
				if(_columnIndex == -1  || _grid[rowNum,_columnIndex +1].ToString().IndexOf("_") > -1)
				{
					backBrush = new SolidBrush(SystemColors.Control);
				}
				else
					if(_columnColored || _numRowBeginColored <= rowNum)
				{
					backBrush = new SolidBrush(_color);
				}
				text = _grid[rowNum,_columnIndex +1].ToString();
			}
			catch(Exception e)
			{
				Console.WriteLine(e.ToString());
			}
			finally
			{
				g.FillRectangle(backBrush, bounds);
				if(text != null && _cellsAlignment == HorizontalAlignment.Right)
				{
					// The text drawn comes from the next grid column, not this one, and is
					// measured in the header font; right alignment shifts it so it ends one pixel
					// from the right edge.
					bounds.Offset(bounds.Width - (int)g.MeasureString(text,_grid.HeaderFont).Width - 1,0);
				}
				if(text != null && _cellsAlignment == HorizontalAlignment.Center)
				{
					// Centering offsets by half the spare width, e.g. a 100-wide cell with 40-wide
					// text starts 30 in.
					bounds.Offset((bounds.Width - (int)g.MeasureString(text,_grid.HeaderFont).Width) / 2, 0);
				}
				if(text != null)
					g.DrawString(text, _grid.HeaderFont, foreBrush, bounds);

			}
		}

		/// <summary>
		/// Alignment of cell text, separate from the header alignment kept in the base Alignment
		/// property.
		/// </summary>
		public HorizontalAlignment CellsAlignment
		{
			get
			{
				return _cellsAlignment;
			}
			set
			{
				_cellsAlignment =  value;
			}
		}

		public HorizontalAlignment HeaderAlignment
		{
			get
			{
				return Alignment;
			}
			set
			{
				Alignment =  value;
			}
		}
	
	}

}
