/*
 * Draws a horizontal bar chart in a Windows Forms window, where each bar has a text and up to two
 * values stacked as coloured segments, scaled against the largest bar total. Data comes in through
 * StringList, which creates empty bars, and then through AddValues calls, each adding one value to
 * every bar plus a legend caption. PaintPanel splits the panel into nested rectangles
 * (DrawingBound, WorkingBound, CaptionBound) and hands the bar area to HistoBarList.Paint. That
 * one routine renders to the screen, to an enhanced metafile for the clipboard, and to a bitmap
 * that is cut into page-sized slices for a Word document. Toolbar clicks are dispatched by parsing
 * each button's Tag string, and sorting reorders the bar list before a repaint.
 */
namespace Peltatec {
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using System.Collections;
	using System.ComponentModel;
	using System.IO;
	using WordDocumentEditor;

	/// <summary>
	/// Description résumée de FormGraphHisto.
	/// </summary>
	public class FormGraphHisto : FormGraph {
		/// <summary>
		/// One bar: a text and a fixed two-slot value array, with _nbVal counting how many slots
		/// are filled.
		/// </summary>
		private class HistoBar {
			#region Notion de barre Engine
			int	_nbVal;
			float[] _val = new float[2];
			string _text;

			public HistoBar(string text) {
				_text = text;
			}

			public HistoBar(string text, float val) : this(text) {
				AddValue(val);
			}

			public HistoBar(string text, float val1, float val2) : this(text, val1) {
				AddValue(val2);
			}

			public void AddValue(float val) {
				// A third and any later value is dropped silently.
				if (_nbVal >= 2) return;
				_val[_nbVal++] = val;
			}

			public string Text { get {return _text;} }
			public int NbVal {
				get {return _nbVal;} 
				set {
					// ClearValues sets this to 0, so later AddValue calls overwrite from slot 0
					// and the indexer hides the old values.
					if (_nbVal >= 3 || _nbVal < 0) return;
					_nbVal = value;
				}
			}
			public float this[int idx] {
				// An unfilled slot reads as NaN; for a bar holding one value, this[1] is NaN.
				get {return (idx >= 0 && idx < _nbVal ? _val[idx] : float.NaN);}
				set {if (idx >= 0 && idx < _nbVal) _val[idx] = value;}
			}
			public float SumVal {
				get {
					float total = 0;
					// Absolute values are summed, so values 3 and -2 give 5; this total sets the
					// bar's length and the split between its segments.
					for (int i = _nbVal-1; i >= 0; i--) total += Math.Abs(_val[i]);
					return total;
				}
			}
			#endregion
			
		}

		/// <summary>
		/// The ordered bar list plus its drawing options, the captions and colours of at most two
		/// series, and the clickable text zones recorded during each Paint.
		/// </summary>
		private class HistoBarList {
			#region Notion de Liste d'HistoBar
			/// <summary>
			/// Smallest gap in pixels between bars; Space, CalcSpace and IsMinimal all measure
			/// against it.
			/// </summary>
			const int _minSpace = 10;
			ArrayList _lst = new ArrayList();
			/// <summary>
			/// Pairs of (text rectangle, bar text), rebuilt on each Paint and searched by
			/// GetDataAt.
			/// </summary>
			ArrayList _hotZoneList = new ArrayList();
			/// <summary>
			/// Series count, used as the index into _caption and the colour arrays, which each hold
			/// two entries.
			/// </summary>
			int _nbVal = 0;
			string[] _caption = {"",""};
			/// <summary>
			/// Gradient start colours per series index; _secondColor holds the matching end
			/// colours.
			/// </summary>
			Color[] _firstColor = {Color.Yellow,Color.SkyBlue};
			Color[] _secondColor = {Color.Goldenrod,Color.Blue};
			bool _useGradient = true, _showGrid = true, _showLabels = true, _showShadows = true;
			Font _fontLabel;
			/// <summary>
			/// Share of the bound width given to the text column left of the axis.
			/// </summary>
			float _leftPercent = 0.25f;
			int _space = 10;
			int _sortIndex;

			public int Count { get {return _lst.Count;} }
			public HistoBar this[int index] {
				get {
					try {
						return (HistoBar)_lst[index];
					} catch (IndexOutOfRangeException) {
						return null;
					}
				} 
				set {
					try {
						_lst[index] = value;
					} catch (IndexOutOfRangeException) {}
				}
			}
			public Color[] FirstColor { set {_firstColor = value;} }
			public Color[] SecondColor { set {_secondColor = value;} }
			public bool UseGradient {
				get {return _useGradient;}
				set {_useGradient = value;}
			}
			public bool ShowGrid {
				get {return _showGrid;}
				set {_showGrid = value;}
			}
			public bool ShowLabels {
				get {return _showLabels;}
				set {_showLabels = value;}
			}
			public bool ShowShadows {
				get {return _showShadows;}
				set {_showShadows = value;}
			}
			public int Space {
				get {return _space;}
				set {if (value >= _minSpace) _space = value;}
			}
			public bool IsMinimal {get {return _space == _minSpace;}}

			/// <summary>
			/// On an empty list this returns negative infinity, but Paint returns before calling it
			/// when there are no bars.
			/// </summary>
			private float GetMaxVal() {
				float val, maxVal = Single.NegativeInfinity;
				foreach (HistoBar bar in _lst) {
					val = bar.SumVal;
					if (val > maxVal) maxVal = val;
				}
				return maxVal;
			} 

