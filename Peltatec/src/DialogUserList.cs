/*
 * A Windows Forms window that shows a Project's users in a ListView. From here the user can pick
 * which columns show, reorder users, sort them, add, edit or delete them through dialogs, export
 * the list to the clipboard, Word or Excel, print it, and import users from Excel. GetLabels loads
 * the label texts for this form, and Initilizes then uses those texts both as column headers and
 * as the keys of the visibility table, so it must run second. UpdateData does every rebuild: it
 * first sets the selection buttons, then recreates the headers through UpdateColumns, then refills
 * the rows from _project.UserList. Changes are made on the project (swaps, AddUser, RemoveUser,
 * sorting), and the list is then rebuilt from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Peltatec
{
    public class DialogUserList : Form
	{
		private ListView listView;
		
		private ColumnHeader columnHeaderFirstName;
		private ColumnHeader columnHeaderLastName;
		private ColumnHeader columnHeaderRole;
		private ColumnHeader columnHeaderCompany;
		private ColumnHeader columnHeaderProfession;
		private Button buttonDelete;
		private Button buttonAdd;
		private Button buttonDetails;
        private Label label1;
        private FontDialog fontDialogClipboard;
        private Button buttonCopyToClipboard;
        private ToolTip toolTip1;
		private System.ComponentModel.IContainer components;
		private ColumnHeader columnHeaderNum;
		private Project _project;
		private Button buttonClose;
		private Button buttonExportWord;
		private Button buttonDown;
		private Button buttonUp;
		private PrintDocument printDocument;
		private PrintDialog printDialog;
		private Button buttonSort;
		private Button buttonImportExcel;
		private Button buttonExportExcel;
		private Button buttonPrint;
		private Button buttonProperty;
		/// <summary>
		/// Maps each column's display label to whether it is shown. The keys are label texts, not
		/// control names, so the table is only usable after GetLabels has loaded them.
		/// </summary>
		private Hashtable _columnsVisible = new Hashtable();
		/// <summary>
		/// Label texts for this class, keyed by control or column name. GetLabels replaces this
		/// empty table. A missing key returns null, and the ToString calls on it then throw.
		/// </summary>
		private Hashtable _labelHashTable = new Hashtable();
		/// <summary>
		/// The ten column labels in display order. This order drives header creation, the cell
		/// values of each row, the checkbox indices in the property dialog and the slot positions
		/// used by the Excel import.
		/// </summary>
		private string[] _columns;
		/// <summary>
		/// Builds the column list and default visibility from the loaded labels: the first six
		/// columns are shown and address, telephone, email and comment are hidden. It reads
		/// _labelHashTable, so GetLabels must run before it.
		/// </summary>
		public void Initilizes()
		{
			_columns = new string[] {				_labelHashTable[ "columnHeaderNum"].ToString(),
										_labelHashTable[ "columnHeaderFirstName"].ToString(),
										_labelHashTable[ "columnHeaderLastName"].ToString(),
										_labelHashTable[ "columnHeaderRole"].ToString(),
										_labelHashTable[ "columnHeaderCompany"].ToString(),
										_labelHashTable[ "columnHeaderProfession"].ToString(),
										_labelHashTable[ "Adresse" ].ToString(),
										_labelHashTable[ "Téléphone" ].ToString(),
										_labelHashTable[ "Email" ].ToString(),
										_labelHashTable[ "Commentaire" ].ToString() };
			_columnsVisible[ _labelHashTable[ "columnHeaderNum" ].ToString()      ] = true;
			_columnsVisible[ _labelHashTable[ "columnHeaderFirstName" ].ToString()] = true;
			_columnsVisible[ _labelHashTable[ "columnHeaderLastName" ].ToString() ] = true;
			_columnsVisible[ _labelHashTable[ "columnHeaderRole" ].ToString()     ] = true;
			_columnsVisible[ _labelHashTable[ "columnHeaderCompany" ].ToString()  ] = true;
			_columnsVisible[ _labelHashTable[ "columnHeaderProfession" ].ToString()  ] = true;
			_columnsVisible[ _labelHashTable[ "Adresse" ].ToString()	             ] = false;
			_columnsVisible[ _labelHashTable[ "Téléphone" ].ToString()	             ] = false;
			_columnsVisible[ _labelHashTable[ "Email" ].ToString()	                 ] = false;
			_columnsVisible[ _labelHashTable[ "Commentaire" ].ToString()	         ] = false;
			
			// The selection buttons start disabled because the rows are about to be rebuilt with
			// nothing selected.
			InactivateButtons();
            UpdateData();
            InterfaceHelp.DynamicHelp(this, _labelHashTable["this"].ToString());
            this.Activate();
		}
        
		///////////////////////////  DialogUserList()  /////////////////////////////// 

		public DialogUserList()
		{
			// InitializeComponent must run first because the font and label code below write to
			// the controls it creates.
			InitializeComponent();
			// A shared list font, set earlier through the display-properties dialog, overrides the
			// designer font when one exists.
			if(InterfaceListViewElement.FontListView != null)
			{
				listView.Font = InterfaceListViewElement.FontListView;
			}
			GetLabels();
			Initilizes();
		}

        /// <summary>
        /// With this constructor the rows come from the given project. The parameterless one leaves
        /// _project null, so UpdateData stops after building the headers and shows no rows.
        /// </summary>
        public DialogUserList(Project project)
        {
            _project = project;
            InitializeComponent();

            if (InterfaceListViewElement.FontListView != null)
            {
                listView.Font = InterfaceListViewElement.FontListView;
            }

            GetLabels();
            Initilizes();
        }

		///////////////////////////  GetLabels()  /////////////////////////////// 
		/// 
		//  Permet de récupérer les libellés d'interface associés à cette classe
		
		private void GetLabels()
		{
			// Labels are looked up by this form's full type name. The header texts set here are
			// replaced when UpdateColumns clears the columns and creates new headers from
			// _columns.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			this.Text = _labelHashTable["this"].ToString();
			columnHeaderNum.Text = _labelHashTable["columnHeaderNum"].ToString();
			columnHeaderFirstName.Text = _labelHashTable["columnHeaderFirstName"].ToString();
			columnHeaderLastName.Text = _labelHashTable["columnHeaderLastName"].ToString();
			columnHeaderRole.Text = _labelHashTable["columnHeaderRole"].ToString();
			columnHeaderCompany.Text = _labelHashTable["columnHeaderCompany"].ToString();
			columnHeaderProfession.Text = _labelHashTable["columnHeaderProfession"].ToString();
			buttonDetails.Text = _labelHashTable["buttonDetails"].ToString();
			buttonAdd.Text = _labelHashTable["buttonAdd"].ToString();
			buttonDelete.Text = _labelHashTable["buttonDelete"].ToString();
			buttonClose.Text = _labelHashTable["buttonClose"].ToString();
			toolTip1.SetToolTip(buttonProperty, _labelHashTable["buttonPropertyTT"].ToString() );
			toolTip1.SetToolTip(buttonCopyToClipboard, _labelHashTable["buttonCopyToClipboardTT"].ToString() );
			toolTip1.SetToolTip(buttonExportWord, _labelHashTable["buttonExportWordTT"].ToString() );
			toolTip1.SetToolTip(buttonExportExcel, _labelHashTable["buttonExportExcelTT"].ToString() );
			toolTip1.SetToolTip(buttonImportExcel, _labelHashTable["buttonImportExcelTT"].ToString() );
			toolTip1.SetToolTip(buttonPrint, _labelHashTable["buttonPrintTT"].ToString() );
			toolTip1.SetToolTip(buttonSort, _labelHashTable["buttonSortTT"].ToString() );
		
		}

		///////////////////////////  Dispose()  /////////////////////////////// 
		
		// Permet de libérer les ressources
		protected override void Dispose( bool disposing )
		{
			// Only the component container, which owns the tooltip, is disposed here; the base
			// form releases its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		///////////////////////////  InitializeComponent()  /////////////////////////////// 
		// 
		// Méthode permettant la création et le positionnement graphique des composants
		// de cette fenêtre
		// Attention : Ne pas modifier le code de cette méthode sauf avec notepad !!!
		//
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogUserList));
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderNum = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFirstName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLastName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderRole = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCompany = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderProfession = new System.Windows.Forms.ColumnHeader();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDetails = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.fontDialogClipboard = new System.Windows.Forms.FontDialog();
			this.buttonCopyToClipboard = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonSort = new System.Windows.Forms.Button();
			this.buttonExportWord = new System.Windows.Forms.Button();
			this.buttonImportExcel = new System.Windows.Forms.Button();
			this.buttonExportExcel = new System.Windows.Forms.Button();
			this.buttonProperty = new System.Windows.Forms.Button();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeaderNum,
																						this.columnHeaderFirstName,
																						this.columnHeaderLastName,
																						this.columnHeaderRole,
																						this.columnHeaderCompany,
																						this.columnHeaderProfession});
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.LabelEdit = true;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(643, 200);
			this.listView.TabIndex = 0;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.EditItem);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// columnHeaderNum
			// 
			this.columnHeaderNum.Width = 33;
			// 
			// columnHeaderFirstName
			// 
			this.columnHeaderFirstName.Width = 100;
			// 
			// columnHeaderLastName
			// 
			this.columnHeaderLastName.Width = 100;
			// 
			// columnHeaderRole
			// 
			this.columnHeaderRole.Width = 107;
			// 
			// columnHeaderCompany
			// 
			this.columnHeaderCompany.Width = 105;
			// 
			// columnHeaderProfession
			// 
			this.columnHeaderProfession.Width = 130;
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonDelete.Location = new System.Drawing.Point(472, 208);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(88, 23);
			this.buttonDelete.TabIndex = 12;
			this.buttonDelete.Text = "Supprimer";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonAdd.Location = new System.Drawing.Point(376, 208);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(88, 23);
			this.buttonAdd.TabIndex = 11;
			this.buttonAdd.Text = "Ajouter";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDetails
			// 
			this.buttonDetails.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonDetails.Location = new System.Drawing.Point(256, 208);
			this.buttonDetails.Name = "buttonDetails";
			this.buttonDetails.Size = new System.Drawing.Size(112, 23);
			this.buttonDetails.TabIndex = 10;
			this.buttonDetails.Text = "Fiche détaillée";
			this.buttonDetails.Click += new System.EventHandler(this.EditItem);
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.label1.Location = new System.Drawing.Point(8, 242);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "© Example Lab";
			// 
			// fontDialogClipboard
			// 
			this.fontDialogClipboard.MaxSize = 30;
			this.fontDialogClipboard.MinSize = 5;
			// 
			// buttonCopyToClipboard
			// 
			this.buttonCopyToClipboard.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyToClipboard.Image")));
			this.buttonCopyToClipboard.Location = new System.Drawing.Point(40, 208);
			this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
			this.buttonCopyToClipboard.Size = new System.Drawing.Size(32, 24);
			this.buttonCopyToClipboard.TabIndex = 4;
			this.toolTip1.SetToolTip(this.buttonCopyToClipboard, "Exporter vers le presse-papiers");
			this.buttonCopyToClipboard.Click += new System.EventHandler(this.buttonCopyToClipboard_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
			this.buttonPrint.Location = new System.Drawing.Point(168, 208);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(32, 24);
			this.buttonPrint.TabIndex = 8;
			this.toolTip1.SetToolTip(this.buttonPrint, "Imprimer");
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonSort
			// 
			this.buttonSort.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonSort.Font = new System.Drawing.Font("Sylfaen", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonSort.Location = new System.Drawing.Point(200, 208);
			this.buttonSort.Name = "buttonSort";
			this.buttonSort.Size = new System.Drawing.Size(32, 24);
			this.buttonSort.TabIndex = 9;
			this.buttonSort.Text = "A-Z";
			this.toolTip1.SetToolTip(this.buttonSort, "Trier les noms  par ordre alphabétique");
			this.buttonSort.Click += new System.EventHandler(this.buttonSort_Click);
			// 
			// buttonExportWord
			// 
			this.buttonExportWord.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonExportWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportWord.Image")));
			this.buttonExportWord.Location = new System.Drawing.Point(72, 208);
			this.buttonExportWord.Name = "buttonExportWord";
			this.buttonExportWord.Size = new System.Drawing.Size(32, 24);
			this.buttonExportWord.TabIndex = 5;
			this.toolTip1.SetToolTip(this.buttonExportWord, "Exporter vers Word");
			this.buttonExportWord.Click += new System.EventHandler(this.buttonExportWord_Click);
			// 
			// buttonImportExcel
			// 
			this.buttonImportExcel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportExcel.Image")));
			this.buttonImportExcel.Location = new System.Drawing.Point(136, 208);
			this.buttonImportExcel.Name = "buttonImportExcel";
			this.buttonImportExcel.Size = new System.Drawing.Size(32, 24);
			this.buttonImportExcel.TabIndex = 7;
			this.toolTip1.SetToolTip(this.buttonImportExcel, "Importer depuis Excel");
			this.buttonImportExcel.Click += new System.EventHandler(this.buttonImportExcel_Click);
			// 
			// buttonExportExcel
			// 
			this.buttonExportExcel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportExcel.Image")));
			this.buttonExportExcel.Location = new System.Drawing.Point(104, 208);
			this.buttonExportExcel.Name = "buttonExportExcel";
			this.buttonExportExcel.Size = new System.Drawing.Size(32, 24);
			this.buttonExportExcel.TabIndex = 6;
			this.toolTip1.SetToolTip(this.buttonExportExcel, "Exporter vers Excel");
			this.buttonExportExcel.Click += new System.EventHandler(this.buttonExportExcel_Click);
			// 
			// buttonProperty
			// 
			this.buttonProperty.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonProperty.Image = ((System.Drawing.Image)(resources.GetObject("buttonProperty.Image")));
			this.buttonProperty.Location = new System.Drawing.Point(8, 208);
			this.buttonProperty.Name = "buttonProperty";
			this.buttonProperty.Size = new System.Drawing.Size(32, 24);
			this.buttonProperty.TabIndex = 3;
			this.toolTip1.SetToolTip(this.buttonProperty, "Paramètres d\'affichage...");
			this.buttonProperty.Click += new System.EventHandler(this.buttonProperty_Click);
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
			// buttonClose
			// 
			this.buttonClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(568, 208);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.TabIndex = 13;
			this.buttonClose.Text = "Fermer";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonDown
			// 
			this.buttonDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonDown.Enabled = false;
			this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
			this.buttonDown.Location = new System.Drawing.Point(656, 120);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(32, 56);
			this.buttonDown.TabIndex = 2;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonUp.Enabled = false;
			this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
			this.buttonUp.Location = new System.Drawing.Point(656, 24);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(32, 56);
			this.buttonUp.TabIndex = 1;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// DialogUserList
			// 
			this.AcceptButton = this.buttonAdd;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(696, 253);
			this.Controls.Add(this.buttonProperty);
			this.Controls.Add(this.buttonExportExcel);
			this.Controls.Add(this.buttonImportExcel);
			this.Controls.Add(this.buttonSort);
			this.Controls.Add(this.buttonDown);
			this.Controls.Add(this.buttonUp);
			this.Controls.Add(this.buttonExportWord);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonDetails);
			this.Controls.Add(this.buttonCopyToClipboard);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.listView);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(656, 280);
			this.Name = "DialogUserList";
			this.Text = "Liste des participants";
			this.Closed += new System.EventHandler(this.DialogUserList_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		///////////////////////////  InactivateButtons()  /////////////////////////////// 

		private void InactivateButtons()
		{
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
			buttonDelete.Enabled = false;
			buttonDetails.Enabled = false;
		}

		///////////////////////////  ActivateButtons()  /////////////////////////////// 

		private void ActivateButtons()
		{
			buttonUp.Enabled = true;
			buttonDown.Enabled = true;
			buttonDelete.Enabled = true;
			buttonDetails.Enabled = true;
		}

		///////////////////////////  MoveUser()  /////////////////////////////// 
		// 
		// Déplacement d'un utilisateur dans la liste
		// 
		// Paramètres en entrée
		// 
		// idx : index de l'utilisateur à déplacer
		// translate : translation à appliquer (1 = vers le bas, -1 = vers le haut)
		//

		private void MoveUser(int idx, int translate)
		{
			// Swaps the user at idx with its neighbour at idx + translate, so both must be valid
			// indices. listView_SelectedIndexChanged enables Up only below row 0 and Down only
			// above the last row. For idx 2 and translate -1, users 1 and 2 trade places.
			Element userTemp = (Element)_project.UserList[idx + translate] ;
			_project.UserList[idx + translate] = _project.UserList[idx] ;
			_project.UserList[idx] = userTemp ;
			// The rebuild clears the items and their selection, so the moved row is selected again
			// at its new index.
			UpdateData() ;
			listView.Items[idx + translate].Selected = true ;
			listView.Items[idx + translate].Checked = true ;
			// Le projet a été modifié
			_project.HasChanged = true ;
		}

        ///////////////////////////  UpdateColumns()  /////////////////////////////// 

        private void UpdateColumns(ListView listView)
        {
            // Counts the true values over the whole visibility table. With none visible, the
            // header row stays empty and no widths are computed.
            int columnsCount = 0;
			listView.Columns.Clear();
            foreach(bool columnVisible in _columnsVisible.Values)
            {
                if (columnVisible)
                {
                    columnsCount++;
                }
            }

			if(0 == columnsCount)
				return;

			// Example: with a client width of 640, and the number column plus five others visible,
			// each other column gets (640 - 30) / 5 = 122 pixels. Without the number column, five
			// visible columns get 640 / 5 = 128 each. A single visible column keeps the full
			// width.
			int averageColumnWidth = listView.ClientSize.Width;
			// La colonne d'index 0 est plus fine que les autres
			// 30 pixels sont donc soustraits à la largeur de la fenêtre
			// afin de répartir équitablement les colonnes
			if(1 != columnsCount)
			{
				if((bool)(_columnsVisible[_columns[0]]))
					averageColumnWidth = (averageColumnWidth - 30) / (columnsCount - 1);
				else
					averageColumnWidth /= columnsCount;
			}
			
			// Headers are added in _columns order, the same order UpdateData uses for cell values,
			// so each cell lands under its own header.
			foreach(string column in _columns)
			{
				if((bool)(_columnsVisible[column]))
				{
					ColumnHeader columnHeader = new ColumnHeader();
					columnHeader.Text = column;
					// La colonne d'index 0 est plus fine => 30 pixels de large
					columnHeader.Width = (column == _columns[0]) ? 30 : averageColumnWidth;
					listView.Columns.Add(columnHeader);
				}
			}
        }

		///////////////////////////  UpdateData(ListView)  /////////////////////////////// 
		// 
		// Mise à jour de l'affichage pour un objet ListView donné.
		// Cette surcharge est utilisée lorsque l'ordre des colonnes
		// a été modifié.
		// 
		// Paramètres en entrée
		// 
		// listView : le ListView à mettre à jour
		//

		private void UpdateData(ListView listView)
		{
			// The button state comes from the selection as it is before the items are cleared
			// below.
			bool validSelectedIndex = (listView.SelectedIndices.Count == 1) ;
			if (validSelectedIndex)
			{
				// un seul élément est séléctionné
				buttonDelete.Enabled = true ;
				buttonDetails.Enabled = true ;
				int selected = listView.SelectedIndices[0] ;
				buttonUp.Enabled = (selected > 0) ;
				buttonDown.Enabled = (selected < listView.Items.Count) ;
			}
			else
			{
				buttonDelete.Enabled = false ;
				buttonDetails.Enabled = false ;
				buttonUp.Enabled = false ;
				buttonDown.Enabled = false ;
			}

            // Headers are rebuilt on every refresh, so visibility changes made in the property
            // dialog take effect here.
            UpdateColumns(listView);

			// Mise à jour du contenu de la liste
			listView.Items.Clear() ;
			// Without a project the list keeps its new headers and has no rows.
			if (_project == null)
				return;
			for (int i = 0; i < _project.UserList.Count; i++)
			{
				User user = (User)_project.UserList[i];
				// Création des sous-éléments de la liste à mettre a jour
				int columnVisibleCount = 0;
				// The visible count is the same for every row. It sizes the cell array so that
				// only shown columns receive a value.
				foreach(bool visible in _columnsVisible.Values)
				{
					if(visible)
						columnVisibleCount++;
				}
				string[] columns = new string[columnVisibleCount];
				int countIndex = 0;
				
				for (int j = 0; j < _columns.GetLength(0); j++)
				{
					if((bool)_columnsVisible[_columns[j]])
					{
						// Cells are matched by comparing the column's label text. The number
						// column shows the 1-based position, so the first user shows 1.
						if (_columns[j] == _labelHashTable[ "columnHeaderNum" ].ToString())
						{
							columns[countIndex++] = (i + 1).ToString();
						}
						else if (_columns[j] == _labelHashTable[ "columnHeaderFirstName" ].ToString())
						{
							columns[countIndex++] = user.FirstName;
						}
						else if (_columns[j] == _labelHashTable[ "columnHeaderLastName" ].ToString())
						{
							columns[countIndex++] = user.LastName;
						}
						else if (_columns[j] == _labelHashTable[ "columnHeaderRole" ].ToString())
						{
							columns[countIndex++] = user.Role;
						}
						else if (_columns[j] == _labelHashTable[ "columnHeaderCompany" ].ToString())
						{
							columns[countIndex++] = user.Company;
						}
						else if (_columns[j] == _labelHashTable[ "columnHeaderProfession" ].ToString())
						{
							columns[countIndex++] = user.Profession;
						}
						else if (_columns[j] == _labelHashTable[ "Adresse" ].ToString())
						{
							columns[countIndex++] = user.Adress;
						}
						else if (_columns[j] == _labelHashTable[ "Téléphone" ].ToString())
						{
							columns[countIndex++] = user.Telephone;
						}
						else if (_columns[j] == _labelHashTable[ "Email" ].ToString())
						{
							columns[countIndex++] = user.Email;
						}
						else if (_columns[j] == _labelHashTable[ "Commentaire" ].ToString())
						{
							columns[countIndex++] = user.Comment;
						}
					}
				}
				
				
				ListViewItem lvi;
				// Mise en forme d'une ligne d'une couleur autre une ligne sur deux
				if(i % 2 == 1)
				{
					// Odd indices (the second, fourth and later rows) get a light yellow
					// background and the shared list font; even rows use the ListView defaults.
					lvi = new ListViewItem(columns,0,this.ForeColor,Color.LightYellow,
						InterfaceListViewElement.FontListView);
				} 
				else
				{
					lvi = new ListViewItem(columns);
				}
				
				listView.Items.Add(lvi);
				listView.Font = InterfaceListViewElement.FontListView;
			}
		}

		///////////////////////////  UpdateData()  /////////////////////////////// 
		// 
		// Mise à jour de l'affichage, lorsque l'ordre des colonnes n'a pas été
		// modifié.
		// 
		//

		private void UpdateData()
		{
			// Rebuilds the form's own list; the overload also serves any ListView passed in.
			UpdateData(listView);
		}

		///////////////////////////  EditItem()  /////////////////////////////// 
		private void EditItem(object sender, EventArgs e)
		{
            // Shared by row activation and the details button. It edits the first selected row,
            // passing that row index as the user's position, because rows follow UserList order.
            try
            {
                if (listView.SelectedItems.Count != 0)
                {
                    // Affichage de la boîte de dialogue de modification d'un utilisateur
                    DialogUser dialogUser = new DialogUser(_project, listView.SelectedIndices[0]);
                    dialogUser.StartPosition = FormStartPosition.CenterScreen;
                    // La mise à jour de l'affichage est réalisée directement dans la boîte de dialogue 
                    // de modification d'un utilisateur
                    dialogUser.ShowDialog();
                }
                else
                {
                    // With no selection, an error message from the label file is shown instead of
                    // a dialog.
                    MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),
                                        XmlLabelHandler.GetMsg("Erreur"),
										MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
            catch (Exception eX)
            {
                // Any exception from building or showing the edit dialog is reported in a message
                // box and not propagated.
                MessageBox.Show(eX.Message);
            }

		}

		#region #   Export   #

	    private void ExportToGraphics(Graphics g)
	    {
	        // Draws the list with the window title onto the page graphics; the PrintPage handler
	        // calls it for each page.
	        GDIListView.Instance.ToGraphic(listView, g, _labelHashTable["this"].ToString());
	    }

        
		private void SendToClipboard()
		{
		    GDIListView.Instance.ToClipBoard(listView, _labelHashTable["this"].ToString());
		}

		private void SendToClipboard(Font font)
		{
		    // This overload lets the caller choose the font; the clipboard button passes the
		    // list's current font.
		    GDIListView.Instance.ToClipBoard(listView, _labelHashTable["this"].ToString(), font);
		}

		#endregion


		/// <summary>
		/// Rebuilds the rows from the project before the usual repaint, so callers outside this
		/// form get current data.
		/// </summary>
		public override void Refresh()
		{
			UpdateData();
			
			base.Refresh ();
		}

		#region #   Excel Export/Import   #

		public void ImportFromExcel() 
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
				ExcelDocumentEditor.DocumentEditor excelEditor = new ExcelDocumentEditor.DocumentEditor();
				// The workbook is opened only to measure its usable cell rectangle, then closed
				// before the column dialog appears.
				excelEditor.Open(false, openFileDialog.FileName);
				Rectangle rect = excelEditor.GetPossibleRectangle();
				excelEditor.Close();
				
				DialogExcelFilePropertiesColumned dialogChoose = new DialogExcelFilePropertiesColumned();
				// Each of the ten column labels is offered as an import target, in _columns order.
				foreach(string column in _columns)
				{
					dialogChoose.ItemAdd(column);
				}
				// width is the column count, 10. It sizes both the dialog layout and each imported
				// record.
				int width = _columns.GetLength(0);
                ExcelTools.PaintExcelColumnDialog(dialogChoose, rect,width);
                dialogChoose.Filename = openFileDialog.FileName;
                ReadExcelAndImport(dialogChoose, excelEditor, width);
            }
        }

	    private void ReadExcelAndImport(DialogExcelFilePropertiesColumned dialogChoose, ExcelDocumentEditor.DocumentEditor excelEditor, int width)
        {
            // Nothing is read unless the user confirms the column mapping. The wait cursor covers
            // the read, the fill and both refreshes.
            if (dialogChoose.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                var columns = ExcelTools.ReadFromExcel(dialogChoose, excelEditor, width);
                FillUserListWithImport(columns,width);
                Refresh();
                _project.UpdateAll();
                Cursor = Cursors.Default;
            }
        }

	    private void FillUserListWithImport(ArrayList columns, int width)
	    {
	        // The row count comes from the second dimension of the first non-null column array.
	        // Each column is an object[,] read as [0, row].
	        int numRows = 0;
	        // Trouve le numRows maxi
	        for (int i = 0; i < columns.Count; i++)
	        {
	            if (columns[i] != null)
	            {
	                numRows = ((object[,])columns[i]).GetLength(1);
	                break;
	            }
	        }
	        // Importe les données
	        for (int i = 0; i < numRows; i++)
	        {
	            // One slot per display column, pre-filled with empty strings so that unmapped
	            // columns and null cells import as empty text.
	            string[] currentUser = new string[width];
	            // Les valeurs non renseignées finissent comme des chaînes vides
	            for (int j = 0; j < currentUser.GetLength(0); j++)
	            {
	                currentUser[j] = "";
	            }
                // Récupère les valeurs de chaque colonne
	            for (int j = 0; j < currentUser.GetLength(0) && j<columns.Count ; j++)
	            {
	                // L'ordre des colonnes est le même qu'à l'affichage
                    if (columns[j] != null)
                    {
                        // Récupère les objets
                        currentUser[j] = (((object[,]) columns[j])[0, i]) == null
                            ? ""
                            : ((object[,]) columns[j])[0, i].ToString();
                    }
	            }
				// Slot j holds the value for _columns[j]; for example, slot 1 holds the first
				// name. Nine slots are passed to AddUser in the order written here, and slot 9 is
				// not passed.
				_project.AddUser(currentUser[0], currentUser[1], currentUser[7], currentUser[6], currentUser[5], currentUser[3],
					currentUser[4], currentUser[2], currentUser[8]);
	        }
	    }

	    public void ExportToExcel()
        {
            bool useDialog = false;
            // 1 - Paramétrage du document Excel
            // ----------------------------------
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
            if (!useDialog || saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The list as currently displayed is written into a new workbook at position
                    // (2, 1). Widths are then adjusted from 2 through the list's column count plus
                    // 2.
                    ExcelDocumentEditor.DocumentEditor exportExcel = new ExcelDocumentEditor.DocumentEditor();
                    exportExcel.New(true);
                    // 2 - Export proprement dit
                    // ----------------------------------
                    // Colonne de départ L = 2
                    exportExcel.ExportToExcel(listView, 2, 1);
                    // Redimensionne les colonnes pour être lisibles
                    exportExcel.AdjustsSeparetelyCellsWidth(2, listView.Columns.Count+2);
                    // 3 - Open Excel et on le tient au premier plan
                    // ----------------------------------
                    exportExcel.Close();
                    if (useDialog)
                    {
                        exportExcel.SaveAs(saveFileDialog.FileName);
                    }
                }
                catch (Exception eX)
                {
					// Any failure is shown with the full exception text appended to the localized
					// message.
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurExportExcel") + "\r\n\r\n" + eX.ToString(),
										XmlLabelHandler.GetMsg("ErreurExcel"),
										MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

		#endregion


		///////////////////////////  buttonAdd_Click  /////////////////////////////// 
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// lance la boîte de dialogue associée pour ajouter un utilisateur
			DialogUser dialogUser = new DialogUser(_project);
			// As with editing, no rebuild follows ShowDialog here.
			dialogUser.StartPosition = FormStartPosition.CenterScreen;
			dialogUser.ShowDialog();
		}

		///////////////////////////  buttonDelete_Click  /////////////////////////////// 
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// When one user is selected, the confirmation names them by first and last name;
			// several selected users get a generic text.
			DialogConfirmation dialogConfirmation=null;
			// delete the users
			if (1 == listView.SelectedIndices.Count)
			{
				// The confirmation text uses the first name and last name of the selected user.
				User item = (User)_project.UserList[ listView.SelectedIndices[ 0] ];
				dialogConfirmation = new DialogConfirmation(XmlLabelHandler.GetMsg("DialogUser.Delete.Title"),
				    XmlLabelHandler.GetMsg("DialogUser.Delete.Text1") + " \"" + item.FirstName + " " + item.LastName + "\" ?"
				    , "© Example Lab");
			}
			else
			{
				dialogConfirmation = new DialogConfirmation(XmlLabelHandler.GetMsg("DialogUser.Delete.Title"),
				    XmlLabelHandler.GetMsg("DialogUser.Delete.Text2")
				    , "© Example Lab");
			}
			// Under Mono the dialog refreshes this window, which rebuilds the list and drops its
			// selection, so the selected rows are kept before it shows.
			int[] selected = new int[listView.SelectedIndices.Count];
			listView.SelectedIndices.CopyTo(selected, 0);
			dialogConfirmation.ShowDialog();
			// Deletion runs only on a Yes answer.
			if (dialogConfirmation.DialogResult == DialogResult.Yes)
			{
				// Suppression des utilisateurs associés sélectionnés par l'utilisateur
				for (int i = selected.Length - 1 ; i >= 0 ; i--)
				{   
					// The copy is walked backwards so later rows go first. For selected rows 1 and
					// 3, row 3 is removed before row 1, so index 1 still points at the intended
					// user.
					_project.RemoveUser(selected[i]) ;
				}
				// The rebuild renumbers the remaining rows and clears the selection.
				UpdateData();
			}
		}

		///////////////////////////  buttonCopyToClipboard_Click  /////////////////////////////// 

		private void buttonCopyToClipboard_Click(object sender, EventArgs e)
		{
			// The action buttons are disabled afterwards and stay disabled until the selection
			// next changes.
			SendToClipboard(listView.Font);
            InactivateButtons();
		}

		///////////////////////////  buttonPrint_Click  /////////////////////////////// 

		private void buttonPrint_Click(object sender, EventArgs e)
		{
            Cursor = Cursors.WaitCursor;
            // Printing goes through a Word document built by the project, using the project's
            // template when one is set.
            WordDocumentEditor.DocumentEditor exportDocument = new WordDocumentEditor.DocumentEditor();
            if (_project.Template != null && _project.Template != "")
            {
                exportDocument.LoadTemplate(_project.Template, false);
            }
            _project.UsersListTableExportToWord(exportDocument);
            exportDocument.Close();
            exportDocument.Print();
            Cursor = Cursors.Default;
            InactivateButtons();
		}

		/// <summary>
		/// Exposes the list control; a new value becomes the target of all later rebuilds and
		/// exports.
		/// </summary>
		public ListView LView
		{ 
			set { listView = value ; }
			get { return listView ; }
		}

		/// <summary>
		/// Setting a new project does not rebuild the rows; Refresh does.
		/// </summary>
		public Project Gproject
		{
			set { _project = value ; }
			get { return _project ; }
		}

		private void DialogUserList_Closed(object sender, EventArgs e)
		{
			// Reports the closing to the project under this form's full type name, the same key
			// used to load the labels.
			_project.WndClose(this.GetType().ToString());	
		}

		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			ExportToGraphics(e.Graphics);
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void listView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An empty selection disables all four selection buttons.
			if(listView.SelectedIndices.Count == 0)
			{
				buttonUp.Enabled = false;
				buttonDown.Enabled = false;
				buttonDelete.Enabled = false;
				buttonDetails.Enabled = false;
				return ;
			}
			int selected = listView.SelectedIndices[0] ;

			// Delete works on any selection. Details, Up and Down need exactly one row, and Up or
			// Down also need a neighbour: row 0 cannot move up and the last row cannot move down.
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
			buttonDelete.Enabled = true;
			buttonDetails.Enabled = (listView.SelectedIndices.Count == 1);

			if(listView.SelectedIndices.Count == 1)
			{
				if (selected > 0)
				{
					buttonUp.Enabled = true;
				}
				if (selected < listView.Items.Count - 1 )
				{
					buttonDown.Enabled = true;
				}
			}
		}

		private void buttonUp_Click(object sender, EventArgs e)
		{
			// Only the first selected row moves; the enabled state keeps the target index in
			// range.
			if(listView.SelectedItems.Count != 0)
				MoveUser(listView.SelectedIndices[0], -1);
		}

		private void buttonDown_Click(object sender, EventArgs e)
		{
			if(listView.SelectedItems.Count != 0)
				MoveUser(listView.SelectedIndices[0], 1);
		}

		private void buttonExportWord_Click(object sender, EventArgs e)
		{
			WordDocumentEditor.DocumentEditor exportDocument = new WordDocumentEditor.DocumentEditor();
			if(_project.Template != null && _project.Template != "")
			{
				exportDocument.LoadTemplate(_project.Template, true);
			}
			_project.ListTableExportToWord(exportDocument, listView);
			InactivateButtons();
			exportDocument.Close();
		}

        private void buttonImportExcel_Click(object sender, EventArgs e)
        {
			ImportFromExcel();
            InactivateButtons();
        }

		private void buttonExportExcel_Click(object sender, EventArgs e)
		{
            ExportToExcel();
			InactivateButtons();
		}

        /// <summary>
        /// Orders users by first name followed directly by last name, with no separator, using
        /// string CompareTo; the result is reduced to -1, 0 or 1.
        /// </summary>
        private int CompMethod(Object first, Object second)
        {
            string first_string = ((User)first).FirstName + ((User)first).LastName;
            string second_string = ((User)second).FirstName + ((User)second).LastName;
            int app = first_string.CompareTo(second_string);
            if (app == 0)
            {
                return 0;
            }
            if (app < 0)
            {
                return -1;
            }
            else
                return 1;
        }

        private void buttonSort_Click(object sender, EventArgs e)
        {
            // Sorts _project.UserList itself in place, so the row numbers shown after the rebuild
            // follow the new order.
            Sort.BubbleSort(_project.UserList, new Sort.ComparisonDelegate(CompMethod));
            
            UpdateData();
            InactivateButtons();
        }

        private void buttonProperty_Click(object sender, EventArgs e)
        {
            // Fills the dialog with all ten labels in _columns order, checking the visible ones
            // and counting them.
            int columnVisibleCount = 0;
            DialogChooseImportExportData dialogChoose = new DialogChooseImportExportData();
            for (int index = 0; index < _columns.Length; index++)
            {
                if ((bool)(_columnsVisible[_columns[index]]))
                {
                    columnVisibleCount++;
                    dialogChoose.ItemAdd(_columns[index], true);
                }
                else
                {
                    dialogChoose.ItemAdd(_columns[index], false);
                }

            }
            // Select-all starts checked when the list shows as many headers as there are visible
            // columns.
            if(listView.Columns.Count == columnVisibleCount)
            {
                dialogChoose.CheckBoxSelectAll.Checked = true;
            }
            if(dialogChoose.ShowDialog() != DialogResult.OK)
                return;

            // Mise à jour de la fonte
            listView.Font = dialogChoose.FontListView;
            // The chosen font becomes the shared list font, which the constructors and the
            // alternate-row styling also read.
            InterfaceListViewElement.FontListView = listView.Font;
            // Mise à jour des colonnes visibles
            for(int index = 0; index < _columns.Length; index++)
            {
                // The checkbox index matches the _columns index because items were added in that
                // order.
                _columnsVisible[_columns[index]] = dialogChoose.CheckedListBoxView.GetItemChecked(index);
            }
            // Met à jour l'affichage
            UpdateData();
            InactivateButtons();
            RefreshList();
        }

        /// <summary>
        /// Met à jour la list si une dialoguebox list est ouverte
        /// </summary>
        private void RefreshList()
        {
            // Only open MDI children named DialogActorList or DialogObjectiveList are refreshed.
            for (int i = 0; i < _project.ParentForm.MdiChildren.Length; i++)
            {
                if (_project.ParentForm.MdiChildren[i].Name == "DialogActorList" || _project.ParentForm.MdiChildren[i].Name == "DialogObjectiveList")
                {
                    _project.ParentForm.MdiChildren[i].Refresh();
                }
            }
        }
    }
}
