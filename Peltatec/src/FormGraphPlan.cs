using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WordDocumentEditor;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Peltatec
{
    /// <summary>
    /// Window containing an axial plan
    /// </summary>
    public class FormGraphPlan : FormGraph
    {
        /// <summary>
        /// Delegate for clik on a graphic2D
        /// </summary>
        public delegate void GraphPlanClicDelegate(int idx);
    
        /// <summary>
        /// Delegate for clic on a graphi2D with index as parameter
        /// </summary>
        public delegate void GraphPlanClicStringDelegate(string name);
    
        /// <summary>
        /// Delegate for property modification
        /// </summary>
        public delegate void PlanPropertyDelegate(GraphAdaptator adaptator);
    
        /// <summary>
        /// Delegate for eigen value window
        /// </summary>
        public delegate void PlanVPDelegate();

        // Eigen values
        private VectorDefault _eigenValues;

        // Title height
        private int _titleSpace = 0;

        // number of axis
        private int _nbPlan = 0;

        // key pressed
        private int _lastKey = 0;

        // true : plan is a representation, false : plan is an analysis
        private bool _planTypeIsMove = false;

        // WARNING : method is run twice when tooltip are displayed
        // becase painting event is sent to the panel
        // so the following boolean flag is used to ensure only one
        // painting method execution
        private bool _readyToPaint = false;

        // For performance issues
        private bool _labelListUpdate = false;

        // x axis label
        private string _xAxisCaption;

        // yaxis label
        private string _yAxisCaption;

        // axis copyright
        private string _copyright;

        // font for drawing
        private System.Drawing.Font _font;

        // font for exporting
        private System.Drawing.Font _exportFont;

        // font for copyright
        private System.Drawing.Font _fontCopyright =
            new System.Drawing.Font("Arial Unicode Ms", (float)6.0);

        // index of the selected label (-1 if none)
        private int _selectedLabel = -1;

        // 3D shadow effect size
        private int _shadow = 3;

        // option : show grid
        private bool _showGrid = true;

        // option : show links
        private bool _showLinks = true;

        // option : show rectangle area
        private bool _showRect = true;

        // option : show label border
        private bool _showLabelBorder = true;

        // option : show moved label
        private bool _showMovedLabel = true;

        // option : high quality rendering
        private bool _highQualityRendering = true;

        // option : bool for LabelCalculation
        private bool _needLabelCalculation = true;

        // option : show shadows
        private bool _showShadows = true;

        // option : show Graph
        private bool _needRepaint = true;

        // percent for potential movement
        private float _percent = 1f;

        // display type representation for tooltip
        private string _labelDisplayType = "";

        // plan description
        private string _description = "";

        // label list titles
        private string[] _name = new string[4];

        // distances (ArrayList of ArrayList of Pair)
        private ArrayList _lineLength = new ArrayList();

        // keep the sum length (ArrayList of Pair)
        private ArrayList _sumLength = new ArrayList();

        // contains graphic object to display
        private Graphic2DTextList _bestLabelDisposition =
            new Graphic2DTextList();

        // contains list of graphic2D
        private Graphic2DTextList[] _graphic2DList = new Graphic2DTextList[4];

        // user define panel
        private System.Windows.Forms.Panel graphPanel;

        // font dialog for modifying panel font
        private System.Windows.Forms.FontDialog fontDialog;
    
        /// <summary>
        /// Designer stuff
        /// </summary>
        private System.ComponentModel.IContainer components;
    
        /// <summary>
        /// Toolbar stuff
        /// </summary>
        private System.Windows.Forms.ImageList imageListToolBar;
    
        /// <summary>
        /// Toolbar button to display plan
        /// </summary>
        private System.Windows.Forms.ToolBarButton toolBarButtonView;
    
        /// <summary>
        /// Toolbar button to export plan to clipboard
        /// </summary>
        private System.Windows.Forms.ToolBarButton toolBarButtonExport;
    
        /// <summary>
        /// Toolbar containing all buttons
        /// </summary>
        private System.Windows.Forms.ToolBar toolBarPlan;
    
        /// <summary>
        /// Toolbar button to print plan
        /// </summary>
        private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
    
        /// <summary>
        /// Print document of the plan
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument;
    
        /// <summary>
        /// Zoom out button
        /// </summary>
        private System.Windows.Forms.Button ButtonZoomMinus;
    
        /// <summary>
        /// Zoom in button
        /// </summary>
        private System.Windows.Forms.Button ButtonZoomPlus;
    
        /// <summary>
        /// Panel containing graphPanel
        /// To allow scrolling
        /// </summary>
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.ComboBox comboBoxPercent;
        private System.Windows.Forms.ToolBarButton toolBarButtonExportWord;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonVP;
        private System.Windows.Forms.PrintDialog printDialog;

        /// <summary>
        /// Contains actual size of the dialog window
        /// </summary>
        private Size _dialogSize;
    
        /// <summary>
        /// Back buffer image for not flickering painting
        /// </summary>
        private Bitmap _backBufferImage = null;

        /// <summary>
        /// Image to export it throw clipboard to Word
        /// WORD Editor only allows Picture constructor from disk
        /// </summary>
        private string image_path;

        /// <summary>
        /// HotZone list containing all points
        /// </summary>
        private HotZoneList _hotZoneList;

        /// <summary>
        /// Adatator specific to axial plan representation
        /// </summary>
        GraphAdaptatorPlan _planAdaptator;

        GraphPlanClicDelegate _clicDelegate;
        GraphPlanClicStringDelegate _clicStringDelegate;
        PlanPropertyDelegate _propertyDelegate;
        PlanVPDelegate _vpDelegate;

        /// <summary>
        /// Constructor
        /// </summary>
        public FormGraphPlan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Full constructor
        /// </summary>
        /// <param name="project">Current project</param>
        /// <param name="adaptator">Specific plan adaptator</param>
        /// <param name="title">Window title</param>
        /// <param name="xAxisCaption">Caption of the x axis</param>
        /// <param name="yAxisCaption">Caption of the y axis</param>
        /// <param name="copyright">Copyright</param>
        public FormGraphPlan(Project project, GraphAdaptator adaptator, string title,
                 string xAxisCaption, string yAxisCaption, string copyright) :
            base(project, adaptator, title)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            this.Text = title;

            _font = GraphAdaptatorPlan.Font;
            _exportFont = _font;
        
            _hotZoneList = new HotZoneList();

            _planTypeIsMove = false;

            _xAxisCaption = xAxisCaption;
            _yAxisCaption = yAxisCaption;
            _copyright = copyright;

            _dialogSize = new Size(Width, Height);
            // The cast assumes the adaptator passed in is a GraphAdaptatorPlan; any other type
            // throws here.
            _planAdaptator = (GraphAdaptatorPlan)_adaptator;
        
            // The back buffer must exist before the first paint, because PaintPanel draws into it
            // unconditionally.
            BackBufferInitialize(graphPanel.Width, graphPanel.Height);

            GetLabels();
        }

        /// <summary>
        /// To avoid lockes on some computers when executing this form, put the GetLabel function in a seperate function
        /// </summary>
        private void GetLabels()
        {
            this.buttonClose.Text = XmlLabelHandler.GetMsg("BtnClose");
            this.toolBarButtonView.ToolTipText = XmlLabelHandler.GetMsg("TTProperty");
            this.toolBarButtonExport.ToolTipText = XmlLabelHandler.GetMsg("TTExportClipboard");
            this.toolBarButtonExportWord.ToolTipText = XmlLabelHandler.GetMsg("TTExportWord");
            this.toolBarButtonPrint.ToolTipText = XmlLabelHandler.GetMsg("TTPrint");
            this.toolTip1.SetToolTip(this.ButtonZoomPlus, XmlLabelHandler.GetMsg("TTZoomPlus"));
            this.toolTip1.SetToolTip(this.ButtonZoomMinus, XmlLabelHandler.GetMsg("TTZoomMinus"));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True when called from Dispose</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGraphPlan));
            this.graphPanel = new System.Windows.Forms.Panel();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.toolBarPlan = new System.Windows.Forms.ToolBar();
            this.toolBarButtonView = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonExport = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonExportWord = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.ButtonZoomMinus = new System.Windows.Forms.Button();
            this.ButtonZoomPlus = new System.Windows.Forms.Button();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.comboBoxPercent = new System.Windows.Forms.ComboBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.labelPercent = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonVP = new System.Windows.Forms.Button();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphPanel
            // 
            this.graphPanel.AutoScroll = true;
            this.graphPanel.BackColor = System.Drawing.Color.White;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(558, 494);
            this.graphPanel.TabIndex = 0;
            this.graphPanel.SizeChanged += new System.EventHandler(this.graphPanel_SizeChanged);
            this.graphPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanelPaint);
            this.graphPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graphPanel_MouseMove);
            this.graphPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // fontDialog
            // 
            this.fontDialog.AllowScriptChange = false;
            this.fontDialog.AllowVerticalFonts = false;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.MaxSize = 80;
            this.fontDialog.MinSize = 5;
            this.fontDialog.ScriptsOnly = true;
            // 
            // toolBarPlan
            // 
            this.toolBarPlan.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.toolBarButtonView,
                this.toolBarButtonExport,
                this.toolBarButtonExportWord,
                this.toolBarButtonPrint});
            this.toolBarPlan.ButtonSize = new System.Drawing.Size(33, 25);
            this.toolBarPlan.DropDownArrows = true;
            this.toolBarPlan.ImageList = this.imageListToolBar;
            this.toolBarPlan.Location = new System.Drawing.Point(0, 0);
            this.toolBarPlan.Name = "toolBarPlan";
            this.toolBarPlan.ShowToolTips = true;
            this.toolBarPlan.Size = new System.Drawing.Size(562, 31);
            this.toolBarPlan.TabIndex = 0;
            this.toolBarPlan.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarPlan_ButtonClick);
            // 
            // toolBarButtonView
            // 
            this.toolBarButtonView.ImageIndex = 0;
            this.toolBarButtonView.Tag = "toolBarButtonView";
            this.toolBarButtonView.ToolTipText = "Paramètres d'affichage...";
            // 
            // toolBarButtonExport
            // 
            this.toolBarButtonExport.ImageIndex = 1;
            this.toolBarButtonExport.Tag = "toolBarButtonExport";
            this.toolBarButtonExport.ToolTipText = "Exporter vers le presse-papiers";
            // 
            // toolBarButtonExportWord
            // 
            this.toolBarButtonExportWord.ImageIndex = 3;
            this.toolBarButtonExportWord.Tag = "toolBarButtonExportWord";
            this.toolBarButtonExportWord.ToolTipText = "Exporter vers Word";
            // 
            // toolBarButtonPrint
            // 
            this.toolBarButtonPrint.ImageIndex = 2;
            this.toolBarButtonPrint.Tag = "toolBarButtonPrint";
            this.toolBarButtonPrint.ToolTipText = "Imprimer";
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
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
            // ButtonZoomMinus
            // 
            this.ButtonZoomMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("ButtonZoomMinus.Image")));
            this.ButtonZoomMinus.Location = new System.Drawing.Point(486, 4);
            this.ButtonZoomMinus.Name = "ButtonZoomMinus";
            this.ButtonZoomMinus.TabIndex = 2;
            this.toolTip1.SetToolTip(this.ButtonZoomMinus, "Réduire le zoom");
            this.ButtonZoomMinus.Click += new System.EventHandler(this.ButtonZoomMinus_Click);
            // 
            // ButtonZoomPlus
            // 
            this.ButtonZoomPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("ButtonZoomPlus.Image")));
            this.ButtonZoomPlus.Location = new System.Drawing.Point(408, 4);
            this.ButtonZoomPlus.Name = "ButtonZoomPlus";
            this.ButtonZoomPlus.TabIndex = 1;
            this.toolTip1.SetToolTip(this.ButtonZoomPlus, "Augmenter le zoom");
            this.ButtonZoomPlus.Click += new System.EventHandler(this.ButtonZoomPlus_Click);
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.AutoScroll = true;
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelContainer.Controls.Add(this.graphPanel);
            this.panelContainer.Location = new System.Drawing.Point(0, 32);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(562, 498);
            this.panelContainer.TabIndex = 5;
            // 
            // comboBoxPercent
            // 
            this.comboBoxPercent.Items.AddRange(new object[] {
                "100%",
                "75%",
                "50%",
                "25%",
                "5%"});
            this.comboBoxPercent.Location = new System.Drawing.Point(294, 6);
            this.comboBoxPercent.Name = "comboBoxPercent";
            this.comboBoxPercent.Size = new System.Drawing.Size(56, 21);
            this.comboBoxPercent.TabIndex = 3;
            this.comboBoxPercent.Text = "100%";
            this.comboBoxPercent.Visible = false;
            this.comboBoxPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxPercent_KeyDown);
            this.comboBoxPercent.TextChanged += new System.EventHandler(this.comboBoxPercent_TextChanged);
            this.comboBoxPercent.SelectedIndexChanged += new System.EventHandler(this.comboBoxPercent_SelectedIndexChanged);
            this.comboBoxPercent.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPercent_SelectionChangeCommitted);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(482, 538);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Fermer";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 554);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 16);
            this.label10.TabIndex = 24;
            this.label10.Text = "© WELVETEC-QUANENIX-PELTATEC";
            // 
            // labelPercent
            // 
            this.labelPercent.Location = new System.Drawing.Point(216, 6);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(78, 23);
            this.labelPercent.TabIndex = 25;
            this.labelPercent.Text = "Pourcentage :";
            this.labelPercent.Visible = false;
            // 
            // buttonVP
            // 
            this.buttonVP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonVP.Location = new System.Drawing.Point(192, 538);
            this.buttonVP.Name = "buttonVP";
            this.buttonVP.Size = new System.Drawing.Size(180, 23);
            this.buttonVP.TabIndex = 26;
            this.buttonVP.Text = "Valeurs propres et inerties";
            this.buttonVP.Click += new System.EventHandler(this.buttonVP_Click);
            // 
            // FormGraphPlan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(562, 567);
            this.Controls.Add(this.buttonVP);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.comboBoxPercent);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.ButtonZoomPlus);
            this.Controls.Add(this.ButtonZoomMinus);
            this.Controls.Add(this.labelPercent);
            this.Controls.Add(this.toolBarPlan);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(504, 528);
            this.Name = "FormGraphPlan";
            this.Text = "PlanForm";
            this.Resize += new System.EventHandler(this.FormGraphPlan_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormGraphPlan_Paint);
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Add a label list to draw
        /// </summary>
        /// <param name="labelList">Label list to draw</param>
        /// <param name="name">Label list name</param>
        public void LabelsAdd(Graphic2DTextList labelList, string name)
        {
            // At most 4 lists, matching the size of _name and _graphic2DList. The check comes
            // before the empty test, so a fifth call throws even when its list is empty.
            if(_nbPlan == 4)
                throw new IndexOutOfRangeException("Can only contain 4 differents label lists !");

            // An empty list is ignored and takes no slot.
            if(labelList.Count == 0)
                return;

            _name[_nbPlan] = name;

            _graphic2DList[_nbPlan] = labelList;
            // Normalising: shift so the minimum is 0, then scale to [0,1]. y is multiplied by
            // -1/yMax and then shifted by +1, so it is flipped and larger values end up near the
            // top. Example: y from 2 to 6 -> 0..4 -> 0..-1 -> 1..0.
            _graphic2DList[_nbPlan].Translate(-_graphic2DList[_nbPlan].MinX, -_graphic2DList[_nbPlan].MinY);

            // Transformation from (0;0) -> (xmax;ymax) to (-1;-1) -> (1;1)
            float xMax = _graphic2DList[_nbPlan].MaxX;
            float yMax = _graphic2DList[_nbPlan].MaxY;
            // When all x (or all y) are equal, the range is 0. The points are shifted to 0.5 and
            // scaled by 1, which centres them instead of dividing by zero.
            if(xMax == 0.0f)
            {
                _graphic2DList[_nbPlan].Translate(0.5f, 0.0f);
                xMax = 1.0f;
            }

            if(yMax == 0.0f)
            {
                _graphic2DList[_nbPlan].Translate(0.0f, 0.5f);
                yMax = 1.0f;
            }

            xMax = 1.0f/xMax;
            yMax = 1.0f/yMax;
        
            _graphic2DList[_nbPlan].Transform(xMax, -yMax);
        
            /* The current method may cause some elements to be drawn outside the drawing zone
             * This can be fix by removing that but the Transform method must be improved
             * because the transformation won't preserve distances */
            _graphic2DList[_nbPlan].Translate(0.0f, 1.0f);

            // A second list switches the window to movement mode and shows the percentage control.
            // From then on, the lists are read as successive positions of the same labels.
            if(++_nbPlan > 1)
            {
                _planTypeIsMove = true;
                comboBoxPercent.Visible = true;
                labelPercent.Visible = true;
            }

            _labelListUpdate = true;
        }

        /// <summary>
        /// Add a label list to draw
        /// </summary>
        /// <param name="labelList">Label list to draw</param>
        public void LabelsAdd(Graphic2DTextList labelList)
        {
            LabelsAdd(labelList, "");
        }

        /// <summary>
        /// Clear current label list
        /// </summary>
        public void LabelsClear()
        {
            // Only the count is reset. The next LabelsAdd overwrites slot 0 and the stale slots
            // are reused as more lists are added.
            _nbPlan = 0;
            _planTypeIsMove = false;
        }
    
        /// <summary>
        /// Export to the "clipboard"
        /// </summary>
        public override void SendToClipboard()
        {
            ExportToClipBoard();
        }

        /// <summary>
        /// Export to a new Word document
        /// </summary>
        public override void SendToWord()
        {
            DocumentEditor worddoc = new DocumentEditor();
            worddoc.LoadTemplate(_project.Template,true);
            SendToWord(worddoc, false);
            worddoc.Close();
        }

        /// <summary>
        /// Export to the Word editor given in argument
        /// </summary>
        /// <param name="wordEditor">Word editor to export</param>
        public override void SendToWord(DocumentEditor wordEditor)
        {
            SendToWord(wordEditor, true);
        }
    
        /// <summary>
        /// Draw the current graph
        /// </summary>
        public override void drawGraph()
        {
            // The eigenvalue button is hidden for this adaptator type, which is matched by its
            // full type name.
            if (this._adaptator.GetType().ToString() == "Peltatec.GraphAdaptatorPlanDI") 
            {
                buttonVP.Visible = false;
            }

            // Set Options checked for Tools menu item
            _readyToPaint = true;
            SetOptions();
            graphPanel.Refresh();
        }

        #region Export-Print methods
    
        /// <summary>
        /// Export to the Word Console given in argument
        /// </summary>
        /// <param name="wordEditor">WordConsole to export</param>
        /// <param name="newLine">True to add a new line after the image</param>
        private void SendToWord(DocumentEditor wordEditor, bool newLine)
        {
            int counter = 0;
            Size size = wordEditor.GetDrawingZoneInPixels(false);
            SizeF wordZoneInPixels = new SizeF(
                (float)size.Width, 
                (float)size.Height
                );
            wordEditor.SetTextStyle("MicmacBlockTextCentered");
            _labelListUpdate = true;	
            // Setting _labelListUpdate forces PaintPanel to rebuild the label layout with the
            // export font before the back buffer is copied.
            PaintPanel(Graphics.FromHwnd(graphPanel.Handle), _exportFont, 0, 0);

            // Cut mode zooms in first (AutoWndSize) so that crowded labels get room. The image is
            // then painted again at that zoom, and the counter is used at the end to zoom back
            // out.
            if(_planAdaptator.UseCut)
            {
                // If doCut, draw twice to take effect
                counter = AutoWndSize();

                _labelListUpdate = true;	
                PaintPanel(Graphics.FromHwnd(graphPanel.Handle), _exportFont, 0, 0);
            }

            _labelListUpdate = true;	
            Rectangle bound = new Rectangle(
                new Point(0,0), 
                new Size(_backBufferImage.Width, _backBufferImage.Height)
                );

            // In cut mode the page size is taken to be the image size, so CutGDI tests against the
            // zoomed bitmap itself.
            if(_planAdaptator.UseCut)
                wordZoneInPixels = new Size(_backBufferImage.Width, _backBufferImage.Height);

            CutGDI(
                wordEditor, 
                _backBufferImage, 
                bound,
                wordZoneInPixels
                );
		
            if(newLine)
                wordEditor.NewLine();

            // Undoes exactly as many zoom steps as AutoWndSize made, bringing the on-screen panel,
            // font and shadow back to their previous state.
            if(_planAdaptator.UseCut)
            {
                // If the bestDisposition was changes, then set it back
                for(int i = 0; i < counter; ++i)
                    ButtonZoomMinus_Click(null, null);
            }
        }

        /// <summary>
        /// Draw a part of the image in the metafile and insert it in the Word document
        /// </summary>
        /// <param name="wordEditor">Word editor</param>
        /// <param name="g">Graphics of the metafile</param>
        /// <param name="metafile">Metafile written to the image path</param>
        /// <param name="src">Source image</param>
        /// <param name="bound">Part of the source image to insert</param>
        /// <returns>Number of inserted parts</returns>
        private int SendToClipboard(DocumentEditor wordEditor, ref Graphics g, ref Metafile metafile, Bitmap src, Rectangle bound)
        {
            // Draws the part at the origin of the metafile. The metafile must be disposed so that
            // the file on disk is complete before the editor reads it from image_path.
            g.DrawImage(src, new Rectangle(new Point(), bound.Size), bound, GraphicsUnit.Pixel);
            g.Dispose();
            metafile.Dispose();
			
            wordEditor.Image(image_path);

            // A fresh empty metafile is opened at the same path, and both g and metafile are
            // handed back through ref. The caller owns them and must dispose them after the last
            // part.
            g = Graphics.FromHwnd(panelContainer.Handle);
            IntPtr handle = g.GetHdc();
            metafile = new Metafile(
                image_path, handle,	EmfType.EmfOnly);
            g.ReleaseHdc(handle);
            g.Dispose();
            g = Graphics.FromImage(metafile);
        
            return 1; // One cut
        }

        /// <summary>
        /// Returns the best surface depending on plot
        /// </summary>
        public int AutoWndSize()
        {
            // Can only reduce text size 3 times
            int cpt = 0;
            // Zooms in while the total covered area is above 200, at most 3 times. Each zoom
            // resizes the panel, and SizeChanged rebuilds and repaints the layout before the area
            // is measured again. The count is returned so the caller can undo the same number of
            // zoom steps.
            while(SurfaceCoveredBy(_bestLabelDisposition) > 200 && cpt < 3)
            {
                ButtonZoomPlus_Click(null, null);
                cpt++;
            }
        
            return cpt;
        }

        /// <summary>
        /// Cut graphics to be readable in a word editor
        /// </summary>
        /// <param name="wordEditor">Word Editor</param>
        /// <param name="src">Bitmap image to cut</param>
        /// <param name="bound">Size of the image</param>
        /// <param name="size">Size of the dest rectangle</param>
        private void CutGDI(DocumentEditor wordEditor, Bitmap src, Rectangle bound, SizeF size)
        {
            int cut = 0;
            // For odd sizes the right and bottom parts take the extra pixel. A width of 1001 gives
            // a left part of 500 and a right part of 501, so the parts always tile the whole
            // bound.
            Size
                cutSize = new Size(bound.Width/2, bound.Height/2),
                rightSize = new Size(bound.Width - cutSize.Width, cutSize.Height),
                bottomSize = new Size(cutSize.Width, bound.Height - cutSize.Height),
                decal = new Size(rightSize.Width, bottomSize.Height);

            Point
                LTPoint = bound.Location,
                RTPoint = new Point(LTPoint.X + cutSize.Width, LTPoint.Y),
                LBPoint = new Point(LTPoint.X, LTPoint.Y + cutSize.Height),
                RBPoint = new Point(RTPoint.X, LBPoint.Y);

            Rectangle
                LT = new Rectangle(LTPoint, cutSize),
                RT = new Rectangle(RTPoint, rightSize),
                LB = new Rectangle(LBPoint, bottomSize),
                RB = new Rectangle(RBPoint, decal);

            // Creating the metafile needs a reference device context. It is released before
            // drawing starts, and drawing then goes to a Graphics on the metafile.
            Graphics g = Graphics.FromHwnd(panelContainer.Handle);

            IntPtr handle = g.GetHdc();
            image_path = DocumentEditor.getImagePath();
            Metafile metafile = new Metafile(
                image_path, handle,
                EmfType.EmfOnly);
            g.ReleaseHdc(handle);
            g.Dispose();
            g = Graphics.FromImage(metafile);

            // Splits into four quarters when both quarters' sizes are larger than the page in
            // either orientation. Worked example: a 1000x800 image and a 600x900 page give 500x400
            // quarters. No quarter test passes and the whole image does not fit either way, but
            // the right half (500 wide, 800 high) fits 600x900, so it is split into left and right
            // halves.
            if( ((decal.Width) > (size.Height) && (decal.Height) > (size.Height)) ||
                ((decal.Width) > (size.Width) && (decal.Height) > (size.Width)) )
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, LT);
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, RT);
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, LB);
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, RB);
            }
            else if(bound.Width <= size.Width && bound.Height <= size.Height)
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, bound);
            }
            else if(bound.Width <= size.Height && bound.Height <= size.Width)
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, bound);
            }
            else if (bottomSize.Height <= size.Height &&
                bound.Width <= size.Width)
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, 
                    new Rectangle(LTPoint, new Size(bound.Width, cutSize.Height)));
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, 
                    new Rectangle(LBPoint, new Size(bound.Width, bottomSize.Height)));
            }

            else if( (rightSize.Width <= size.Width &&
                     bound.Height <= size.Height) ||
                     (rightSize.Width <= size.Height &&
                     bound.Width <= size.Height) )
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, 
                    new Rectangle(LTPoint, new Size(cutSize.Width, bound.Height)));
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, 
                    new Rectangle(RTPoint, new Size(rightSize.Width, bound.Height)));
            }
            else if( (bottomSize.Height <= size.Width &&
                bound.Height <= size.Height))
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, 
                    new Rectangle(LTPoint, new Size(bound.Width, cutSize.Height)));
                cut +=  SendToClipboard(wordEditor, ref g, ref metafile, src, 
                    new Rectangle(LBPoint, new Size(bound.Width, bottomSize.Height)));
            }
            else
            {
                cut += SendToClipboard(wordEditor, ref g, ref metafile, src, bound);
            }
            // The last metafile opened by the helper was never written to; it is disposed and its
            // file removed. Every part was already inserted into the document by then.
            g.Dispose();
            metafile.Dispose();

            if(File.Exists(image_path))
                File.Delete(image_path);

        }

        /// <summary>
        /// Print the plan with the print dialog
        /// </summary>
        private void ExportToPrinter()
        {
            if(printDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    printDocument.Print();
                }
                catch(Exception)
                {
                    MessageBox.Show(XmlLabelHandler.GetMsg("ErreurPrint"), XmlLabelHandler.GetMsg("Erreur"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Paint the plan in a metafile and put it in the clipboard
        /// </summary>
        private void ExportToClipBoard()
        {
            Graphics g = this.CreateGraphics();
            IntPtr hdc = g.GetHdc();
            Metafile metafile = new Metafile(hdc, EmfType.EmfOnly);
            g.ReleaseHdc(hdc);
            g.Dispose();
            g = Graphics.FromImage(metafile);

            // Keep current disposition to restore it after export
            Graphic2DTextList savedDisposition = (Graphic2DTextList) _bestLabelDisposition.Clone();
            _labelListUpdate = true;
            PaintPanel(g, _exportFont, 0, 0);
            // Forces the on-screen repaint to run even though no layout flags are set. It only
            // runs when the restored layout has labels.
            _needRepaint = true;
            _bestLabelDisposition = savedDisposition;
            if(_bestLabelDisposition.Count != 0)
                PaintPanel(Graphics.FromHwnd(graphPanel.Handle), _font, 0, 0);
            g.Dispose();

            IntPtr handle = this.Handle;
            // If the clipboard cannot be opened, the export silently does nothing.
            if(!Win32.OpenClipboard(handle))
                return;
            Win32.EmptyClipboard();
            IntPtr hemf = metafile.GetHenhmetafile();
            // 14 : enhanced metafile clipboard format
            Win32.SetClipboardData(14, hemf);
            Win32.CloseClipboard();
        }

        /// <summary>
        /// Put data in the clipboard
        /// </summary>
        /// <param name="data">Handle of the data</param>
        /// <param name="type">Clipboard format</param>
        private void SendToClipboard(IntPtr data, int type)
        {
            if(!Win32.OpenClipboard(panelContainer.Handle))
                return;
            Win32.EmptyClipboard();
            Win32.SetClipboardData(type, data);
            Win32.CloseClipboard();
        }
    
        #endregion Export methods

        #region Options

        /// <summary>
        /// Toggle option to show grid
        /// </summary>
        public bool ShowGrid
        {
            get { return _showGrid; }
            set { _showGrid = value; 
                if(_adaptator != null)
                    GraphAdaptatorPlan.ShowGrid = value; }
        }

        /// <summary>
        /// Toggle option show label border
        /// </summary>
        public bool ShowLabelBorder
        {
            get { return _showLabelBorder; }
            set { _showLabelBorder = value; 
                if(_adaptator != null)
                    GraphAdaptatorPlan.ShowLabelBorder = value; }
        }

        /// <summary>
        /// High quality rendering
        /// </summary>
        public bool HighQuality
        {
            get { return _highQualityRendering; }
            set { _highQualityRendering = value; 
                if(_adaptator != null)
                    GraphAdaptatorPlan.HighQuality = value; }
        }

        /// <summary>
        /// Toggle option show links
        /// </summary>
        public bool ShowLinks
        {
            get { return _showLinks; }
            set { _showLinks = value; 
                if(_adaptator != null)
                    GraphAdaptatorPlan.ShowLinks = value; }
        }
    
        /// <summary>
        /// Toggle option show plan bounds
        /// </summary>
        public bool ShowPlanBounds
        {
            get { return _showRect; }
            set { _showRect = value;
                if(_adaptator != null)
                    GraphAdaptatorPlan.ShowPlanBounds = value; }
        }
    
        /// <summary>
        /// Read only ... this value is adjust id call to LabelsAdd
        /// </summary>
        public bool IsMove
        {
            get { return _planTypeIsMove; }
        }

        /// <summary>
        /// Toggle option show shadows
        /// </summary>
        public bool ShowShadows
        {
            get { return _showShadows; }
            set { _showShadows = value; 
                if(_adaptator != null)
                    GraphAdaptatorPlan.ShowShadows = value; }
        }

        /// <summary>
        /// Toggle show potential movment only
        /// </summary>
        public bool ShowMovedLabel
        {
            get { return _showMovedLabel; }
            set { _showMovedLabel = value; }
        }
    
        /// <summary>
        /// Move clik delegate reference
        /// </summary>
        public GraphPlanClicDelegate ClicDelegate
        {
            set { _clicDelegate = value; }
        }
    
        /// <summary>
        /// Clic string delegate reference
        /// </summary>
        public GraphPlanClicStringDelegate ClicStringDelegate
        {
            set { _clicStringDelegate = value; }
        }

        #endregion Options
    
        #region Toggle

        /// <summary>
        /// Private members used in many methods (pallier de secu)
        /// </summary>
        public string[] LabelsTitles
        {
            get { return _name; }
        }
    
        /// <summary>
        /// Private members used in many methods (pallier de secu)
        /// </summary>
        public string LabelsDisplayType
        {
            get { return _labelDisplayType; }
            set { _labelDisplayType = value; }
        }
    
        /// <summary>
        /// Private members used in many methods (pallier de secu)
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    
        /// <summary>
        /// Method called when changing font
        /// </summary>
        public System.Drawing.Font GDIFont
        {
            get { return _font; }
            set { _font = value;
                GraphAdaptatorPlan.Font = value;}
        }

        /// <summary>
        /// Property setting the caption of the x axis
        /// </summary>
        public string XAxisCaption
        {
            set { _xAxisCaption = value; }
        }

        /// <summary>
        /// Property setting the caption of the y axis
        /// </summary>
        public string YAxisCaption
        {
            set { _yAxisCaption = value; }
        }

        /// <summary>
        /// Property for setting delegate property
        /// </summary>
        public PlanPropertyDelegate PropertyDelegate
        {
            set { _propertyDelegate = value; }
        }
    
        /// <summary>
        /// Property for setting delegate valeurs propres et inerties
        /// </summary>
        public PlanVPDelegate VPDelegate
        {
            set { _vpDelegate = value; }
        }
    
        /// <summary>
        /// Property for setting vect of eigen values and inertia
        /// </summary>
        public VectorDefault EigenValues
        {
            get { return _eigenValues; }
            set { _eigenValues = value; }
        }
        #endregion Toggle
    
        #region overrides
        /// <summary>
        /// Calculate how many label are covered by cur label
        /// </summary>
        /// <param name="label">Current label</param>
        /// <param name="labelList">List of labels</param>
        /// <param name="avoid">Index of the element in the list to avoid for comparison</param>
        /// <param name="nbCollision">Number of collisions</param>
        /// <returns>Collision surface of the current label</returns>
        private float SurfaceCoveredBy(Graphic2DText label, Graphic2DTextList labelList, int avoid, ref int nbCollision)
        {
            // Returns the summed overlap area of label against every other entry except index
            // avoid. Both rectangles are enlarged by the shadow size. Example with shadow 3: a 40
            // px label at x = 0 and another at x = 30 overlap min(0 + 40 + 3 - 30, 40 + 3) = 13 px
            // horizontally.
            float area = 0, availArea;
            // The point marker is a circle of diameter font size / 2. Its two edges, at point ± a
            // quarter of the font size, are tested against the other rectangle.
            float lineSize = (_font.Size / 2);
            float mediumLineSize = lineSize / 2;
            bool lineCol = false;
            int size = labelList.Count;
            int shadow = ShowShadows ? _shadow : 0;
            Graphic2DText current, item;
            PointF sizePointLink = new PointF(0, 0);
            PointF 
                curPositionRect,
                itemPositionRect,
                curPositionPoint, 
                itemPositionPoint;

            current = label;
            curPositionPoint = current.PointPosition;
            curPositionRect = current.LabelPosition;
            nbCollision = 0;
            for(int i = 0; i < size; ++i)
            {
                if(avoid != i)
                {
                    // lineInterT counts marker edges that fall horizontally inside the other
                    // label; lineInterV counts those that fall vertically inside. A hit on both
                    // axes means a point marker lies under a label.
                    int lineInterT = 0, lineInterV = 0;
                    sizePointLink.X = 0;
                    sizePointLink.Y = 0;

                    item = labelList.Get(i);
                    itemPositionPoint = item.PointPosition;
                    itemPositionRect = item.LabelPosition;

                    if(itemPositionRect.X >= curPositionRect.X &&
                        itemPositionRect.X <= curPositionRect.X + current.Width + shadow)
                        sizePointLink.X = Math.Min((curPositionRect.X + current.Width + shadow - itemPositionRect.X),
                            item.Width + shadow);
                    else if(curPositionRect.X >= itemPositionRect.X &&
                        curPositionRect.X <= itemPositionRect.X + item.Width + shadow)
                        sizePointLink.X = Math.Min((itemPositionRect.X + item.Width + shadow - curPositionRect.X),
                            current.Width + shadow);

                    if(itemPositionRect.Y >= curPositionRect.Y &&
                        itemPositionRect.Y <= curPositionRect.Y + current.Height + shadow)
                        sizePointLink.Y = Math.Min((curPositionRect.Y + current.Height + shadow - itemPositionRect.Y),
                            item.Height + shadow);
                    else if(curPositionRect.Y >= itemPositionRect.Y &&
                        curPositionRect.Y <= itemPositionRect.Y + item.Height + shadow)
                        sizePointLink.Y = Math.Min((itemPositionRect.Y + item.Height + shadow - curPositionRect.Y),
                            current.Height + shadow);


                    if(curPositionPoint.X - mediumLineSize >= itemPositionRect.X &&
                        curPositionPoint.X - mediumLineSize <= itemPositionRect.X + item.Width + shadow)
                        lineInterT++;
                    else if(itemPositionPoint.X - mediumLineSize >= curPositionRect.X &&
                        itemPositionPoint.X - mediumLineSize <= curPositionRect.X + current.Width + shadow)
                        lineInterT++;

                    if(curPositionPoint.Y - mediumLineSize >= itemPositionRect.Y &&
                        curPositionPoint.Y - mediumLineSize <= itemPositionRect.Y + item.Height + shadow)
                        lineInterV++;
                    else if(itemPositionPoint.Y - mediumLineSize >= curPositionRect.Y &&
                        itemPositionPoint.Y - mediumLineSize <= curPositionRect.Y + current.Height + shadow)
                        lineInterV++;


                    if(curPositionPoint.X + mediumLineSize >= itemPositionRect.X &&
                        curPositionPoint.X + mediumLineSize <= itemPositionRect.X + item.Width + shadow)
                        lineInterT++;
                    else if(itemPositionPoint.X + mediumLineSize >= curPositionRect.X &&
                        itemPositionPoint.X + mediumLineSize <= curPositionRect.X + current.Width + shadow)
                        lineInterT++;

                    if(curPositionPoint.Y + mediumLineSize >= itemPositionRect.Y &&
                        curPositionPoint.Y + mediumLineSize <= itemPositionRect.Y + item.Height + shadow)
                        lineInterV++;
                    else if(itemPositionPoint.Y + mediumLineSize >= curPositionRect.Y &&
                        itemPositionPoint.Y + mediumLineSize <= curPositionRect.Y + current.Height + shadow)
                        lineInterV++;

                    // The overlap area counts only when both axes overlap; a zero on either axis
                    // gives area 0 and no collision.
                    availArea = (float) sizePointLink.X * (float) sizePointLink.Y;
                    if(availArea != 0)
                        nbCollision++;

                    if(lineInterT != 0 && lineInterV != 0)
                        lineCol = true;

                    area += availArea;
                }
            }

            // -1 overrides the collision count whenever any point marker lies under a label.
            // PlaceLabel uses that value to retry.
            if(lineCol)
                nbCollision = -1;

            return area;
        }

        /// <summary>
        /// Compute the surface of a label which is covered by other labels
        /// </summary>
        /// <param name="lst">List of labels to test</param>
        /// <returns>Surface of covered points</returns>
        private float SurfaceCoveredBy(Graphic2DTextList lst)
        {
            // Sums every label's covered area against all the others, so each overlapping pair is
            // counted twice. AutoWndSize compares that sum with 200.
            float area = 0;
            int avoid = -1, nbCollision = 0;

            foreach(Graphic2DText label in lst)
            {
                avoid++;

                area += SurfaceCoveredBy(label, lst, avoid, ref nbCollision);
            }
        
            return area;
        }
    
        /// <summary>
        /// Put back buffer to white
        /// </summary>
        private void BackBufferInitialize(int width, int height)
        {
            // A Bitmap cannot have a zero dimension, so a collapsed panel keeps the previous
            // buffer.
            if(width == 0 || height == 0)
                return;

            if(_backBufferImage != null)
                _backBufferImage.Dispose();

            // The old buffer is disposed before it is replaced, so resizing does not keep old
            // bitmaps alive.
            _backBufferImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BackBufferClear();
        }

        /// <summary>
        /// Clear back buffer
        /// </summary>
        private void BackBufferClear()
        {
            Graphics g = Graphics.FromImage(_backBufferImage);
            for(int i = 0; i < _backBufferImage.Height; ++i)
                g.DrawLine(Pens.White, 0, i,_backBufferImage.Width-1,i);

            g.Dispose();
        }

        /// <summary>
        /// Get the relative position of the point of intersect on a line
        /// </summary>
        /// <param name="a">Relative position of the line start</param>
        /// <param name="b">Relative position of the line end</param>
        /// <param name="c">actual point on the line</param>
        /// <returns>Relative position of the actual point</returns>
        private float CalcMu(float a, float b, float c)
        {
            // The fraction of the way from a to b at which c lies. Example: a = 0, b = 10, c = 4
            // gives 0.4. b must differ from a, and callers check this before calling.
            return (c-a)/(b-a);
        }

        /// <summary>
        /// Determine if a line intersect a rectangle
        /// meaning a label may hide a line
        /// </summary>
        /// <param name="label">Position of the rectangle</param>
        /// <param name="p1">First point of the line</param>
        /// <param name="p2">Second point of the line</param>
        /// <returns>True if intersect, else false</returns>
        private bool DoesIntersect(Graphic2DText label, PointF p1, PointF p2)
        {
            float mu;
            PointF ll = new PointF(
                label.PointPosition.X, 
                label.PointPosition.Y + label.Height);
            PointF ur = new PointF(label.PointPosition.X + label.Width, label.PointPosition.Y);

            // Uses the label's point position with the label's size as the rectangle. Each axis is
            // checked only when the segment is not flat on that axis.
            if(p1.Y != p2.Y)
            {
                mu = CalcMu(p1.Y, p2.Y, ll.Y);
                if(mu < 0 || mu > 1)
                    return false;
            
                mu = CalcMu(p1.Y, p2.Y, ur.Y);
                if(mu < 0 || mu > 1)
                    return false;
            }

            if(p1.X != p2.X)
            {
                mu = CalcMu(p1.X, p2.X, ll.X);
                if(mu < 0 || mu > 1)
                    return false;

                mu = CalcMu(p1.X, p2.X, ur.X);
                if(mu < 0 || mu > 1)
                    return false;
            }

            return true;
        }
    
        /// <summary>
        /// Update the list for perf issue
        /// </summary>
        /// <param name="g">Graphics of the panel</param>
        /// <param name="bounds">Bounds to keep</param>
        /// <param name="font">Font to use for label to keep</param>
        private void LabelListUpdate(Graphics g, Rectangle bounds, Font font)
        {
            // Layout of _bestLabelDisposition: plan 0's labels first, then each later plan in
            // turn, each block in plan 0's order. Label k of plan p sits at k + p * Count /
            // _nbPlan, and PaintLabels and the mouse handlers index it that way.
            _bestLabelDisposition.Clear();

            // Copy list to get a scaled list
            Graphic2DTextList current = new Graphic2DTextList(_graphic2DList[0]);
            // Lists from LabelsAdd lie in [0,1] on both axes. Scaling by the bounds size and then
            // translating by the bounds origin puts them in panel pixels.
            current.Transform(bounds.Width, bounds.Height);
            _bestLabelDisposition = current;

            if(_planTypeIsMove == true)
            {
                // _sumLength holds, for each label, the sum of squared moves between consecutive
                // plans. Example: moving from (0,0) to (3,4) and then to (3,10) sums 25 + 36 = 61.
                _sumLength.Clear();
                for(int i = 0; i < current.Count; ++i)
                    _sumLength.Add( new Pair(i, (double) 0) );
	
                for(int i = 1; i < _nbPlan; ++i)
                {
                    Graphic2DTextList currentDest = new Graphic2DTextList(_graphic2DList[i]);
                    currentDest.Transform(bounds.Width, bounds.Height);
                    ArrayList tmpTable = new ArrayList();
                    // Assumes every later plan has at least as many labels as plan 0, in the same
                    // order, because labels are paired by index.
                    for(int j = 0; j < current.Count; ++j)
                    {

                        // Coordinate of source (relative to cursor)
                        PointF 
                            src = ((Graphic2DText) current.Get(j)).PointPosition, 
                            dst = ((Graphic2DText) currentDest.Get(j)).PointPosition;

                        tmpTable.Add(new Pair(j,
                            Math.Pow((double)(src.X - dst.X), 2) +
                            Math.Pow((double)(src.Y - dst.Y), 2)));
								
						Pair tmpPair = (Pair) _sumLength[j];
						tmpPair.Second = (double) tmpPair.Second + (double) ((Pair) tmpTable[j]).Second;
					}
					Sort.BubbleSort(tmpTable, new Sort.ComparisonDelegate(ComparisonMethod));
					_lineLength.Add(tmpTable);

					_bestLabelDisposition.AddRange(currentDest);
					current = currentDest;
				}
			
				// Sorted in descending order (see ComparisonMethod), so the labels that moved most
				// come first. The percentage combo box then keeps the first part of this list.
				Sort.BubbleSort(_sumLength, new Sort.ComparisonDelegate(ComparisonMethod));
			}

			_bestLabelDisposition.Translate(bounds.Left, bounds.Top);
			foreach(Graphic2DText label in _bestLabelDisposition)
			{
				label.Size = g.MeasureString(label.Text, font);
				// Every label starts 12 px from its point, the same base distance PlaceLabel adds
				// to during annealing.
				label.MoveAway(12);
				label.CalcGoodAngles(bounds);
			}

			// For composing etc...
			_needLabelCalculation = true;
		}

		/// <summary>
		/// True if label is not in
		/// </summary>
		/// <param name="label">Label element</param>
		/// <param name="zone">Drawing area</param>
		/// <returns>Label not in drawing area</returns>
		private bool LabelNotIn(Graphic2DText label, RectangleF zone)
		{
			PointF p1 = label.LabelPosition, 
				p2 = new PointF(p1.X+label.Width, p1.Y+label.Height);

			// Every edge must lie in the zone. An edge exactly on the border counts as inside.
			return p1.X < zone.Left || p1.X > zone.Right ||
				p2.X < zone.Left || p2.X > zone.Right ||
				p1.Y < zone.Top || p1.Y > zone.Bottom ||
				p2.Y < zone.Top || p2.Y > zone.Bottom;
        }

        /// <summary>
        /// Place graph object at a place such there is minimum covering on 'index'
        /// </summary>
        /// <param name="label">Label to place</param>
        /// <param name="labelList">List of all labels</param>
        /// <param name="index">Index of the label in the list</param>
        /// <param name="zone">Drawing area</param>
        /// <param name="rnd">Random generator</param>
        /// <param name="move">True to move the label away from its point</param>
        /// <param name="moveAway">Maximum additional distance</param>
        /// <returns>Covered surface of the placed label</returns>
        private float PlaceLabel(Graphic2DText label, Graphic2DTextList labelList, int index, RectangleF zone, Random rnd, bool move, int moveAway)
        {
            int cpt = -1, nbTimes = -1;
            float ret;
            int nbCollision = 0;

	        // Retries until the label's point is not covered by another label (nbCollision != -1).
	        // The limit is 11 tries: nbTimes starts at -1 and the loop breaks once it reaches 10.
	        // The value returned is the surface of the last try, even if that try still collides.
	        do
	        {
                // On the first pass with move false and moveAway 0, the label is left as it is.
                // Setting moveAway = 1 further down makes every retry re-randomise it.
                if(move || moveAway != 0)
                {
                    if (move)
                        label.MoveAway(12 + rnd.Next(moveAway));
                    label.Random(rnd);
                }
                // cpt is not reset between retries, so all retries share the 10 attempts to bring
                // the label inside the zone.
                while(LabelNotIn(label, zone) &&
                    ++cpt < 10)
                {
                    if (move)
                        label.MoveAway(12 + rnd.Next(moveAway));
                    label.Random(rnd);
                }

                // index is skipped, so the label is never compared with its own old position in
                // the list.
                ret = SurfaceCoveredBy(label, labelList, index, ref nbCollision);
                if(nbCollision != -1)
                    break;

                nbTimes++;
                if(nbTimes >= 10)
                    break;

                if(!move)
                    moveAway = 1;
            }
            while(true);

	        // If those 10 attempts ran out, up to 20 more random tries are made. After them the
	        // label may still lie partly outside the zone.
	        if(cpt >= 10)
	        {
	            cpt = -1;
		        while( LabelNotIn(label, zone) &&
		            ++cpt < 20)
		        {
                    if (move)
                        label.MoveAway(12 + rnd.Next(moveAway));
                    label.Random(rnd);
                }
	        }

            return ret; // Need to return Surface
        }
    
        /// <summary>
        /// Use a iteration of Simulated Annealing algorithm
        /// 
        /// http://en.wikipedia.org/wiki/Simulated_annealing
        /// </summary>
        /// <param name="zone">zone to keep</param>
        private void LabelCalculation(RectangleF zone)
        {
            // Called if needed
            int cpt, nbObjects;
            // ret[i] holds the last accepted covered surface of label i, and the annealing
            // compares every new try against it. Slots at or above nbObjects stay 0.
            float[] ret = new float[_bestLabelDisposition.Count];
        
            Random rnd = new Random((int)DateTime.Now.Ticks);

	        // first we must place each element
            Cursor = Cursors.WaitCursor;
            // The list holds one block of labels per plan, each block the size of plan 0. When
            // moved labels are hidden, only the first block is placed. Example: 3 plans of 10
            // labels gives 30 entries, and only indices 0..9 are placed.
            if(_showMovedLabel)
                nbObjects = _bestLabelDisposition.Count;
            else
                nbObjects = _bestLabelDisposition.Count / _nbPlan;

            // Every label first gets a random angle, so the starting layout differs from one run
            // to the next. The seed is the clock, so placements are not reproducible.
            foreach(Graphic2DText label in _bestLabelDisposition)
                label.Random(45);

            // First placement uses move = false and moveAway = 0. A label keeps its start angle
            // unless it falls outside the zone or its point is hit by another label.
            for(cpt = 0; cpt < nbObjects; ++cpt)
            {
                ret[cpt] = PlaceLabel(
                    _bestLabelDisposition.Get(cpt),
                    _bestLabelDisposition,
                    cpt,
                    zone,
                    rnd,
                    false,
                    0);
            }

            /*
             * Algo de Simulated Annealing :
             * - Genere une grande temperature initiale
             * - Choisi un objet pseudo-aleatoirement
             * - Calcul de l'energie necessaire pour le deplacer a une position pseudo-aleatoire
             * - Si l'energie est negative, accepter un tel changement
             * - Sinon, accepter le changement dans une certaine proportion
             * - Poursuivre sur les autres objets
             * - Decroitre la temperature  l'aide de la formule Tn = 0.9(Tn-1)
             * - Reprendre l'algorithme avec le ou les elements places en dernier avec la temperature actualisee
             * - * The lost(start to end) surface is compute with the Exponential probability law *
            */ 

            // Low and High temperature
            int initT = 2000;
            // Annealing schedule: the temperature starts at 2000 and is multiplied by 0.9 until it
            // drops below 1. That gives 73 passes (2000 * 0.9^72 is about 1.02, and one more step
            // falls under 1). The cost computed below comes out the same: ceil(-ln(1999) /
            // ln(0.9)) = ceil(72.14) = 73, and cost3rd = 73 / 12 = 6.
            int endT = 1;

            // temperatureDropCoef
            float decreaseTCoef = 0.9f;

            // Num of iterations
            int cost = (int) Math.Ceiling(-Math.Log((double)(initT - endT))/Math.Log(decreaseTCoef));
 
            // num of iterations witout the "move away" changement
            int cost3rd = cost / 12;

            // The most a label may be pushed out is width / cost. With a 500 px zone, that is 6 px
            // while cost is 74 and 100 px when cost reaches 5.
            float width = zone.Width;

	        Graphic2DText labelSel, clone = new Graphic2DText("Virtual label");
            clone = clone.Clone();

#region Simulated Annealing
        
            // cost is raised to 74 just below and lowered once per pass, so it runs 74, 73, ...
            // down to 2. In about the last 5 passes it is at or under cost3rd (6). Only then does
            // PlaceLabel get move = true and push labels further from their points.
            float curSurface, newSurface, delta;
            bool random;

            // We need cost + 1 to be equal to 0
            cost++;

            // Tant que le minimum n'est pas atteint
            for(float t = initT; t >= endT; t *= decreaseTCoef)
            {
                for(cpt = 0; cpt < nbObjects; ++cpt)
                {
                    // chose random element
                    int objectSel = rnd.Next(nbObjects);
                    // clone is what gets moved. labelSel keeps its position unless the move is
                    // accepted and Copy applies it.
                    labelSel = _bestLabelDisposition.Get(objectSel);
                                   
                    // Obtient une position aleatoire
                    // copy label to manipulate it while preserving current position
                    clone = labelSel.Clone(); 

                    // Reposition the label
                    newSurface = PlaceLabel(
                        clone,
                        _bestLabelDisposition,
                        objectSel,
                        zone,
                        rnd,
                        cost <= cost3rd,
                        (int) (width / cost));

                    // delta below 0 means the trial spot is covered less than the label's current
                    // spot. Worked numbers: with delta = 100 and t = 2000, exp(-0.05) is about
                    // 0.95, so about 95% of worse moves are accepted. With t = 10, exp(-10) is
                    // near 0, so almost none are. With delta == 0 nothing is copied, so the label
                    // stays where it is.
                    delta = newSurface - ret[objectSel];

                    // different position of different location
                    if(delta != 0)
                    {
                        // Probablity calculation with the exponential law
                        random = rnd.Next(1000) <= Math.Exp((float) -delta/t) * 1000;

                        // Always accept decreasing changes
                        // Accept increasing change only if a random number is < to exponential probablity
                        if(delta < 0 || random)
                        {
                            // Copy this label to labelSel
                            labelSel.Copy(clone);

                            // Keep this surface for deeper calculation
							ret[objectSel] = newSurface;
						}  
					}
                }            
                
                cost--;
            }// Replication du SA tant que l'objet n'est pas bien place

#endregion Simulated Annealing

            _needLabelCalculation = false;            
            Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Paint panel content
        /// </summary>
        /// <param name="g">Graphics of the panel</param>
        /// <param name="font">Font to use for label (used in export)</param>
        /// <param name="marginLeft">Left margin</param>
        /// <param name="marginTop">Top margin</param>
        private void PaintPanel(Graphics g, Font font, int marginLeft, int marginTop)
        {
            Graphics gBack = Graphics.FromImage(_backBufferImage); 

            // quality drawing settings
            if( _highQualityRendering )
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.AntiAlias;

                gBack.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gBack.SmoothingMode = SmoothingMode.AntiAlias;
            }

            // The layout and back buffer are redrawn only when something changed. Otherwise the
            // last back buffer is copied as it is.
            if(_nbPlan != 0 && (_needRepaint || _labelListUpdate || _needLabelCalculation))
            {
                // clears the backbuffer
                BackBufferClear(); 
                Rectangle bounds;            

                Size xSize = gBack.MeasureString("X", font).ToSize(); 
                // Drawing area: one "X" width of left margin, room for the "Y" caption and title
                // on top, twice the "Y" width off the right and twice the "X" height off the
                // bottom. The margins apply to export only.
                bounds = new Rectangle( 
                    xSize.Width + marginLeft, 
                    gBack.MeasureString("Y", font).ToSize().Height + 
                    gBack.MeasureString(this.Text, font).ToSize().Height + 
                    _titleSpace + 
                    marginTop, 
                    graphPanel.ClientSize.Width - 
                    gBack.MeasureString("Y", font).ToSize().Width * 2 - 
                    marginLeft,
                    graphPanel.ClientSize.Height - 
                    gBack.MeasureString("X", font).ToSize().Height * 2 - 
                    gBack.MeasureString(this.Text, font).ToSize().Height -
                    _titleSpace -
                    marginTop
                    );

                // Order matters: the layout must be rebuilt before placement runs, and the update
                // flag is cleared only after placement has used the rebuilt list.
                if(_labelListUpdate)
                    LabelListUpdate(gBack, bounds, font);

                if(_needLabelCalculation)
                    LabelCalculation(bounds);

                if(_labelListUpdate)
                    _labelListUpdate = false;


                // Get max size of the points displayed
                PointF minPt = new PointF(_bestLabelDisposition.MinX, _bestLabelDisposition.MinY);
                PointF maxPt = new PointF(_bestLabelDisposition.MaxX, _bestLabelDisposition.MaxY);
                Rectangle ptBounds = 
                    new Rectangle(
                        (int) minPt.X, 
                        (int) minPt.Y,
                        (int) (maxPt.X - minPt.X),
                        (int) (maxPt.Y - minPt.Y));

                PaintGrid(gBack, bounds, ptBounds, font);

                PaintTitle(gBack, font, this.Text, marginLeft, marginTop);

                if(_nbPlan != 0)
                    PaintLabels(_bestLabelDisposition, gBack, font);

                // Print copyright
                StringFormat sf = new StringFormat(StringFormatFlags.DirectionVertical);
                sf.Alignment = StringAlignment.Far;
                gBack.DrawString(_copyright, _fontCopyright, Brushes.Black,
                    graphPanel.ClientSize.Width - bounds.Left, bounds.Bottom, sf);
            }
			// The whole back buffer is always copied at (0,0), even when nothing was redrawn.
			g.DrawImageUnscaled(_backBufferImage, 0, 0);
            gBack.Dispose();
            _needRepaint = false;
        }
    
        #endregion
        
        /// <summary>
        /// Paint labels
        /// </summary>
        /// <param name="labels">Labels to paint</param>
        /// <param name="g">Graphics of the panel</param>
        /// <param name="font">Font to use for label (used in export)</param>
        private void PaintLabels(Graphic2DTextList labels, Graphics g, Font font)
        {
	        int size = labels.Count;
        
            float []dashValues = {1.0f, 1.5f};
            Pen midPen = new Pen(Color.Black, 1); 
            midPen.DashStyle = DashStyle.Custom;
            midPen.DashPattern = dashValues;

            // Hot zones are rebuilt on every paint. PaintLabel adds one zone per label it draws,
            // so only drawn labels can be hovered or clicked.
            _hotZoneList.Clear();

            if (_planTypeIsMove == true)
            {
                for(int i = 0; i < _nbPlan - 1; i++)
                {
                    // Only the first _percent of the labels, sorted by distance moved, are drawn.
                    // The count is truncated: 5% of 30 labels is 1.5, so 1 label is drawn.
                    int requieredSize = (int) (_percent * _sumLength.Count);

                    // Step 1: Link
                    for(int j = 0; j < requieredSize; j++)
                    {
                        int labelIdx = (int) ((Pair) _sumLength[j]).First;
                        // The same label in plans i and i+1 is found by offsetting by whole blocks
                        // of size / _nbPlan.
                        Graphic2DText src = labels.Get(labelIdx + i * size / _nbPlan), 
                            dst = labels.Get(labelIdx + (i+1) * size / _nbPlan);

                        if(_showLinks)
                            DrawLinkLine(g, src.PointPositionInt, dst.PointPositionInt);

                        // The first plan's labels are always drawn. Later plans' labels are drawn
                        // only when moved labels are shown.
                        if (i == 0 ||
                            _showMovedLabel == true)
                        {
                            midPen.Color = Color.Black;
                            g.DrawLine(midPen, src.PointPosition, src.LinkPoint);
                            midPen.Color = Color.Gray;

                            if (_showShadows)                            
                                g.DrawLine(midPen, 
                                    src.PointPosition.X + _shadow, 
                                    src.PointPosition.Y + _shadow, 
                                    src.LinkPoint.X + _shadow, 
                                    src.LinkPoint.Y + _shadow);
                        }

                        if (_showMovedLabel == true)
                        {
                            midPen.Color = Color.Black;
                            g.DrawLine(midPen, dst.PointPosition, dst.LinkPoint);
                            midPen.Color = Color.Gray;

                        if (_showShadows)
                        {
                            g.DrawLine(midPen, dst.PointPosition.X + _shadow, 
                                dst.PointPosition.Y + _shadow, 
                                dst.LinkPoint.X + _shadow, 
                                dst.LinkPoint.Y + _shadow);
                        }}
                    }

                    // Step 2: Paint
                    for(int j =0; j < requieredSize; j++)
                    {
                        int labelIdx = (int)((Pair)_sumLength[j]).First;
                        Graphic2DText src = labels.Get(labelIdx + i* size/_nbPlan), 
                            dst = labels.Get(labelIdx + (i+1) * size/_nbPlan);
                    
                        if(i == 0 || _showMovedLabel==true)
                            PaintLabel(g, src, font, src.BackColor, Color.Black);
                        if(_showMovedLabel==true)
                            PaintLabel(g, dst, font, dst.BackColor,Color.Black);
                    }
                }
            }
            else
            {
                for(int i = 0; i < size; ++i)
                {
                    Graphic2DText label = labels.Get(i);
                    midPen.Color = Color.Black;
                    g.DrawLine(midPen, label.PointPosition, label.LinkPoint);
                    midPen.Color = Color.Gray;
                    if (_showShadows)
                    {
                        g.DrawLine(midPen, label.PointPosition.X + _shadow, 
                          label.PointPosition.Y + _shadow, 
                          label.LinkPoint.X + _shadow, 
                          label.LinkPoint.Y + _shadow);
                    }
                }

                for(int i = 0; i < size; ++i)
                {
                    Graphic2DText label = labels.Get(i);
                    PaintLabel(g, label, font, label.BackColor, Color.Black);
                }
            }
        }

        #region Call by Paint method

        /// <summary>
        /// Draw a plan label
        /// </summary>
        /// <param name="g">Graphics designer</param>
        /// <param name="label">Full label to paint</param>
        /// <param name="font">Font to use for label (used in export)</param>
        /// <param name="backColor">Back color to use for label</param>
        /// <param name="labelBorder">Label border color</param>
        private void PaintLabel(Graphics g, Graphic2DText label, Font font, Color backColor, Color labelBorder)
        {
        	SolidBrush brush = new SolidBrush(backColor);
			Pen pen = new Pen(labelBorder);
			
			Rectangle bounds = new Rectangle(label.LabelPositionInt.X, label.LabelPositionInt.Y, (int) label.Width, (int) label.Height);
            float lineSize = (font.Size / 2);
            float mediumLineSize = lineSize / 2;
            if(_showShadows == true)
                g.FillEllipse(Brushes.Gray,
                    label.PointPosition.X - mediumLineSize + _shadow,
                    label.PointPosition.Y - mediumLineSize + _shadow,
                    lineSize,
                    lineSize);
			g.FillEllipse(brush,
                label.PointPosition.X - mediumLineSize,
                label.PointPosition.Y - mediumLineSize,
                lineSize,
                lineSize);
			g.DrawEllipse(pen,
                label.PointPosition.X - mediumLineSize,
                label.PointPosition.Y - mediumLineSize,
                lineSize,
                lineSize);

            if(_showLabelBorder == true)
            {
                if(_showShadows == true)
                {
                    // The shadow is two grey strips, along the bottom and down the right edge,
                    // each _shadow px thick and offset by _shadow. They are drawn before the box
                    // so the box covers their overlap.
                    g.FillRectangle(Brushes.Gray,
				        bounds.X + _shadow,
				        bounds.Y + bounds.Height,
                        bounds.Width,
                        _shadow);
                    g.FillRectangle(Brushes.Gray,
				        bounds.X + bounds.Width,
				        bounds.Y + _shadow,
                        _shadow,
                        bounds.Height - _shadow + 1);
                }

				g.FillRectangle(brush, bounds);
				g.DrawRectangle(pen, bounds);
            }
            
			g.DrawString(label.Text,
				font, Brushes.Black,
				bounds.Location.X, bounds.Location.Y);

            // Each painted label adds a zone, including repaints from mouse moves, so a label can
            // end up with several identical zones.
            _hotZoneList.Add(new HotZone(bounds, label.Text));
        }
    
        /// <summary>
        /// Method for drawing grid
        /// </summary>
        /// <param name="g">Graphics of the panel</param>
        /// <param name="labelBounds">Area where to draw</param>
        /// <param name="ptBounds">Area of label point move (if potential or analysis)</param>
        /// <param name="font">Font to use for label (used in export)</param>
        private void PaintGrid(Graphics g, Rectangle labelBounds, Rectangle ptBounds, Font font)
        {
			if(_showRect)
			{
				g.DrawRectangle(new Pen(Brushes.Black), labelBounds);
			}
            if( _showGrid == true)
            {
                Pen midPen = new Pen(Color.Gray); midPen.DashStyle = DashStyle.Dash;
                // The axes cross at the centre of the points' own extent, not at the centre of the
                // drawing area.
                g.DrawLine(midPen,
                    new Point(ptBounds.Left + (ptBounds.Width/2), labelBounds.Top),
                    new Point(ptBounds.Left + (ptBounds.Width/2), labelBounds.Bottom));
                g.DrawLine(midPen,
                    new Point(labelBounds.Left, ptBounds.Top + (ptBounds.Height/2)), 
                    new Point(labelBounds.Right, ptBounds.Top + (ptBounds.Height/2)));
            }

            // translate the zero point to the point
            g.TranslateTransform(labelBounds.Left - g.MeasureString(_yAxisCaption, font).Height, 
                (float) labelBounds.Top+(labelBounds.Height/2));

            // rotation along 270 degree
            g.RotateTransform(270);
			g.DrawString(_yAxisCaption, font, Brushes.Black, 0, 0);
            g.ResetTransform();
			g.DrawString(_xAxisCaption, font, Brushes.Black,
				(float) labelBounds.Left + (labelBounds.Width/2) -
				(g.MeasureString(_xAxisCaption, font).Width / 2),
				(float)labelBounds.Bottom);
        }
    
        /// <summary>
        /// Tool to draw my lines
        /// </summary>
        /// <param name="g">Graphics of the panel</param>
        /// <param name="p1">Point P1</param>
        /// <param name="p2">Point P2</param>
        private void DrawLinkLine(Graphics g, Point p1, Point p2)
        {
            Pen pen = new Pen(Brushes.DarkBlue,1); 
            float[] dashValues = {1.0f, 2.0f}; 
            pen.DashStyle = DashStyle.Custom;
            pen.DashPattern = dashValues;
            g.FillEllipse(Brushes.Blue, p1.X - 1.5f, p1.Y - 1.5f, 3, 3);
            g.DrawLine(pen, p1, p2);
            g.FillEllipse(Brushes.Blue, p2.X - 1.5f, p2.Y - 1.5f, 3, 3);
        }
    
        /// <summary>
        /// Paint the title of the graph
        /// </summary>
        /// <param name="g">Graphics of the panel</param>
        /// <param name="font">Font to use for label (used in export)</param>
        /// <param name="title">Title to paint</param>
        /// <param name="xAdd">Left offset</param>
        /// <param name="yAdd">Top offset</param>
        private void PaintTitle(Graphics g, Font font, string title, int xAdd, int yAdd)
        {
			Rectangle r = new Rectangle(new Point(xAdd,yAdd),graphPanel.ClientSize);
            Font titleFont = font;
            StringFormat anchor = new StringFormat();

            try
            {
                // The title uses the label font 2 pt larger and bold. If that font cannot be
                // created, the label font is used unchanged.
                titleFont = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold);
            }
            catch(Exception e)
            {
                // Can't resize label ... not a big deal
                e.ToString();
            }

            anchor.Alignment = StringAlignment.Center;
            g.DrawString(title, titleFont, Brushes.Black, r, anchor);
        }

        #endregion Call by Paint method
    
        #region Event Handler
        /// <summary>
        /// Rebuild the back buffer when the panel is resized
        /// </summary>
        private void graphPanel_SizeChanged(object sender, EventArgs e)
        {
            // A resize forces the layout to be rebuilt at the new size and repaints it at once.
            // AutoWndSize relies on this when it measures after zooming.
            _labelListUpdate = true;

            BackBufferInitialize(graphPanel.Width, graphPanel.Height);
            graphPanel.Refresh();
        }
    
        /// <summary>
        /// Draw panel on paint
        /// </summary>
        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn before drawGraph sets the ready flag.
            if(_readyToPaint)
                PaintPanel(e.Graphics, _font, 0, 0);
        }

        /// <summary>
        /// when mouse down, the mouse conducts a demand of the Individual's properties
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                // "." zones are ignored. A label is identified by its text, and the first label in
                // plan 0 with that text wins, so duplicate texts always map to the first index.
                string clickedZone = (string) _hotZoneList.GetDataAt(e.X, e.Y);
                if( clickedZone != null && clickedZone != ".")
                {
                    if (this._clicStringDelegate != null)
                        _clicStringDelegate(clickedZone);
                    int counter = 0;
                    foreach(Graphic2DText label in _graphic2DList[0])
                    {
                        if(label.Text == clickedZone)
                            break;
                        counter++;
                    }

                    // counter equals Count when no label matched, and the index delegate is then
                    // not called. The string delegate has already been called either way.
                    if(counter < _graphic2DList[0].Count)
                    {
                        if (this._clicDelegate != null)
                            _clicDelegate(counter);
                    }
                }
            }
        }

        /// <summary>
        /// Highlight the label under the mouse
        /// </summary>
        private void graphPanel_MouseMove(object sender, MouseEventArgs e)
        {
            string curLabel = (string) _hotZoneList.GetDataAt(e.X, e.Y);
            if( curLabel != null && curLabel != ".")
            {
                int counter = 0;

                foreach(Graphic2DText label in _graphic2DList[0])
                {
                    if(label.Text == curLabel)
                        break;
                    counter++;
                }

                // Repainting happens only when the hovered label changes. The previous label is
                // redrawn in its normal colours first, so only one stays highlighted.
                if(counter < _graphic2DList[0].Count && _selectedLabel != counter)
                {
                    // Need to erase previously selected label by redrawing it ...
                    if(_selectedLabel != -1)
                    {
                        PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
                            _bestLabelDisposition.Get(_selectedLabel),
                            _font,
                            _bestLabelDisposition.Get(_selectedLabel).BackColor,
                            Color.Black);
                        
                        if(_planTypeIsMove && ShowMovedLabel)
                        {
                            for(int i = 1; i < _nbPlan; ++i)
                            {
                                PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
                                    _bestLabelDisposition.Get(_selectedLabel +
                                    (_bestLabelDisposition.Count * i)/ _nbPlan),
                                    _font,
                                    _bestLabelDisposition.Get(_selectedLabel +
                                    (_bestLabelDisposition.Count * i)/ _nbPlan).BackColor,
                                    Color.Black);
                            }
                        }
                    }

                    _selectedLabel = counter;
                    PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
                        _bestLabelDisposition.Get(_selectedLabel),
                        _font,
                        _bestLabelDisposition.Get(_selectedLabel).SelectColor,
                        Color.Gray);

                    if(_planTypeIsMove && ShowMovedLabel)
                    {
                        for(int i = 1; i < _nbPlan; ++i)
                        {
                            PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
                                _bestLabelDisposition.Get(_selectedLabel +
                                (_bestLabelDisposition.Count * i)/ _nbPlan),
                                _font,
                                _bestLabelDisposition.Get(_selectedLabel +
                                (_bestLabelDisposition.Count * i)/ _nbPlan).SelectColor,
                                Color.Gray);
                        }
                    }
                }
            }
            else if(_selectedLabel != -1)
            {
                PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
                    _bestLabelDisposition.Get(_selectedLabel),
                    _font,
                    _bestLabelDisposition.Get(_selectedLabel).BackColor,
                    Color.Black);

                if(_planTypeIsMove && ShowMovedLabel)
                {
                    for(int i = 1; i < _nbPlan; ++i)
                    {
                        PaintLabel(Graphics.FromHwnd(graphPanel.Handle),
                            _bestLabelDisposition.Get(_selectedLabel +
                            (_bestLabelDisposition.Count * i)/ _nbPlan),
                            _font,
                            _bestLabelDisposition.Get(_selectedLabel +
                            (_bestLabelDisposition.Count * i)/ _nbPlan).BackColor,
                            Color.Black);
                    }
                }

                _selectedLabel = -1;
            }
        }
    
        /// <summary>
        /// Plus button clicked
        /// </summary>
        private void ButtonZoomPlus_Click(object sender, EventArgs e)
        {
            // Zoom in multiplies the panel by 1.5 and zoom out by 2/3, so one of each returns to
            // the start apart from int truncation: 558 -> 837 -> 558. The font changes by +1 / -1
            // pt and the shadow by +1 / -1 px in step with them.
            float width = graphPanel.Width, height = graphPanel.Height;
            ButtonZoomMinus.Enabled = true;
            width *= 1.5f;
            height *= 1.5f;
            try
            {
                // A new Font is created so that the size change applies to labels measured from
                // here on. The panel resize at the end triggers SizeChanged, which re-lays out the
                // labels.
                _font = new Font(_font.FontFamily, _font.Size + 1);
            }
            catch(Exception ex)
            {
                // No need to quit if window is too small
                ex.ToString();
            }
            _shadow += 1;

            graphPanel.Size = new Size((int) width, (int) height);
        }

        /// <summary>
        /// Minus button clicked
        /// </summary>
        private void ButtonZoomMinus_Click(object sender, EventArgs e)
        {
            float width = graphPanel.Width, height = graphPanel.Height;
            width *= 2.0f / 3.0f;
            height *= 2.0f / 3.0f;
            try
            {
                // Once the font is at 1 pt or less the minus button is disabled, so the size
                // cannot reach 0 or below. Zoom in enables it again.
                _font = new Font(_font.FontFamily, _font.Size - 1);
            }
            catch(Exception ex)
            {
                // No need to quit if window is larger
                ex.ToString();
            }

            if(_font.Size <= 1)
                ButtonZoomMinus.Enabled = false;

            _shadow -= 1;
            int newWidth = (int) width;
            int newHeight = (int) height;

            graphPanel.Size = new Size(newWidth, newHeight);
        }

        #endregion
    
        #region ToolBar Event Handler
    
        #region Edit menu
        /// <summary>
        /// Export image to Clipboard when menu item clicked
        /// </summary>
        private void menuItemCopier_Click(object sender, EventArgs e)
        {
            SendToClipboard();
        }
    
        #endregion Edit menu
    
        #region ToolBar button clicked

        #region toolBarPlan onButtonClick
        /// <summary>
        /// ToolBar onClick handler delegates the work to the correct method
        /// </summary>
        private void toolBarPlan_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            string name = e.Button.Tag.ToString();

            if(name == "toolBarButtonView")
            {
                DialogRepresentationSelection form = new DialogRepresentationSelection(
                    _planAdaptator.MatrixType,
                    _project,
                    _planAdaptator.Name);

            form.SetPlanOptions(
                GraphAdaptatorPlan.HighQuality, 
                GraphAdaptatorPlan.LongTitle,
                GraphAdaptatorPlan.ShowGrid,
                GraphAdaptatorPlan.ShowLabelBorder,
                _planAdaptator.UseCut,
                GraphAdaptatorPlan.ShowPlanBounds,
                GraphAdaptatorPlan.ShowShadows,
                GraphAdaptatorPlan.Font
                );
                form.ShowDialog();

                if(form.DialogResult == DialogResult.OK)
                    form.AdaptData();
            }
            else if(name == "toolBarButtonExport")
            {
                // Exports use the current on-screen font, so that the zoom level carries over to
                // the export.
                _exportFont = _font;
                SendToClipboard();
            }
        
            else if(name == "toolBarButtonExportWord")
            {
                _exportFont = _font;
                SendToWord();
            }
            else if(name == "toolBarButtonPrint")
            {
                DocumentEditor wordPrint = new DocumentEditor();
                wordPrint.LoadTemplate(_project.Template,false);
                SendToWord(wordPrint);
                wordPrint.Close();
				// Printing goes through a document editor loaded from the project template: the
				// plan is inserted into that document and the document is printed.
				wordPrint.Print();
			}
        }
        #endregion ToolBar onButtonClick

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        
        }
    
        #endregion ToolBar button clicked
        #endregion ToolBar Event Handler

        /// <summary>
        /// Toggle flag and update graphe
        /// </summary>
        /// <param name="flag">Reference to flag</param>
        /// <param name="menuItem">Invert checked</param>
        private void ToggleFlagAndUpdate(ref bool flag, System.Windows.Forms.MenuItem menuItem)
        {
            flag = !flag;
            menuItem.Checked = flag;
        
            _needRepaint = true;
            graphPanel.Refresh();
        }
    
        /// <summary>
        /// Set options buttons
        /// </summary>
        private void SetOptions()
        {
            // The form's own option fields are reloaded from the shared adaptator settings, so a
            // change made in the options dialog takes effect on the next draw.
            _highQualityRendering = GraphAdaptatorPlan.HighQuality;
            _showGrid = GraphAdaptatorPlan.ShowGrid;
            _showLabelBorder = GraphAdaptatorPlan.ShowLabelBorder;
            _showLinks = GraphAdaptatorPlan.ShowLinks;
            _showShadows = GraphAdaptatorPlan.ShowShadows ;
            _showRect = GraphAdaptatorPlan.ShowPlanBounds;
            _font = GraphAdaptatorPlan.Font;
            _exportFont = _font;
        }
    
        /// <summary>
        /// Determine if the window has been resized, and if so grows label
        /// </summary>
        private void FormGraphPlan_Resize(object sender, EventArgs e)
        {
            // The panel grows or shrinks by the same amount as the window, which keeps the current
            // zoom while the window is resized.
            int diffWidth = this.Width - _dialogSize.Width, diffHeight = this.Height - _dialogSize.Height;
            this.SuspendLayout();
            _dialogSize.Width = this.Width;
            _dialogSize.Height = this.Height;
            graphPanel.Size = new Size(graphPanel.Width + diffWidth, graphPanel.Height + diffHeight);
            this.ResumeLayout();
        }

        #region Potential variation events

        /// <summary>
        /// Compare method for sorting
        /// </summary>
        /// <param name="first">First element</param>
        /// <param name="second">Second element</param>
        /// <returns>1 if first is lower, -1 if greater, 0 if equal</returns>
        private int ComparisonMethod(object first, object second)
        {
            double _first = (double) ((Pair) first).Second;
            double _second = (double) ((Pair) second).Second;

            // Reversed on purpose: the larger value sorts first, so the list is in descending
            // order.
            if (_first < _second) return 1;
            else if(_first > _second) return -1;
            else return 0;
        }
    
        /// <summary>
        /// Handler for combo box valid
        /// </summary>
        private void comboBoxPercent_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Removes the last character, taken to be '%'. Input that cannot be parsed is ignored
            // and the previous percentage is kept. "75%" gives 0.75.
            string selected = comboBoxPercent.SelectedItem.ToString();
            string percent = selected.Substring(0, selected.Length -1);

            try
            {
                _percent = (float) (int.Parse(percent) / 100.0f);
                _needLabelCalculation = true;
                graphPanel.Refresh();
            }
            catch(Exception) {;}// Do nothing ...
        }

        /// <summary>
        /// Apply the typed percentage when enter was pressed
        /// </summary>
        private void comboBoxPercent_TextChanged(object sender, EventArgs e)
        {
            // if enter key was pressed
            if( _lastKey == 13 )
            {
                string percent = (string) comboBoxPercent.Text.Clone();
                if(percent[percent.Length - 1] == '%')
                  percent = percent.Substring(0, percent.Length - 1);

                try
                {
                    _percent = (float) (int.Parse(percent) / 100.0f);
                    _needLabelCalculation = true;
                    graphPanel.Refresh();
                }
                catch(Exception) {;}// Do nothing ...
            }
        }

        private void comboBoxPercent_KeyDown(object sender, KeyEventArgs e)
        {
            _lastKey = e.KeyValue;
            if(e.KeyCode == Keys.Enter)
                comboBoxPercent_TextChanged(sender, EventArgs.Empty);
        }

        #endregion
		
		private void comboBoxPercent_SelectedIndexChanged(object sender, EventArgs e)
		{
        
		}

        private void FormGraphPlan_Paint(object sender, PaintEventArgs e)
        {
            // Any repaint of the form marks the panel for a full redraw on its next paint.
            _needRepaint = true;
        }

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        private void buttonVP_Click(object sender, EventArgs e)
        {
            // VPDelegate must be set before this button can be clicked.
            _vpDelegate();
        }
    }
}
