/*
 * Windows Forms dialog that shows the project's actors as a details-mode list and lets the user
 * reorder, add, edit, delete, sort, import and export them. Column labels come from a per-class
 * label table and also serve as keys into _columnsVisible, so UpdateColumns and UpdateData rebuild
 * the headers and every row from _project.ActorList whenever the list changes. Reordering goes
 * through MoveActor, which keeps the MID and 2MAO matrices aligned with the new actor order before
 * calling _project.UpdateAll. Word, Excel, clipboard and print output are all built from listView
 * itself, so they receive the list exactly as it is currently shown.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ExcelDocumentEditor;
using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Listview of the "Acteurs" ("Actors) items.
	/// </summary>
	public class DialogActorList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilt from scratch by UpdateData, so its items and selection do not survive a refresh.
		/// </summary>
		private System.Windows.Forms.ListView listView;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonDetails;
        private System.Windows.Forms.ColumnHeader columnHeaderLongName;
        private System.Windows.Forms.ColumnHeader columnHeaderShortName;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        /// <summary>
        /// Taken from _project.ActorList in the constructor; UpdateData reads rows from it by
        /// index, and row i is shown with order number i+1.
        /// </summary>
        private ElementList ActorList;
        private ColumnHeader columnHeaderOrder;
		private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCopyToClipboard;
        private System.Windows.Forms.FontDialog fontDialogClipboard;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonPrint;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.PrintDialog printDialog;
        /// <summary>
        /// Shared project that owns the actors, the matrices and the open windows; most handlers go
        /// through it, and it is also exposed by the project property.
        /// </summary>
        private Project _project = null;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonExportWord;
		private System.Windows.Forms.Button buttonImportExcel;
		private System.Windows.Forms.Button buttonExportExcel;
		private Button buttonProperty;
        private Button buttonSort;
        /// <summary>
        /// Localized column labels in display order: order, long name, short name, description.
        /// Index 0 is the order column, which always gets a fixed width of 30.
        /// </summary>
        private string[] _columns;
        /// <summary>
        /// Maps each label in _columns to whether that column is shown. It is keyed by the label
        /// text, so the same strings must be used for lookups everywhere.
        /// </summary>
        private Hashtable _columnsVisible = new Hashtable();
        /// <summary>
        /// Label key to localized text, loaded for this class's type name; it provides the window
        /// title, column headers, button texts and tooltips.
        /// </summary>
        private Hashtable _labelHashTable = new Hashtable();
		
        
		/// <summary>
		/// Parameterless form for designer support only; it skips the label table, so _columns
		/// stays null and the list cannot be filled.
		/// </summary>
		private DialogActorList()
		{
			// Required for Windows Form Designer support
			
			InitializeComponent();
		}

		/// <summary>
		/// The order of steps matters: labels and visibility are set up before InitializeComponent,
		/// the controls must exist before the font and UpdateData touch them, and GetLabels runs
		/// last to replace the designer's fixed texts with the localized ones.
		/// </summary>
		public DialogActorList(Project project)
		{
			listView = null;

			try
			{
                // The type name, including its namespace, selects which group of labels is loaded.
                _labelHashTable=XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
                // The column labels are built in the same order the designer adds its headers, and
                // every column starts out visible.
                _columns=new String[]{_labelHashTable["columnHeaderOrder"].ToString(),_labelHashTable["columnHeaderLongName"].ToString(),_labelHashTable["columnHeaderShortName"].ToString(),_labelHashTable["columnHeaderDescription"].ToString()};
                _columnsVisible[_labelHashTable["columnHeaderOrder"].ToString()]=true;
                _columnsVisible[_labelHashTable["columnHeaderLongName"].ToString()]=true;
                _columnsVisible[_labelHashTable["columnHeaderShortName"].ToString()]=true;
                _columnsVisible[_labelHashTable["columnHeaderDescription"].ToString()]=true;
				
				_project = project;
            
                ActorList=_project.ActorList;

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// A font chosen earlier in another list window is shared through
				// InterfaceListViewElement and applied here too.
				if (InterfaceListViewElement.FontListView != null) 
				{
					listView.Font = InterfaceListViewElement.FontListView;
				}

				// Deactivate Up, Down, Delete and Details buttons
				InactivateButtons();

				// Fills the list before the form is shown, so it opens with the current actors.
				UpdateData();

                //help...
                InterfaceHelp.HelpP.SetShowHelp(this,true);
                
                // Help opens on the keyword index, using the localized window title as the
                // keyword.
                InterfaceHelp.HelpP.SetHelpNavigator(this,System.Windows.Forms.HelpNavigator.KeywordIndex);
                InterfaceHelp.HelpP.SetHelpKeyword(this,_labelHashTable["this"].ToString());

                GetLabels();
			}
			catch (Exception /*e*/)
			{
			
			}
		}
        /// <summary>
        /// Overwrites the French texts set by InitializeComponent with values from _labelHashTable;
        /// a missing key makes ToString fail on null.
        /// </summary>
        private void GetLabels()
        {
            // main window
            this.Text = _labelHashTable["this"].ToString();

            // columns
            columnHeaderOrder.Text = _labelHashTable["columnHeaderOrder"].ToString();;
            columnHeaderLongName.Text = _labelHashTable["columnHeaderLongName"].ToString();;
            columnHeaderShortName.Text = _labelHashTable["columnHeaderShortName"].ToString();;
            columnHeaderDescription.Text = _labelHashTable["columnHeaderDescription"].ToString();;

            // buttons
            buttonDetails.Text = _labelHashTable["buttonDetails"].ToString();;
            buttonAdd.Text = _labelHashTable["buttonAdd"].ToString();
            buttonDelete.Text = _labelHashTable["buttonDelete"].ToString();;
            buttonClose.Text = _labelHashTable["buttonClose"].ToString();

            // tooltips
            toolTip1.SetToolTip(this.buttonProperty, _labelHashTable["buttonPropertyTT"].ToString());
            toolTip1.SetToolTip(this.buttonCopyToClipboard, _labelHashTable["buttonCopyToClipboardTT"].ToString());
            toolTip1.SetToolTip(this.buttonExportWord, _labelHashTable["buttonExportWordTT"].ToString());
            toolTip1.SetToolTip(this.buttonExportExcel, _labelHashTable["buttonExportExcelTT"].ToString());
            toolTip1.SetToolTip(this.buttonImportExcel, _labelHashTable["buttonImportExcelTT"].ToString());
            toolTip1.SetToolTip(this.buttonPrint, _labelHashTable["buttonPrintTT"].ToString());
            toolTip1.SetToolTip(this.buttonSort, _labelHashTable["buttonSortTT"].ToString());
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Initialisation

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogActorList));
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderOrder = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLongName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderShortName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDetails = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonCopyToClipboard = new System.Windows.Forms.Button();
            this.fontDialogClipboard = new System.Windows.Forms.FontDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonExportExcel = new System.Windows.Forms.Button();
            this.buttonExportWord = new System.Windows.Forms.Button();
            this.buttonImportExcel = new System.Windows.Forms.Button();
            this.buttonProperty = new System.Windows.Forms.Button();
            this.buttonSort = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOrder,
            this.columnHeaderLongName,
            this.columnHeaderShortName,
            this.columnHeaderDescription});
            this.listView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(656, 192);
            this.listView.TabIndex = 0;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.DoubleClick += new System.EventHandler(this.EditItem);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeaderOrder
            // 
            this.columnHeaderOrder.Width = 30;
            // 
            // columnHeaderLongName
            // 
            this.columnHeaderLongName.Width = 188;
            // 
            // columnHeaderShortName
            // 
            this.columnHeaderShortName.Width = 155;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Width = 279;
            // 
            // buttonDown
            // 
            this.buttonDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            this.buttonDown.Location = new System.Drawing.Point(664, 111);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(32, 56);
            this.buttonDown.TabIndex = 2;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            this.buttonUp.Location = new System.Drawing.Point(664, 23);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(32, 56);
            this.buttonUp.TabIndex = 1;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(488, 200);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(88, 24);
            this.buttonDelete.TabIndex = 10;
            this.buttonDelete.Text = "Supprimer";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(392, 200);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(88, 24);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "Ajouter";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDetails
            // 
            this.buttonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDetails.Location = new System.Drawing.Point(272, 200);
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.Size = new System.Drawing.Size(112, 24);
            this.buttonDetails.TabIndex = 8;
            this.buttonDetails.Text = "Fiche détaillée";
            this.buttonDetails.Click += new System.EventHandler(this.EditItem);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.label1.Location = new System.Drawing.Point(8, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "© WELVETEC-QUANENIX-PELTATEC";
            // 
            // buttonCopyToClipboard
            // 
            this.buttonCopyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyToClipboard.Image")));
            this.buttonCopyToClipboard.Location = new System.Drawing.Point(40, 200);
            this.buttonCopyToClipboard.Name = "buttonCopyToClipboard";
            this.buttonCopyToClipboard.Size = new System.Drawing.Size(32, 24);
            this.buttonCopyToClipboard.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonCopyToClipboard, "Exporter vers le presse-papiers");
            this.buttonCopyToClipboard.Click += new System.EventHandler(this.buttonCopyToClipboard_Click);
            // 
            // fontDialogClipboard
            // 
            this.fontDialogClipboard.MaxSize = 30;
            this.fontDialogClipboard.MinSize = 5;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
            this.buttonPrint.Location = new System.Drawing.Point(168, 200);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(32, 24);
            this.buttonPrint.TabIndex = 7;
            this.toolTip1.SetToolTip(this.buttonPrint, "Imprimer");
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExportExcel
            // 
            this.buttonExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportExcel.Image")));
            this.buttonExportExcel.Location = new System.Drawing.Point(104, 200);
            this.buttonExportExcel.Name = "buttonExportExcel";
            this.buttonExportExcel.Size = new System.Drawing.Size(32, 24);
            this.buttonExportExcel.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonExportExcel, "Exporter vers Excel");
            this.buttonExportExcel.Click += new System.EventHandler(this.buttonExportExcel_Click);
            // 
            // buttonExportWord
            // 
            this.buttonExportWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExportWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportWord.Image")));
            this.buttonExportWord.Location = new System.Drawing.Point(72, 200);
            this.buttonExportWord.Name = "buttonExportWord";
            this.buttonExportWord.Size = new System.Drawing.Size(32, 24);
            this.buttonExportWord.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonExportWord, "Exporter vers Word");
            this.buttonExportWord.Click += new System.EventHandler(this.buttonExportWord_Click);
            // 
            // buttonImportExcel
            // 
            this.buttonImportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportExcel.Image")));
            this.buttonImportExcel.Location = new System.Drawing.Point(136, 200);
            this.buttonImportExcel.Name = "buttonImportExcel";
            this.buttonImportExcel.Size = new System.Drawing.Size(32, 24);
            this.buttonImportExcel.TabIndex = 6;
            this.toolTip1.SetToolTip(this.buttonImportExcel, "Importer depuis Excel...");
            this.buttonImportExcel.Click += new System.EventHandler(this.buttonImportExcel_Click);
            // 
            // buttonProperty
            // 
            this.buttonProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonProperty.Image = ((System.Drawing.Image)(resources.GetObject("buttonProperty.Image")));
            this.buttonProperty.Location = new System.Drawing.Point(8, 200);
            this.buttonProperty.Name = "buttonProperty";
            this.buttonProperty.Size = new System.Drawing.Size(32, 24);
            this.buttonProperty.TabIndex = 12;
            this.toolTip1.SetToolTip(this.buttonProperty, "Paramètres d\'affichage...");
            this.buttonProperty.Click += new System.EventHandler(this.buttonProperty_Click);
            // 
            // buttonSort
            // 
            this.buttonSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSort.Font = new System.Drawing.Font("Sylfaen", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSort.Location = new System.Drawing.Point(200, 200);
            this.buttonSort.Name = "buttonSort";
            this.buttonSort.Size = new System.Drawing.Size(32, 24);
            this.buttonSort.TabIndex = 13;
            this.buttonSort.Text = "A-Z";
            this.toolTip1.SetToolTip(this.buttonSort, "Trier les intitulés longs  par ordre alphabétique");
            this.buttonSort.Click += new System.EventHandler(this.buttonSort_Click);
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
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(584, 200);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(72, 24);
            this.buttonClose.TabIndex = 11;
            this.buttonClose.Text = "Fermer";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // DialogActorList
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(704, 245);
            this.Controls.Add(this.buttonSort);
            this.Controls.Add(this.buttonProperty);
            this.Controls.Add(this.buttonExportExcel);
            this.Controls.Add(this.buttonImportExcel);
            this.Controls.Add(this.buttonExportWord);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonCopyToClipboard);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDetails);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.listView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(712, 272);
            this.Name = "DialogActorList";
            this.Text = "Liste des Acteurs";
            this.Closed += new System.EventHandler(this.DialogActorList_Closed);
            this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Replaces all headers with one per visible column and shares the width left over from the
		/// order column among the others. Example with a client width of 656 and all four columns
		/// visible: (656 - 30) / 3 = 208 for each of the three text columns. With the order column
		/// hidden and three columns left: 656 / 3 = 218.
		/// </summary>
		private void UpdateColumns(ListView listView)
		{
            int columnCount = 0;
		    listView.Columns.Clear();
            foreach (bool visible in _columnsVisible.Values)
            {
                if (visible)
                {
                    columnCount++;
                }
            }
            // With no visible column the headers stay cleared, and the rows are then built with no
            // subitems.
            if (columnCount == 0)
            {
                return;
            }
            int width = listView.ClientSize.Width;
            if (columnCount != 1)
            {
                if ((bool)_columnsVisible[_columns[0]])
                {
                    // The order column keeps its fixed 30 pixels, so it is left out of the
                    // division.
                    width = (width - 30) / (columnCount - 1);
                }
                else
                {
                    width = width / (columnCount);
                }
            }
            ColumnHeader ch;
            for (int i = 0; i < _columns.Length; i++)
			{
                if ((bool)_columnsVisible[_columns[i]])
                {
                    ch = new ColumnHeader();
                    ch.Text = (string)_columns[i];
                    // The order column is identified by matching its label text against
                    // _columns[0].
                    ch.Width = (_columns[i] == _columns[0]) ? 30 : width;
                    listView.Columns.Add(ch);
                }
            }
        }

        /// <summary>
        /// Sets the button states from the current selection, rebuilds the headers, and then
        /// recreates one item per actor with a subitem for each visible column, in _columns order.
        /// </summary>
        public void UpdateData(ListView listView)
		{
			ListViewItem lvi;

			// Les boutons "Haut", "Bas", "Supprimer" et "Fiche" sont actives si un seul item est
			// selectionne
			if (listView.SelectedIndices.Count == 1) 
			{
				buttonDelete.Enabled = true;
				buttonDetails.Enabled = true;

				int n = listView.SelectedIndices[0];
				
				buttonUp.Enabled = (n > 0);
				// This only holds before the items are cleared below; the selection handler later
				// recomputes these states with the tighter Count-1 bound.
				buttonDown.Enabled = (n < listView.Items.Count);
			}
			else 
			{
				buttonDelete.Enabled = false;
				buttonDetails.Enabled = false;
				buttonUp.Enabled = false;
				buttonDown.Enabled = false;
			}

            UpdateColumns(listView);

			// Clearing the items drops the selection, so a caller that needs it, such as
			// MoveActor, has to select the row again afterwards.
			listView.Items.Clear();

			for (int i = 0; i < ActorList.Count; i++)
			{
                Actor actor=(Actor)ActorList[i];
                int columnCount = 0;
                foreach (bool b in _columnsVisible.Values)
                {
                    if (b)
                    {
                        columnCount++;
                    }
                }
                // The subitem array matches the number of visible columns, so each item lines up
                // with the headers that UpdateColumns has just built.
                string[] subitems = new string[columnCount];
                int j = 0;
                columnCount = 0;
                for (int c = 0; c < _columns.GetLength(0); c++)
                {
                    if ((bool)_columnsVisible[_columns[c]])
                    {
                        // A column is matched to an actor field by comparing its label text, so
                        // the mapping depends on the four labels being distinct.
                        if (_columns[c] == _labelHashTable["columnHeaderOrder"].ToString()) 
                        {
                            subitems[j++] = (i+1).ToString();
                        }
                        else if (_columns[c] == _labelHashTable["columnHeaderLongName"].ToString())
                        {
                            subitems[j++] = actor.LongLabel;
                        }
                        else if (_columns[c] == _labelHashTable["columnHeaderShortName"].ToString())
                        {
                            subitems[j++] = actor.ShortLabel;
                        }
                        else if (_columns[c] == _labelHashTable["columnHeaderDescription"].ToString())
                        {
                            subitems[j++] = actor.Description;
                        }
                    }
                }
				// Odd indices (the second, fourth and later rows) get a light yellow background
				// and the shared list font; even rows use the defaults.
				if ((i%2) == 1)
				{
					lvi= new ListViewItem(subitems, 0, this.ForeColor, System.Drawing.Color.LightYellow, InterfaceListViewElement.FontListView);
				}
				else
				{
					lvi = new ListViewItem(subitems);
				}

				listView.Items.Add(lvi);
			    listView.Font = InterfaceListViewElement.FontListView;
            }

            
		}

        /// <summary>
        /// Convenience overload that works on this form's own list.
        /// </summary>
        public void UpdateData()
        {
            UpdateData(listView);
        }

        /// <summary>
        /// Makes a Refresh call from outside, such as the one in RefreshList of another list
        /// window, also reload the actor data.
        /// </summary>
        public override void Refresh()
		{
			UpdateData();
			base.Refresh ();
		}
		//For excel export import
		public void ImportFromExcel()
		{
			//Open the dialog
            OpenFileDialog openFile = new OpenFileDialog();
            // Only .xlsx files are offered for import.
            openFile.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
            if (openFile.ShowDialog() == DialogResult.OK)
			{
				int nbColumns= _columns.GetLength(0);
                ExcelDocumentEditor.DocumentEditor myDocEditor = new ExcelDocumentEditor.DocumentEditor();
                myDocEditor.Open(false, openFile.FileName);
                // The workbook is opened without being shown, just long enough to read the cell
                // rectangle that holds data. That rectangle is then used to set up the
                // column-mapping dialog.
                Rectangle rectangle = myDocEditor.GetPossibleRectangle();
                myDocEditor.Close();
                // The mapping dialog lists the columns in _columns order, so a chosen position can
                // later be mapped back by index.
                DialogExcelFilePropertiesColumned dialogImportChoose = new DialogExcelFilePropertiesColumned();
                for (int i = 0; i < _columns.Length; i++)
                {
                    dialogImportChoose.ItemAdd((string)_columns[i]);
                }
                
                ExcelTools.PaintExcelColumnDialog(dialogImportChoose, rectangle, nbColumns);
                dialogImportChoose.Filename = openFile.FileName;
                // The row width passed on is the column count (four), which fixes the length of
                // each row that FillActorListWithImport builds.
                ReadExcelAndImport(dialogImportChoose,myDocEditor,nbColumns);
			}
		}


		/// <summary>
		/// Only runs the import if the user confirms the mapping dialog; then it reads the columns,
		/// adds the actors, refreshes this list and calls _project.UpdateAll so the other views
		/// pick up the new actors.
		/// </summary>
		private void ReadExcelAndImport(DialogExcelFilePropertiesColumned dialogChoose, ExcelDocumentEditor.DocumentEditor excelEditor, int width)
		{
			if (dialogChoose.ShowDialog() == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
                // Each entry in the result is one column's cells as an object[,], or null for a
                // column that was not mapped.
                ArrayList columns = ExcelTools.ReadFromExcel(dialogChoose, excelEditor,width);
                FillActorListWithImport(columns,width);
				Refresh();
				_project.UpdateAll();
				this.Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// Turns the column-wise Excel data into one new actor per row. Cells are read as [0, row],
        /// and an empty cell or an unmapped column gives an empty string.
        /// </summary>
        private void FillActorListWithImport(ArrayList columns, int width)
        {
            // If every column is null, rowCount stays 0 and nothing is added.
            int rowCount = 0;
            //We need a loop to find the first not null :(
            for (int i = 0; i < columns.Count; i++)
            {
                //now we get the one not empty
                if ((object[,])columns[i] != null)
                {
                    // The row count comes from the first non-null column only, so all mapped
                    // columns are assumed to have at least that many rows.
                    rowCount = ((object[,])columns[i]).GetLength(1);
                    break;
                }
            }
            for (int i = 0; i < rowCount; i++)
            {
                string[] toWrite = new string[width];
                for (int j = 0; j < toWrite.GetLength(0); j++)
                {
                    toWrite[j] = "";
                }
                // Bounded by both the row width and the number of columns read, so a shorter
                // ArrayList leaves the remaining fields empty.
                for (int j = 0; j < toWrite.GetLength(0) && j < columns.Count; j++)
                {
                    if ((object[,])columns[j] != null)
                    {
                        toWrite[j] = ((object[,])columns[j])[0, i] == null ? "" : ((object[,])columns[j])[0, i].ToString();
                    }  
                }
                // The first three positions are passed as given, second, first, then third, with
                // empty lists for the remaining arguments; the fourth position is not used.
                _project.AddActor(toWrite[1], toWrite[0], toWrite[2], new ArrayList(), new ArrayList(), new ArrayList());
            }
        }
        
        /// <summary>
        /// Opens a new Excel workbook and writes the current listView into it, including its
        /// visible columns and texts, then adjusts the column widths to fit that many columns.
        /// </summary>
        public void ExportToExcel()
		{
			bool saveAs = false;

			SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
			if (!saveAs || saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
                    ExcelDocumentEditor.DocumentEditor docEditor = new ExcelDocumentEditor.DocumentEditor();
					//Create new excel document
                    docEditor.New(true);
					//Export the results to excel
                    docEditor.ExportToExcel(listView,2,1);
                    docEditor.AdjustsSeparetelyCellsWidth(2,listView.Columns.Count+2);
					//Close the document
                    docEditor.Close();
					//Only if save as
					if (saveAs) docEditor.SaveAs(saveFileDialog.FileName);

				}
				catch (Exception e)
				{
					// Any failure in the Excel calls is reported with the localized message
					// followed by the full exception text.
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurExportExcel") + "\r\n\r\n" + e.ToString(), XmlLabelHandler.GetMsg("ErreurExcel"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// Called after actions that leave no clear selection, so the selection-dependent buttons
		/// stay off until the user selects a row again.
		/// </summary>
		private void InactivateButtons()
		{
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
			buttonDelete.Enabled = false;
			buttonDetails.Enabled = false;
		}

		/// <summary>
		/// Swaps the actor at idx with the one at idx+translate (translate is -1 or 1). The target
		/// index must exist, which the Up and Down button states make sure of. Example: idx 2 and
		/// translate -1 swaps positions 1 and 2 in the list and in the matrices.
		/// </summary>
		private void MoveActor(int idx, int translate)
		{
			Element swap;
            // The swap goes through a local so that both list slots get each other's element.
            swap = (Element)_project.ActorList[idx + translate];
			_project.ActorList[idx + translate] = _project.ActorList[idx];
			_project.ActorList[idx] = swap;

			// Actualise la matrice 'MID'
            MatrixDefault matrix = _project.Provide(MatrixType.MatrixMID);
			// MID is indexed by actor on both axes, so both its rows and its columns are swapped.
			matrix.SwapRows(idx, idx + translate);
			matrix.SwapCols(idx, idx + translate);
			_project.getGraphAdaptatorList(MatrixType.MatrixMID)[0].update(); 

			// Actualise la matrice 'MAO'
            MatrixDefault matrix2Mao = _project.Provide(MatrixType.Matrix2MAO);
			// 2MAO has actors only on its rows, so only rows are swapped. Each matrix's first
			// graph adapter is updated right after.
			matrix2Mao.SwapRows(idx, idx + translate);
			_project.getGraphAdaptatorList(MatrixType.Matrix2MAO)[0].update(); 
			// The computed matrices and open views follow the new order
			_project.UpdateAll();

			// Rebuilding the list clears the selection, so the moved actor is selected again at
			// its new index, which lets repeated Up or Down clicks keep moving it.
			UpdateData();
			listView.Items[idx + translate].Selected = true;
			_project.HasChanged = true;
		}

        /// <summary>
        /// Opens a modal DialogActor for each selected row in turn; both a double-click and the
        /// details button lead here.
        /// </summary>
        private void EditItem(object sender, System.EventArgs e)
		{
            DialogActor dialog;
            foreach (int index in listView.SelectedIndices)
            {
                dialog=new DialogActor(_project,index);
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ShowDialog();
            }
		}
		
		
		
		#region Handler button_clicked

		/// <summary>
		/// Draws the list under the localized window title; used for each printed page.
		/// </summary>
		private void ExportToGraphics(Graphics g)
		{
			GDIListView.Instance.ToGraphic(listView, g, _labelHashTable["this"].ToString());
		}

		private void SendToClipboard()
		{
			GDIListView.Instance.ToClipBoard(listView, _labelHashTable["this"].ToString());
		}

		/// <summary>
		/// Copies the list using the given font; the click handler passes the list's own font.
		/// </summary>
		private void SendToClipboard(System.Drawing.Font font)
		{
			GDIListView.Instance.ToClipBoard(listView, _labelHashTable["this"].ToString(), font);
		}

		/// <summary>
		/// Delete works on any selection, while Details, Up and Down need exactly one row. Up needs
		/// a row above the selected one and Down needs a row below it, so with 5 items, index 4
		/// enables only Up.
		/// </summary>
		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listView.SelectedIndices.Count == 0)
			{
				buttonUp.Enabled = false;
				buttonDown.Enabled = false;
				buttonDelete.Enabled = false;
				buttonDetails.Enabled = false;
				return;
			}

			int n = listView.SelectedIndices[0];

			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
			buttonDelete.Enabled = true;
			buttonDetails.Enabled = (listView.SelectedIndices.Count == 1);

			if (listView.SelectedIndices.Count == 1) 
			{
				if (n > 0) buttonUp.Enabled = true;
				if (n < listView.Items.Count-1) buttonDown.Enabled = true;
			}
		}

		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			// Guards against clicks with no selection, since SelectedIndices[0] would otherwise
			// fail.
			if(listView.SelectedItems.Count==0) return;
			MoveActor(listView.SelectedIndices[0], -1);
		}

		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			if(listView.SelectedItems.Count==0) return;
			MoveActor(listView.SelectedIndices[0], 1);
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Index -1 asks DialogActor for a new actor; the matrices are recomputed only when
                // it closes with OK.
                DialogActor dialog = new DialogActor(_project, -1);
				dialog.StartPosition=FormStartPosition.CenterScreen;
				if (dialog.ShowDialog()==DialogResult.OK)
				{
                    project.ComputeAllMAtrix();
				}
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// Asks for confirmation, naming the actor when exactly one row is selected, and deletes
		/// every selected actor on Yes.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			DialogConfirmation dialog = null;

			if (listView.SelectedIndices.Count == 1) 
			{
				// The name shown in the confirmation is the long name of the selected actor.
				Element actor = _project.ActorList[listView.SelectedIndices[0]];

				dialog = new DialogConfirmation(XmlLabelHandler.GetMsg("DialogActor.Delete.Title"), XmlLabelHandler.GetMsg("DialogActor.Delete.Text1") + " \"" + actor.LongLabel + "\" ?", "© WELVETEC-QUANENIX-PELTATEC");
			}
			else 
			{
				dialog = new DialogConfirmation(XmlLabelHandler.GetMsg("DialogActor.Delete.Title"), XmlLabelHandler.GetMsg("DialogActor.Delete.Text2"), "© WELVETEC-QUANENIX-PELTATEC");
			}
            
			// Under Mono the dialog refreshes this window, which rebuilds the list and drops its
			// selection, so the selected rows are kept before it shows.
			int[] selected = new int[listView.SelectedIndices.Count];
			// CopyTo keeps the indices in the order the list reports them.
			listView.SelectedIndices.CopyTo(selected, 0);
			dialog.ShowDialog();

			if (dialog.DialogResult == DialogResult.Yes)
			{
				// Removing from the last index to the first keeps the remaining indices valid;
				// with 1 and 3 selected, 3 goes first, so index 1 still names the same actor.
				for(int i=selected.Length-1;i>=0;i--)
				{
					_project.RemoveActor(selected[i]);
				}
				// The list and the project views are updated only after all removals are done.
				UpdateData();
				_project.UpdateAll();
			}
		}

		/// <summary>
		/// Copies the list as shown, with its current font.
		/// </summary>
		private void buttonCopyToClipboard_Click(object sender, System.EventArgs e)
		{
			SendToClipboard(listView.Font);
            InactivateButtons();
        }

        /// <summary>
        /// Tells the project this window is closed, using the same type-name string as the label
        /// lookup.
        /// </summary>
        private void DialogActorList_Closed(object sender, System.EventArgs e)
		{
			_project.WndClose(this.GetType().ToString());
		}

		/// <summary>
		/// Printing goes through Word rather than printDocument: the list is written into a Word
		/// document, optionally based on the project template, which is then printed.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			WordDocumentEditor.DocumentEditor wrt = new WordDocumentEditor.DocumentEditor();

			// On charge si possible le patron
			if (project.Template != null && project.Template != "")
			{
				// The template is loaded with false here, while the Word export passes true.
				wrt.LoadTemplate(project.Template, false);
			}
			project.ListTableExportToWord(wrt, listView);
			wrt.Close();

			// Print is called after Close, with the same editor instance.
			wrt.Print();

			Cursor = Cursors.Default;
            InactivateButtons();

        }
        

		#endregion

		/// <summary>
		/// Handler for printDocument; each page is drawn by ExportToGraphics.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			ExportToGraphics(e.Graphics);
		}

		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		/// <summary>
		/// Writes the current list into a Word document, based on the project template when one is
		/// set.
		/// </summary>
		private void buttonExportWord_Click(object sender, System.EventArgs e)
		{			
			WordDocumentEditor.DocumentEditor wrt = new WordDocumentEditor.DocumentEditor();
			if (project.Template != null && project.Template != "")
			{
				wrt.LoadTemplate(project.Template, true);
			}
			project.ListTableExportToWord(wrt, listView);
			wrt.Close();
            InactivateButtons();
        }

		/// <summary>
		/// The buttons are turned off afterwards because Refresh inside the import rebuilds the
		/// list without a selection.
		/// </summary>
		private void buttonImportExcel_Click(object sender, System.EventArgs e)
		{
			ImportFromExcel();
            InactivateButtons();
        }

		private void buttonExportExcel_Click(object sender, System.EventArgs e)
		{
			ExportToExcel();
            InactivateButtons();
        }

		/// <summary>
		/// Offers every column, checked when it is visible, plus the list font. On OK the font
		/// becomes the shared list font and each checked state is stored back by the same index
		/// into _columns.
		/// </summary>
		private void buttonProperty_Click(object sender, EventArgs e)
		{
            //create dialog
            int i;
            int checkedCount=0;
            DialogChooseImportExportData dialog=new DialogChooseImportExportData();
            for (i=0;i<_columns.Length;i++)
            {
                if ((bool)_columnsVisible[_columns[i]])
                {
                    checkedCount++;
                    dialog.ItemAdd(_columns[i], true);
                }
                else
                {
                    dialog.ItemAdd(_columns[i], false);
                }
            }
            // When the number of headers equals the number of checked columns, the select-all box
            // starts out checked.
            if (listView.Columns.Count == checkedCount)
            {
                dialog.CheckBoxSelectAll.Checked = true;
            }
            if (dialog.ShowDialog() != DialogResult.OK) return;
            listView.Font = dialog.FontListView;
            // Storing the font globally lets the constructor and UpdateData of other list windows
            // apply it too.
            InterfaceListViewElement.FontListView = listView.Font;
            for (i = 0; i < _columns.Length; i++)
            {
                // Check box index i maps to _columns[i] because the items were added in that order
                // above.
                _columnsVisible[_columns[i]]=dialog.CheckedListBoxView.GetItemChecked(i);
            }
			UpdateData();
            InactivateButtons();
            // Redraws the other open list windows so they pick up the new shared font.
            RefreshList();
		}
        /// <summary>
        /// Calls Refresh on any MDI child named DialogObjectiveList or DialogUserList, which
        /// rebuilds their data if they override Refresh the way this form does.
        /// </summary>
        private void RefreshList()
        {
            for (int i = 0; i < project.ParentForm.MdiChildren.Length; i++)
            {
                if (project.ParentForm.MdiChildren[i].Name == "DialogObjectiveList" || project.ParentForm.MdiChildren[i].Name == "DialogUserList")
                {
                    project.ParentForm.MdiChildren[i].Refresh();
                }
            }
        }
		/// <summary>
		/// Compare method.
		/// </summary>
		/// <param name="first">first actor</param>
		/// <param name="second">second actor</param>
		private int CompMethod(Object first, Object second)
		{
            // Compares actors by long name only, using string.CompareTo, and reduces the result to
            // -1, 0 or 1.
            string longName1,longName2;
            int comp;
            longName1 = ((Actor)first).LongLabel;
            longName2 = ((Actor)second).LongLabel;
            comp = longName1.CompareTo(longName2);
            if (comp == 0) return 0;
            if (comp < 0) return -1;
            return 1;
		}

		/// <summary>
		/// Bubble sort on the long name. Example [C, A, B]: the first pass moves C to the end,
		/// giving [A, B, C]; the second pass finds A before B and swaps nothing. Equal names are
		/// not swapped, so they keep their order, and every swap triggers MoveActor's full update.
		/// </summary>
		private void buttonSort_Click(object sender, System.EventArgs e)
		{
			// The sort reorders _project.ActorList in place by swapping neighbours with MoveActor, so
			// that MID and 2MAO follow the actors, and the list is then rebuilt from it.
			for (int n = _project.ActorList.Count - 1; n > 0; n--)
				for (int i = 0; i < n; i++)
					if (CompMethod(_project.ActorList[i], _project.ActorList[i + 1]) == 1) MoveActor(i, 1);
			// Sorting leaves the last moved row selected, so the list is rebuilt and the buttons
			// turned off.
			UpdateData();
            InactivateButtons();
        }

        /// <summary>
        /// Exposes the list control itself; setting it replaces the control that UpdateData and the
        /// exports use.
        /// </summary>
        public ListView LView
        {
            get
            {
                return listView;
            }
            set
            {
                listView=value;
            }
        }

        /// <summary>
        /// Same project as _project; the print, export, add and refresh handlers read it through
        /// this property.
        /// </summary>
        public Project project
        {
            get
            {
                return _project;
            }
            set
            {
                _project=value;
            }
        }
    }
}