			/// <summary>
			/// Draws the bar text in the text column, records it as a hot zone, then lays the value
			/// segments left to right. Each segment's width is its share of |value| over the bar
			/// total, so with barRect width 200 and values 30 and 10 (total 40) the segments are
			/// 150 and 50 pixels wide.
			/// </summary>
			private void PaintBar(Graphics g, Font font, HistoBar bar, int xTxt, int widthTxt, Rectangle barRect) {
				Rectangle rect;
				int i, nbVal = bar.NbVal, shift = 0;
				float total = bar.SumVal;
				string label;
				Rectangle rectPoint;

				// Tracé de la chaine de caractères
				rect = new Rectangle(barRect.Left, barRect.Top + shift, barRect.Width, barRect.Height - 2*shift);
				rectPoint = new Rectangle(xTxt, barRect.Top, widthTxt, barRect.Height);
				_hotZoneList.Add(new Pair(rectPoint, bar.Text));
				g.DrawString(bar.Text, font, Brushes.Black, rectPoint);

				for (i = 0 ; i < nbVal ; i++) {
				// Tracé des barres
					if (total != 0) {
						rect.Width = (int)(barRect.Width * Math.Abs(bar[i]) / total);
					}
					else if (_showLabels) {
						label = Math.Round(bar[i],1).ToString();
						PaintLabel(g, _fontLabel, CalcLabelPos(g, _fontLabel, label, new Rectangle(rect.Location.X,rect.Location.Y,0,rect.Height), true), CalcLabelColor(_firstColor[i]), label);
						return;
					}
					// A segment rounded to zero width gets no fill, outline or label, and X does
					// not advance.
					if (rect.Width == 0) continue;
					// The shadow is two 3-pixel gray strips, one below and one to the right, each
					// offset by 3 pixels.
					if (_showShadows) {
						g.FillRectangle(Brushes.Gray, rect.X+3, rect.Y+rect.Height, rect.Width, 3);
						g.FillRectangle(Brushes.Gray, rect.X+rect.Width, rect.Y+3, 3,rect.Height);
					}
					if (_useGradient)
						g.FillRectangle(new LinearGradientBrush(rect, _firstColor[i], _secondColor[i], 90, false),rect);
					else  g.FillRectangle(new SolidBrush(_firstColor[i]), rect);
					g.DrawRectangle(Pens.Black, rect);
					if (_showLabels) {
						label = Math.Round(bar[i],1).ToString();
						// Only the last segment may place its label outside to the right when the
						// label is too wide for it.
						PaintLabel(g, _fontLabel, CalcLabelPos(g, _fontLabel, label.ToString(), rect, i == nbVal-1), CalcLabelColor(_firstColor[i]), label.ToString());
					}
					// The next segment begins where this one ends.
					rect.X += rect.Width;
				}
			}

			/// <summary>
			/// Sizes the label to its text, clamps its height to the rectangle height minus 2, and
			/// centres it. For rect X=100, W=20 and a label 30 wide, X = 100+10-15 = 95. Because 30
			/// &gt; 20-4, a last segment moves the label to X = 122, just right of the bar; other
			/// segments keep it centred and overlapping.
			/// </summary>
			private Rectangle CalcLabelPos(Graphics g, Font font, string str, Rectangle rect, bool last) {
				Rectangle ret = new Rectangle();
				// The X of 0 here is replaced by the centring on the next lines.
				ret = new Rectangle(new Point(0,rect.Y+1), g.MeasureString(str, font).ToSize());
				ret.Height = Math.Min(rect.Height-2,ret.Height);
				ret.X = rect.X + rect.Width/2 - ret.Width/2;
				ret.Y = rect.Top + rect.Height/2 - ret.Height/2;
				if (ret.Width > rect.Width-4) {
					if (last) ret.X = rect.X + rect.Width + 2;
				}
				return ret;
			}

			/// <summary>
			/// Moves each channel 75% of the way toward white, with the byte cast truncating. Blue
			/// (0,0,255) becomes (191,191,255) and Yellow (255,255,0) becomes (255,255,191).
			/// </summary>
			private Color CalcLabelColor(Color col){
				Color ret = col;
				ret = Color.FromArgb(ret.R + (byte) ((255-ret.R)*0.75),ret.G + (byte)((255-ret.G)*0.75), ret.B + (byte)((255-ret.B)*0.75));
				return ret;
			}

			private void PaintLabel(Graphics g, Font font, Rectangle label, Color color, string str) {
				g.FillRectangle(new SolidBrush(color), label);
				g.DrawRectangle(Pens.Gray, label);
				g.DrawString(str, font, Brushes.Black, label.X, label.Y);
			}

			/// <summary>
			/// Legend: for each series, a 30-pixel swatch drawn like the bars, then its caption. It
			/// does nothing when CaptionBound returned an empty rectangle, which happens with fewer
			/// than two series.
			/// </summary>
			private void PaintCaption(Graphics g, Font font, Rectangle bound) {
				if (bound.Width == 0 || bound.Height == 0) return;
				Rectangle rect = new Rectangle(bound.Left, bound.Top, 30, bound.Height);
				for (int i = 0 ; i < _nbVal ; i++) {
					if (_useGradient)
						g.FillRectangle(new LinearGradientBrush(rect, _firstColor[i], _secondColor[i], 90, false),rect);
					else  g.FillRectangle(new SolidBrush(_firstColor[i]), rect);
					g.DrawRectangle(Pens.Black, rect);
					// _margin is the enclosing form's 10-pixel constant.
					rect.X += rect.Width + _margin;
					g.DrawString(_caption[i], font, Brushes.Black, rect.X, rect.Y);
					rect.X += g.MeasureString(_caption[i], font).ToSize().Width + 2*_margin;
				}
			}

			private int CompBarsGlobally(object first, object second) {
				float fval = ((HistoBar)first).SumVal;
				float sval = ((HistoBar)second).SumVal;
				if (fval < sval) return -1;
				if (fval > sval) return 1;
				return 0;
			}

			/// <summary>
			/// Ranks bars by how evenly their two values split the total: the smaller share, or 0
			/// if either value is 0. Values 6 and 4 give 0.4, and 9 and 1 give 0.1, so 6/4 sorts
			/// above 9/1 in ascending order. Ties fall back to SumVal. With only one value, bar[1]
			/// is NaN, both share comparisons fail, and SumVal decides.
			/// </summary>
			private int CompBarsConflict(object first, object second) {
				HistoBar fbar = (HistoBar)first;
				HistoBar sbar = (HistoBar)second;

				float fval = fbar[0] == 0 || fbar[1] == 0 ? 0 : Math.Min(fbar[0] / fbar.SumVal, fbar[1] / fbar.SumVal);
				float sval = sbar[0] == 0 || sbar[1] == 0 ? 0 : Math.Min(sbar[0] / sbar.SumVal, sbar[1] / sbar.SumVal);

				if (fval > sval) return 1;
				if (fval < sval) return -1;

				if (fbar.SumVal > sbar.SumVal) return 1;
				if (fbar.SumVal < sbar.SumVal) return -1;
				return 0;
			}

