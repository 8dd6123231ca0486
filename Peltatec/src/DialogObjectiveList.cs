using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using ExcelDocumentEditor;
using WordDocumentEditor;
using System.Collections;


namespace Peltatec
{
	/// <summary>
	/// Affiche une FORM avec la liste des objectifs du projet
	/// </summary>
	public class DialogObjectiveList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Liste des objectifs du projet
		/// </summary>
		private ElementList ObjectiveList = null;

		/// <summary>
		/// Référence sur le projet associé
		/// </summary>
		private Project _project = null;
		
		/// <summary>
		/// Liste
		/// </summary>
		private System.Windows.Forms.ListView listView;
		
		/// <summary>
		/// Colonne d'en-tête
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderLongLabel;

		/// <summary>
		/// Colonne d'en-tête
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderShortLabel;
		
		/// <summary>
		/// Colonne d'en-tête
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		
		/// <summary>
		/// Colonne d'en-tête
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderTopic;
		
		/// <summary>
		/// Bouton pour descendre l'objectif dans la liste
		/// </summary>
		private System.Windows.Forms.Button buttonDown;
		
		/// <summary>
		/// Bouton pour monter l'objectif dans la liste
		/// </summary>
		private System.Windows.Forms.Button buttonUp;
		
		/// <summary>
		/// Bouton pour supprimer l'objectif sélectionné
		/// </summary>
		private System.Windows.Forms.Button buttonDelete;
		
		/// <summary>
		/// Bouton pour référencer un nouvel objectif
		/// </summary>
		private System.Windows.Forms.Button buttonAdd;
		
		/// <summary>
		/// Bouton pour visualiser la fiche complète de l'objectif selectionné
		/// </summary>
		private System.Windows.Forms.Button buttonDetails;
		
		/// <summary>
		/// Colonne pour afficher l'ordre d'apparition des élements dans la liste
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderOrder;
		
		/// <summary>
		/// Libellé de mention du logiciel
		/// </summary>
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Bouton pour "dumper" la liste dans le clipboard
		/// </summary>
		private System.Windows.Forms.Button buttonCopyToClipboard;
		
		/// <summary>
		/// Dialogue de choix de police pour le "dump" dans le clipboard
		/// </summary>
		private System.Windows.Forms.FontDialog fontDialogClipboard;
		
		/// <summary>
		/// Bouton pour lancer l'impression
		/// </summary>
		private System.Windows.Forms.Button buttonPrint;
		
		/// <summary>
		/// Infobulle
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		
		/// <summary>
		/// Gestion standard des composants MS
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Boite de dialogue d'impression
		/// </summary>
		private System.Windows.Forms.PrintDialog printDialog;
		
		/// <summary>
		/// Document à imprimer
		/// </summary>
		private System.Drawing.Printing.PrintDocument printDocument;


		/// <summary>
		/// Bouton pour fermer cette fenêtre
		/// </summary>
		private System.Windows.Forms.Button buttonClose;

		/// <summary>
		/// Bouton pour l'export vers Word
		/// </summary>
		private System.Windows.Forms.Button buttonExportWord;

		/// <summary>
		/// Bouton pour l'import
		/// </summary>
		private System.Windows.Forms.Button buttonImportExcel;

		/// <summary>
		/// Bouton pour l'export
		/// </summary>
		private System.Windows.Forms.Button buttonExportExcel;

		/// <summary>
		/// Bouton de paramètres d'affichage
		/// </summary>
		private System.Windows.Forms.Button buttonProperty;
		private Button buttonSort;
	
		/// <summary>
		/// Libellés des colonnes de l'affichage
		/// </summary>
		private string []_columns;
		
		/// <summary>
		/// Colonnes à afficher ou à ne pas afficher dans la liste
		/// </summary>
		private Hashtable _columnsVisible = new System.Collections.Hashtable();

		/// <summary>
		/// Libellés affichés dans le contrôle
		/// </summary>
		private Hashtable _labelHashTable = new System.Collections.Hashtable();

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		private DialogObjectiveList()
		{
			// This constructor only builds the controls. Labels, columns and the project are set
			// only by the project constructor.
			InitializeComponent();
		}

