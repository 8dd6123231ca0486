/*
 * Shows a two-plate balance in a Windows Forms window: names with positive values are listed on
 * the left plate and names with negative values on the right, each with the absolute value as its
 * weight, and a needle at the centre leans by the share of weight on each side. ValuesSet fills
 * the two Plate objects, and the GDIFont setter then sizes the drawing panel through
 * UpdateGraphicSize, which places the plates through UpdatePlatesPos and PlateCalcPos. Painting
 * works from a chain of nested rectangles, DrawingBound, WorkingBound, BalanceBound, then
 * BalanceStaticBound and UnderBalanceBound. Each paint also records where every name was drawn,
 * and mouse clicks use those zones to move a name to the other plate or pass it to a caller's
 * delegate. The same painting routine renders into a metafile for the clipboard, Word export and
 * printing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Summary description for FormGraphBalance.
	/// </summary>
	public class FormGraphBalance : global::Peltatec.FormGraph
	{
		#region  Type Declarations
		/// <summary>
		/// Height in pixels of the band under the balance that holds the plus and minus signs; the
		/// font dialog also uses it as the largest point size it offers.
		/// </summary>
		private const int _underBalance = 30;

		/// <summary>
		/// Get the Message from both side of the Balance
		/// </summary>
		/// <param name="name">Message Get from the Balance</param>
		public delegate void BalanceClicStringDelegate(string name);

		/// <summary>
		/// Show the display properties of the Balance
		/// </summary>
		/// <param name="adaptator">Adaptator</param>
		/// <param name="form">Form</param>
		public delegate void BalancePropertyAdvanceDelegate(GraphAdaptator adaptator, FormGraph form);
		/// <summary>
		/// Show the display properties of the Balance
		/// </summary>
		/// <param name="adaptator">Adaptator</param>
		public delegate void BalancePropertyDelegate(GraphAdaptator adaptator);
		#endregion

		#region  GDI Ressource
		/// <summary>
		/// Base font for the plate names and text measurements; the title and subtitle fonts are
		/// built from it in the GDIFont setter, so all three stay null until that setter has run.
		/// </summary>
		private System.Drawing.Font _font;
		private System.Drawing.Font _fontCopyright;
		private System.Drawing.Font _fontTitle;
		private System.Drawing.Font _fontSubTitle;
		#endregion

		#region Variables Declarations
		private string _copyright = "";
		private string _subTitle = "";
		/// <summary>
		/// The same adaptator passed to the base class, kept as its balance type so font and
		/// anti-aliasing settings can be read and written back.
		/// </summary>
		private GraphAdaptatorBalance _balanceAdaptator;
		/// <summary>
		/// Optional callback that receives the name under a left mouse click; when it is null, left
		/// clicks do nothing.
		/// </summary>
		private FormGraphBalance.BalanceClicStringDelegate _clicStringDelegate = null;
		private FormGraphBalance.BalancePropertyDelegate _propertyDelegate = null;
		private FormGraphBalance.BalancePropertyAdvanceDelegate _propertyAdvanceDelegate = null;
		/// <summary>
		/// Index 0 is the left plate, which ValuesSet fills from positive values; index 1 is the
		/// right plate, filled from negative values.
		/// </summary>
		private FormGraphBalance.Plate[] _plate = new FormGraphBalance.Plate[]{new FormGraphBalance.Plate(), new FormGraphBalance.Plate()};
		private System.Windows.Forms.Panel graphicsPanel;
		private System.ComponentModel.IContainer components;
		private FontDialog fontDialog;
		private Button buttonActorMove;
		private Label labelLegende;
		private Panel panelToolbar;
		private ComboBox comboBoxActors;
		private Panel panelComment;
		private ImageList imageListToolBar;
		private ToolBar toolBar1;
		private ToolBarButton toolBarButtonView;
		private ToolBarButton toolBarButtonExport;
		private ToolBarButton toolBarButtonPrint;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.ToolTip toolTip1;
		private Panel panelContainer;
		private Button buttonClose;
		private ToolBarButton toolBarButtonWord;
		/// <summary>
		/// Localised captions for this form, looked up by the control's name as key.
		/// </summary>
		private System.Collections.Hashtable _labelHashTable = new Hashtable();
		/// <summary>
		/// Path of the last metafile written by ExportToClipBoard; SendToWord inserts the image
		/// from this file.
		/// </summary>
		private string tmp_image_file = "";
		#endregion

		#region Strange Initializer
		/// <summary>
		/// This Constructor is usefull only to fix some Windows Forms Designer Error
		/// </summary>
		private FormGraphBalance()
		{
			// Builds the controls only, leaving the fonts and the adaptator unset, so this
			// instance cannot paint.
			InitializeComponent();
		}

		public FormGraphBalance(Project project, GraphAdaptator adaptator, string text):base(project, adaptator, text)
		{
			InitializeComponent();

			try
			{
				_fontCopyright = new System.Drawing.Font("Arial Unicode Ms", 6);
			}
			catch
			{
				_fontCopyright = this.Font;
			}

			_balanceAdaptator = (GraphAdaptatorBalance)adaptator;
			// Assigning the property, not the field, derives the title fonts, sizes the panel and
			// repaints.
			GDIFont = _balanceAdaptator.Font;

			labelLegende.Text = XmlLabelHandler.GetMsg("Balance.Legend");
			GetLabels();
		}

		void GetLabels()
		{
			// The table is keyed by the full type name of this form; the toolbar tooltips and the
			// close button take shared messages instead.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			buttonActorMove.Text = _labelHashTable["buttonActorMove"].ToString();
			buttonClose.Text = XmlLabelHandler.GetMsg("BtnClose");
			toolBarButtonView.ToolTipText = XmlLabelHandler.GetMsg("TTProperty");
			toolBarButtonExport.ToolTipText = XmlLabelHandler.GetMsg("TTExportClipboard");
			toolBarButtonWord.ToolTipText = XmlLabelHandler.GetMsg("TTExportWord");
			toolBarButtonPrint.ToolTipText = XmlLabelHandler.GetMsg("TTPrint");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGraphBalance));
			this.graphicsPanel = new System.Windows.Forms.Panel();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.panelToolbar = new System.Windows.Forms.Panel();
			this.buttonActorMove = new System.Windows.Forms.Button();
			this.comboBoxActors = new System.Windows.Forms.ComboBox();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarButtonView = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonExport = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonWord = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.panelComment = new System.Windows.Forms.Panel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.labelLegende = new System.Windows.Forms.Label();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panelContainer = new System.Windows.Forms.Panel();
			this.panelToolbar.SuspendLayout();
			this.panelComment.SuspendLayout();
			this.panelContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// graphicsPanel
			// 
			this.graphicsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.graphicsPanel.BackColor = System.Drawing.Color.White;
			this.graphicsPanel.Location = new System.Drawing.Point(0, 0);
			this.graphicsPanel.Name = "graphicsPanel";
			this.graphicsPanel.Size = new System.Drawing.Size(716, 484);
			this.graphicsPanel.TabIndex = 0;
			this.graphicsPanel.SizeChanged += new System.EventHandler(this.graphicsPanel_SizeChanged);
			this.graphicsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
			this.graphicsPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			// 
			// fontDialog
			// 
			this.fontDialog.AllowScriptChange = false;
			this.fontDialog.AllowVerticalFonts = false;
			this.fontDialog.FontMustExist = true;
			this.fontDialog.MaxSize = 30;
			this.fontDialog.MinSize = 5;
			this.fontDialog.ScriptsOnly = true;
			this.fontDialog.ShowEffects = false;
			// 
			// panelToolbar
			// 
			this.panelToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelToolbar.Controls.Add(this.buttonActorMove);
			this.panelToolbar.Controls.Add(this.comboBoxActors);
			this.panelToolbar.Controls.Add(this.toolBar1);
			this.panelToolbar.Location = new System.Drawing.Point(0, 1);
			this.panelToolbar.Name = "panelToolbar";
			this.panelToolbar.Size = new System.Drawing.Size(720, 32);
			this.panelToolbar.TabIndex = 1;
			// 
			// buttonActorMove
			// 
			this.buttonActorMove.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonActorMove.Location = new System.Drawing.Point(510, 5);
			this.buttonActorMove.Name = "buttonActorMove";
			this.buttonActorMove.Size = new System.Drawing.Size(202, 24);
			this.buttonActorMove.TabIndex = 2;
			this.buttonActorMove.Text = "Changer l\'acteur de coté   ";
			this.buttonActorMove.Click += new System.EventHandler(this.buttonActorMove_Click);
			// 
			// comboBoxActors
			// 
			this.comboBoxActors.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.comboBoxActors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxActors.Location = new System.Drawing.Point(321, 7);
			this.comboBoxActors.Name = "comboBoxActors";
			this.comboBoxActors.Size = new System.Drawing.Size(183, 21);
			this.comboBoxActors.TabIndex = 3;
			// 
			// toolBar1
			// 
			this.toolBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonView,
            this.toolBarButtonExport,
            this.toolBarButtonWord,
            this.toolBarButtonPrint});
			this.toolBar1.ButtonSize = new System.Drawing.Size(33, 25);
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageListToolBar;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(720, 31);
			this.toolBar1.TabIndex = 4;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarButtonView
			// 
			this.toolBarButtonView.ImageIndex = 0;
			this.toolBarButtonView.Tag = "toolBarButtonView";
			this.toolBarButtonView.ToolTipText = "Paramètres d\'affichage...";
			// 
			// toolBarButtonExport
			// 
			this.toolBarButtonExport.ImageIndex = 1;
			this.toolBarButtonExport.Tag = "toolBarButtonExport";
			this.toolBarButtonExport.ToolTipText = "Exporter vers le presse-papier";
			// 
			// toolBarButtonWord
			// 
			this.toolBarButtonWord.ImageIndex = 5;
			this.toolBarButtonWord.Tag = "toolBarButtonExportWord";
			this.toolBarButtonWord.ToolTipText = "Exporter vers Word";
			// 
			// toolBarButtonPrint
			// 
			this.toolBarButtonPrint.ImageIndex = 4;
			this.toolBarButtonPrint.Tag = "toolBarButtonPrint";
			this.toolBarButtonPrint.ToolTipText = "Imprimer";
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelComment
			// 
			this.panelComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelComment.Controls.Add(this.buttonClose);
			this.panelComment.Controls.Add(this.labelLegende);
			this.panelComment.Location = new System.Drawing.Point(0, 518);
			this.panelComment.Name = "panelComment";
			this.panelComment.Size = new System.Drawing.Size(736, 64);
			this.panelComment.TabIndex = 2;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(641, 34);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Fermer";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// labelLegende
			// 
			this.labelLegende.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelLegende.Location = new System.Drawing.Point(8, 8);
			this.labelLegende.Name = "labelLegende";
			this.labelLegende.Size = new System.Drawing.Size(619, 48);
			this.labelLegende.TabIndex = 0;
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
			this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelContainer.AutoScroll = true;
			this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelContainer.Controls.Add(this.graphicsPanel);
			this.panelContainer.Location = new System.Drawing.Point(0, 32);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(720, 488);
			this.panelContainer.TabIndex = 3;
			this.panelContainer.SizeChanged += new System.EventHandler(this.panelContainer_SizeChanged);
			// 
			// FormGraphBalance
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(720, 579);
			this.Controls.Add(this.panelContainer);
			this.Controls.Add(this.panelComment);
			this.Controls.Add(this.panelToolbar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(728, 392);
			this.Name = "FormGraphBalance";
			this.Text = "Balance";
			this.Closed += new System.EventHandler(this.FormGraphBalance_Closed);
			this.panelToolbar.ResumeLayout(false);
			this.panelComment.ResumeLayout(false);
			this.panelContainer.ResumeLayout(false);
			this.ResumeLayout(false);
        }
        #endregion
		#endregion

		#region Privates Functions
		/// <summary>
		/// Returns how many pixels the drawing panel must grow so the taller stack of names fits:
		/// each plate's top edge is its base minus its CalcHeight, and if the higher of the two
		/// lies above the top of BalanceStaticBound, the gap is returned. Otherwise it returns 0.
		/// </summary>
		private int DeltaCalc()
		{
			Graphics pg = Graphics.FromHwnd(graphicsPanel.Handle);
			Rectangle balanceStaticBound = BalanceStaticBound(pg);

			int calc1, calc2;
			calc1 = _plate[0].CalcHeight(pg, _font);
			calc2 = _plate[1].CalcHeight(pg, _font);
			
			// Example: bases at 300 and 250 with stack heights 81 and 40 give tops 219 and 210; if
			// the static band starts at 230, the result is 20.
			int calc = Math.Min(PlateCalcPos(true) - calc1, PlateCalcPos(false) - calc2);
			if (calc < balanceStaticBound.Top)
				return balanceStaticBound.Top - calc;
			else
				return 0;
		}

		/// <summary>
		/// Sets the drawing panel to the container's width and to its height plus the overflow from
		/// DeltaCalc, so the scrolling container reveals the extra part. It returns true when it
		/// grew the panel, in which case callers skip their own Refresh and rely on the panel's
		/// SizeChanged handler to repaint.
		/// </summary>
		private bool UpdateGraphicSize()
		{
			Size delta;
			bool refresh;

			int dToIncrease = DeltaCalc();
			refresh = (dToIncrease != 0);

			Size size = panelContainer.ClientSize;
			delta = new Size(size.Width, panelContainer.ClientSize.Height + dToIncrease);
			graphicsPanel.Size = delta;
			UpdatePlatesPos();

			return refresh;
		}

		/// <summary>
		/// Places both plates across the balance area: each is a quarter of the balance width wide,
		/// with its centre 20 px plus half a plate width in from its side. Its vertical base comes
		/// from PlateCalcPos.
		/// </summary>
		private void UpdatePlatesPos()
		{
			Graphics pg = Graphics.FromHwnd(graphicsPanel.Handle);
			Rectangle balanceBound = BalanceBound(pg);

			// Example: a balance width of 600 gives plates 150 wide, centred at Left + 95 and
			// Right - 95.
			int borderSize = balanceBound.Width/4;

			_plate[0].XAxis = balanceBound.Left + borderSize/2 + 20;
			_plate[0].Base = PlateCalcPos(true);
			_plate[0].Width = borderSize;
			_plate[1].XAxis = balanceBound.Right - borderSize/2 - 20;
			_plate[1].Base = PlateCalcPos(false);
			_plate[1].Width = _plate[0].Width;
		}

		private Rectangle DrawingBound(Graphics g)
		{
			Size textZone;
			textZone = g.MeasureString(this.Text, _fontTitle, graphicsPanel.Width).ToSize();

			Size copyrightZone;
			copyrightZone = g.MeasureString(_copyright, _fontCopyright).ToSize();

			return new Rectangle(copyrightZone.Height + 2, textZone.Height + 4, graphicsPanel.ClientSize.Width - 2 * (copyrightZone.Height + 2), graphicsPanel.ClientSize.Height - copyrightZone.Height - textZone.Height - 6);
		}

		/// <summary>
		/// Frame inset by 10 px on every side, with room left at the top for the subtitle as
		/// measured with the base font.
		/// </summary>
		private Rectangle WorkingBound(Graphics g)
		{
			Rectangle drawingBound = DrawingBound(g);
			int subTitreHeight = g.MeasureString(_subTitle, _font, drawingBound.Width - 20).ToSize().Height + 4;
			return new Rectangle(drawingBound.Left + 10, drawingBound.Top + 10 + subTitreHeight, drawingBound.Width - 20, drawingBound.Height - 20 - subTitreHeight);
		}

		/// <summary>
		/// Working area minus the sign band and a 10 px gap at the bottom.
		/// </summary>
		private Rectangle BalanceBound(Graphics g)
		{
			Rectangle workingBound = WorkingBound(g);
			return new Rectangle(workingBound.Left, workingBound.Top,  workingBound.Width, workingBound.Height - _underBalance - 10);
		}

		/// <summary>
		/// Band in which the plates move and the needle is drawn. Its bottom is the balance bottom,
		/// but its height follows the container's visible height rather than the panel's, so
		/// growing the panel for tall name stacks does not spread the plates further apart.
		/// </summary>
		private Rectangle BalanceStaticBound(Graphics g)
		{
			Rectangle balanceBound = BalanceBound(g);
			Rectangle workingBound = WorkingBound(g);
			// The panel height minus the balance bottom is the space below the balance; removing
			// that space and the working-area top from the visible height leaves the band's
			// height.
			int height = panelContainer.ClientSize.Height - (graphicsPanel.Height - balanceBound.Bottom) - workingBound.Top;
			return new Rectangle(balanceBound.Left, balanceBound.Bottom - height, balanceBound.Width, height);
		}

		/// <summary>
		/// 30 px band starting 10 px below the balance, where PaintSigns draws.
		/// </summary>
		private Rectangle UnderBalanceBound(Graphics g)
		{
			Rectangle balanceBound = BalanceBound(g);
			return new Rectangle(balanceBound.Left, balanceBound.Bottom + 10, balanceBound.Width, _underBalance);
		}

		/// <summary>
		/// Area between the frame top and the working-area top, used both to draw the subtitle and
		/// to hit-test clicks on it.
		/// </summary>
		private Rectangle SubTitleBound(Graphics g)
		{
			Rectangle drawingBound = DrawingBound(g);
			Rectangle workingBound = WorkingBound(g);
			return new Rectangle(workingBound.Left, drawingBound.Top + 2, workingBound.Width, workingBound.Top - drawingBound.Top);
		}

		/// <summary>
		/// Share of the total weight held by one plate, in the range 0 to 1; with no weight on
		/// either side both shares are 0.5. Example: left 3 and right 1 give 0.75 for the left
		/// plate.
		/// </summary>
		private float PlatePercent(bool left)
		{
			float w1, w2, w_all;
			w1 = _plate[0].Weight;
			w2 = _plate[1].Weight;
			w_all = w1 + w2;
			if (w_all == 0)
				return 0.5f;

			if (left)
				return w1/w_all;
			else
				return w2/w_all;
		}

		/// <summary>
		/// Y coordinate of a plate's base. The heavier a plate's share, the closer it sits to the
		/// band bottom; the movable range is the band height minus two plate heights.
		/// </summary>
		private int PlateCalcPos(bool left)
		{
			Graphics pg = Graphics.FromHwnd(graphicsPanel.Handle);
			Rectangle balanceBound = BalanceStaticBound(pg);

			float coefficient = 1.0f - PlatePercent(left);
			// Example: band bottom 400, height 280, left share 0.75: left coefficient 0.25 gives
			// 400 - 50 = 350, right coefficient 0.75 gives 400 - 150 = 250.
			return balanceBound.Bottom - (int)(coefficient * (balanceBound.Height - 2 * _plate[0].PlateHeight));
		}

		/// <summary>
		/// Moves the first entry with this name to the other plate, keeping its weight; the left
		/// plate is searched first, and a name found on neither plate is ignored without
		/// repainting. NameRemove signals "not found" with NaN.
		/// </summary>
		private void ChangePlate(string name)
		{
			float val;
			if (!float.IsNaN(val = _plate[0].NameRemove(name)))
			{
				_plate[1].NameAdd(name, val);
			}
			else if (!float.IsNaN(val = _plate[1].NameRemove(name)))
			{
				_plate[0].NameAdd(name, val);
			}
			else
			{
				return ;
			}

			// Moving weight changes the plate positions and stack heights, so the panel size is
			// recomputed before repainting.
			if (!UpdateGraphicSize())
			{
				graphicsPanel.Refresh();
			}
		}

		#region Painting Functions
		/// <summary>
		/// Draws a 30 px disc under each plate centre: green with a plus under the left plate, red
		/// with a minus under the right plate. The strokes are inset 8 px from the disc edge.
		/// </summary>
		private void PaintSigns(Graphics g)
		{
			Pen pen = new Pen(Color.Black, 2);
			Brush brush;
			Rectangle underBalanceBound = this.UnderBalanceBound(g);
			Rectangle signBound = new Rectangle(0, underBalanceBound.Top, underBalanceBound.Height, underBalanceBound.Height);

			// The sign's rectangle is reused and only its X changes between the two plates.
			signBound.X = _plate[0].XAxis - underBalanceBound.Height/2;
			brush = new LinearGradientBrush(signBound, Color.Green, Color.White, 45);
			g.FillEllipse(brush, signBound);
			pen.Color = Color.DarkGreen;
			g.DrawLine(pen, signBound.Left + 8, signBound.Top + signBound.Height/2, signBound.Right - 8, signBound.Top + signBound.Height/2);
			g.DrawLine(pen, signBound.Left + signBound.Width/2, signBound.Top + 8, signBound.Left + signBound.Width/2, signBound.Bottom - 8);
			g.DrawEllipse(pen, signBound);

			signBound.X = _plate[1].XAxis - underBalanceBound.Height/2;
			brush = new LinearGradientBrush(signBound, Color.Red, Color.White, 45);
			g.FillEllipse(brush, signBound);
			pen.Color = Color.DarkRed;
			g.DrawLine(pen, signBound.Left + 8, signBound.Top + signBound.Height/2, signBound.Right - 8, signBound.Top + signBound.Height/2);
			g.DrawEllipse(pen, signBound);
		}

		/// <summary>
		/// Draws the needle gauge: a half ring across the top centre of the static band, a third of
		/// its width and a sixth of its height, and a triangular needle pivoting at the band's
		/// bottom centre. The needle is rotated toward the heavier plate.
		/// </summary>
		private void PaintArrow(Graphics g)
		{
			Pen pen = new Pen(Color.Black, 2);
			Rectangle balanceStaticBound = this.BalanceStaticBound(g);
			int width = balanceStaticBound.Width/3;
			int height = balanceStaticBound.Height/6;

			Rectangle arrowBicepsBound = new Rectangle(balanceStaticBound.Left + balanceStaticBound.Width/2 - width/2, balanceStaticBound.Top, width, height);
			Brush brush = new LinearGradientBrush(arrowBicepsBound, Color.Yellow, Color.DarkGoldenrod, 45);

			g.FillPie(brush, arrowBicepsBound, 180, 180);
			// The smaller white half ellipse and the white strip hollow out the filled half disc
			// into a ring.
			g.FillPie(Brushes.White, arrowBicepsBound.Left, arrowBicepsBound.Top + arrowBicepsBound.Height/4, arrowBicepsBound.Width, arrowBicepsBound.Height/2, 180, 180);
			g.FillRectangle(Brushes.White, arrowBicepsBound.Left, arrowBicepsBound.Top + arrowBicepsBound.Height/2 - 1, arrowBicepsBound.Width, 2);

			g.DrawArc(pen, arrowBicepsBound, 180, 180);
			g.DrawArc(pen, arrowBicepsBound.Left, arrowBicepsBound.Top + arrowBicepsBound.Height/4, arrowBicepsBound.Width, arrowBicepsBound.Height/2, 180, 180);

			// Right plate's share: 0 when all weight is left, 1 when all is right.
			float percent = 1f - PlatePercent(true);
			// Needle tip in coordinates relative to the pivot, reaching up to the ring's
			// mid-height.
			Point triangle1 = new Point(0, arrowBicepsBound.Height/2 - balanceStaticBound.Height);
			Point triangle2 = new Point(balanceStaticBound.Left + balanceStaticBound.Width/2, balanceStaticBound.Bottom);

			Pen thinPen = new Pen(Brushes.LightGray, 1);
			thinPen.DashStyle = DashStyle.Dash;
			g.DrawLine(thinPen, arrowBicepsBound.Left + arrowBicepsBound.Width/2, arrowBicepsBound.Top + arrowBicepsBound.Height/2 - 10, triangle2.X, triangle2.Y);

			Point maxTrianglePoint = new Point(arrowBicepsBound.Left, arrowBicepsBound.Top + arrowBicepsBound.Height/2);
			// Distance from the pivot to the ring's left end at mid-height, used to find the angle
			// at full deflection.
			double d = Math.Sqrt((maxTrianglePoint.X - triangle2.X)*(maxTrianglePoint.X - triangle2.X) + (maxTrianglePoint.Y - triangle2.Y)*(maxTrianglePoint.Y - triangle2.Y));

			// From here the points are relative to the pivot, which the translate transform below
			// moves to the band's bottom centre.
			triangle2.X = 0;
			triangle2.Y = 0;
			Point triangle1A = new Point(triangle2.X - 10, triangle2.Y - 10);
			Point triangle1B = new Point(triangle2.X + 10, triangle1A.Y);
			Point triangle1C = new Point(triangle2.X, triangle1A.Y);
			Brush brushTriangleLeft = new LinearGradientBrush(triangle1A , triangle1C, Color.Yellow, Color.Goldenrod);
			Brush brushTriangleRight = new LinearGradientBrush(triangle1C, triangle1B, Color.Goldenrod, Color.DarkGoldenrod);
			Point[] tabPointLeft = new Point[]{triangle1, triangle1A, triangle2};
			Point[] tabPointRight = new Point[]{triangle1, triangle1B, triangle2};

			// Angle in degrees between the vertical and the line to the ring's end; the needle
			// swings between minus and plus this angle.
			float angle = Convert.ToSingle(180*Math.Acos(-triangle1.Y/d)/Math.PI);

			g.TranslateTransform(balanceStaticBound.Left + balanceStaticBound.Width/2, balanceStaticBound.Bottom);
			// Equal shares give 0, so the needle stands upright. All weight on the left gives
			// -angle and all on the right gives +angle, with the scaled part truncated to whole
			// degrees.
			g.RotateTransform(-angle + (int)(2*angle*percent));
			g.FillPolygon(brushTriangleLeft, tabPointLeft);
			g.FillPolygon(brushTriangleRight, tabPointRight);
			g.DrawLine(Pens.DarkGoldenrod, triangle1, triangle2);

			g.DrawLines(pen, tabPointLeft);
			g.DrawLines(pen, tabPointRight);
			// The transform must be cleared, or the frame and texts drawn next in PaintPanel would
			// be rotated too.
			g.ResetTransform();
		}
		#endregion

		/// <summary>
		/// Prints through the print dialog's document, showing a localised error if printing
		/// throws.
		/// </summary>
		private void ExportToPrinter()
		{
			DialogResult ret = this.printDialog.ShowDialog(this);
			if (ret == DialogResult.OK)
			{
				try
				{
					printDocument.Print();
				}
				catch
				{
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurPrint"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Hands a native handle to the clipboard under the given format; if the clipboard cannot
		/// be opened, nothing happens.
		/// </summary>
		private void SendToClipboard(IntPtr data, int type)
		{
			if (!Win32.OpenClipboard(panelContainer.Handle))
				return;
			Win32.EmptyClipboard();
			Win32.SetClipboardData(type, data);
			Win32.CloseClipboard();	
		}

		#region Events Functions
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonActorMove_Click(object sender, System.EventArgs e)
		{
			ChangePlate(comboBoxActors.Text);
		}

		/// <summary>
		/// Builds a Word document from the project template with this graph and prints it from
		/// Word, without drawing on the page graphics.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
			WordDocumentEditor.DocumentEditor docEditor = new WordDocumentEditor.DocumentEditor();
			docEditor.LoadTemplate(_project.Template, false);
			this.SendToWord(docEditor);
			docEditor.Close();
			docEditor.Print();
		}


		private void FormGraphBalance_Closed(object sender, System.EventArgs e)
		{
			// Removes this window from its adaptator when it closes.
			_balanceAdaptator.DialogRemove(this);
		}

		/// <summary>
		/// A new panel width or height moves the plates, so positions are recomputed before the
		/// repaint.
		/// </summary>
		private void graphicsPanel_SizeChanged(object sender, System.EventArgs e)
		{
			UpdatePlatesPos();
			graphicsPanel.Refresh();
		}

		/// <summary>
		/// A container resize can change how much extra height the name stacks need.
		/// </summary>
		private void panelContainer_SizeChanged(object sender, System.EventArgs e)
		{
			UpdateGraphicSize();
			graphicsPanel.Refresh();
		}

		private void OnPanelPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PaintPanel(e.Graphics, _font);
		}

		/// <summary>
		/// Renders the whole graph onto any Graphics, which lets the screen, the bitmap export and
		/// Word share one routine. The plates draw first because PaintNames rebuilds the click
		/// zones.
		/// </summary>
		private void PaintPanel(System.Drawing.Graphics g, Font font)
		{
			Rectangle drawingBound = DrawingBound(g);
			StringFormat stringFormat = new StringFormat();

			if (_balanceAdaptator.AntiAliasing)
			{
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				g.SmoothingMode = SmoothingMode.HighQuality;
			}

			_plate[0].Paint(g, font);
			_plate[1].Paint(g, font);
			PaintSigns(g);
			PaintArrow(g);

			stringFormat.Alignment = StringAlignment.Center;
			g.DrawRectangle(Pens.Black, drawingBound);
			g.DrawString(_subTitle, _fontSubTitle, Brushes.Black, SubTitleBound(g), stringFormat);

			g.DrawString(this.Text, _fontTitle, Brushes.Black, new Rectangle(0, 0, graphicsPanel.Width, drawingBound.Top), stringFormat);

			stringFormat.Alignment = StringAlignment.Far;
			stringFormat.FormatFlags = StringFormatFlags.DirectionVertical;
			g.DrawString(_copyright, _fontCopyright, Brushes.Black, drawingBound.Right, drawingBound.Bottom, stringFormat);
		}

		/// <summary>
		/// Hit-tests the left plate's names, then the right plate's, then the subtitle area, using
		/// the zones recorded at the last paint. The middle button moves the name to the other
		/// plate, and the left button passes it to the click delegate.
		/// </summary>
		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string name = _plate[0].GetDataAt(e.X, e.Y);
			if (name == null)
			{
				name = _plate[1].GetDataAt(e.X, e.Y);
				if (name == null)
				{
					Graphics g = Graphics.FromHwnd(graphicsPanel.Handle);
					if (SubTitleBound(g).Contains(e.X, e.Y))
					{
						name = _subTitle;
					}
				}
			}

			if (name == null)
				return ;

			// A click on the subtitle also reaches ChangePlate, which ignores it unless a plate
			// holds an entry with that text.
			if (e.Button == MouseButtons.Middle)
			{
				ChangePlate(name);
				return ;
			}

			if (e.Button == MouseButtons.Left)
			{
				if (_clicStringDelegate != null)
					_clicStringDelegate(name);
			}
		}

		#region ContextMenu Event Functions
		private void menuItemAntialiasing_Click(object sender, System.EventArgs e)
		{
			// The setting lives in the adaptator, so it is read on the next paint.
			_balanceAdaptator.AntiAliasing = !_balanceAdaptator.AntiAliasing;
			graphicsPanel.Refresh();
		}

		private void menuItemChooseFont_Click(object sender, System.EventArgs e)
		{
			FontDialog fd = new FontDialog();
			fd.Font = _font;
			// Limits the chosen size to 30 points; a confirmed font goes through GDIFont, which
			// relays out and stores it in the adaptator.
			fd.MaxSize = _underBalance;
			if (fd.ShowDialog(this) == DialogResult.OK)
			{
				GDIFont = fd.Font;
			}
		}

		/// <summary>
		/// Moves the name shown as the menu item's text to the other plate.
		/// </summary>
		private void ContextMenuHandler(object sender, System.EventArgs e)
		{
			MenuItem menuItem = sender as MenuItem;
			if (menuItem == null)
				return ;
			ChangePlate(menuItem.Text);
		}
        #endregion

		#region ToolBar Event Functions
		/// <summary>
		/// The button's tag selects the action. View calls a property delegate. Export sends to the
		/// clipboard or Word, and Print builds and prints a Word document; after these the panel is
		/// repainted.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			this.SuspendLayout();
			graphicsPanel.SuspendLayout();

			string name = e.Button.Tag.ToString();
			// Every tag starts with "toolBarButton", 13 characters, so "toolBarButtonExportWord"
			// becomes "ExportWord".
			name = name.Substring(13, name.Length - 13);

			if (name == "View")
			{
				// The delegate that also receives the form takes precedence; with neither set,
				// View does nothing.
				if (_propertyAdvanceDelegate != null)
					_propertyAdvanceDelegate(_balanceAdaptator, this);
				else if (_propertyDelegate != null)
					_propertyDelegate(_balanceAdaptator);
			}
			else if (name.StartsWith("Export") || (name == "Print"))
			{
				// Among the export tags, only "ExportWord" ends in 'd', so it goes to Word and
				// plain "Export" goes to the clipboard.
				if (name[0] == 'E')
				{
					if (name[name.Length-1] == 'd')
						this.SendToWord();
					else
						this.SendToClipboard();
				}
				else
				{
                    WordDocumentEditor.DocumentEditor docEditor = new WordDocumentEditor.DocumentEditor();
					docEditor.LoadTemplate(_project.Template, false);
					this.SendToWord(docEditor);
					docEditor.Close();
					docEditor.Print();
				}
				graphicsPanel.Refresh();
			}

			graphicsPanel.ResumeLayout();
			this.ResumeLayout();
		}
		#endregion
		#endregion
		#endregion

		#region Public Properties

		#region Name
		public string SubTitle
		{ 
			get { return _subTitle; }
			set { _subTitle = value; }
		}

		public string Copyright
		{ 
			get { return _copyright; }
			set { _copyright = value; }
		}

		/// <summary>
		/// Setting the font derives bold and underlined title and subtitle fonts 2 points larger,
		/// then resizes and repaints. If any of this throws, all three fonts fall back to the
		/// form's font. The result is always written back to the adaptator.
		/// </summary>
		public System.Drawing.Font GDIFont
		{
			get { return _font; }
			set 
			{ 
				try
				{
					_font = value;
					_fontTitle = new Font(_font.FontFamily, _font.SizeInPoints + 2, FontStyle.Bold);
					_fontSubTitle = new Font(_font.FontFamily, _font.SizeInPoints + 2, FontStyle.Underline);
					if (!UpdateGraphicSize())
					{
						graphicsPanel.Refresh();
					}
				}
				catch
				{
					_font = this.Font;
					_fontTitle = this.Font;
					_fontSubTitle = this.Font;
				}

				_balanceAdaptator.Font = _font; 
			}
		}

		public FormGraphBalance.BalanceClicStringDelegate ClicStringDelegate
		{
			set { _clicStringDelegate = value; }
		}

		public FormGraphBalance.BalancePropertyDelegate PropertyDelegate
		{
			set { _propertyDelegate = value; }
		}

		public FormGraphBalance.BalancePropertyAdvanceDelegate PropertyAdvanceDelegate
		{
			set { _propertyAdvanceDelegate = value; }
		}
		#endregion

		/// <summary>
		/// Re-reads the adaptator's font, which through the setter relays out and repaints the
		/// graph.
		/// </summary>
		public override void drawGraph()
		{
			GDIFont = _balanceAdaptator.Font; 
		}		
		#endregion

		/// <summary>
		/// Fill up the balance with some data. Positive values go to the left side while
		/// negative stuff go to the right one.
		/// Zero doesn't make the Order so it is ignore.
		/// </summary>
		/// <param name="nameList">Name of the Values.</param>
		/// <param name="vec">Values.</param>
		public void ValuesSet(string[] nameList, VectorDefault vec)
		{
			// If the name count and vector height differ, it returns and keeps the previous
			// contents. It neither resizes nor repaints; GDIFont or drawGraph does that
			// afterwards.
			if (nameList.Length != vec.Height) 
				return ;

			_plate[0].Clear();
			_plate[1].Clear();
			comboBoxActors.Items.Clear();
			for (int i = 0; i < vec.Height; ++i)
			{
				// The sign only chooses the plate: NameAdd stores the absolute value, so 2.5 and
				// -2.5 both weigh 2.5.
				if (vec[i] > 0) _plate[0].NameAdd(nameList[i], -vec[i]);
				else if (vec[i] < 0) _plate[1].NameAdd(nameList[i],  vec[i]);

				// Zero entries stay off both plates and off the list of names that can be moved.
				if (vec[i] != 0.0f) comboBoxActors.Items.Add(nameList[i]);
			}
		}

		/// <summary>
		/// Send this component to the clipboard.
		/// </summary>
		public override void SendToClipboard()
		{
			// The metafile's enhanced-metafile handle is passed to the clipboard before the
			// managed object is disposed.
			Metafile mtf = ExportToClipBoard();
			SendToClipboard(mtf.GetHenhmetafile(), 14);
			mtf.Dispose();
		}

		/// <summary>
		/// Draw this component into a temporary metafile.
		/// </summary>
		private Metafile ExportToClipBoard()
		{
			// Creates an enhanced metafile file at the path from DocumentEditor, using the
			// screen's device context as reference. The panel is painted into a white 24-bit
			// bitmap at its current size, and that bitmap is drawn into the metafile, so the file
			// holds a raster image. The caller must dispose the returned metafile.
			Graphics g = this.CreateGraphics();
			IntPtr hdc = g.GetHdc();
			tmp_image_file = DocumentEditor.getImagePath();
			Metafile mtf = new Metafile(tmp_image_file, hdc, EmfType.EmfOnly);
			Bitmap buf = new Bitmap(graphicsPanel.Width, graphicsPanel.Height, PixelFormat.Format24bppRgb);
			g.ReleaseHdc(hdc);
			g.Dispose();


			g = Graphics.FromImage(buf);
			g.Clear(Color.White);
			PaintPanel(g, _font);
			g.Dispose();

			// Disposing this Graphics ends the recording into the metafile.
			g = Graphics.FromImage(mtf);
			g.DrawImage(buf, 0, 0);
			g.Dispose();
			return mtf;
		}

		/// <summary>
		/// Export this component to Word.
		/// </summary>
		public override void SendToWord()
		{	
			// Opens the project template in Word, adds the graph and closes the editor.
			DocumentEditor wordEditor = new DocumentEditor();
			wordEditor.LoadTemplate( _project.Template, true );
			SendToWord(wordEditor);
			wordEditor.Close();
		}
		public override void SendToWord(DocumentEditor wordEditor)
		{	
			// The image is rendered at the width of Word's drawing zone. Changing the panel width
			// fires its SizeChanged handler, so the plates are placed for that width, and the old
			// size is restored afterwards.
			Size zoneSize = wordEditor.GetDrawingZoneInPixels(false);
			wordEditor.SetTextStyle("MicmacBlockTextCentered");

			Size size = graphicsPanel.Size;
			graphicsPanel.Width = zoneSize.Width;
			ExportToClipBoard().Dispose();
			wordEditor.Image( tmp_image_file );
			graphicsPanel.Size = size;
			wordEditor.NewLine();
		}

		/// <summary>
		/// Internal class to store and do something with the data of both side of the Balance.
		/// </summary>
		private class Plate
		{
			/// <summary>
			/// Negative spacing makes successive name rows overlap by 2 px.
			/// </summary>
			private const float _minSpace = -2;
			private const int _plateHeight = 40;
			/// <summary>
			/// Outline of the plate itself, 40 px high; its bottom is the plate's base and its
			/// horizontal centre is XAxis.
			/// </summary>
			private Rectangle _plate = new Rectangle(0, _plateHeight, 320, _plateHeight);
			private int _baseSpace = 0;
			private ArrayList _name = new ArrayList();
			/// <summary>
			/// Pairs of a text rectangle and the name drawn there, rebuilt on every paint, so
			/// GetDataAt finds nothing before the first paint.
			/// </summary>
			private ArrayList _hotZoneList = new ArrayList();

			public Plate()
			{}

			/// <summary>
			/// Shows a localised error box for an index outside the list and returns false.
			/// </summary>
			private bool IsIndexValid(int index)
			{
				if ((index < 0) || (index >= _name.Count))
				{
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurIndex"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}

			/// <summary>
			/// Stacks the names upward from just above the plate and its base space, starting with
			/// the last name, so the first name ends up on top. Each row's rectangle is recorded
			/// for hit testing.
			/// </summary>
			private void PaintNames(Graphics g, Font font)
			{
				string toDraw;
				int h = g.MeasureString("pl", font).ToSize().Height;
				Rectangle textRect = new Rectangle(_plate.Left, _plate.Bottom - _plateHeight - _baseSpace - h, _plate.Width, h);
				StringFormat stringFormat = new StringFormat();

				_hotZoneList.Clear();
				stringFormat.Alignment = StringAlignment.Center;
				for (int i = _name.Count - 1; i >= 0; --i)
				{
					toDraw = NameGet(i);
					g.DrawString(toDraw, font, Brushes.Black, textRect, stringFormat);
					_hotZoneList.Add(new Pair(textRect, toDraw));

					// Moves up by the row height minus 2, matching the overlap counted in
					// CalcHeight.
					textRect.Y -= h + (int)_minSpace;
				}
			}

			/// <summary>
			/// Draws the plate as a shallow dish with gradient fills: an elliptical rim across the
			/// top, a body and a rounded bottom, with Bezier curves for the sides.
			/// </summary>
			private void PaintPlate(Graphics g)
			{
				Pen pen = new Pen(Color.Black, 2);
				Brush brush;

				brush = new LinearGradientBrush(_plate, Color.DarkGoldenrod, Color.Yellow, 30, true);
				Brush brush2 = new LinearGradientBrush(_plate, Color.Yellow, Color.Goldenrod, 30, true);

				g.FillEllipse(brush2, _plate.Left + 4, _plate.Bottom - _plate.Height/2, _plate.Width - 8, _plate.Height/2);
				g.FillRectangle(brush2, _plate.Left + 2, _plate.Top + _plate.Height/6, _plate.Width - 3, _plate.Height*7f/12f + 1f);
				g.FillEllipse(brush,  _plate.Left, _plate.Top, _plate.Width, _plate.Height/3);
				g.DrawEllipse(pen, _plate.Left, _plate.Top, _plate.Width, _plate.Height/3);

				g.DrawBezier(pen, _plate.Left, _plate.Top + _plate.Height/6, _plate.Left + 2, _plate.Bottom - _plate.Height/4, _plate.Left + 2, _plate.Bottom - _plate.Height/4, _plate.Left + 4, _plate.Bottom - _plate.Height/4);
				g.DrawBezier(pen, _plate.Right, _plate.Top + _plate.Height/6, _plate.Right - 2, _plate.Bottom - _plate.Height/4, _plate.Right - 2, _plate.Bottom - _plate.Height/4, _plate.Right - 4, _plate.Bottom - _plate.Height/4);
				g.DrawArc(pen, _plate.Left + 4, _plate.Bottom - _plate.Height/2, _plate.Width - 8, _plate.Height/2, 0, 180);
			}

			/// <summary>
			/// Duplicates are not checked; a second entry with the same name is added next to the
			/// first.
			/// </summary>
			public void NameAdd(string name, float val)
			{
				_name.Add(new Pair(name, Math.Abs(val)));
			}

			public void NameRemove(int index)
			{
				if (IsIndexValid(index))
					_name.RemoveAt(index);
			}

			/// <summary>
			/// Removes the first entry with this name and returns its weight, or NaN when none
			/// matches. The method returns right after the removal, so the loop never continues
			/// over the changed list.
			/// </summary>
			public float NameRemove(string name)
			{
				foreach (Pair p in _name)
				{
					if ((string)p.First == name)
					{
						float val = (float)p.Second;
						_name.Remove(p);
						return val;
					}
				}
				return float.NaN;
			}

			public bool NameInside(string name)
			{
				foreach (Pair p in _name)
				{
					if ((string)p.First == name)
						return true;
				}
				return false;
			}

			public string NameGet(int index)
			{
				if (IsIndexValid(index))
					return (string)((Pair)_name[index]).First;
				return null;
			}

			public float ValGet(int index)
			{
				if (IsIndexValid(index))
					return (float)((Pair)_name[index]).Second;
				return float.NaN;
			}

			/// <summary>
			/// Height in pixels of the plate plus its stacked names, measured with the sample text
			/// "pl"; an empty plate is just the 40 px plate.
			/// </summary>
			public int CalcHeight(Graphics g, Font font)
			{
				int count = _name.Count;
				if (count == 0) return _plateHeight;
				
				int h = g.MeasureString("pl", font).ToSize().Height;
				// Example: 3 names with a row height of 15 give 45 - 4 + 40 = 81, plus the base
				// space.
				return count * h + (count - 1) * (int)(_minSpace) + _plateHeight  + _baseSpace;
			}

			public void Paint(Graphics g, Font font)
			{
				PaintNames(g, font);
				PaintPlate(g);
			}

			/// <summary>
			/// Returns the name whose last-drawn rectangle contains the point, or null; rectangles
			/// are checked in drawing order.
			/// </summary>
			public string GetDataAt(int x, int y)
			{
				int sz = _hotZoneList.Count;
				for (int i = 0; i < sz; ++i)
				{
					Pair p = (Pair)_hotZoneList[i];
					Rectangle r = (Rectangle)p.First;
					if (r.Contains(x, y))
						return (string)p.Second;
				}
				return null;
			}

			public void Clear()
			{
				_name.Clear();
			}

			public int Count
			{ get { return _name.Count; }}

			public int BaseSpace
			{
				get { return _baseSpace; }
				set 
				{ 
					// Negative values are ignored and the previous spacing is kept.
					if (value >= 0)
						_baseSpace = value;
				}
			}

			/// <summary>
			/// Setting the base moves the plate so that its bottom edge lies at the given Y.
			/// </summary>
			public int Base
			{
				get { return _plate.Bottom; }
				set 
				{ 
					_plate.Y = value - _plateHeight; 
				}
			}

			public int BaseName
			{
				get { return _plate.Bottom - _plateHeight; }
			}

			/// <summary>
			/// Sum of the stored absolute values, so it is never negative; an empty plate weighs 0.
			/// </summary>
			public float Weight
			{
				get
				{
					float sum = 0;
					for (int i = 0; i < _name.Count; ++i)
						sum += this.ValGet(i);
					return sum;
				}
			}

			/// <summary>
			/// Setting the centre uses the current width, so the plate is centred correctly only if
			/// its width is already final.
			/// </summary>
			public int XAxis
			{
				get { return _plate.Left + _plate.Width/2; }
				set   { _plate.X = value - _plate.Width/2; }
			}

			public int Width
			{
				get { return _plate.Width; }
				set 
				{ 
					// Zero or negative widths are ignored.
					if (value > 0)
						_plate.Width = value;
				}
			}

			public int PlateHeight
			{ get { return _plateHeight; } }
		}
	}
}