			/// <summary>
			/// Compares the value at _sortIndex, which SortByVal sets before sorting.
			/// </summary>
			private int CompBars(object first, object second) {
				float fval = ((HistoBar)first)[_sortIndex];
				float sval = ((HistoBar)second)[_sortIndex];
				if (fval < sval) return -1;
				if (fval > sval) return 1;
				return 0;
			}

			public void Add(HistoBar bar) {
				_lst.Add(bar);
			}

			/// <summary>
			/// Accepted only when the vector has one entry per bar. vec[i] goes to the i-th bar in
			/// the current list order, so sorting before a later AddValues changes which bar gets
			/// which value.
			/// </summary>
			public void AddValues(VectorDefault vec, string caption) {
				if (vec == null || _lst.Count != vec.Height) return;
				int i = 0;
				foreach (HistoBar bar in _lst) bar.AddValue(vec[i++]);
				_caption[_nbVal++] = caption;
			}

			public void Remove(int index) {
				_lst.RemoveAt(index);
			}

			public void Remove(HistoBar bar) {
				_lst.Remove(bar);
			}

			/// <summary>
			/// Keeps the bars and their texts but drops every value and the series count.
			/// </summary>
			public void ClearValues() {
				foreach (HistoBar bar in _lst) bar.NbVal = 0;
				_nbVal = 0;
			}

			/// <summary>
			/// Removes the bars themselves, so StringList must run again before AddValues can match
			/// a vector.
			/// </summary>
			public void Clear() {
				_lst.Clear();
				_nbVal = 0;
			}

			/// <summary>
			/// Divides the height into nb bar rows plus one extra row at the bottom for the grid
			/// numbers. With height 300, 4 bars and space 10, recHeight = (300-30)/5 = 54, and bars
			/// start at Top, Top+64, Top+128 and Top+192.
			/// </summary>
			public void Paint(Graphics g, Font font, Rectangle bound, Rectangle captionBound) {
				int nb = _lst.Count;
				if (nb == 0) return;
				int recHeight = ((bound.Height - (nb-1)*_space) / (nb+1));
				// This return happens before the hot zones are cleared, so GetDataAt keeps
				// answering from the last layout that was drawn.
				if (recHeight == 0) return;
				// The axis position comes from the width alone; the text column runs from
				// bound.Left to the axis.
				int xAxis = (int)(bound.Width * _leftPercent);
				int barTxtWidth = xAxis - bound.Left;
				int barSpacing = recHeight + _space;
				int barWidth = bound.Width - xAxis;
				int y, gridSpacing = 1;
				float maxVal = GetMaxVal();
				float[] tabDashes = {2,4};
				Rectangle rect = new Rectangle(xAxis, bound.Top, 0, recHeight);
				StringFormat strFormat = new StringFormat();
				_hotZoneList.Clear();

				strFormat.Alignment = StringAlignment.Center;

				// Tracé de l'axe des abscisses
				g.DrawLine(Pens.Black, xAxis, bound.Top, xAxis, bound.Bottom);

				// Tracé de la grille
				if (_showGrid) {
					Pen pen = new Pen(Color.Gray);
					pen.DashStyle = DashStyle.Custom;
					pen.DashPattern = tabDashes;
					int i;
					// Starting at 1, gridSpacing grows once for each integer from 2 up to below
					// maxVal. For maxVal 4 it ends at 3, giving one line at 3. For maxVal 20 it
					// reaches 19, is over 5, and is reset to (int)(20/5) = 4, giving lines at 4,
					// 8, 12, 16 and 20.
					for (i = 2 ; i/maxVal < 1 ; i++,gridSpacing++);
					if (gridSpacing > 5) gridSpacing = (int)(maxVal/5);
					for (i = gridSpacing ; i <= maxVal ; i += gridSpacing) {
						// Despite its name, y holds a horizontal pixel position for value i on the
						// bar scale.
						y = xAxis + (int)(barWidth * i / maxVal);
						g.DrawLine(pen, y, bound.Top, y, bound.Bottom-(recHeight-4));
						g.DrawString(i.ToString(), font, Brushes.Black, y, bound.Bottom-recHeight, strFormat);
					}
				}
				// Initialisation du label

				try {
					// Segment labels use a font 2 points smaller, or the chart font if that size
					// cannot be built.
					_fontLabel = new Font(font.FontFamily, font.SizeInPoints-2);
				} catch {
					_fontLabel = font;
				}
				// Affichage des barres
				foreach (HistoBar bar in _lst) {
					// Bar length is the bar total over the largest total; with barWidth 300, max
					// 40 and a total of 20, the bar is 150 wide. If the maximum is 0, every bar
					// takes the full width.
					if (maxVal != 0) 
						rect.Width = (int)(barWidth * bar.SumVal / maxVal);
					else rect.Width = barWidth;
					PaintBar(g, font, bar, bound.Left, barTxtWidth, rect);
					// Moves down one bar height plus one gap.
					rect.Y += barSpacing;
				}
				// Tracé des labels Actor1/Actor2
				PaintCaption(g,font,captionBound);
			}

			/// <summary>
			/// Height needed at minimum gaps: nb+1 text lines plus nb-1 minimum gaps, using "pl" to
			/// get a line height that covers ascenders and descenders. With 5 bars and a 14-pixel
			/// line this is 6*14 + 4*10 = 124.
			/// </summary>
			public int CalcHeight(Graphics g, Font font) {
				int nb  = _lst.Count;
				if (nb == 0) return 0;
				Size strSize = g.MeasureString("pl", font).ToSize();
				return (nb+1)*strSize.Height + (nb-1)*_minSpace;		 
			}