		/// <summary>
		/// Constructeur à partir du projet
		/// </summary>
		/// <param name="project">Référence sur le Project du modèle</param>
		public DialogObjectiveList(Project project)
		{
			// Any exception in these steps, such as a label key missing from the XML, is swallowed
			// and the remaining steps are skipped, so the form can open only partly set up.
			try
			{
				// Charge les libellés contenus dans le XML
				_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString()); 

				// The order of this array must match the order of the designer columns.
				// UpdateColumns and UpdateData walk it in this order, and UpdateColumns treats
				// index 0 as the fixed-width order column.
				_columns = new String[]{_labelHashTable["columnHeaderOrder"].ToString(), 
										   _labelHashTable["columnHeaderLongLabel"].ToString(),
										   _labelHashTable["columnHeaderShortLabel"].ToString(),
										   _labelHashTable["columnHeaderTopic"].ToString(),
										   _labelHashTable["columnHeaderDescription"].ToString()};

				// The keys are the localized header texts rather than control names. If two
				// headers share the same text, they share one visibility entry.
				_columnsVisible[_labelHashTable["columnHeaderOrder"].ToString()] = true;
				_columnsVisible[_labelHashTable["columnHeaderLongLabel"].ToString()] = true;
				_columnsVisible[_labelHashTable["columnHeaderShortLabel"].ToString()] = true;
				_columnsVisible[_labelHashTable["columnHeaderDescription"].ToString()] = true;
				_columnsVisible[_labelHashTable["columnHeaderTopic"].ToString()] = true;

				_project = project;
				ObjectiveList = project.ObjectiveList;
				// The controls do not exist until this call. Every step below that touches
				// listView or the buttons must stay after it.
				InitializeComponent();
				
				// Style spécifique des listes
				if (InterfaceListViewElement.FontListView != null)
				{
					listView.Font = InterfaceListViewElement.FontListView;
				}

				// Boutons de gestion dans position relative par rapport aux éléments sélectionnés
				buttonUp.Enabled = false;
				buttonDown.Enabled = false;
				buttonDelete.Enabled = false;
				buttonDetails.Enabled = false;

				// The rows are filled before the labels are applied. UpdateData reads header texts
				// from _labelHashTable, not from the controls, so this order is allowed.
				UpdateData();
				
				InterfaceHelp.HelpP.SetShowHelp(this, true);
				InterfaceHelp.HelpP.SetHelpKeyword(this, _labelHashTable["this"].ToString());
				InterfaceHelp.HelpP.SetHelpNavigator(this, HelpNavigator.KeywordIndex);

				Activate();
				// This overwrites the French texts set in InitializeComponent with the XML labels,
				// so it must run after InitializeComponent.
				GetLabels();
			}
			catch(Exception)
			{
			}
		}
		private void GetLabels()
		{
			Text = _labelHashTable["this"].ToString();
			columnHeaderOrder.Text = _labelHashTable["columnHeaderOrder"].ToString();
			columnHeaderLongLabel.Text = _labelHashTable["columnHeaderLongLabel"].ToString();
			columnHeaderShortLabel.Text = _labelHashTable["columnHeaderShortLabel"].ToString();
			columnHeaderDescription.Text = _labelHashTable["columnHeaderDescription"].ToString();
			columnHeaderTopic.Text = _labelHashTable["columnHeaderTopic"].ToString();
			buttonDetails.Text = _labelHashTable["buttonDetails"].ToString();
			buttonAdd.Text = _labelHashTable["buttonAdd"].ToString();
			buttonDelete.Text = _labelHashTable["buttonDelete"].ToString();
			buttonClose.Text = _labelHashTable["buttonClose"].ToString();
			toolTip1.SetToolTip(buttonProperty, _labelHashTable["buttonPropertyTT"].ToString());
			toolTip1.SetToolTip(buttonCopyToClipboard, _labelHashTable["buttonCopyToClipboardTT"].ToString());
			toolTip1.SetToolTip(buttonExportWord, _labelHashTable["buttonExportWordTT"].ToString());
			toolTip1.SetToolTip(buttonExportExcel, _labelHashTable["buttonExportExcelTT"].ToString());
			toolTip1.SetToolTip(buttonImportExcel, _labelHashTable["buttonImportExcelTT"].ToString());
			toolTip1.SetToolTip(buttonPrint, _labelHashTable["buttonPrintTT"].ToString());
            toolTip1.SetToolTip(buttonSort, _labelHashTable["buttonSortTT"].ToString());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Code généré par le Concepteur de Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogObjectiveList));
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderOrder = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLongLabel = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderShortLabel = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTopic = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDetails = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCopyToClipboard = new System.Windows.Forms.Button();
			this.fontDialogClipboard = new System.Windows.Forms.FontDialog();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonImportExcel = new System.Windows.Forms.Button();
			this.buttonExportExcel = new System.Windows.Forms.Button();
            this.buttonSort = new System.Windows.Forms.Button();
			this.buttonExportWord = new System.Windows.Forms.Button();
			this.buttonProperty = new System.Windows.Forms.Button();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.columnHeaderOrder,
																					   this.columnHeaderLongLabel,
																					   this.columnHeaderShortLabel,
																					   this.columnHeaderTopic,
																					   this.columnHeaderDescription});
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.Location = new System.Drawing.Point(0, 0);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(647, 184);
			this.listView.TabIndex = 0;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.Click += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.listView.ItemActivate += new System.EventHandler(this.EditItem);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// columnHeaderOrder
			// 
			this.columnHeaderOrder.Width = 30;
			// 
			// columnHeaderLongLabel
			// 
			this.columnHeaderLongLabel.Width = 164;
			// 
			// columnHeaderShortLabel
			// 
			this.columnHeaderShortLabel.Width = 81;
			// 
			// columnHeaderTopic
			// 
			this.columnHeaderTopic.Width = 127;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Width = 201;
			// 
			// buttonDown
			// 
			this.buttonDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonDown.Enabled = false;
			this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
			this.buttonDown.Location = new System.Drawing.Point(656, 113);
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
			this.buttonUp.Location = new System.Drawing.Point(656, 17);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(32, 56);
			this.buttonUp.TabIndex = 1;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDelete.Location = new System.Drawing.Point(480, 192);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(88, 24);
			this.buttonDelete.TabIndex = 11;
			this.buttonDelete.Text = "Supprimer";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAdd.Location = new System.Drawing.Point(384, 192);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(88, 24);
			this.buttonAdd.TabIndex = 10;
			this.buttonAdd.Text = "Ajouter";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDetails
			// 
			this.buttonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDetails.Location = new System.Drawing.Point(264, 192);
			this.buttonDetails.Name = "buttonDetails";
			this.buttonDetails.Size = new System.Drawing.Size(112, 24);
			this.buttonDetails.TabIndex = 9;
			this.buttonDetails.Text = "Fiche détaillée";
			this.buttonDetails.Click += new System.EventHandler(this.EditItem);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.label1.Location = new System.Drawing.Point(8, 222);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// buttonCopyToClipboard
			// 
			this.buttonCopyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyToClipboard.Image")));
			this.buttonCopyToClipboard.Location = new System.Drawing.Point(40, 192);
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
			this.buttonPrint.Location = new System.Drawing.Point(168, 192);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(32, 24);
			this.buttonPrint.TabIndex = 7;
			this.toolTip1.SetToolTip(this.buttonPrint, "Imprimer");
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonImportExcel
			// 
			this.buttonImportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("buttonImportExcel.Image")));
			this.buttonImportExcel.Location = new System.Drawing.Point(136, 192);
			this.buttonImportExcel.Name = "buttonImportExcel";
			this.buttonImportExcel.Size = new System.Drawing.Size(32, 24);
			this.buttonImportExcel.TabIndex = 6;
			this.toolTip1.SetToolTip(this.buttonImportExcel, "Importer depuis Excel...");
			this.buttonImportExcel.Click += new System.EventHandler(this.buttonImportExcel_Click);
			// 
			// buttonExportExcel
			// 
			this.buttonExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportExcel.Image")));
			this.buttonExportExcel.Location = new System.Drawing.Point(104, 192);
			this.buttonExportExcel.Name = "buttonExportExcel";
			this.buttonExportExcel.Size = new System.Drawing.Size(32, 24);
			this.buttonExportExcel.TabIndex = 5;
			this.toolTip1.SetToolTip(this.buttonExportExcel, "Exporter vers Excel");
			this.buttonExportExcel.Click += new System.EventHandler(this.buttonExportExcel_Click);
			// 
            // buttonSort
            // 
            this.buttonSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSort.Font = new System.Drawing.Font("Sylfaen", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSort.Location = new System.Drawing.Point(200, 192);
            this.buttonSort.Name = "buttonSort";
            this.buttonSort.Size = new System.Drawing.Size(32, 24);
            this.buttonSort.TabIndex = 13;
            this.buttonSort.Text = "A-Z";
            this.toolTip1.SetToolTip(this.buttonSort, "Trier les intitulés longs par ordre alphabétique");
            this.buttonSort.Click += new System.EventHandler(this.buttonSort_Click);
			// 
			// buttonExportWord
			// 
			this.buttonExportWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExportWord.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportWord.Image")));
			this.buttonExportWord.Location = new System.Drawing.Point(72, 192);
			this.buttonExportWord.Name = "buttonExportWord";
			this.buttonExportWord.Size = new System.Drawing.Size(32, 24);
			this.buttonExportWord.TabIndex = 4;
			this.toolTip1.SetToolTip(this.buttonExportWord, "Exporter vers Word");
			this.buttonExportWord.Click += new System.EventHandler(this.buttonExportWord_Click);
			// 
			// buttonProperty
			// 
			this.buttonProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonProperty.Image = ((System.Drawing.Image)(resources.GetObject("buttonProperty.Image")));
			this.buttonProperty.Location = new System.Drawing.Point(9, 192);
			this.buttonProperty.Name = "buttonProperty";
			this.buttonProperty.Size = new System.Drawing.Size(32, 24);
			this.buttonProperty.TabIndex = 8;
			this.toolTip1.SetToolTip(this.buttonProperty, "Paramètres d\'affichage...");
			this.buttonProperty.Click += new System.EventHandler(this.buttonProperty_Click);
			// 
			// printDialog
			// 
			this.printDialog.Document = this.printDocument;
			// 
			// printDocument
			// 
			this.printDocument.OriginAtMargins = true;
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(576, 192);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(72, 24);
			this.buttonClose.TabIndex = 12;
			this.buttonClose.Text = "Fermer";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// DialogObjectiveList
			// 
			this.AcceptButton = this.buttonAdd;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(696, 237);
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
			this.MinimumSize = new System.Drawing.Size(704, 264);
			this.Name = "DialogObjectiveList";
			this.Text = "Liste des Objectifs";
			this.Closed += new System.EventHandler(this.DialogObjectiveList_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Déplacer l'objectif dans la hiérarchie de classement des objectifs
		/// </summary>
		/// <param name="idx">Indice de l'objectif à déplacer</param>
		/// <param name="translate">Décalage (-1 ou 1) appliqué à la position de l'objectif</param>
		private void MoveObjective(int idx, int translate)
		{
			// Réorganiser la liste des objectifs
			Element server;
			// translate is -1 or 1. The buttons are enabled only for a single selection that is
			// not at the edge, so idx + translate stays inside the list.
			server = _project.ObjectiveList[idx + translate];
			_project.ObjectiveList[idx + translate] = _project.ObjectiveList[idx];
			_project.ObjectiveList[idx] = server;

			// Réordonner le matrices
			MatrixDefault mat = _project.Provide(MatrixType.Matrix2MAO);
            // Matrix columns are swapped with the same pair of indices, so each column keeps
            // matching its objective after the swap.
            mat.SwapCols(idx, idx + translate);

			// Mettre à jour le graphique
			_project.getGraphAdaptatorList(MatrixType.Matrix2MAO)[0].update();
			// The computed matrices and open views follow the new order
			_project.UpdateAll();

			// UpdateData rebuilds every item, which clears the selection. The moved item has to be
			// reselected after this call, not before.
			UpdateData();

			// positionner l'élement sélectionné à sa nouvelle place
			listView.Items[idx+translate].Selected = true;
			
			// marquer le projet modifié
			_project.HasChanged = true;
		}

		/// <summary>
		/// Afficher la fiche d'un objectif
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">inutile</param>
		private void EditItem(object sender, System.EventArgs e)
		{
			try
			{
				if (listView.SelectedItems.Count != 0)
				{
					// One modal detail dialog opens per selected index, one after the other.
					// ItemActivate can reach here with several rows selected even though the
					// details button allows only one.
					foreach(int i in listView.SelectedIndices)
					{
						DialogObjective frmObjective = new DialogObjective(i, _project);
						frmObjective.StartPosition = FormStartPosition.CenterScreen;
						frmObjective.ShowDialog();
					}
				}
				else
				{
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),
						XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Exporte la liste vers le dispositif graphique
		/// </summary>
		/// <param name="g">Dispositif graphique</param>
		private void ExportToGraphics(Graphics g)
		{
			GDIListView.Instance.ToGraphic(listView, g, _labelHashTable["this"].ToString());
		}

		/// <summary>
		/// Exporte la liste vers le clipboard
		/// </summary>
		private void SendToClipboard()
		{
			GDIListView.Instance.ToClipBoard(listView, _labelHashTable["this"].ToString());
		}

		/// <summary>
		/// Exporte la liste vers le clipboard
		/// </summary>
		/// <param name="font">taille des caractères</param>
		private void SendToClipboard(Font font)
		{
			GDIListView.Instance.ToClipBoard(listView, _labelHashTable["this"].ToString(), font);
		}
	
		/// <summary>
		/// Gérer le cycle de vie des boutons visibles en fonction des écrans
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">inutile</param>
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
			
			// sélection de l'intitulé qui se trouve dans la première colonne
			int indice = listView.SelectedIndices[0];
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
			buttonDelete.Enabled = true;
			// Details is offered for a single selection only. Delete accepts several rows.
			buttonDetails.Enabled = (listView.SelectedIndices.Count == 1);
			
			if (listView.SelectedIndices.Count == 1)
			{
				// Up is disabled on the first row and Down on the last, so MoveObjective never
				// goes out of range.
				if (indice > 0)
					buttonUp.Enabled = true;
				if (indice < listView.Items.Count - 1)
					buttonDown.Enabled = true;
			}
		}

		/// <summary>
		/// Abaisser la position de l'objectif dans la liste
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">inutile</param>
		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedItems.Count != 0)
			{
				MoveObjective(listView.SelectedIndices[0], -1);
			}
		}

		/// <summary>
		/// Remonter la position de l'objectif dans la liste
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">inutile</param>
		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			if (listView.SelectedItems.Count != 0)
			{
				MoveObjective(listView.SelectedIndices[0], 1);
			}
		}

		/// <summary>
		/// Ajouter un objectif à la liste
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">inutile</param>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogObjective frmObjective = new DialogObjective(-1, _project);
				if (frmObjective.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					project.ComputeAllMAtrix();
				}
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Supprimer un objectif de la liste
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">inutile</param>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			DialogConfirmation frmBox = null;
			
			// demander confirmation
			if (listView.SelectedIndices.Count == 1)
			{
				Element Object = _project.ObjectiveList[listView.SelectedIndices[0]];
				frmBox = new DialogConfirmation(
					XmlLabelHandler.GetMsg("DialogObj.Delete.Title"), 
					XmlLabelHandler.GetMsg("DialogObj.Delete.Text1") + " \"" + Object.LongLabel + "\" ?" , 
					"© WELVETEC-QUANENIX-PELTATEC");
			}
			else
			{
				frmBox = new DialogConfirmation(
					XmlLabelHandler.GetMsg("DialogObj.Delete.Title"), 
					XmlLabelHandler.GetMsg("DialogObj.Delete.Text2"), 
					"© WELVETEC-QUANENIX-PELTATEC");
			}
			
			// Under Mono the dialog refreshes this window, which rebuilds the list and drops its
			// selection, so the selected rows are kept before it shows.
			int[] selected = new int[listView.SelectedIndices.Count];
			listView.SelectedIndices.CopyTo(selected, 0);
			frmBox.ShowDialog();

			if (frmBox.DialogResult == DialogResult.Yes)
			{
				// Deleting from the highest selected index down keeps the lower indices valid. For
				// example, with rows 1 and 3 selected, row 3 is removed first, so row 1 has not
				// shifted.
				for (int i = selected.Length - 1; i >= 0; i--)
				{
					// Suppression de l'objectif dans la liste, matrices et matricules
					_project.RemoveObjective(selected[i]);
				}
				// Mettre à jour la liste et le graphe
				UpdateData();
				// The list is refreshed before the project-wide update, using the objective list
				// as it stands after removal.
				_project.UpdateAll();
			}
		}
		
		/// <summary>
		/// Envoyer la liste au clipboard
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">inutile</param>
		private void buttonCopyToClipboard_Click(object sender, System.EventArgs e)
		{
			SendToClipboard(listView.Font);
			InactivateButtons();
		}
		
		/// <summary>
		/// Signaler que cette fenêtre est refermée dans la gestion de l'environnement mdi parent
		/// </summary>
		/// <param name="sender">Référence sur la fenêtre elle-même</param>
		/// <param name="e">inutile</param>
		private void DialogObjectiveList_Closed(object sender, System.EventArgs e)
		{
			// The window is unregistered by its type name, the same string used to load its
			// labels.
			_project.WndClose(this.GetType().ToString());
		}
		
		/// <summary>
		/// Lancer l'impression
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">inutile</param>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			// Afficher le sablier
			this.Cursor = Cursors.WaitCursor;
			
			// Exporte vers Word
			WordDocumentEditor.DocumentEditor documentEditor = new WordDocumentEditor.DocumentEditor();
			// An empty or null template path skips loading the template. The same check appears in
			// the Word export.
			if (project.Template != null && project.Template != "")
			{
				documentEditor.LoadTemplate(project.Template, false);
			}
			project.ListTableExportToWord(documentEditor, listView);
			documentEditor.Close();
			// Close is called before Print, in that order, on the same editor.
			documentEditor.Print();
			
			// Inhiber le sablier
			this.Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Préparer le graphique de la liste pour impression
		/// </summary>
		/// <param name="sender">inutile</param>
		/// <param name="e">Instance de la classe PrintPageEventArgs</param>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			ExportToGraphics(e.Graphics);
		}

		/// <summary>
		/// Mettre à jour le nom des colonnes de la liste
		/// </summary>
		/// <param name="listView">Instance de la classe ListView</param>
		private void UpdateColumns(ListView listView)
		{
			// Enlever les colonnes de la liste
			int nbColumns = 0;
			listView.Columns.Clear();
			// This only counts, so the order of the Hashtable values does not matter here.
			foreach (bool isVisible in _columnsVisible.Values)
			{
				if (isVisible)
					nbColumns++;
			}
			// With no visible column the list is left without headers. UpdateData also returns
			// early, so it stays empty.
			if (nbColumns == 0)
				return;
			
			// Calculer la largeur de chaque colonne
			int columnWidth = listView.ClientSize.Width;
			if (nbColumns != 1)
			{
				// The order column keeps 30 pixels and the rest share what is left. For example, a
				// 630-pixel client area with all 5 columns gives (630 - 30) / 4 = 150 each.
				// Without the order column, 4 columns give 630 / 4 = 157.
				if ((bool)_columnsVisible[_columns[0]])
					columnWidth = (columnWidth - 30) / (nbColumns - 1);
				else
					columnWidth /= nbColumns;
			}
					
			// Ajouter les colonnes de la liste
			foreach (string column in _columns)
			{	
				if ((bool)_columnsVisible[column])
				{
					ColumnHeader Header = new ColumnHeader();
					Header.Text = column;
					// The order column stays 30 pixels wide even when it is the only visible
					// column.
					Header.Width  = (column == _columns[0]) ? 30 : columnWidth;
					listView.Columns.Add(Header);
				}
			}
		}
		
		/// <summary>
		/// Mettre à jour le lignes de la liste
		/// </summary>
		public void UpdateData(ListView listView)
		{
			// Traiter les boutons
			bool isSelected = (listView.SelectedIndices.Count == 1);
			if (isSelected)
			{
				buttonDelete.Enabled = true;
				buttonDetails.Enabled = true;
				int idx = listView.SelectedIndices[0];
				buttonUp.Enabled = (idx > 0);
				buttonDown.Enabled = (idx < listView.Items.Count);
			}
			else
			{
				buttonDelete.Enabled = false;
				buttonDetails.Enabled = false;
				buttonUp.Enabled = false;
				buttonDown.Enabled = false;
			}

			// Prépare la liste en fonction des colonnes
			UpdateColumns(listView);
				
			// Remplace les lignes
			listView.Items.Clear();
			Objective Object = null;
			int nbColumns = 0;
			string[] Data = null;

			// Compte le nombre de colonnes visibles affichées
			foreach (bool isVisible in _columnsVisible.Values)
			{
				if (isVisible)
					nbColumns++;
			}
			if (nbColumns == 0)
				return;
				
			for (int i = 0; i < _project.ObjectiveList.Count; i++)
			{
				Object = (Objective)ObjectiveList[i];
					
				// Ajouter un élément de liste
				Data = new string[nbColumns];

				int j = 0;
				for (int column = 0; column < _columns.Length; column++)
				{
					// j advances only for visible columns, so Data lines up with the headers that
					// UpdateColumns added.
					if((bool)_columnsVisible[_columns[column]])
					{
						if (_columns[column] == _labelHashTable["columnHeaderOrder"].ToString())
							Data[j++] = (i+1).ToString();
						else if (_columns[column] == _labelHashTable["columnHeaderLongLabel"].ToString())
							Data[j++] = Object.LongLabel;
						else if (_columns[column] == _labelHashTable["columnHeaderShortLabel"].ToString())
							Data[j++] = Object.ShortLabel;
						else if (_columns[column] == _labelHashTable["columnHeaderDescription"].ToString())
							Data[j++] = Object.Description;
						else if (_columns[column] == _labelHashTable["columnHeaderTopic"].ToString())
							Data[j++] = Object.Topic;
					}
				}
				
				ListViewItem item;
				
				// Odd rows (the 2nd, 4th and so on) get a light yellow background and the list
				// font. Even rows keep the defaults.
				if (i%2 == 1)
				{
					item = new ListViewItem(Data,0, this.ForeColor, Color.LightYellow, 
						InterfaceListViewElement.FontListView);
				}
				else
				{
					item = new ListViewItem(Data);
				}
				
				listView.Items.Add(item);
				
				// The list font is set again after each row, so it follows the shared
				// InterfaceListViewElement font.
				listView.Font = InterfaceListViewElement.FontListView;
			}
		}
		
		/// <summary>
		/// Mettre à jour le lignes de la liste
		/// </summary>
		public void UpdateData()
		{
			UpdateData(listView);
		}

		/// <summary>
		/// Redessinner la liste
		/// </summary>
		public override void Refresh()
		{
			UpdateData();
			base.Refresh ();
		}

		/// <summary>
		/// Importer la liste d'un fichier EXCEL
		/// </summary>
		public void ImportFromExcel()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// This is the number of known columns (5). It bounds both the column dialog and
				// the import row width.
				int width = _columns.GetLength(0);
				// Utiliser la classe EXCELDOCUMENTEDITOR
				ExcelDocumentEditor.DocumentEditor documentEditor = new ExcelDocumentEditor.DocumentEditor();
				
				// Ouvrir le fichier sans en faire le dite par défaut
				documentEditor.Open(false, dlg.FileName);

				// Récupérer les limites de la page Excel
				Rectangle zone = documentEditor.GetPossibleRectangle();
				// The editor is closed once the sheet bounds have been read. The same instance is
				// then passed on to ReadExcelAndImport for reading.
				documentEditor.Close();
				
				// Préparer la boite de dialogue de choix des colonnes
				DialogExcelFilePropertiesColumned dialogChoose = new DialogExcelFilePropertiesColumned();
				
				foreach (string item in _columns)
					dialogChoose.ItemAdd(item);
				
				ExcelTools.PaintExcelColumnDialog(dialogChoose, zone, width);
				
				dialogChoose.Filename = dlg.FileName;
			
					// Branchement de l'import Excel
				ReadExcelAndImport(dialogChoose, documentEditor, width);
			}
		}
		
		/// <summary>
		/// Appeler la boite de dialogue et récupérer les données fournies
		/// </summary>
		/// <param name="dialogChoose"></param>
		/// <param name="excelEditor"></param>
		/// <param name="width"></param>
		private void ReadExcelAndImport(DialogExcelFilePropertiesColumned dialogChoose, ExcelDocumentEditor.DocumentEditor excelEditor, int width)
		{
			if (dialogChoose.ShowDialog() == DialogResult.OK)
			{
				// Afficher le sablier
				this.Cursor = Cursors.WaitCursor;
				ArrayList columns = ExcelTools.ReadFromExcel(dialogChoose, excelEditor, width);
				FillObjectiveListWithImport(columns, width);
				Refresh();
				_project.UpdateAll();
				// Inhiber le sablier
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Récupérer les lignes de la liste d'objectifs
		/// </summary>
		/// <param name="columns">Colonnes du tableau Excel ordonnées</param>
		/// <param name="width">Largeur du tableau en colonnes</param>
		private void FillObjectiveListWithImport(ArrayList columns, int width)
		{
			int height = 0;
			
			// Récupère la hauteur du tableau de donnée Excel
			for (int i = 0; i < columns.Count; i++)
			{
				if (columns[i] != null)
				{
					// The row count is taken from the second dimension of the first non-null
					// column, and every other column is read with that same count. If every column
					// is null, height stays 0 and nothing is imported.
					height = ((object [,])columns[i]).GetLength(1);
					break;
				}
			}

			// Remplit les lignes des objectifs
			for (int h = 0; h < height; h++)
			{
				// Ligne de la liste d'objectifs
				string [] objective = new string [width];
				
				// Insère une valeur chaine vide par défaut si élément vide
				for (int i = 0; i < objective.GetLength(0); i++)
					objective[i] = "";

				// Remplit le tableau avec les valeurs trouvées dans le tableau Excel
				for (int w = 0; (w < objective.GetLength(0) && w < columns.Count); w++)
				{
					// Only index 0 of the first dimension is read. A null cell becomes "", the
					// same as a column that was not chosen.
					if (columns[w] != null)
						objective[w] = (((object [,])columns[w])[0, h] == null)
							? "" : ((object [,])columns[w])[0, h].ToString();
				}
				// activation de la méthode pour la liste des objectifs
				_project.AddObjective(objective[0], objective[1], objective[3], objective[2]);
			}
		}

		/// <summary>
		/// Exporter la liste vers Excel
		/// </summary>
		public void ExportToExcel()
		{
			bool propose = false;
			
			// Proposer l'enregistrement du fichier de sortie... si demandé
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Fichiers Excel (*.xlsx)|*.xlsx";
			// Since propose is false, this condition is true without showing the dialog, and the
			// SaveAs below is skipped.
			if (!propose || dlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Utiliser la classe EXCELDOCUMENTEDITOR
					ExcelDocumentEditor.DocumentEditor documentEditor = new ExcelDocumentEditor.DocumentEditor();
						
					documentEditor.New(true);
					documentEditor.ExportToExcel(listView, 2, 1);
					documentEditor.AdjustsSeparetelyCellsWidth(2, listView.Columns.Count + 2);
					documentEditor.Close();
					
					if (propose)
						documentEditor.SaveAs(dlg.FileName);
				}
				catch (Exception except)
				{
					// The full exception text is shown after the localized message.
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurExportExcel") + "\r\n\r\n" + except.ToString(),
						XmlLabelHandler.GetMsg("ErreurExcel"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// Fermer l'instance de cette fenêtre
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">inutile</param>
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Lancer l'exportation vers Word
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">Inutile</param>
		private void buttonExportWord_Click(object sender, System.EventArgs e)
		{
			WordDocumentEditor.DocumentEditor documentEditor = new WordDocumentEditor.DocumentEditor();
			if (project.Template != null && project.Template != "")
			{
				documentEditor.LoadTemplate(project.Template, true);
			}
			project.ListTableExportToWord(documentEditor, listView);
			documentEditor.Close();
		}

		/// <summary>
		/// Lancer l'opération d'import Excel
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">Inutile</param>
		private void buttonImportExcel_Click(object sender, System.EventArgs e)
		{
			ImportFromExcel();
		}
		
		/// <summary>
		/// Lancer l'exportation vers Excel
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">Inutile</param>
		private void buttonExportExcel_Click(object sender, System.EventArgs e)
		{
			ExportToExcel();
		}

		/// <summary>
		/// Afficher le menu de configuration de la liste
		/// </summary>
		/// <param name="sender">Bouton source de l'évennement</param>
		/// <param name="e">Inutile</param>
		private void buttonProperty_Click(object sender, System.EventArgs e)
		{
            int nbColumns = 0;
			// Appeler l'interface de l'objet dialogue pour saisir le paramétrage désiré
			DialogChooseImportExportData dlg = new DialogChooseImportExportData();
            for (int column = 0; column < _columns.Length; column++)
            {
                if ((bool)_columnsVisible[_columns[column]])
                {
                    nbColumns++;
                    dlg.ItemAdd(_columns[column], true);
                }
                else
                    dlg.ItemAdd(_columns[column], false);
            }

            // Select-all starts checked only when the list shows every column the visibility table
            // marks as visible.
            if (listView.Columns.Count == nbColumns)
                dlg.CheckBoxSelectAll.Checked = true;

			// Validation de la boite de dialogue affichée
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			// Appliquer la police et les colonnes cochées
			listView.Font = dlg.FontListView;
			// The chosen font is stored in the shared static, so other lists and later rebuilds
			// use it too.
			InterfaceListViewElement.FontListView = listView.Font;
			// GetItemChecked(column) relies on buttonProperty_Click having added the dialog items
			// in the same order as _columns. Reordering either loop would show or hide the wrong
			// columns.
			for (int column = 0; column < _columns.Length; column++)
				_columnsVisible[_columns[column]] = dlg.CheckedListBoxView.GetItemChecked(column);
			
			// Mettre à jour l'affichage en fonction du resultat obtenu dans la boite de dialogue
			UpdateData();

			// Inhiber les boutons après l'action
			InactivateButtons();
			
			// mettre à jour les listes du parent MDI      
			RefreshList();
		}

		/// <summary>
		/// Mettre a jour les listes du conteneur MDI parent
		/// </summary>
		// Mettre à jour les listes sur tous les écrans lancés
		private void RefreshList()
		{
			// Only MDI children named DialogActorList or DialogUserList are refreshed, so they
			// pick up the shared list font.
			for(int wndNum = 0; wndNum < project.ParentForm.MdiChildren.Length; wndNum++)
			{
				if(project.ParentForm.MdiChildren[wndNum].Name == "DialogActorList" ||
					project.ParentForm.MdiChildren[wndNum].Name == "DialogUserList")
				{
					project.ParentForm.MdiChildren[wndNum].Refresh ();
				}
			}
		}

		/// <summary>
		/// Inhiber les boutons de gestion de la liste
		/// </summary>
		private void InactivateButtons()
		{
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
			buttonDelete.Enabled = false;
			buttonDetails.Enabled = false;
		}

        private int CompMethod(object first, object second)
        {
            string cmpFirst = ((Objective)first).LongLabel;
            string cmpSecond = ((Objective)second).LongLabel;

            // This uses the culture-sensitive String.CompareTo, with the result normalized to -1,
            // 0 or 1. A null LongLabel on the first argument throws.
            int selector = cmpFirst.CompareTo(cmpSecond);
            if (selector == 0)
                return 0;
            if (selector < 0)
                return -1;
            else
                return 1;
        }

		private void buttonSort_Click(object sender, EventArgs e)
		{
			// The sort reorders the project's objective list in place by swapping neighbours with
			// MoveObjective, so that 2MAO follows the objectives. The dialog then rebuilds its rows
			// from that list.
			for (int n = _project.ObjectiveList.Count - 1; n > 0; n--)
				for (int i = 0; i < n; i++)
					if (CompMethod(_project.ObjectiveList[i], _project.ObjectiveList[i + 1]) == 1) MoveObjective(i, 1);
			UpdateData();
		}

		/// <summary>
		/// Accesseur d'instance sur la liste view
		/// </summary>
		public System.Windows.Forms.ListView LView
		{
			get { return listView;}
			// Replacing the list view does not rewire the event handlers connected to the designer
			// instance.
			set { listView = value;}
		}

		/// <summary>
		/// Accesseur d'instance sur le projet associé
		/// </summary>
		public Project project
		{
			get { return _project;}
			set { _project = value;}
		}
	}
}
