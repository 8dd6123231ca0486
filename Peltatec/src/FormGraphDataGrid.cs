/*
 * Shows a project matrix in an editable grid, lets the user check and save edits back into it, and
 * exports it to the clipboard, a Word document, the printer or Excel, or imports it from Excel.
 * drawGraph copies the matrix values and the row and column titles into _dataTable, which the grid
 * reads through dataView. ValidateMatrix checks the edited strings against the rules for the
 * matrix type, writes them back and updates every graph adaptor of the project. The exports all go
 * through DrawTable, which paints the same DataTable into an EMF metafile, limited to the
 * FirstCol/LastCol/FirstRow/LastRow window that the adaptor sets for each export part. Showing or
 * hiding the legend resizes the grid, using heights that the SizeChanged handlers keep up to date.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using ExcelDocumentEditor;
using System.Drawing.Imaging;
using WordDocumentEditor;
using System.Drawing.Printing;

namespace Peltatec
{
	/// <summary>
	/// Description résumée de FormGraphDataGrid.
	/// </summary>
	public class FormGraphDataGrid : FormGraph
	{
		/// <summary>
		/// Bound to dataView, which wraps _dataTable, so every edit made in the grid lands in
		/// _dataTable's string cells.
		/// </summary>
		private System.Windows.Forms.DataGrid dataGrid;
        private System.Windows.Forms.Panel panelToolBar;
		private System.Windows.Forms.Button buttonZoomPlus;
		private System.Windows.Forms.Button buttonZoomMinus;
        private System.Windows.Forms.Button buttonValidate;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColorDialog colorDialog ;
		private System.Data.DataSet dataSet1;
		/// <summary>
		/// Column 0 holds the row titles and columns 1..n hold the cell texts. Table row i and
		/// table column j map to matrix cell [i, j-1], and ValidateMatrix, ExportToExcel and
		/// DrawTable all rely on that offset of one.
		/// </summary>
		private System.Data.DataTable _dataTable;
		private System.Windows.Forms.Label labelLegend;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolBarButton toolBarButtonView;
        private System.Windows.Forms.ToolBarButton toolBarButtonExport;
        private System.Windows.Forms.ToolBarButton toolBarButtonCalculate;
        private System.Windows.Forms.ToolBarButton toolBarButtonPrint;
		private System.Windows.Forms.FontDialog fontDialog;
		/// <summary>
		/// AllowNew and AllowDelete are false, so the grid cannot add or remove rows and table rows
		/// keep matching matrix rows.
		/// </summary>
		private System.Data.DataView dataView;
        /// <summary>
        /// These five fields hold the arguments of the last drawGraph call, so that ImportFromExcel
        /// can redraw with the same titles and colored counts.
        /// </summary>
        private MatrixDefault _matrix;
        /// <summary>
        /// Handed to every column style built by drawGraph. menuItemcolor_Click replaces it.
        /// </summary>
        private Color _color;
        private ElementList _rowTitle;
        private ElementList _colTitle;
        /// <summary>
        /// Number of trailing rows (and, on the next line, columns) that are drawn in the highlight
        /// color, both in the grid and by DrawTable.
        /// </summary>
        private int _numRowColored;
        private int _numColColored;
        /// <summary>
        /// Set by Column_Changed once the user has clicked the grid, and cleared by a successful
        /// ValidateMatrix. FormGraphDataGrid_Closing reads it to decide whether to ask about
        /// saving.
        /// </summary>
        private bool _matrixChanged;
        private PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.ToolBarButton toolBarButtonExportWord;
        private System.Windows.Forms.ToolBarButton toolBarButtonImportExcel;

		/// <summary>
		/// Grid height used by configureLegendLayout. The constructor and both SizeChanged handlers
		/// refresh it, so it always reflects the current layout.
		/// </summary>
		private int _dataGridHeight;
		private int _labelLegendHeight;
		/// <summary>
		/// Legend text kept apart from labelLegend so that the Word and print exports can write it
		/// below the table.
		/// </summary>
		private string _legend;
		
		/// <summary>
		/// A column window of 0 to -1 means the whole table, because the LastCol getter turns -1
		/// into the number of value columns.
		/// </summary>
		private int _firstCol= 0;
		private int _lastCol = -1;
		
		/// <summary>
		/// Same convention for rows: the LastRow getter turns -1 into the row count, which
		/// DrawTable uses as an exclusive bound.
		/// </summary>
		private int _firstRow= 0;
		private int _lastRow = -1;
		private System.Windows.Forms.ToolBarButton toolBarButtonExportExcel;

        /// <summary>
        /// True until configureLegendLayout first runs. The first call that shows the legend keeps
        /// the designer height instead of subtracting the legend.
        /// </summary>
        private bool _firstInstance; 
		/// <summary>
		/// The ShowLegend value last applied to the layout. drawGraph compares the current setting
		/// with it so that it only resizes when the setting changes.
		/// </summary>
		private bool _showLegendSauv;
	
        /// <summary>
        /// Parameterless constructor used only for the designer. It leaves the project, the adaptor
        /// and the window state unset.
        /// </summary>
        private FormGraphDataGrid()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
            InitializeComponent();
		}

        /// <summary>
        /// Builds the controls first, because the heights and labels read below come from
        /// InitializeComponent.
        /// </summary>
        public FormGraphDataGrid(Project project, GraphAdaptator adaptator, string text, string legend, bool showLegend)
            : base(project, adaptator, text)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
            InitializeComponent();

			// The default window (first 0, last -1) is set again here, so that exports drawn
			// before drawGraph sets LastRow and LastCol still cover the full table.
			_firstInstance =true;
			_dataGridHeight = this.dataGrid.Height;
			this.Text= text;
			_labelLegendHeight = this.labelLegend.Height;
			this.labelLegend.Text= legend;
			_legend = legend;

			_adaptator = adaptator;
            dataGrid.RowHeadersVisible = false;		
            _color = Color.SkyBlue;	

			_firstCol= 0;
			_firstRow= 0;
			_lastCol = -1;
			_lastRow = -1;
            // The import button is offered only for editable adaptors, and only when the matrix
            // provided for the adaptor's type has a non-zero width and height.
            if (!((GraphAdaptatorDataGrid)adaptator).ReadOnly)
            {
                toolBarButtonImportExcel.Visible = true;
                if ((project.Provide(adaptator.MatrixType).Width == 0) || (project.Provide(adaptator.MatrixType).Height == 0))
                {
                    toolBarButtonImportExcel.Visible = false;
                }
            }

			// on copie les parametres d'affichage
			_showLegendSauv=GraphAdaptatorDataGrid.ShowLegend;
				// la représentation des titres est gérée lors du dessin			
	
			// on configure l'affichage
			configureLegendLayout(GraphAdaptatorDataGrid.ShowLegend);
			// Read again because configureLegendLayout may have made the grid taller or shorter.
			_dataGridHeight = this.dataGrid.Height;
            // Runs after InitializeComponent so the localized texts replace the designer's
            // defaults.
            GetLabels();
		}
        /// <summary>
        /// Fills button captions and tooltips from XmlLabelHandler messages. The zoom tooltips go
        /// through toolTip1 because they are plain buttons, not toolbar buttons.
        /// </summary>
        private void GetLabels()
        {
            // labels
            this.buttonValidate.Text = XmlLabelHandler.GetMsg("BtnOk");
            this.buttonCancel.Text = XmlLabelHandler.GetMsg("BtnCancel");

            // labels ToolTip
            this.toolBarButtonView.ToolTipText = XmlLabelHandler.GetMsg("TTProperty");
            this.toolBarButtonExport.ToolTipText = XmlLabelHandler.GetMsg("TTExportClipboard");
            this.toolBarButtonExportWord.ToolTipText = XmlLabelHandler.GetMsg("TTExportWord");
            this.toolBarButtonExportExcel.ToolTipText = XmlLabelHandler.GetMsg("TTExportExcel");
            this.toolBarButtonImportExcel.ToolTipText = XmlLabelHandler.GetMsg("TTImportExcel");
            this.toolBarButtonPrint.ToolTipText = XmlLabelHandler.GetMsg("TTPrint");

            this.toolTip1.SetToolTip(this.buttonZoomPlus, XmlLabelHandler.GetMsg("TTZoomPlus"));
            this.toolTip1.SetToolTip(this.buttonZoomMinus, XmlLabelHandler.GetMsg("TTZoomMinus"));
        }

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the image list and the tooltip, so disposing it releases those along
			// with the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGraphDataGrid));
            this.dataGrid = new System.Windows.Forms.DataGrid();
            this.dataView = new System.Data.DataView();
            this._dataTable = new System.Data.DataTable();
            this.dataSet1 = new System.Data.DataSet();
            this.panelToolBar = new System.Windows.Forms.Panel();
            this.buttonZoomMinus = new System.Windows.Forms.Button();
            this.buttonZoomPlus = new System.Windows.Forms.Button();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButtonView = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonExport = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonExportWord = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonExportExcel = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonImportExcel = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonPrint = new System.Windows.Forms.ToolBarButton();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.labelCopyright = new System.Windows.Forms.Label();
            this.buttonValidate = new System.Windows.Forms.Button();
            this.labelLegend = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.panelToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AlternatingBackColor = System.Drawing.SystemColors.Info;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.DataMember = "";
            this.dataGrid.DataSource = this.dataView;
            this.dataGrid.GridLineColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid.Location = new System.Drawing.Point(0, 32);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(542, 238);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseDown);
            this.dataGrid.SizeChanged += new System.EventHandler(this.dataGrid_SizeChanged);
            // 
            // dataView
            // 
            this.dataView.AllowDelete = false;
            this.dataView.AllowNew = false;
            this.dataView.Table = this._dataTable;
            // 
            // _dataTable
            // 
            this._dataTable.TableName = "dataMatrix";
            this._dataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.Column_Changed);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("fr-FR");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this._dataTable});
            // 
            // panelToolBar
            // 
            this.panelToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelToolBar.Controls.Add(this.buttonZoomMinus);
            this.panelToolBar.Controls.Add(this.buttonZoomPlus);
            this.panelToolBar.Controls.Add(this.toolBar1);
            this.panelToolBar.Location = new System.Drawing.Point(0, 0);
            this.panelToolBar.Name = "panelToolBar";
            this.panelToolBar.Size = new System.Drawing.Size(542, 40);
            this.panelToolBar.TabIndex = 1;
            // 
            // buttonZoomMinus
            // 
            this.buttonZoomMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomMinus.Image")));
            this.buttonZoomMinus.Location = new System.Drawing.Point(465, 4);
            this.buttonZoomMinus.Name = "buttonZoomMinus";
            this.buttonZoomMinus.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonZoomMinus, "Réduire le zoom");
            this.buttonZoomMinus.Click += new System.EventHandler(this.buttonZoomMinus_Click);
            // 
            // buttonZoomPlus
            // 
            this.buttonZoomPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomPlus.Image")));
            this.buttonZoomPlus.Location = new System.Drawing.Point(387, 4);
            this.buttonZoomPlus.Name = "buttonZoomPlus";
            this.buttonZoomPlus.TabIndex = 0;
            this.toolTip1.SetToolTip(this.buttonZoomPlus, "Augmenter le zoom");
            this.buttonZoomPlus.Click += new System.EventHandler(this.buttonZoomPlus_Click);
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonView,
            this.toolBarButtonExport,
            this.toolBarButtonExportWord,
            this.toolBarButtonExportExcel,
            this.toolBarButtonImportExcel,
            this.toolBarButtonPrint});
            this.toolBar1.ButtonSize = new System.Drawing.Size(33, 25);
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageListToolBar;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(542, 31);
            this.toolBar1.TabIndex = 24;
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
            this.toolBarButtonExport.ToolTipText = "Exporter vers le presse-papiers";
            // 
            // toolBarButtonExportWord
            // 
            this.toolBarButtonExportWord.ImageIndex = 4;
            this.toolBarButtonExportWord.Tag = "toolBarButtonExportWord";
            this.toolBarButtonExportWord.ToolTipText = "Exporter vers Word";
            // 
            // toolBarButtonExportExcel
            // 
            this.toolBarButtonExportExcel.ImageIndex = 5;
            this.toolBarButtonExportExcel.Tag = "toolBarButtonExportExcel";
            this.toolBarButtonExportExcel.ToolTipText = "Exporter vers Excel";
            // 
            // toolBarButtonImportExcel
            // 
            this.toolBarButtonImportExcel.ImageIndex = 6;
            this.toolBarButtonImportExcel.Tag = "toolBarButtonImportExcel";
            this.toolBarButtonImportExcel.ToolTipText = "Importer depuis Excel...";
            this.toolBarButtonImportExcel.Visible = false;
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
            // labelCopyright
            // 
            this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCopyright.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.labelCopyright.Location = new System.Drawing.Point(5, 374);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(148, 16);
            this.labelCopyright.TabIndex = 23;
            this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
            // 
            // buttonValidate
            // 
            this.buttonValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonValidate.Location = new System.Drawing.Point(375, 362);
            this.buttonValidate.Name = "buttonValidate";
            this.buttonValidate.TabIndex = 2;
            this.buttonValidate.Text = "OK";
            this.buttonValidate.Click += new System.EventHandler(this.buttonValidate_Click);
            // 
            // labelLegend
            // 
            this.labelLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLegend.BackColor = System.Drawing.Color.White;
            this.labelLegend.Location = new System.Drawing.Point(-1, 270);
            this.labelLegend.Name = "labelLegend";
            this.labelLegend.Size = new System.Drawing.Size(542, 88);
            this.labelLegend.TabIndex = 2;
            this.labelLegend.Text = "Légende de la matrice";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(460, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // FormGraphDataGrid
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(542, 388);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelToolBar);
            this.Controls.Add(this.buttonValidate);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelLegend);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(100, 220);
            this.Name = "FormGraphDataGrid";
            this.Text = "FormGraphDataGrid";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormGraphDataGrid_Closing);
            this.SizeChanged += new System.EventHandler(this.FormGraphDataGrid_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.panelToolBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
		/// Dessine le graph
		/// </summary>
		public override void drawGraph()
		{
			
		}
        /// <summary>
        /// Rebuilds the whole table schema and all rows on every call. The DataSource is detached
        /// first so the grid does not follow the clearing and rebuilding, and it is reattached at
        /// the end.
        /// </summary>
        public void drawGraph(MatrixDefault matrix, ElementList rowTitle, ElementList columnTitle, int nbRowColored, int nbColumnColored )
        {
            dataGrid.DataSource = null;
            // The font comes from the static adaptor setting, so a change made in the
            // representation dialog shows on the next redraw.
            dataGrid.Font = GraphAdaptatorDataGrid.Font;

			// on configure l'affichage si le parametre a changé
			if (_showLegendSauv != GraphAdaptatorDataGrid.ShowLegend)
			{
				// The layout is only redone when ShowLegend changed. Calling it every time would
				// shrink the grid again by the legend height on each redraw.
				configureLegendLayout(GraphAdaptatorDataGrid.ShowLegend);
				_showLegendSauv= GraphAdaptatorDataGrid.ShowLegend;
			}

            // Stored before the table is rebuilt, because ImportFromExcel and the exports read
            // these fields later.
            _matrix = matrix;
            _rowTitle = rowTitle;
            _colTitle = columnTitle;
            _numRowColored = nbRowColored;
            _numColColored = nbColumnColored;

			// On empeche de visualiser les matrices de calculs sans caractere
			if (_matrix.Type == MatrixType.MatrixAFC)
				toolBarButtonView.Enabled=false;

			// Gestion des evenements sur les cellules 
			dataGrid.TableStyles.Clear();
            // Rows are cleared before columns, because columns cannot be removed while rows still
            // hold their values.
            _dataTable.Rows.Clear();
            _dataTable.Columns.Clear();

			this.SuspendLayout();
            // The grid is read-only when the adaptor says so. buttonValidate is set again further
            // down, which overrides this visibility.
            dataGrid.ReadOnly = ((GraphAdaptatorDataGrid)_adaptator).ReadOnly;
            buttonValidate.Visible = !dataGrid.ReadOnly;

			// Paired with EndLoadData below. Loading mode turns off notifications, index
			// maintenance and constraints while every row is added.
			_dataTable.BeginLoadData();

			// Définition du style de la table
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			// The style only applies when MappingName equals the table name ("dataMatrix").
			tableStyle.MappingName = _dataTable.TableName;
			tableStyle.DataGrid = dataGrid;
			if (GraphAdaptatorDataGrid.Alternating == true)
				tableStyle.AlternatingBackColor = SystemColors.Info;
			else
				tableStyle.AlternatingBackColor = Color.White;

			tableStyle.HeaderForeColor= SystemColors.ControlText;
			tableStyle.BackColor=  Color.White;
			tableStyle.GridLineColor= SystemColors.ControlText;
			// Sorting is disabled so the displayed row order stays the matrix row order.
			tableStyle.AllowSorting= false;

			// Création de la colonne des titres des lignes
            DataColumn rowHeaderCol = new DataColumn(".");
            // The row title column is a string column named ".". dataGrid_MouseDown ignores that
            // name, so clicking this header opens no dialog.
            rowHeaderCol.DataType = System.Type.GetType("System.String");
            rowHeaderCol.DefaultValue = "";
            _dataTable.Columns.Add(rowHeaderCol);
			
			// création d'un curseur = une vue de la colonne des titres des lignes
			CurrencyManager curManager = (CurrencyManager)this.BindingContext[_dataTable];
            PropertyDescriptor colPropDesc = curManager.GetItemProperties()[rowHeaderCol.ColumnName];

			// Création du style de la colonne des titres des lignes
			DataGridColoredTextBoxColumn columnStyleRowHeaders = new DataGridColoredTextBoxColumn(colPropDesc,dataGrid, -1 ,  matrix.Height-nbRowColored, false, _color );
			columnStyleRowHeaders.HeaderAlignment = HorizontalAlignment.Center;
            columnStyleRowHeaders.TextBox.Enabled = true;
            // Row titles cannot be edited, even when value columns can.
            columnStyleRowHeaders.ReadOnly = true;
            columnStyleRowHeaders.HeaderText = rowHeaderCol.ColumnName;
            columnStyleRowHeaders.MappingName = rowHeaderCol.ColumnName;
			tableStyle.GridColumnStyles.Add(columnStyleRowHeaders);
			
            // Prefix for numbered column titles. The four MAO matrix types use "O" and every other
            // type uses "A".
            String labelType;
            if (matrix.Type == MatrixType.Matrix1MAO || matrix.Type == MatrixType.Matrix2MAO || matrix.Type == MatrixType.Matrix2MAOR || matrix.Type == MatrixType.Matrix3MAO)
            {
                labelType = "O";
            }
            else
            {
                labelType = "A";
            }
			// Parcours de la liste des titres de colonnes, création d'une colonne de donnée par titre et du style de colonne correspondant
			int i =0;
			// Creates one string column per column title. Its name depends on the representation:
			// long label, short label, or prefix plus 1-based number. For example, in numbered
			// mode the third column of a Matrix2MAO becomes "O3". If two titles give the same
			// name, Columns.Add throws.
			foreach (Element titleElement in columnTitle)
			{
                String strTitle;
                if ((GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.longRepresentation))
                {
                    strTitle = titleElement.LongLabel;
                }
                else if (GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                {
                        strTitle = titleElement.ShortLabel;
                }
                else 
                {
                    strTitle = labelType + (i + 1).ToString();
                }

                DataColumn dataColumn = new DataColumn(strTitle, System.Type.GetType("System.String"));
                dataColumn.DefaultValue = "";
                _dataTable.Columns.Add(dataColumn);

				DataGridColoredTextBoxColumn columnStyle;
				// The last nbColumnColored columns get the colored flag. For example, with Width 5
				// and nbColumnColored 2, i = 3 and 4 are colored and 0 to 2 are not.
				if (matrix.Width-nbColumnColored <= i)
				{
					columnStyle= new DataGridColoredTextBoxColumn(colPropDesc,dataGrid, i ,  matrix.Height-nbRowColored, true , _color);
				}
				else
				{
					columnStyle= new DataGridColoredTextBoxColumn(colPropDesc,dataGrid, i ,  matrix.Height-nbRowColored, false , _color);
				}
				
                columnStyle.TextBox.Enabled = true;
				columnStyle.HeaderAlignment = HorizontalAlignment.Center;
                // Value columns are editable at the column level, but the grid-wide ReadOnly set
                // above still applies.
                columnStyle.ReadOnly = false;
                columnStyle.HeaderText = dataColumn.ColumnName;
                columnStyle.MappingName = dataColumn.ColumnName;
                tableStyle.GridColumnStyles.Add(columnStyle);
                i++;

			}
            // The table style is added only after all column styles exist, so the grid applies the
            // complete set.
            dataGrid.TableStyles.Add(tableStyle);


			// Remplissage des lignes
			i =0;
			// Fills one table row per row title. In numbered mode, row titles always use "A" plus
			// the 1-based index, whatever the matrix type.
			foreach (Element titleElement in rowTitle)
			{
				// One slot for the title and one for each matrix column, so slot j holds matrix
				// column j-1.
				string[] tmpArray= new string[columnTitle.Count+1];

                if ((GraphAdaptatorDataGrid.LongTitleRow == DialogRepresentationSelection.RepresentationType.longRepresentation))
                {
                    tmpArray[0] = titleElement.LongLabel;
                }
                else if ((GraphAdaptatorDataGrid.LongTitleRow == DialogRepresentationSelection.RepresentationType.shortRepresentation))
                {
                    tmpArray[0] = titleElement.ShortLabel;
                }
                else
                    tmpArray[0] = "A" + (i+1).ToString();

				for (int j =1;  j <= columnTitle.Count ; j++)
				{
					// float.MaxValue marks a cell with no value. It is shown as "_", which
					// DrawTable skips when painting and measuring.
					float tmp= matrix[i,j-1];
                    if (tmp == float.MaxValue)
                    {
                        tmpArray[j] = "_";
                    }
                    else
                        if (!((GraphAdaptatorDataGrid)_adaptator).FloatDisplay)
                        {
                            // Without float display the value is formatted with no decimal digits,
                            // so 2.6 shows as "3". Otherwise the adaptor's FloatFormat string is
                            // used.
                            tmpArray[j] = tmp.ToString("0.");
                        }
                        else
                            tmpArray[j] = tmp.ToString(((GraphAdaptatorDataGrid)_adaptator).FloatFormat);
				}

				// ItemArray fills the new row in column order, so tmpArray must have exactly as
				// many slots as the table has columns.
				DataRow nouvelleLigne = _dataTable.NewRow();
				nouvelleLigne.ItemArray = tmpArray;
				_dataTable.Rows.Add(nouvelleLigne);
				i++; 
			}


			// Alignement des colonnes de valeur à droite
            foreach (DataGridColoredTextBoxColumn col in tableStyle.GridColumnStyles)
            {
                // Every column style is right-aligned first. The title column is then switched
                // back to left.
                col.CellsAlignment = HorizontalAlignment.Right;
            }
            ((DataGridColoredTextBoxColumn)tableStyle.GridColumnStyles[0]).CellsAlignment = HorizontalAlignment.Left;


			// Ends loading mode; notifications and constraint checks resume from here.
			_dataTable.EndLoadData();

            this.ResumeLayout();
            // Refresh repaints with the new table style before the data source is reattached.
            Refresh();
            labelCopyright.Visible = true;
            // Only Matrix2MAO and MatrixMID keep the OK button. For every other type, Cancel is
            // renamed Close and OK is hidden, whatever the read-only state set earlier.
            buttonValidate.Visible = true;
            if (matrix.Type != MatrixType.Matrix2MAO && matrix.Type != MatrixType.MatrixMID)
            {
                buttonCancel.Text = XmlLabelHandler.GetMsg("BtnClose");
                buttonValidate.Visible = false;
            }
            // Reattaching the DataSource makes the grid bind to the freshly built table.
            dataGrid.DataSource = dataView;
			// Sets the export window to the full table: rows 0 to Count (exclusive) and value
			// columns 1 to Count.
			LastRow= rowTitle.Count;
			LastCol= columnTitle.Count;
        }
		/// <summary>
		/// Envoi dans le presse-papiers
		/// </summary>
		public override void SendToClipboard() 
		{
			// Records the current window to an EMF file, loads it back as a Metafile and converts
			// it to a Bitmap. SetDataObject with true keeps the image on the clipboard after the
			// application exits. Any failure is ignored.
			try
			{
				Metafile clipMetafile = new Metafile(SendToClipboard( GraphAdaptatorDataGrid.Font));
				Bitmap clipBitmap = new Bitmap(clipMetafile);
				clipMetafile.Dispose();
				Clipboard.SetDataObject(clipBitmap, true);
			}  
			catch { } 
		}
        /// <summary>
        ///  Valider la matrice
        /// </summary>
        public void ValidateMatrix()
        {
            // One slot per table row and per value column. Title column 0 is excluded, so
            // values[i, j-1] mirrors table cell [i, j].
            float[,] values = new float[_dataTable.Rows.Count, _dataTable.Columns.Count - 1];
            for (int i = 0; i < _dataTable.Rows.Count; i++)
            {
                for (int j = 1; j < _dataTable.Columns.Count; j++)
                {
                    String value = (String)(_dataTable.Rows[i].ItemArray)[j];
                    float res = (float)System.Convert.ToDouble(value);
                    int col = j - 1;
                    // MatrixMID needs a zero diagonal. For example, a 1 at table row 2, value
                    // column 2 stops validation here. This message shows 0-based indices, while
                    // the range messages below show 1-based ones.
                    if (i == col && _matrix.Type == MatrixType.MatrixMID && res != 0)
                    {
                        
                        MessageBox.Show(XmlLabelHandler.GetMsg("ErreurDiag")+" [" + i + "," + col + "]", XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // MatrixMID accepts only the whole values 0 to 4, so 2.5 or 5 is rejected.
                    // Matrix2MAO below accepts -4 to 4. Other types are not checked.
                    if (_matrix.Type == MatrixType.MatrixMID && res!=0 && res!= 1 && res!=2 && res!=3 && res!=4)
                    {
                        MessageBox.Show(XmlLabelHandler.GetMsg("ErreurValueMatrice")+" [" + (i+1) + "," + (col+1) + "]", XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (_matrix.Type == MatrixType.Matrix2MAO && res!= 0 && res!=1 && res!=2 && res!=3 && res!=4 
                        && res!=-1 && res!=-2 && res!=-3 && res!=-4 )
                    {
                        MessageBox.Show(XmlLabelHandler.GetMsg("ErreurValueMatrice2")+" [" + (i+1) + "," + (col+1) + "].", XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Cells are kept as they pass the checks and written to the matrix only
                    // once every cell has passed.
                    values[i, col] = res;
                }
            }
            // The matrix is written only after every cell has passed, so a rejected cell leaves it
            // exactly as it was.
            for (int i = 0; i < values.GetLength(0); i++)
                for (int col = 0; col < values.GetLength(1); col++)
                    _matrix[i, col] = values[i, col];
            
            ((MatrixComputed)_matrix).inspectObervers();

            //on met a jour tout les graph
            foreach (GraphAdaptator adapator in _adaptator.Project.getGraphAdaptatorList())
            {
                // Every graph adaptor of the project is updated so other open views show the new
                // values.
                adapator.update();
            }

            // The flag is cleared before Close, so FormGraphDataGrid_Closing does not ask again
            // about saving.
            _project.HasChanged=true;
            _matrixChanged = false;
            Close();
        }
		/// <summary>
		/// envoi dans word
		/// </summary>
		public override void SendToWord( )
		{
			// Creates a new document, applying the project template when one is set, then adds the
			// table images and, if ShowLegend is on, the legend text in the "MicmacBlockText"
			// style.
			WordDocumentEditor.DocumentEditor docEditor = new WordDocumentEditor.DocumentEditor();
			if (_project.Template != null && _project.Template != "")
			{
				docEditor.LoadTemplate(_project.Template,  true);
			}
			SendToWord( docEditor);		
			if (GraphAdaptatorDataGrid.ShowLegend)
			{
				docEditor.NewLine();
				docEditor.SetTextStyle("MicmacBlockText");
				docEditor.WriteLn( _legend );
			}
			docEditor.Close();
		}

		/// <summary>
		/// envoi dans un objet Word déja crée
		/// </summary>
		public override void SendToWord( WordDocumentEditor.DocumentEditor docEditor)
		{ 
			// on autorise l'orientation paysage
			if (_adaptator.BetterInLandscape(docEditor))
			{
				// When landscape suits the table better, the adaptor gets that drawing zone's size
				// in pixels and works out again how many parts the table must be split into.
				Size zoneDimension =docEditor.GetDrawingZoneInPixels(true);
				((GraphAdaptatorDataGrid)_adaptator).WordPageWidth= zoneDimension.Width; 
				((GraphAdaptatorDataGrid)_adaptator).WordPageHeight= zoneDimension.Height; 
				((GraphAdaptatorDataGrid)_adaptator).AutoNbClipBoardParts();
			}


			// on exporte
			docEditor.SetTextStyle("MicmacBlockTextCentered");
			// Parts are numbered from 1. The adaptor is set up for part i before each render, and
			// each part becomes one image in the document.
			for (int i = 1; i <= _adaptator.NbClipboardParts; i++)
			{
				((GraphAdaptatorDataGrid)_adaptator).AutoSettings(i);
				// Renders with the grid's current font, so zooming in the grid changes the
				// exported size.
				string res =SendToClipboard(dataGrid.Font);
				docEditor.Image(res); 
				
			}
				
			// Puts the export window back to the full table. Setting -1 makes the getters return
			// the table's own counts.
			LastCol= -1;
			LastRow= -1;
			FirstCol= 0;
			FirstRow= 0;
		}

		/// <summary>
		/// Gestion de l'envoi sur le presse-papiers
		/// </summary>
		public string SendToClipboard( Font font )
		{
            // Creer un controle pour assurer le dessin du menu
            Panel xPanel = new Panel();
            // A hidden Panel supplies a reference device context for the metafile. That context is
            // released before drawing starts.
            Graphics tmpGraphics = Graphics.FromHwnd(xPanel.Handle);
            IntPtr xDC = tmpGraphics.GetHdc();

            //Generation d'une fiche dans le tmp au format EMF vide et repérage des bornes
            string tmpFile = WordDocumentEditor.DocumentEditor.getImagePath();
            // The metafile is recorded straight into the file path given by
            // DocumentEditor.getImagePath, as EMF only.
            Metafile tmpFileMetafile = new Metafile(tmpFile, xDC,EmfType.EmfOnly);
            tmpGraphics.ReleaseHdc(xDC);
            tmpGraphics.Dispose();

            // Récup du contexte du dessin
            tmpGraphics = Graphics.FromImage(tmpFileMetafile);

            // Draws using the current FirstCol/LastCol/FirstRow/LastRow window, which the export
            // loops set part by part.
            DrawTable(tmpGraphics, _dataTable, Text, labelLegend.Text, font, FirstCol, LastCol, FirstRow, LastRow);

            tmpGraphics.Dispose();
            xPanel.Dispose();
            // Disposing the metafile finishes writing the EMF file, so the returned path can be
            // read only after this point.
            tmpFileMetafile.Dispose();

            return tmpFile;
 
		}
		/// <summary>
		/// gestion de l'imrpession
		/// </summary>
		private void ExportToPrinter (Graphics g, Font font  )
		{
			// on crée un fichier Word tempon si on doit l'agrandir
			WordDocumentEditor.DocumentEditor docEditor = new WordDocumentEditor.DocumentEditor();

			// Builds a document the same way SendToWord does: template, landscape check and one
			// image per part. It then always adds the legend, closes the document and prints it.
			// The template flag here is false, where SendToWord passes true.
			if (_project.Template != null && _project.Template != "")
			{
				docEditor.LoadTemplate(_project.Template , false);
			}

			// on autorise l'orientation paysage
			if (_adaptator.BetterInLandscape(docEditor))
			{
				Size zoneDimension =docEditor.GetDrawingZoneInPixels(true);
				((GraphAdaptatorDataGrid)_adaptator).WordPageWidth= zoneDimension.Width; 
				((GraphAdaptatorDataGrid)_adaptator).WordPageHeight= zoneDimension.Height; 
				((GraphAdaptatorDataGrid)_adaptator).AutoNbClipBoardParts();
			}


			// on exporte
			docEditor.SetTextStyle("MicmacBlockTextCentered");
			for (int i = 1; i <= _adaptator.NbClipboardParts; i++)
			{
				((GraphAdaptatorDataGrid)_adaptator).AutoSettings(i);
				string res =SendToClipboard(dataGrid.Font);
				docEditor.Image(res); 
				
			}
			docEditor.WriteLn("");
			docEditor.SetTextStyle("MicmacBlockText");	
			docEditor.WriteLn( _legend );
			docEditor.Close();
			// Print is called after Close, on the closed document.
			docEditor.Print();

		}
		/// <summary>
		/// Export dans un fichier temporaire
		/// </summary>
		private string  ExportToTempFile(Font font  )
		{
			// The file name joins the current hour and millisecond, so 14 h and 37 ms give
			// 1437.emf.
			string TempFile = @"c:\temp\" + DateTime.Now.Hour + DateTime.Now.Millisecond +".emf";
            Panel xPanel = new Panel();
            Graphics tmpGraphics = Graphics.FromHwnd(xPanel.Handle);
            IntPtr xDC = tmpGraphics.GetHdc();

            //Generation d'une fiche Word au format EMF vide et repérage des bornes
            Metafile tmpFileMetafile = new Metafile(xDC, EmfType.EmfOnly);
            tmpGraphics.ReleaseHdc(xDC);
            tmpGraphics.Dispose();

            // Récup du contexte du dessin
            tmpGraphics = Graphics.FromImage(tmpFileMetafile);

            DrawTable(tmpGraphics, _dataTable, Text, labelLegend.Text, font, FirstCol, LastCol, FirstRow, LastRow);
    
            tmpGraphics.Dispose();
            tmpFileMetafile.Save(TempFile);
            xPanel.Dispose();
            tmpFileMetafile.Dispose();

            return TempFile;
		}

        /// <summary>
        /// Importe la matrice depuis un fichier Excel
        /// </summary>
        public void ImportFromExcel()
        {
            // Opens the chosen .xlsx once to find the used cell rectangle and prefill
            // FormExcelFileProperties, then closes it. If the user confirms, it opens the file
            // again and reads the chosen range.
            OpenFileDialog openDialog = new OpenFileDialog();

            openDialog.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ExcelDocumentEditor.DocumentEditor de = new ExcelDocumentEditor.DocumentEditor();
                    de.Open(false, openDialog.FileName);

                    FormExcelFileProperties fileProperties = new FormExcelFileProperties();
                    fileProperties.Filename = openDialog.FileName;
                    Rectangle possibleRectangle = de.GetPossibleRectangle();
                    de.Close();
                    fileProperties.FirstX =  possibleRectangle.X;
                    fileProperties.FirstY = possibleRectangle.Y;
                    fileProperties.LastX =  possibleRectangle.Right;
                    fileProperties.LastY =  possibleRectangle.Bottom;
                    if (fileProperties.ShowDialog() == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;
                        de.Open(false, openDialog.FileName);
                        // lecture des cellules dans leur totalité du fichier source
                        object[,] newTable = de.ImportFromExcel(fileProperties.FirstX, fileProperties.FirstY, fileProperties.LastX + 1, fileProperties.LastY + 1);

                        // chargement des cellules valides (ie.non vide) dans la matrice courante
                        if (this.ContainsValidData(newTable))
                        {
                            // Copies only the overlap of the range and the matrix. A 6×6 range
                            // imported into a 4×4 matrix fills only its top-left 4×4 cells.
                            // newTable[j, i] goes into _matrix[i, j].
                            for (int i = 0; i < newTable.GetLength(1) && i < _matrix.Height; i++)
                            {
                                for (int j = 0; j < newTable.GetLength(0) && j < _matrix.Width; j++)
                                {
                                    float val =System.Convert.ToSingle(newTable[j, i]);
                                    // HasChanged is raised only when at least one cell really
                                    // differs from the value already stored.
                                    if (_matrix[i, j] != val)
                                        _project.HasChanged=true;
                                    _matrix[i, j] = System.Convert.ToSingle(newTable[j, i]);
                                }
                            }
                            // Redraws with the stored titles and colored counts, so the grid shows
                            // the imported values.
                            drawGraph(_matrix, _rowTitle, _colTitle, _numRowColored, _numColColored);
                            de.Close();
                        }
                        else
                        {
                            // An invalid range is not loaded at all. Only MatrixMID and Matrix2MAO
                            // have a message; other types show nothing.
                            if (_matrix.Type == MatrixType.MatrixMID)
                            {	
                                MessageBox.Show(XmlLabelHandler.GetMsg("ErreurValueExcel"));
                            }
                            if (_matrix.Type == MatrixType.Matrix2MAO)
                            {
                                MessageBox.Show(XmlLabelHandler.GetMsg("ErreurValueExcel2"));
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception e) 
                {
					// Any failure, including a cell that cannot be converted, is reported with its
					// message. The finally block still restores the cursor.
					MessageBox.Show(e.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// teste si les valeurs d'un tableau marches . utilisé pour l'importation depuis Excel
        /// </summary>
        private bool ContainsValidData(object[,] newTable)
        {
            // Checks every cell of the imported range, not only the part that fits the matrix.
            // Cells go through Convert.ToInt32, and one value out of range rejects the whole
            // table: 0 to 4 for MatrixMID, -4 to 4 for Matrix2MAO. Other types accept anything
            // convertible.
            for (int i = 0; i < newTable.GetLength(0); i++)
            {
                for (int j = 0; j < newTable.GetLength(1); j++)
                {
                    Console.WriteLine(newTable[i, j].GetType());
                    int val = System.Convert.ToInt32(newTable[i, j]);
                    if (_matrix.Type == MatrixType.MatrixMID)
                    {
                        if (val < 0 || val > 4)
                            return false;
                    }
                    if (_matrix.Type == MatrixType.Matrix2MAO)
                    {
                        if (val < -4 || val > 4)
                            return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Exporte vers Excel
        /// </summary>
        public void ExportToExcel()
        {
            try
            {
                // New(true) creates the workbook. The values, the row titles and the column titles
                // are then written as three separate arrays.
                ExcelDocumentEditor.DocumentEditor excelDocument = new ExcelDocumentEditor.DocumentEditor();	
                excelDocument.New(true);
    
                // Values are indexed [row, column], like the matrix. float.MaxValue becomes an
                // empty string, and other values are always formatted with FloatFormat, whatever
                // FloatDisplay says.
                object[,] tempArray = new object[_matrix.Height, _matrix.Width];
                for (int j = 0; j < tempArray.GetLength(1); j++)
                {
                    for(int i=0;i<tempArray.GetLength(0); i++)
                    {
                       if (_matrix[i, j] == float.MaxValue)
                       {
                           tempArray[i, j] = "";
                       }
                       else
                       {
                           String res = _matrix[i, j].ToString(((GraphAdaptatorDataGrid)_adaptator).FloatFormat);
                           tempArray[i, j] = res;
                       }
                     }
                   }
                 // Values start at position (2,2), leaving the first row and first column for the
                 // titles written next.
                 excelDocument.ExportToExcel(tempArray,2,2);

                   object[,] tempArray2 = new object[_matrix.Height, 1];
                   for (int j = 0; j < tempArray2.GetLength(1); j++)
                   {
                       for (int i = 0; i < tempArray2.GetLength(0); i++)
                       {
                           // Row titles are taken from table column 0, so they match the
                           // representation currently shown in the grid.
                           String tatami = _dataTable.Rows[i].ItemArray[0].ToString();
                           tempArray2[i, j] =tatami;
                       }
                   }
                   excelDocument.ExportToExcel(tempArray2, 1, 2);

                   object[,] tempArray3 = new object[1, _matrix.Width];
                   for (int j = 0; j < tempArray3.GetLength(1); j++)
                   {
                       for (int i = 0; i < tempArray3.GetLength(0); i++)
                       {
                           
                           String formerLabel = _dataTable.Columns[j + 1].ColumnName;
                           // Column titles longer than 15 characters are cut to 15 and followed by
                           // "...", so a 20-character title becomes 18 characters.
                           if (formerLabel.Length > 15) formerLabel = formerLabel.Substring(0, 15) + "...";

                           tempArray3[i, j] = formerLabel;
                       }
                   }
                   excelDocument.ExportToExcel(tempArray3, 2, 1);

                   // Evens out the cell widths from column 2 up to the value width plus 2.
                   excelDocument.UniformizeCellsWidth(2, tempArray.GetLength(1) + 2);

                   excelDocument.Close();
               
            }
            catch (Exception ex)
            {
                // Any failure while talking to Excel is reported with the full exception text.
                MessageBox.Show(XmlLabelHandler.GetMsg("ErreurExportExcel") + "\r\n\r\n" + ex.ToString(), XmlLabelHandler.GetMsg("ErreurExcel"),MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Configure l'affichage de la légende
        /// </summary>
        private void configureLegendLayout(bool showLegend)
		{
			// Hiding the legend gives its height to the grid. Showing it takes that height back,
			// except on the very first call, when the designer height already leaves room for the
			// legend.
			this.SuspendLayout();
			if (!showLegend)
			{
				if (_firstInstance)
				{
					_firstInstance=false;
				}

				labelLegend.Visible= false;
				// With a 238-pixel grid and an 88-pixel legend, hiding gives 326.
				// dataGrid_SizeChanged then records 326, so showing the legend later gives 326 -
				// 88 = 238.
				dataGrid.Height = System.Convert.ToInt32( _labelLegendHeight + _dataGridHeight);
			}
			else		
			{
				labelLegend.Visible= true;
				if (_firstInstance)
				{
					dataGrid.Height = System.Convert.ToInt32( _dataGridHeight );
					_firstInstance=false;
				}
				else
				{
					dataGrid.Height= System.Convert.ToInt32( _dataGridHeight - _labelLegendHeight);
				}
			}	
			this.ResumeLayout();
		}
		/// <summary>
		/// retourne la taille maximale des cellules pour la police de la grille donnée
		/// </summary>
		public SizeF GetMaxCellSize()
		{
            // Measures only the value cells (column index 1 and up) with the adaptor font, then
            // adds 5 pixels to the widest width. With no rows the result is width 5, height 0.
            Panel xPanel = new Panel();
            Graphics tmpGraphics = Graphics.FromHwnd(xPanel.Handle);
			SizeF maxSize = new SizeF(0f, 0f);

			// on parcours les cellules de valeurs pour chercher la cellule dont les dimensions sont maximales
			for (int y = 0; y < _dataTable.Rows.Count ; y++)
			{
				object[] ligne = _dataTable.Rows[y].ItemArray;
				for (int x = 1; x < ligne.GetLength(0); x++)
				{
					SizeF tmp = tmpGraphics.MeasureString(ligne[x].ToString() , GraphAdaptatorDataGrid.Font );

					if (tmp.Height > maxSize.Height)
						maxSize.Height = tmp.Height;

					if (tmp.Width > maxSize.Width)
						maxSize.Width = tmp.Width;
				}
			}

			maxSize.Width = maxSize.Width + 5;

			return maxSize;

		}
		/// <summary>
		/// retourne la taille maximale des cellules
		/// </summary>
		private SizeF GetMaxCellSize( Graphics g , DataTable mat , Font font )
		{
			// Measures only column 0, the row titles, and adds 5 to the widest width. DrawTable
			// uses the result as the row title column width and as the row height.
			SizeF maxSize = new SizeF(0f, 0f);

			// on parcours la matrice pour chercher la cellule dont les dimensions sont maximales
			for (int y = 0; y < mat.Rows.Count ; y++)
			{
				object[] ligne = mat.Rows[y].ItemArray;
				SizeF tmp = g.MeasureString(ligne[0].ToString() , font  );

				if (tmp.Height > maxSize.Height)
					maxSize.Height = tmp.Height;

				if (tmp.Width > maxSize.Width)
					maxSize.Width = tmp.Width;
			}


			maxSize.Width = maxSize.Width + 5;

			return maxSize;

		}
		/// <summary>
		/// retourne la taille maximale des titres
		/// </summary>
		private SizeF GetMaxTitleSize( Graphics g , Font font , StringFormat[] drawFormat)
		{
			// Builds each column title the way DrawTable draws it, including the localized prefix
			// in numbered mode. It measures each title with at most 255 pixels and that column's
			// format, then adds 5 to both the width and the height.
			SizeF maxSize = new SizeF(0F, 0F);
			for (int i = 0; i < _colTitle.Count ; i++)
			{
                String tmp = null;
                String typeLabel;
                if (_matrix.Type == MatrixType.Matrix1MAO || _matrix.Type == MatrixType.Matrix2MAO || _matrix.Type == MatrixType.Matrix2MAOR || _matrix.Type == MatrixType.Matrix3MAO)
                {
                    typeLabel =XmlLabelHandler.GetMsg("ObjectiveO");
                }
                else
                {
                    typeLabel =XmlLabelHandler.GetMsg("ActorA");
                }
                

                if (GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.longRepresentation)
                {
                    tmp = _colTitle[i].LongLabel; 
                }
                else if (GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                {
                    tmp = _colTitle[i].ShortLabel;
                }
                else
                             tmp = typeLabel+ (i+1).ToString();

				SizeF tmp2 = g.MeasureString(tmp , font , 255  , drawFormat[i]	);

				if (tmp2.Height > maxSize.Height)
					maxSize.Height = tmp2.Height;

				if (tmp2.Width > maxSize.Width)
					maxSize.Width = tmp2.Width;
			}

			maxSize.Width = maxSize.Width + 5;
			maxSize.Height = maxSize.Height + 5;

			return maxSize;

		}

		/// <summary>
		/// dessine la matrice donnée en parametre 
		/// </summary>
		private void DrawTable(Graphics g ,  DataTable d  ,string title,string legend, Font f , int firstCol , int lastCol, int firstRow , int lastRow)
		{
			//cherche la cellule maximale de la matrice
			int gridColWidth = 0;
            // The value column width is the widest non-"_" text in the window plus 6 pixels,
            // measured over rows firstRow to lastRow - 1 and table columns firstCol + 1 to
            // lastCol.
            for (int i = firstRow; i < lastRow; i++)
            {
                for (int j = 1 + firstCol; j < lastCol + 1; j++)
                {
                    if (d.Rows[i].ItemArray[j].ToString() != "_")
                    {
                        if (gridColWidth < (int)g.MeasureString(d.Rows[i].ItemArray[j].ToString(), f).Width + 6)
                        {
                            gridColWidth = (int)g.MeasureString(d.Rows[i].ItemArray[j].ToString(), f).Width + 6;
                        }
                    }
                }
            }

			// The row title column sets both the height of every row and the width of the first
			// column.
			SizeF maxCellSize = GetMaxCellSize( g , d , f);


			Size gridCellSize = new Size ((int)maxCellSize.Width , (int)maxCellSize.Height);
			// The width counts the title column as well as the value columns. For the full table
			// with 4 value columns, firstCol 0 and lastCol 4 give 5.
			Size gridSize  = new Size (lastCol - firstCol + 1 , lastRow - firstRow);

			// on recupere les StringFormats


			System.Drawing.StringFormat[] drawFormat = new StringFormat[_colTitle.Count];

			for (int i = 0; i < _colTitle.Count; i++)
			{
				drawFormat[i]=new System.Drawing.StringFormat();
                // Orientation des colonnes
                if (GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.longRepresentation
                     || GraphAdaptatorDataGrid.LongTitleColumn != DialogRepresentationSelection.RepresentationType.numberRepresentation)
                {
                    // Any representation other than numbered gets vertical right-to-left text, so
                    // the first half of the condition adds nothing.
                    drawFormat[i].FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical ;
                }
			}

			// on recupere la dimension de la police des titres
			SizeF titleSize = GetMaxTitleSize( g , f , drawFormat);

			Size titleDim = new Size ((int)titleSize.Width , (int)titleSize.Height);
			// A column is widened to at least the title width, so titles never overflow their
			// cell.
			if (titleDim.Width > gridColWidth)
			{
				gridColWidth= System.Convert.ToInt32(titleDim.Width);
			}

			// on calcul la dimension des deux grilles
			SizeF drawsize = new SizeF( ( gridSize.Width - 1 ) * gridColWidth + gridCellSize.Width , gridSize.Height * gridCellSize.Height );
			// Width is the value columns plus the title column, and height is the rows. For
			// example, 4 value columns of 30 with an 80-pixel title column give 200 wide, and 3
			// rows of 15 give 45 high.
			Size drawDim = new Size ((int)drawsize.Width , (int)drawsize.Height);


			// on trace les lignes alternées
			for (int i = firstRow; i < lastRow && i < d.Rows.Count - _numRowColored ; i++)
			{
				// Rows with an even absolute table index are shaded, so the stripes stay the same
				// from one export part to the next. The loop stops before the colored rows.
				if (GraphAdaptatorDataGrid.Alternating == true)
				{
					if ( i % 2 == 0)
					{
						g.FillRectangle(Brushes.LightYellow , 0 ,gridCellSize.Height * (i-firstRow) , drawDim.Width , gridCellSize.Height );
					}
				}
			}

			// on trace coloré pour les lignes colorées
			for (int i = d.Rows.Count - _numRowColored ; i < d.Rows.Count ; i++)
			{
				// The trailing colored rows are filled only when they fall inside the row window.
				if (i >= firstRow && i < lastRow )
				{
					g.FillRectangle(Brushes.LightSkyBlue , 0 ,gridCellSize.Height * (i-firstRow) , drawDim.Width , gridCellSize.Height );
				}
			}

			if (_numColColored > 0) 
			{
				// Fills the trailing colored columns, title band included. With 6 cells per row
				// (title plus 5), 2 colored and _firstCol 0, the band starts (6 - 2 - 0 - 1) ×
				// colWidth + titleWidth from the left, after three value columns.
				if (d.Rows[0].ItemArray.Length -_numColColored >= firstCol && d.Rows[0].ItemArray.Length -_numColColored -1 < lastCol)
				g.FillRectangle(Brushes.LightSkyBlue , ((d.Rows[0].ItemArray.Length-_numColColored)- _firstCol-1)*gridColWidth+gridCellSize.Width , -titleDim.Height ,  _numColColored*gridColWidth , drawDim.Height+titleDim.Height );
			}

			//Bordure exterieure
			g.DrawRectangle(Pens.Black , 0 , 0 ,drawDim.Width ,drawDim.Height);

			// Redraws the left edge, on top of the one the rectangle already drew.
			g.DrawLine(Pens.Black , 0,0,0,drawDim.Height);

			// On dessine la double ligne qui sépare la colonne des titres des lignes
			g.DrawLine(Pens.Black , gridCellSize.Width,0,gridCellSize.Width ,drawDim.Height);
			

			// on dessine les lignes verticales
			// une de moins car on la dessine deux fois!!
			for (int i = 1; i < gridSize.Width ; i++)
			{
				// Starts at 1 because the line at i = 0 is the title separator drawn just above.
				g.DrawLine(Pens.Black , gridCellSize.Width + gridColWidth * i , 0 , gridCellSize.Width + gridColWidth *i ,  drawDim.Height);
			}

			// on dessine les lignes horizontales
			for (int i=0; i < gridSize.Height;i++)
			{
				// The line at i = 0 is the top border. The bottom border comes from the outer
				// rectangle.
				g.DrawLine(Pens.Black , 0 , gridCellSize.Height * i , drawDim.Width , gridCellSize.Height * i );
			}
			
			// on trace le trait de la grille des titres
			g.DrawLine(Pens.Black , gridCellSize.Width,-titleDim.Height,drawDim.Width,-titleDim.Height);
			

			// Sub-Table Titles lines
			for (int i=0; i <= lastCol - firstCol;i++)
			{
				// Draws lastCol - firstCol + 1 separators, one at the start and end of every value
				// column in the band.
				g.DrawLine(Pens.Black , gridCellSize.Width+gridColWidth*i , -titleDim.Height , gridCellSize.Width+gridColWidth*i , 0 );
			}
        
            // Numbered titles here use the localized prefix messages, while the grid columns use
            // "O" and "A".
            String typeLabel;
            if (_matrix.Type == MatrixType.Matrix1MAO || _matrix.Type == MatrixType.Matrix2MAO || _matrix.Type == MatrixType.Matrix2MAOR || _matrix.Type == MatrixType.Matrix3MAO)
            {
                typeLabel =XmlLabelHandler.GetMsg("ObjectiveO");
            }
            else
            {
                typeLabel =XmlLabelHandler.GetMsg("ActorA");
            }
        
        
			// on trace les titres
			for (int i=0; i < lastCol - firstCol ; i++)
			{
                if (GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.longRepresentation)
                {
                    // Long titles are placed roughly at the column center, shifted by half the
                    // title width. Short titles of 5 characters or fewer are moved 5 pixels
                    // further left. Numbered titles start 1 pixel past the column's left edge.
                    g.DrawString(_colTitle[i + firstCol].LongLabel, f, Brushes.Black, gridCellSize.Width + gridColWidth * i + gridColWidth / 2 + titleDim.Width / 2, -titleDim.Height + 3, drawFormat[i + firstCol]);
                }
                else if (GraphAdaptatorDataGrid.LongTitleColumn == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                {
                        if (_colTitle[i+firstCol].ShortLabel.Length>5)
                            g.DrawString(_colTitle[i + firstCol].ShortLabel, f, Brushes.Black, gridCellSize.Width + gridColWidth * i + gridColWidth / 2+titleDim.Width/2, -titleDim.Height + 3, drawFormat[i + firstCol]);
                        else
                            g.DrawString(_colTitle[i + firstCol].ShortLabel, f, Brushes.Black, gridCellSize.Width + gridColWidth * i + gridColWidth / 2 +titleDim.Width/2-5, -titleDim.Height + 3, drawFormat[i + firstCol]);

                }
                else 
                    g.DrawString(typeLabel + (i + firstCol + 1).ToString(), f, Brushes.Black, gridCellSize.Width + 1 + gridColWidth * i, -titleDim.Height + 3, drawFormat[i + firstCol]);
			}

			// on trace les titres des lignes de la table
			for (int i=firstRow; i < lastRow ; i++)
			{	
				// Row titles start at x 0, one row height apart from the first row of the window.
				g.DrawString(d.Rows[i].ItemArray[0].ToString() ,f,Brushes.Black,0 , gridCellSize.Height*(i-firstRow));
			}

			// On trace les valeurs de la table
			for (int i = firstRow; i < lastRow ; i++)
			{
				// j counts value columns from 1 within the window, and table column j + firstCol
				// supplies the text. Cells holding "_" are left blank.
				for (int j = 1 ; j < 1 + lastCol - firstCol; j++)
				{
                    if (d.Rows[i].ItemArray[j + firstCol].ToString() != "_")
                    {
                        g.DrawString(d.Rows[i].ItemArray[j + firstCol].ToString(), f, Brushes.Black, gridCellSize.Width + gridColWidth * (j - 1) + 3, gridCellSize.Height * (i - firstRow));
                    }
				} 
			}


			// on trace le label d'identification de PELTATEC		
			Font peltatecLabelFont = f;
			try
			{
				// Uses the same font family at size 6. If that font cannot be created, it stays on
				// the table font.
				peltatecLabelFont= new Font(f.FontFamily, 6);
			}
			catch{}

			StringFormat drawFormatPeltatecLabel = new System.Drawing.StringFormat();
			drawFormatPeltatecLabel.FormatFlags= StringFormatFlags.DirectionVertical ;
        
			string peltatecLabel= "© WELVETEC-QUANENIX-PELTATEC";
			g.DrawString( peltatecLabel, peltatecLabelFont,Brushes.Black ,drawsize.Width, drawsize.Height-Convert.ToInt32(g.MeasureString(peltatecLabel, peltatecLabelFont).Width), drawFormatPeltatecLabel  );

			// on trace la legende pour Word		

			if (GraphAdaptatorDataGrid.LongTitleRow != DialogRepresentationSelection.RepresentationType.numberRepresentation) // on ne trace la legende que dans certain cas (ie. si les actions sont numeriée ou autre !=numerique ->poissibilité de la afficher
			{
				// definition du font
				Font legendFont = new Font (f.FontFamily, f.SizeInPoints - 1);

				//definition du drawFormat
				StringFormat drawFormatLegend = new System.Drawing.StringFormat();
				drawFormatLegend.Alignment = StringAlignment.Center;

				// The table caption is the text between the first '(' of the window title and its
				// last character. For "Matrix (MID)", index 7 gives Substring(8, 3) = "MID".
				int index = Text.IndexOf('(');
				if (index != -1)
				{
					string toPrint=Text.Substring(index+1,Text.Length-index-2);
					if (toPrint != null && toPrint !="")
					{
						// Centered over the row title column, inside the band above the table at
						// negative y.
						g.DrawString(toPrint, legendFont, Brushes.Black 
							, gridCellSize.Width/2, -(titleSize.Height + g.MeasureString(toPrint, legendFont).Height)/2 , drawFormatLegend  );
					}
				}
			}
		}

		/// <summary>
		/// Bouton agrandissement du zoom
		/// </summary>
		private void buttonZoomPlus_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each click scales the font by 1.25 while it is under 30 points, so 28 can still
				// grow to 35. A failed font creation is ignored.
				if (dataGrid.Font.Size < 30) 
				{
					dataGrid.Font = 
						new Font(dataGrid.Font.FontFamily.Name , dataGrid.Font.Size * (float)1.25);
				}
			}
			catch {}
		}

		/// <summary>
		/// Bouton diminution du zoom
		/// </summary>
		private void buttonZoomMinus_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each click scales the font by 0.75 while it is over 8 points. Zooming is not
				// exactly reversible: 10 × 1.25 × 0.75 = 9.375.
				if (dataGrid.Font.Size > 8) 
				{
					dataGrid.Font = 
						new Font(dataGrid.Font.FontFamily.Name , (float)(dataGrid.Font.Size * 0.75) );
				}
			}
			catch {}
		}

		/// <summary>
		/// Bouton validation de la matrice
		/// </summary>
		private void buttonValidate_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Errors thrown by ValidateMatrix, such as a cell text that cannot be parsed, are
                // shown here instead of ending the application.
                ValidateMatrix();
            }
            catch (Exception ex)
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2") + "\r\n" + ex.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}
        /// <summary>
        /// Ouverture agent objectif
        /// </summary>
        private void dataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // The first click arms change tracking. Column changes made while building the
                // table before any click never set _matrixChanged.
                start = false;
                String legendOfThis = null;

                // The hit test uses the current cursor position converted to grid coordinates, not
                // the event's own coordinates.
                Point pos = dataGrid.PointToClient(Cursor.Position);

                DataGrid.HitTestInfo hitTestInfo;
                hitTestInfo = dataGrid.HitTest(pos);

                if (hitTestInfo.Type == DataGrid.HitTestType.ColumnHeader)
                {

                    // A header click yields that column's name. In numbered mode that is the
                    // prefix plus number, for example "O3".
                    legendOfThis = _dataTable.Columns[hitTestInfo.Column].ColumnName;
                }
                else if (hitTestInfo.Type == DataGrid.HitTestType.Cell)
                {
                    // Only clicks in the row title column count, and only on existing rows.
                    if ((hitTestInfo.Column == 0) && (hitTestInfo.Row < _dataTable.Rows.Count))
                    {
                        legendOfThis = dataGrid[hitTestInfo.Row, hitTestInfo.Column].ToString();
                    }
                }

                if (legendOfThis != null && legendOfThis != ".")
                {
                    // The text is looked up by name in the actor list first, then in the objective
                    // list. A result of -1 means not found.
                    if (_project.ActorList[legendOfThis] != -1)
                    {
                        DialogActor newActorDlg = new DialogActor(_project,legendOfThis);
                        newActorDlg.StartPosition = FormStartPosition.CenterScreen;
                        newActorDlg.ShowDialog();
                    }
                    else
                    {
                        if (_project.ObjectiveList[legendOfThis] != -1)
                        {
                            DialogObjective newObjectiveDlg = new DialogObjective(_project,legendOfThis);
                            newObjectiveDlg.StartPosition = FormStartPosition.CenterScreen;
                            newObjectiveDlg.ShowDialog();
                        }
                        else
                        {
                            // Falls back to numbered titles: the first character is compared with
                            // the localized ObjectiveO and ActorA messages. Convert.ToChar throws
                            // unless a message is exactly one character, and the outer catch
                            // reports that.
                            if (legendOfThis[0] == System.Convert.ToChar( XmlLabelHandler.GetMsg("ObjectiveO")) || legendOfThis[0] == System.Convert.ToChar( XmlLabelHandler.GetMsg("ActorA")))
                            {
                                bool objectiveO = legendOfThis[0] ==System.Convert.ToChar(XmlLabelHandler.GetMsg("ObjectiveO"));
                                legendOfThis = legendOfThis.Substring(1, legendOfThis.Length - 1);
                                try
                                {
                                    // The number after the prefix is 1-based, so "A3" opens the
                                    // actor at index 2. Text that does not parse is silently
                                    // ignored.
                                    int legendOfThisNumber = int.Parse(legendOfThis);
                                    legendOfThisNumber = legendOfThisNumber -1; //attention on a affiché l'index de 1 à N dans WORD
                                    if (!objectiveO)
                                    {
                                        DialogActor newActorDlg = new DialogActor(_project,legendOfThisNumber);
                                        newActorDlg.StartPosition = FormStartPosition.CenterScreen;
                                        newActorDlg.ShowDialog();
                                    }
                                    else
                                    {
                                        DialogObjective newObjectiveDlg = new DialogObjective(legendOfThisNumber, _project);
                                        newObjectiveDlg.StartPosition = FormStartPosition.CenterScreen;
                                        newObjectiveDlg.ShowDialog();

                                    }

                                }
                                catch { }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2") + "\r\n" + ex.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// After a new color is chosen, the adaptor is asked to update. Cancelling the color dialog
        /// changes nothing.
        /// </summary>
        private void menuItemcolor_Click(object sender, System.EventArgs e)
        {
            try
            {
                colorDialog.Color = _color;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    _color = colorDialog.Color;
                    this._adaptator.update();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2") + "\r\n" + ex.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Starts true so that no change is recorded before the first mouse press in the grid.
        /// </summary>
        private bool start = true;
        private void Column_Changed(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (start != true)
                {
                    // Any cell change after the first click marks the matrix as edited. It is only
                    // a flag; the matrix itself is written only by ValidateMatrix.
                    _matrixChanged = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2") + "\r\n" + ex.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        private void FormGraphDataGrid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Asks only when there are unsaved edits. "Yes" validates, "Cancel" keeps the form
                // open, and any other answer closes without saving.
                if (_matrixChanged)
                {
                    DialogConfirmation confirm = new DialogConfirmation(XmlLabelHandler.GetMsg("Record"), XmlLabelHandler.GetMsg("Record.ValidateAsk"), "© WELVETEC-QUANENIX-PELTATEC");
                    confirm.ShowDialog(this);
                    if (confirm.DialogResult == DialogResult.Yes)
                    {
                        e.Cancel = true;
                        ValidateMatrix();
                        // Closing goes ahead only if validation cleared the flag. A rejected cell
                        // leaves it true, so the form stays open for correction.
                        e.Cancel = _matrixChanged;
                    }
                    else
                        if (confirm.DialogResult == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2") + "\r\n" + ex.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
            
        }



		/// <summary>
		/// on ferme sans rien faire
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Goes through the Closing handler, so pending edits still bring up the save prompt.
			this.Close();
		}


		/// <summary>
		/// gestion du menu en toolbar
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
            try
            {
                ToolBarButton button = e.Button;
                // Dispatch uses the Tag strings set in InitializeComponent. A Tag changed there
                // without changing its case here makes that button do nothing.
                switch (button.Tag.ToString())
                {
                    case "toolBarButtonView": // Properties
                        // Opens the representation dialog preset with the current static options.
                        // AdaptData applies the choices only when the dialog returns OK.
                        DialogRepresentationSelection representationSelection =
                            new DialogRepresentationSelection(_matrix.Type, _project, XmlLabelHandler.GetMsg("Matrix"));
                        representationSelection.SetMatrixOptions(GraphAdaptatorDataGrid.Alternating,
                                        GraphAdaptatorDataGrid.LongTitleColumn,
                                        GraphAdaptatorDataGrid.LongTitleRow,
                                        GraphAdaptatorDataGrid.ShowLegend,
                                        GraphAdaptatorDataGrid.Font);
                        representationSelection.ShowDialog();
                        if (representationSelection.DialogResult == DialogResult.OK)
                        {
                            representationSelection.AdaptData();
                        }
                        break;

                    case "toolBarButtonExport": // Export
                        this.SendToClipboard();
                        break;

                    case "toolBarButtonExportWord":
                        this.SendToWord();
                        break;

                    case "toolBarButtonPrint":
                        // Passes no Graphics, because ExportToPrinter prints through its own
                        // document.
                        this.ExportToPrinter(null, GraphAdaptatorDataGrid.Font);
                        break;

                    case "toolBarButtonImportExcel":
                        this.ImportFromExcel();
                        break;

                    case "toolBarButtonExportExcel":
                        this.ExportToExcel();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from any toolbar action are reported here instead of ending the
                // application.
                MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2") + "\r\n" + ex.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Print pages go through the same document-based printing as the toolbar button.
            this.ExportToPrinter(e.Graphics, GraphAdaptatorDataGrid.Font);
        }

        private void FormGraphDataGrid_SizeChanged(object sender, System.EventArgs e)
        {
            // The grid is anchored on all sides, so resizing the form changes its height. The
            // legend height is recorded too, for the next show or hide.
            _dataGridHeight = dataGrid.Height;
            _labelLegendHeight = labelLegend.Height;
        }

        private void dataGrid_SizeChanged(object sender, System.EventArgs e)
        {
            // Keeps the base height current after any change, including the ones
            // configureLegendLayout makes itself.
            _dataGridHeight = dataGrid.Height;
        }

        /// <summary>
        /// The first column index of the export window. -1 reads as 0.
        /// </summary>
        public Int32 FirstCol
        {
            get { if (_firstCol == -1)
                  return 0;
                  else
                     return _firstCol;
            }
            set { _firstCol=value; }
        }

        /// <summary>
        /// -1 reads as Columns.Count - 1, the number of value columns, because DrawTable's value
        /// loops run to lastCol inclusive on table columns.
        /// </summary>
        public Int32 LastCol
        {
            get
            {if (_lastCol == -1)
                return ( _dataTable.Columns.Count -1);
                else
            return _lastCol;
            }
            set { _lastCol = value; }
        }
        /// <summary>
        /// The first row index of the export window. -1 reads as 0.
        /// </summary>
        public Int32 FirstRow
        {
            get
            {
                if (_firstRow == -1)
                    return 0;
                else
                    return _firstRow;
            }
            set { _firstRow = value; }
        }

        /// <summary>
        /// -1 reads as Rows.Count, which DrawTable uses as an exclusive bound. With 3 rows and 4
        /// value columns, the defaults cover rows 0 to 2 and table columns 1 to 4.
        /// </summary>
        public Int32 LastRow
        {
            get
            {
                if (_lastRow == -1)
                    return (_dataTable.Rows.Count );
                else
                    return _lastRow;
            }
            set { _lastRow = value; }
        }
        /// <summary>
        /// Taille de la cellule header row (pour mise en page dans word)
        /// </summary>
        public SizeF RowHeaderGDISize
        {
            get
            {
                // Falls back to Arial 8 when the adaptor has no font. It measures the row title
                // cell the same way DrawTable does, for page layout.
                Font font = GraphAdaptatorDataGrid.Font == null ? new Font("Arial", 8) : GraphAdaptatorDataGrid.Font;
                Panel xPanel = new Panel();
                Graphics tmpGraphics = Graphics.FromHwnd(xPanel.Handle);

                return GetMaxCellSize(tmpGraphics, _dataTable, font);
            }
            
        }

        /// <summary>
        ///Taille de la cellule header col (pour mise en page dans word)
        /// </summary>
        public SizeF ColHeaderGDISize
        {
            get
            {
                // Builds the same per-column formats as DrawTable, vertical for every
                // representation except numbered, so the measured title band matches the drawn
                // one.
                StringFormat[] drawFormat = new StringFormat[_colTitle.Count];
                for (int i = 0; i < _colTitle.Count; i++)
                {
                    drawFormat[i] = new System.Drawing.StringFormat();
                    // Orientation des colonnes
                    if (GraphAdaptatorDataGrid.LongTitleColumn != DialogRepresentationSelection.RepresentationType.numberRepresentation)
                    {
                        drawFormat[i].FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;
                    }
                }

                Font font = GraphAdaptatorDataGrid.Font == null ? new Font("Arial", 8) : GraphAdaptatorDataGrid.Font;

                Panel xPanel = new Panel();
                Graphics tmpGraphics = Graphics.FromHwnd(xPanel.Handle);
                return GetMaxTitleSize(tmpGraphics, font, drawFormat);
            }
        }

        /// <summary>
        /// Taille de la cellule standard (pour mise en page dans word)
        /// </summary>
        public SizeF CellGDISize
        {
            get
            {
                int gridColWidth = 0;

                Graphics g = Graphics.FromHwnd(new Panel().Handle);
                DataTable d = this._dataTable;
                Font f = GraphAdaptatorDataGrid.Font;

                // Unlike DrawTable, this scans every row but only the current column window. It
                // takes the widest value text plus 6, widened to the title width, with the row
                // title height as the cell height.
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    for (int j = 1 + this.FirstCol; j < this.LastCol + 1; j++)
                    {
                        if (d.Rows[i].ItemArray[j].ToString() != "_")
                        {
                            if (gridColWidth < (int)g.MeasureString(d.Rows[i].ItemArray[j].ToString(), f).Width + 6)
                            {
                                gridColWidth = (int)g.MeasureString(d.Rows[i].ItemArray[j].ToString(), f).Width + 6;
                            }
                        }
                    }//for
                }//for
                SizeF colHeader = this.ColHeaderGDISize;
                if (gridColWidth < colHeader.Width)
                {
                    gridColWidth = Convert.ToInt32(colHeader.Width);
                }


                return new SizeF(gridColWidth, this.GetMaxCellSize(g, d, f).Height);
            }//get
        }
    }
}