			/// <summary>
			/// Spreads the spare height across the gaps and never goes below the minimum. With
			/// height 200, 5 bars and a 14-pixel line, space = (200-84)/4 = 29.
			/// </summary>
			public void CalcSpace(Graphics g, Font font, int height) {
				int nb  = _lst.Count;
				if (nb <= 1) return;
				Size strSize = g.MeasureString("pl", font).ToSize();
				int available = height - (nb+1)*strSize.Height;
				_space = available / (nb-1);
				if (_space < _minSpace) _space = _minSpace;
			}

			/// <summary>
			/// Returns the text of the first recorded text zone containing the point, or null. Only
			/// the text column is clickable, not the bars.
			/// </summary>
			public string GetDataAt(int x, int y) {
				int nb = _hotZoneList.Count;
				Pair pair;
				Rectangle rect;
				for (int i= 0 ; i < nb ; i++) {
					pair = (Pair)_hotZoneList[i];
					rect = (Rectangle)pair.First;
					if (rect.Contains(x,y))  return (string)pair.Second;
				}
				return null;
			}

			public enum SortType {Global, Conflict, ByIndex};
			/// <summary>
			/// Sets the shared Sort.Order for the length of the bubble sort and then puts it back.
			/// ByIndex with an index outside the series count leaves the list unchanged.
			/// </summary>
			public void SortByVal(SortType sortType, bool decrease, int index) {
				SortOrder oldOrder = Sort.Order;
				Sort.Order = decrease ? SortOrder.Descending : SortOrder.Ascending;
				if (sortType == SortType.Conflict)
					Sort.BubbleSort(_lst, new Sort.ComparisonDelegate(CompBarsConflict));
				else if (sortType == SortType.Global)
					Sort.BubbleSort(_lst, new Sort.ComparisonDelegate(CompBarsGlobally));
				else {
					if (index >= _nbVal || index < 0) return;
					_sortIndex = index;
					Sort.BubbleSort(_lst, new Sort.ComparisonDelegate(CompBars));
				}
				Sort.Order = oldOrder;
			}

			/// <summary>
			/// Back to the minimum gap, so IsMinimal becomes true.
			/// </summary>
			public void ResetSpace() {
				_space = 10;
			}
			#endregion
		}

		public delegate void HistoClicStringDelegate(string name);
		public delegate void HistoPropertyDelegate(GraphAdaptator adaptator);
		const int _margin = 10;
		/// <summary>
		/// Windows clipboard format identifier for enhanced metafiles.
		/// </summary>
		const int CF_ENHMETAFILE = 14;
		private System.Windows.Forms.Panel	panelContainer;
		private System.Windows.Forms.ColorDialog	colorDialog;
		private System.Windows.Forms.ImageList	imageList1;
		private System.Windows.Forms.ToolBarButton	toolBarButtonView;
		private System.Windows.Forms.ToolBarButton		toolBarButtonExport;
		private bool			_antiAliasing = true;
		/// <summary>
		/// Series count kept by the form; it decides whether the legend row is reserved and whether
		/// the two-series sort buttons are enabled.
		/// </summary>
		private int				_nbVal;
		private string			_copyright = "";
		private System.Windows.Forms.ToolBar	toolBarHisto;
		private System.Windows.Forms.ToolBarButton	toolBarButtonSort;
		private System.Windows.Forms.ToolBarButton	toolBarButtonPrint;
		private System.Drawing.Printing.PrintDocument	printDocument;
		private System.Windows.Forms.PrintDialog	printDialog;
		private System.Windows.Forms.ToolTip	toolTip1;
		private System.Windows.Forms.Panel	graphicsPanel;
		private		Font			_font;
		private		Font			_fontTitle;
		private		Font			_fontCopyright;
		private HistoBarList _histogram = new HistoBarList();
		private GraphAdaptatorHisto	_histoAdaptator;
		private HistoClicStringDelegate _clicStringDelegate;
		private HistoPropertyDelegate _propertyDelegate;
		/// <summary>
		/// Localized tooltip texts for this class, keyed by button name.
		/// </summary>
		Hashtable _labelHashTable = new Hashtable();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton toolBarButtonExportWord;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.ToolBarButton toolBarButtonSortBlue;
		private System.Windows.Forms.ToolBarButton toolBarButtonSortGlobal;
		private System.Windows.Forms.ToolBarButton toolBarButtonSortConflict;

		// Constructeurs
		private FormGraphHisto() {
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the controls, sets up fonts, loads localized labels, and shows the extra sort
		/// buttons for the two matrix types that use them. It then applies the shared display
		/// options.
		/// </summary>
		public FormGraphHisto(Project project, GraphAdaptator adaptator, string text) : base(project, adaptator, text) {
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();

			// If a font cannot be created, all three chart fonts fall back to the form's own font.
			try {
				if (_font == null) {
					_font = new Font("Arial",8);
					_fontTitle = new Font(_font.FontFamily,_font.SizeInPoints+2, FontStyle.Bold);
					_fontCopyright = new Font("Arial Unicode Ms",6);
				}
			}
			catch {
				_font = this.Font;
				_fontTitle = this.Font;
				_fontCopyright = this.Font;
			}

			// The adaptor must be a GraphAdaptatorHisto; any other type makes this cast throw.
			_histoAdaptator = (GraphAdaptatorHisto) adaptator;
			GetLabels();

			if (adaptator.MatrixType == MatrixType.Matrix2MAOR ||
				adaptator.MatrixType == MatrixType.Matrix3MAO) {
				toolBarButtonSort.ToolTipText = _labelHashTable["toolBarButtonSort2"].ToString();
				toolBarButtonSortBlue.Visible = true;
				toolBarButtonSortConflict.Visible = true;
				toolBarButtonSortGlobal.Visible = true;
			}

			SetOptions();
		}

		// Méthodes

		private void GetLabels(){
			// Each key read here must exist in the table, because ToString on a missing entry
			// throws.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			this.toolBarButtonSort.ToolTipText = _labelHashTable["toolBarButtonSort"].ToString();
			this.toolBarButtonSortBlue.ToolTipText = _labelHashTable["toolBarButtonSortBlue"].ToString();
			this.toolBarButtonSortGlobal.ToolTipText = _labelHashTable["toolBarButtonSortGlobal"].ToString();
			this.toolBarButtonSortConflict.ToolTipText = _labelHashTable["toolBarButtonSortConflict"].ToString();
			this.buttonClose.Text = XmlLabelHandler.GetMsg("BtnClose");
			this.toolBarButtonView.ToolTipText = XmlLabelHandler.GetMsg("TTProperty");
			this.toolBarButtonExport.ToolTipText  = XmlLabelHandler.GetMsg("TTExportClipboard");
			this.toolBarButtonExportWord.ToolTipText =  XmlLabelHandler.GetMsg("TTExportWord");
			this.toolBarButtonPrint.ToolTipText  = XmlLabelHandler.GetMsg("TTPrint");
		}

		
		// Nettoyage des ressources utilisées.
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Méthodes publiques
		public void ClearValues() {
			// Clears the values and the series count but keeps the bars, so new series can be
			// added against the same texts.
			if (_histogram == null) return;
			_histogram.ClearValues();
			_nbVal = 0;
		}

		public void ButtonSortVisible() {
			this.toolBarButtonSortBlue.Visible = true;
			this.toolBarButtonSortConflict.Visible = true;
			this.toolBarButtonSortGlobal.Visible = true;
		}

		public void AddValues(VectorDefault val) {
			AddValues(val, "");
		}

		/// <summary>
		/// The conflict and global sorts compare two values per bar, so their buttons are enabled
		/// only when exactly two series have been added.
		/// </summary>
		public void AddValues(VectorDefault val, string caption) {
			if (_histogram == null) return;
			_histogram.AddValues(val, caption);
			_nbVal++;
			toolBarButtonSortConflict.Enabled = (_nbVal == 2);
			toolBarButtonSortGlobal.Enabled = (_nbVal == 2);
		}

		public override void SendToClipboard() {
			try {
				ExportToClipBoard();
			}
			catch {
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurClipboard"),
					XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Temporarily sets the panel width to the Word drawing zone, so the layout and text
		/// wrapping match the page. The original width is restored after export.
		/// </summary>
		public override void SendToWord(DocumentEditor wordEditor) {
			int drawingWidth = graphicsPanel.Width;
			Size size = wordEditor.GetDrawingZoneInPixels(false);
			graphicsPanel.Width = size.Width;
			ExportToWord(wordEditor);
			graphicsPanel.Width = drawingWidth;
			wordEditor.NewLine();
		}

		/// <summary>
		/// Opens a new document from the project template, inserts the chart, and closes the
		/// editor.
		/// </summary>
		public override void SendToWord() {
			DocumentEditor wordEditor = new DocumentEditor();
			wordEditor.LoadTemplate(_project.Template, true);
			SendToWord(wordEditor);
			wordEditor.Close();
		}

		/// <summary>
		/// Options go first because a font change inside SetOptions triggers its own resize; the
		/// size is then recomputed and the panel repainted.
		/// </summary>
		public override void drawGraph() {
			SetOptions();
			UpdateGraphicSize();
			graphicsPanel.Refresh();
		}

		#region Code généré par le Concepteur de formulaires Windows
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGraphHisto));
			this.graphicsPanel = new System.Windows.Forms.Panel();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.toolBarHisto = new System.Windows.Forms.ToolBar();
			this.toolBarButtonView = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonExport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonExportWord = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSort = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSortBlue = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSortGlobal = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSortConflict = new System.Windows.Forms.ToolBarButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelContainer = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.panelContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// graphicsPanel
			// 
			this.graphicsPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.graphicsPanel.BackColor = System.Drawing.Color.White;
			this.graphicsPanel.Location = new System.Drawing.Point(0, 0);
			this.graphicsPanel.Name = "graphicsPanel";
			this.graphicsPanel.Size = new System.Drawing.Size(540, 280);
			this.graphicsPanel.TabIndex = 0;
			this.graphicsPanel.SizeChanged += new System.EventHandler(this.graphicsPanel_SizeChanged);
			this.graphicsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
			this.graphicsPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			// 
			// colorDialog
			// 
			this.colorDialog.Color = System.Drawing.Color.Transparent;
			this.colorDialog.SolidColorOnly = true;
			// 
			// toolBarHisto
			// 
			this.toolBarHisto.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							 this.toolBarButtonView,
																							 this.toolBarButtonExport,
																							 this.toolBarButtonExportWord,
																							 this.toolBarButtonPrint,
																							 this.toolBarButtonSort,
																							 this.toolBarButtonSortBlue,
																							 this.toolBarButtonSortGlobal,
																							 this.toolBarButtonSortConflict});
			this.toolBarHisto.ButtonSize = new System.Drawing.Size(33, 25);
			this.toolBarHisto.DropDownArrows = true;
			this.toolBarHisto.ImageList = this.imageList1;
			this.toolBarHisto.Location = new System.Drawing.Point(0, 0);
			this.toolBarHisto.Name = "toolBarHisto";
			this.toolBarHisto.ShowToolTips = true;
			this.toolBarHisto.Size = new System.Drawing.Size(544, 31);
			this.toolBarHisto.TabIndex = 4;
			this.toolBarHisto.Wrappable = false;
			this.toolBarHisto.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarHisto_ButtonClick);
			// 
			// toolBarButtonView
			// 
			this.toolBarButtonView.ImageIndex = 0;
			this.toolBarButtonView.Tag = "toolBarButtonView";
			this.toolBarButtonView.ToolTipText = "Paramètres d\'affichage ...";
			// 
			// toolBarButtonExport
			// 
			this.toolBarButtonExport.ImageIndex = 1;
			this.toolBarButtonExport.Tag = "toolBarButtonExport";
			this.toolBarButtonExport.ToolTipText = "Exporter vers le presse-papiers";
			// 
			// toolBarButtonExportWord
			// 
			this.toolBarButtonExportWord.ImageIndex = 12;
			this.toolBarButtonExportWord.Tag = "toolBarButtonExportWord";
			this.toolBarButtonExportWord.ToolTipText = "Exporter vers Word";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 4;
			this.toolBarButtonPrint.Tag = "toolBarButtonPrint";
			this.toolBarButtonPrint.ToolTipText = "Imprimer";
			// 
			// toolBarButtonSort
			// 
			this.toolBarButtonSort.ImageIndex = 2;
			this.toolBarButtonSort.Tag = "toolBarButtonSortD";
			this.toolBarButtonSort.ToolTipText = "Trier";
			// 
			// toolBarButtonSortBlue
			// 
			this.toolBarButtonSortBlue.ImageIndex = 6;
			this.toolBarButtonSortBlue.Tag = "toolBarButtonSortDBlue";
			this.toolBarButtonSortBlue.ToolTipText = "Trier par acteur défavorable";
			this.toolBarButtonSortBlue.Visible = false;
			// 
			// toolBarButtonSortGlobal
			// 
			this.toolBarButtonSortGlobal.ImageIndex = 8;
			this.toolBarButtonSortGlobal.Tag = "toolBarButtonSortDGlobal";
			this.toolBarButtonSortGlobal.ToolTipText = "Trier globalement";
			this.toolBarButtonSortGlobal.Visible = false;
			// 
			// toolBarButtonSortConflict
			// 
			this.toolBarButtonSortConflict.ImageIndex = 10;
			this.toolBarButtonSortConflict.Tag = "toolBarButtonSortDConflict";
			this.toolBarButtonSortConflict.ToolTipText = "Trier par conflits";
			this.toolBarButtonSortConflict.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// printDocument
			// 
			this.printDocument.OriginAtMargins = true;
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// panelContainer
			// 
			this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.panelContainer.AutoScroll = true;
			this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelContainer.Controls.Add(this.graphicsPanel);
			this.panelContainer.Location = new System.Drawing.Point(0, 32);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(544, 284);
			this.panelContainer.TabIndex = 5;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClose.Location = new System.Drawing.Point(464, 320);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "Fermer";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// FormGraphHisto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 349);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.panelContainer);
			this.Controls.Add(this.toolBarHisto);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(552, 220);
			this.Name = "FormGraphHisto";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text = "HistoForm";
			this.SizeChanged += new System.EventHandler(this.FormGraphHisto_SizeChanged);
			this.panelContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Méthodes privées
		private void SetOptions() {
			// Copies the shared static display settings into this chart. Assigning GDIFont a
			// different font instance also recomputes the panel size.
			_histogram.ShowGrid = GraphAdaptatorHisto.ShowGrid;
			_histogram.ShowLabels = GraphAdaptatorHisto.ShowLabels;
			_antiAliasing = GraphAdaptatorHisto.HighQualityRendering;
			_histogram.ShowShadows = GraphAdaptatorHisto.ShowShadows;
			GDIFont = GraphAdaptatorHisto.Font;
		}

		/// <summary>
		/// Bar area: the drawing frame inset by the margin on every side, minus the legend row and
		/// one more margin when two series are shown. For a 500x300 frame with a 14-pixel caption
		/// row, this gives 480 x (300-20-24) = 480 x 256.
		/// </summary>
		private Rectangle WorkingBound(Graphics g, Font font, Font titleFont) {
			Size sizeTxt = g.MeasureString("pl", font).ToSize();
			Rectangle panel = DrawingBound(g, font, titleFont);
			Rectangle caption = CaptionBound(g, font, panel);
			Rectangle rect = new Rectangle(panel.Left+_margin, panel.Top+_margin, panel.Width-2*_margin, panel.Height-2*_margin-(_nbVal >= 2 ? caption.Height+_margin: 0));
			return rect;
		}

		private Rectangle DrawingBound(Graphics g, Font font, Font titleFont) {
			SizeF sizef = g.MeasureString(_copyright, _fontCopyright);
			Size copyrightSize = sizef.ToSize();
			Size limitSize = new Size(graphicsPanel.Width-4-2*copyrightSize.Height,0);
			Size titleSize = g.MeasureString(this.Text, titleFont, limitSize.Width).ToSize();
			limitSize.Height = graphicsPanel.Height-3*2-titleSize.Height-copyrightSize.Height;
			Rectangle ret = new Rectangle(new Point(copyrightSize.Height+2,titleSize.Height+(2*2)), limitSize);
			return ret;
		}

		/// <summary>
		/// Legend row just above the frame's bottom margin, one text line high; it is empty with
		/// fewer than two series.
		/// </summary>
		private Rectangle CaptionBound(Graphics g, Font font, Rectangle bound) {
			Size sizeTxt = g.MeasureString("pl", font).ToSize();
			if (_nbVal < 2) return new Rectangle(0,0,0,0);
			return new Rectangle(bound.Left+_margin,bound.Bottom-_margin-sizeTxt.Height, bound.Width, sizeTxt.Height);
		}

		/// <summary>
		/// Replaces the clipboard contents with the given handle; nothing happens if the clipboard
		/// cannot be opened.
		/// </summary>
		private void SendToClipboard(IntPtr data, int type) {
			if (!Win32.OpenClipboard(panelContainer.Handle)) return;
			Win32.EmptyClipboard();
			Win32.SetClipboardData(type, data);
			Win32.CloseClipboard();
		}

		/// <summary>
		/// A hidden panel's device context serves as the reference for a new enhanced metafile. The
		/// chart is painted into that metafile, and its handle is put on the clipboard in
		/// enhanced-metafile format.
		/// </summary>
		private void ExportToClipBoard() {
			// Chargement du Graphisme dans le presse-papiers
			Panel dummyPanel = new Panel();
			Graphics graphics = Graphics.FromHwnd(dummyPanel.Handle);
			IntPtr GDIMetaHDC = graphics.GetHdc();
			Metafile accuMeta = new Metafile(GDIMetaHDC, EmfType.EmfOnly);
			graphics.ReleaseHdc(GDIMetaHDC);
			graphics.Dispose();
			graphics = Graphics.FromImage(accuMeta);
			PaintPanel(graphics,_font,_fontTitle);
			graphics.Dispose();
			SendToClipboard(accuMeta.GetHenhmetafile(), CF_ENHMETAFILE);
		}

		/// <summary>
		/// Splits the rendered bitmap into horizontal slices no taller than the page height,
		/// cutting only between bars. Each slice is saved as a temporary metafile and inserted into
		/// the Word document.
		/// </summary>
		private void CutGDI(DocumentEditor wordEditor, Bitmap src, int height) {
			Graphics graphics = Graphics.FromHwnd(graphicsPanel.Handle);
			Rectangle rect = WorkingBound(graphics, _font, _fontTitle);
			Rectangle srcRect = new Rectangle(0,0,src.Width,0);
			int nb = _histogram.Count;
			int nbmax;
			int restante = src.Height;
			// Same bar-height formula as HistoBarList.Paint, so the cuts fall between bars.
			int hbar = (rect.Height-(nb-1)*_histogram.Space)/(nb+1);
			IntPtr tmpDc = graphics.GetHdc();
			String tmpFileName = DocumentEditor.getImagePath();
			Metafile accu = new Metafile(tmpFileName, tmpDc, EmfType.EmfOnly);
			Graphics gAccu = Graphics.FromImage(accu);
			srcRect.Height = rect.Top;
			// The first slice holds the header above the bars plus as many bars as fit. With
			// height 900, top 40, space 10 and hbar 50, that is (900-40+10)/60 = 14 bars and a
			// slice height of 40+700+130+5 = 875.
			nbmax = (height-srcRect.Height + _histogram.Space) / (hbar+_histogram.Space);
			nb -= nbmax;
			srcRect.Height += (nbmax)*hbar+(nbmax-1)*(_histogram.Space) + (_histogram.Space/2);
			
			while (restante > 0) {
				gAccu.DrawImage(src, new Rectangle(new Point(0,0), srcRect.Size), srcRect, GraphicsUnit.Pixel);
				gAccu.Dispose();
				accu.Dispose();
				wordEditor.Image(tmpFileName);
				tmpFileName = DocumentEditor.getImagePath();
				accu = new Metafile(tmpFileName, tmpDc, EmfType.EmfOnly);
				gAccu = Graphics.FromImage(accu);
				restante -= srcRect.Height;
				srcRect.Y += srcRect.Height;
				nbmax = (height + _histogram.Space) / (hbar+_histogram.Space);
				// Later slices take as many whole bars as fit on a page; once all remaining bars
				// fit, the slice runs to the bitmap's end.
				srcRect.Height = ((nbmax > nb) ? restante : nbmax*hbar + (nbmax-1)*(_histogram.Space))+(_histogram.Space/2)+1;
			}
			// The metafile opened after the last slice is never inserted, so its file is deleted
			// here.
			accu.Dispose();
			gAccu.Dispose();
			graphics.ReleaseHdc(tmpDc);
			graphics.Dispose();
			//Delete the temporary file
			if (File.Exists(tmpFileName)){
				File.Delete(tmpFileName);
			}
		}

		/// <summary>
		/// Renders the chart at the panel's current size into a 24-bit bitmap, then hands it to
		/// CutGDI for page slicing.
		/// </summary>
		private void ExportToWord(DocumentEditor wordEditor) {
			Bitmap dummyBitmap = new Bitmap(graphicsPanel.Width,graphicsPanel.Height,PixelFormat.Format24bppRgb);
			Graphics graph = Graphics.FromImage(dummyBitmap);
			WorkingBound(graph, _font, _fontTitle);
			PaintPanel(graph, _font, _fontTitle);
			CutGDI(wordEditor, dummyBitmap, wordEditor.GetDrawingZoneInPixels(false).Height);
			dummyBitmap.Dispose();
			graph.Dispose();
		}

		// Méthodes privées
		private void ExportToPrinter() {
			// Shows the print dialog and prints the attached document; print failures are reported
			// in a message box.
			if (printDialog.ShowDialog(this) == DialogResult.OK)
				try {
					printDocument.Print();
				}
				catch {
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurPrint"),
						XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
		}

		private void PaintPanel(Graphics g, Font font, Font titleFont) {
			Rectangle panel = DrawingBound(g,font, titleFont);
			Rectangle work = WorkingBound(g, font, titleFont);
			Rectangle caption = CaptionBound(g, font, panel);
			StringFormat strFormat = new StringFormat(StringFormatFlags.DirectionVertical);

			if (_antiAliasing) {
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				g.SmoothingMode = SmoothingMode.HighQuality;
			}

			g.Clear(Color.White);

			g.DrawRectangle(Pens.Black, panel);

			strFormat.Alignment = StringAlignment.Far;
			g.DrawString(_copyright,_fontCopyright, Brushes.Black, panel.Right, panel.Bottom, strFormat);
			// Clears the vertical flag so the title is drawn horizontally.
			strFormat.FormatFlags &= ~StringFormatFlags.DirectionVertical;
			strFormat.Alignment = StringAlignment.Center;
			g.DrawString(this.Text, _fontTitle, Brushes.Black, new Rectangle(4,0,graphicsPanel.Width, panel.Top),strFormat);
			
			_histogram.Paint(g, font, work, caption);
			g.Dispose();
		}

		/// <summary>
		/// Caps the panel at the container's height, then compares the height the bars need at
		/// minimum gaps with the space available. A shortfall resets the gap to the minimum and
		/// grows the panel, which the auto-scrolling container then scrolls. Spare room is spread
		/// across the gaps instead.
		/// </summary>
		private void UpdateGraphicSize() {
			if (graphicsPanel.Height > panelContainer.ClientSize.Height) graphicsPanel.Height = panelContainer.ClientSize.Height;
			Graphics g = Graphics.FromHwnd(graphicsPanel.Handle);
			int graphicHeight = WorkingBound(g, _font, _fontTitle).Height;
			int req = _histogram.CalcHeight(g, _font) - graphicHeight;
			if (req > 0) {
				_histogram.ResetSpace();
				graphicsPanel.Height += req;
			}
			else if (req < 0) {
				_histogram.CalcSpace(g, _font, graphicHeight);
				graphicsPanel.Refresh();
			}
		}

		// Gestionnaires d'évènements
		private void graphicsPanel_SizeChanged(object sender, System.EventArgs e) {
			graphicsPanel.Refresh();
		}

		private void FormGraphHisto_SizeChanged(object sender, EventArgs e) {
			// Refits only when the container is taller than the panel or the gaps are above the
			// minimum; a panel already grown to minimum gaps is left as it is.
			if (panelContainer.Height > graphicsPanel.Height || !_histogram.IsMinimal) {
				graphicsPanel.Height = panelContainer.ClientSize.Height;
				UpdateGraphicSize();
			}
		}

		private void buttonClose_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void OnPanelPaint(object sender, PaintEventArgs e) {
			PaintPanel(e.Graphics, _font, _fontTitle);
		}

		private void OnMouseDown(object sender, MouseEventArgs e) {
			// Sends null when the click misses every bar text.
			if (e.Button == MouseButtons.Left && _clicStringDelegate != null)
				_clicStringDelegate(_histogram.GetDataAt(e.X, e.Y));
		}

		/// <summary>
		/// Prints through a Word document built from the template rather than drawing on the print
		/// page.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
			DocumentEditor wordEditor = new DocumentEditor();
			wordEditor.LoadTemplate(_project.Template, false);
			SendToWord(wordEditor);
			wordEditor.Close();
			wordEditor.Print();
		}

		/// <summary>
		/// Tags are "toolBarButton" followed by an action; the 13-character prefix is removed.
		/// "ExportWord" ends in 'd' and goes to Word, "Export" goes to the clipboard, and "Print"
		/// goes through Word.
		/// </summary>
		private void toolBarHisto_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
			string buttonName = ((string) e.Button.Tag);
			buttonName = buttonName.Substring(13, buttonName.Length-13);
			if (buttonName.StartsWith("Export") || buttonName == "Print") {
				if (buttonName[0] == 'E'){
					if (buttonName[buttonName.Length-1] == 'd') {
						SendToWord();
					}
					else {
						SendToClipboard();
					}
				}
				else {
					DocumentEditor wordEditor = new DocumentEditor();
					wordEditor.LoadTemplate(_project.Template, false);
					SendToWord(wordEditor);
					wordEditor.Close();
					wordEditor.Print();
				}
				graphicsPanel.Refresh();
				return;
			}
			// The options dialog opens only when a property delegate has been set.
			if (buttonName == "View" &&
				_propertyDelegate != null) {
				DialogRepresentationSelection groti = new DialogRepresentationSelection(_histoAdaptator.MatrixType, _project, XmlLabelHandler.GetMsg("Histo"));
				groti.SetHistoOptions(GraphAdaptatorHisto.ShowGrid, GraphAdaptatorHisto.ShowLabels, GraphAdaptatorHisto.LongTitle, GraphAdaptatorHisto.Font);
				groti.ShowDialog();
				if (groti.DialogResult == DialogResult.OK) {
					groti.AdaptData();
				}
			}
			else if (buttonName.StartsWith("Sort")) {
				buttonName = buttonName.Substring(4, buttonName.Length-4);
				bool decrease = buttonName[0] == 'D';
				string tag = "toolBarButtonSort" + ((char)(decrease ? 'I' : 'D'));
				buttonName = buttonName.Substring(1, buttonName.Length-1);
				if (buttonName == "") {
					toolBarButtonSort.ImageIndex	 = decrease ? 3 : 2;
					toolBarButtonSort.Tag = tag+buttonName;
					_histogram.SortByVal(HistoBarList.SortType.ByIndex, decrease, 0);
				}
				else if (buttonName == "Blue") {
					toolBarButtonSortBlue.ImageIndex	 = decrease ? 7 : 6;
					toolBarButtonSortBlue.Tag = tag+buttonName;
					_histogram.SortByVal(HistoBarList.SortType.ByIndex, decrease, 1);
				}
				else if (buttonName == "Global") {
					toolBarButtonSortGlobal.ImageIndex	 = decrease ? 9 : 8;
					toolBarButtonSortGlobal.Tag = tag+buttonName;
					_histogram.SortByVal(HistoBarList.SortType.Global, decrease, 0);
				}
				else if (buttonName == "Conflict") {
					toolBarButtonSortConflict.ImageIndex = decrease ? 11 : 10;
					toolBarButtonSortConflict.Tag = tag+buttonName;
					_histogram.SortByVal(HistoBarList.SortType.Conflict, decrease, 0);
				}
				graphicsPanel.Refresh();
			}
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e) {
			SendToClipboard();
		}

		/// <summary>
		/// Replaces every bar with an empty one per string; values must then be added with vectors
		/// of the same length and order.
		/// </summary>
		public string[] StringList {
			set {
				_histogram.Clear();
				for (int i = 0 ; i < value.Length ; i++) {
					_histogram.Add(new HistoBar(value[i]));
				}
			}
		}

		public string Copyright { set {_copyright = value;} }
		public HistoClicStringDelegate ClicStringDelegate { set {_clicStringDelegate = value;} }
		public HistoPropertyDelegate PropertyDelegate { set {_propertyDelegate = value;} }
		/// <summary>
		/// Returns early for the same font instance. Otherwise it writes the font back to the
		/// shared setting, derives a bold title 2 points larger, and resizes; on failure it falls
		/// back to the form font.
		/// </summary>
		public Font GDIFont {
			get {return _font;}
			set {
				try {
					if (_font == value) return;
					_font = value;
					GraphAdaptatorHisto.Font = _font;
					_fontTitle = new Font(_font.FontFamily,_font.SizeInPoints+2, FontStyle.Bold);
					UpdateGraphicSize();
				}
				catch {
					_font = this.Font;
					_fontTitle = this.Font;
				}
			}
		}
	}

}
