/*
 * A Windows Forms dialog that creates or edits an Objective of a Project, manages the project's
 * topic list, and exports or prints the entered values through a Word document editor. Each public
 * constructor builds the controls, loads a label table keyed by the form's type name, fills the
 * topic combo box from the project with UpdateData and, when editing, copies the chosen objective
 * into the text boxes. ApplyChanges is the shared gate: OK, export and print all run it first and
 * stop when the long or short name is empty. On OK an existing objective at _index is updated in
 * place, or a new one is added, and then the objective list window and every graph adaptor are
 * refreshed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Peltatec
{
	/// <summary>
	/// Summary description for DialogObjective.
	/// </summary>
	public class DialogObjective : System.Windows.Forms.Form
	{
		#region Fields
		/// <summary>
		/// Project that supplies the topic list and receives the objective; set by every public
		/// constructor before UpdateData reads it.
		/// </summary>
		private Project _project;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ColumnHeader columnHeaderOrder;
		private System.Windows.Forms.ColumnHeader columnHeaderShortName;
		private System.Windows.Forms.ColumnHeader columnHeaderBigName;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Position in the project's ObjectiveList of the objective being edited; -1 means a new
		/// objective, and AddOjective updates an existing entry only when this is zero or more.
		/// </summary>
		private int _index = -1;
		private System.Windows.Forms.Label labelTopic;
		private System.Windows.Forms.TextBox textBoxLongName;
		private System.Windows.Forms.TextBox textBoxShortName;
		private System.Windows.Forms.TextBox textBoxTopic;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonExport;

		// les hashTables pour les labels
		private Hashtable _labelHashTable = new Hashtable();
        private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private GroupBox groupBoxName;
        private GroupBox groupBoxEnjeu;
        private GroupBox groupBoxDescription;
        private Label label2;

        private Label LabelLongLabel;
        private Label LabelShortLabel;
        private Button ButtonRemoveTheme;
        private ComboBox comboBoxTopic;
        private Button ButtonAddTopic;
        private Button ButtonRemoveTopic;
        private Button buttonPrint;
		#endregion

        #region Constructors
        /// <summary>
        /// Builds the controls only; _project stays null and UpdateData is not called.
        /// </summary>
        private DialogObjective()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create a new Objective
        /// </summary>
        /// <param name="project">the project in which the modified object is</param>
        public DialogObjective(Project project)
        {
            // The label table must be loaded before GetLabels and the help call read it, and
            // _project must be set before UpdateData enumerates its topics.
            try
            {
                InitializeComponent();
                _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
                _project = project;
                textBoxTopic.Text = "";
                UpdateData();
                comboBoxTopic.SelectedItem = "";
                this.Activate();
                GetLabels();
                InterfaceHelp.DynamicHelp(this, _labelHashTable["this2"].ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Modify an existing Objective
        /// </summary>
        /// <param name="index">the index of the modified object</param>
        /// <param name="project">the project in which the modified object is</param>
        public DialogObjective(int index, Project project) {
			// GetLabels runs here before the objective is loaded, so the caption set below
			// replaces the plain one GetLabels wrote.
			try {
				InitializeComponent();

					_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

					_index = index;
					_project = project;

					// on met à jour les libellés de la fenêtre
					GetLabels();
				UpdateData();

				// An index outside 0..Count-1 leaves every field empty.
				if (_index >= 0 && _index < project.ObjectiveList.Count) {
					Objective objective = (Objective)project.ObjectiveList[index];
					textBoxShortName.Text = objective.ShortLabel;
					textBoxLongName.Text = objective.LongLabel;
					textBoxDescription.Text = objective.Description;
					textBoxTopic.Text = objective.Topic;
					// Selecting the topic raises SelectedIndexChanged, which copies the combo text
					// back into textBoxTopic.
					comboBoxTopic.SelectedItem = objective.Topic;
					// Caption is the "this2" label plus the names, e.g. long name Water quality
					// and short name WQ give: label : "Water quality (WQ)".
					this.Text = _labelHashTable["this2"].ToString() + " : \"" +objective.LongLabel + " (" + objective.ShortLabel + ")\"";
				} else {
					textBoxShortName.Text = "";
					textBoxLongName.Text = "";
					textBoxDescription.Text = "" ;
					textBoxTopic.Text = "" ;
					}

				InterfaceHelp.DynamicHelp(this, _labelHashTable["this2"].ToString());
			} catch {
			}
		}

        /// <summary>
        /// Modify an existing Objective which is indexed by a label
        /// </summary>
        /// <param name="project">the project in which the modified object is</param>
        /// <param name="label">the label of the modified object</param>
        public DialogObjective(Project project, string label)
        {
            try
            {
                InitializeComponent();

                _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

                _project = project;
                // The list's string indexer yields a position, which then goes through the same
                // range check as the index constructor.
                _index = _project.ObjectiveList[label];
                UpdateData(); 
                if (_index >= 0 && _index < project.ObjectiveList.Count)
                {
                    Objective objective = (Objective)project.ObjectiveList[_index];
                    textBoxShortName.Text = objective.ShortLabel;
                    textBoxLongName.Text = objective.LongLabel;
                    textBoxDescription.Text = objective.Description;
                    textBoxTopic.Text = objective.Topic;
                    comboBoxTopic.SelectedItem = objective.Topic;
                    this.Text = _labelHashTable["this2"].ToString() + " : \"" + objective.LongLabel + " (" + objective.ShortLabel + ")\"";
                }
                else
                {
                    textBoxShortName.Text = "";
                    textBoxLongName.Text = "";
                    textBoxDescription.Text = "";
                    textBoxTopic.Text = "";
                }

                // on met à jour les libellés de la fenêtre
                GetLabels();

                InterfaceHelp.DynamicHelp(this, _labelHashTable["this2"].ToString());
            }
            catch
            {
            }
        }
        #endregion

        #region Methods
        /// <summary>
		/// Change l'affichage selon les informations
		/// contenue dans le fichier XML
		/// </summary>
		private void GetLabels()
		{
			// Each control text is looked up by the control's own name, and tooltips by the button
			// name plus "TT"; these replace the designer's French defaults. A missing key gives
			// null and ToString throws.
			this.Text = _labelHashTable["this"].ToString();

            groupBoxName.Text = _labelHashTable["groupBoxName"].ToString();           
			LabelLongLabel.Text = _labelHashTable["LabelLongLabel"].ToString();
			LabelShortLabel.Text = _labelHashTable["LabelShortLabel"].ToString();
            groupBoxEnjeu.Text = _labelHashTable["groupBoxEnjeu"].ToString();
            label2.Text = _labelHashTable["label2"].ToString();
			labelTopic.Text = _labelHashTable["labelTopic"].ToString();
            ButtonAddTopic.Text = _labelHashTable["ButtonAddTopic"].ToString();
			ButtonRemoveTopic.Text = _labelHashTable["ButtonRemoveTopic"].ToString();
            groupBoxDescription.Text = _labelHashTable["groupBoxDescription"].ToString();
            toolTip1.SetToolTip(this.buttonExport, _labelHashTable["buttonExportTT"].ToString());
            toolTip1.SetToolTip(this.buttonPrint, _labelHashTable["buttonPrintTT"].ToString());
            buttonOK.Text = _labelHashTable["buttonOK"].ToString();
            buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogObjective));
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.columnHeaderOrder = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderShortName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBigName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.textBoxLongName = new System.Windows.Forms.TextBox();
			this.textBoxShortName = new System.Windows.Forms.TextBox();
			this.textBoxTopic = new System.Windows.Forms.TextBox();
			this.labelTopic = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.groupBoxName = new System.Windows.Forms.GroupBox();
			this.LabelLongLabel = new System.Windows.Forms.Label();
			this.LabelShortLabel = new System.Windows.Forms.Label();
			this.groupBoxEnjeu = new System.Windows.Forms.GroupBox();
			this.ButtonRemoveTopic = new System.Windows.Forms.Button();
			this.comboBoxTopic = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ButtonAddTopic = new System.Windows.Forms.Button();
			this.ButtonRemoveTheme = new System.Windows.Forms.Button();
			this.groupBoxDescription = new System.Windows.Forms.GroupBox();
			this.groupBoxName.SuspendLayout();
			this.groupBoxEnjeu.SuspendLayout();
			this.groupBoxDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(288, 391);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(200, 391);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnHeaderOrder
			// 
			this.columnHeaderOrder.Text = "n°";
			this.columnHeaderOrder.Width = 30;
			// 
			// columnHeaderShortName
			// 
			this.columnHeaderShortName.Width = 100;
			// 
			// columnHeaderBigName
			// 
			this.columnHeaderBigName.Width = 100;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Width = 346;
			// 
			// textBoxLongName
			// 
			this.textBoxLongName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLongName.Location = new System.Drawing.Point(80, 24);
			this.textBoxLongName.MaxLength = 256;
			this.textBoxLongName.Name = "textBoxLongName";
			this.textBoxLongName.Size = new System.Drawing.Size(256, 20);
			this.textBoxLongName.TabIndex = 1;
			this.textBoxLongName.Text = "";
			// 
			// textBoxShortName
			// 
			this.textBoxShortName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxShortName.Location = new System.Drawing.Point(80, 56);
			this.textBoxShortName.MaxLength = 10;
			this.textBoxShortName.Name = "textBoxShortName";
			this.textBoxShortName.Size = new System.Drawing.Size(128, 20);
			this.textBoxShortName.TabIndex = 2;
			this.textBoxShortName.Text = "";
			this.textBoxShortName.TextChanged += new System.EventHandler(this.LongName_TextChanged);
			// 
			// textBoxTopic
			// 
			this.textBoxTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTopic.Location = new System.Drawing.Point(96, 56);
			this.textBoxTopic.MaxLength = 20;
			this.textBoxTopic.Name = "textBoxTopic";
			this.textBoxTopic.Size = new System.Drawing.Size(152, 20);
			this.textBoxTopic.TabIndex = 4;
			this.textBoxTopic.Text = "";
			// 
			// labelTopic
			// 
			this.labelTopic.Location = new System.Drawing.Point(8, 56);
			this.labelTopic.Name = "labelTopic";
			this.labelTopic.Size = new System.Drawing.Size(88, 24);
			this.labelTopic.TabIndex = 11;
			this.labelTopic.Text = "Nom de l\'enjeu :";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDescription.Location = new System.Drawing.Point(8, 16);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(336, 160);
			this.textBoxDescription.TabIndex = 5;
			this.textBoxDescription.Text = "";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 423);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 16);
			this.label1.TabIndex = 21;
			this.label1.Text = "© Example-Lab-PELTATEC";
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExport.Image = ((System.Drawing.Image)(resources.GetObject("buttonExport.Image")));
			this.buttonExport.Location = new System.Drawing.Point(8, 392);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(32, 24);
			this.buttonExport.TabIndex = 0;
			this.toolTip1.SetToolTip(this.buttonExport, "Exporter vers Word...");
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
			this.buttonPrint.Location = new System.Drawing.Point(40, 392);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(32, 24);
			this.buttonPrint.TabIndex = 0;
			this.toolTip1.SetToolTip(this.buttonPrint, "Imprimer...");
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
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
			// groupBoxName
			// 
			this.groupBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxName.Controls.Add(this.textBoxLongName);
			this.groupBoxName.Controls.Add(this.textBoxShortName);
			this.groupBoxName.Controls.Add(this.LabelLongLabel);
			this.groupBoxName.Controls.Add(this.LabelShortLabel);
			this.groupBoxName.Location = new System.Drawing.Point(8, 8);
			this.groupBoxName.Name = "groupBoxName";
			this.groupBoxName.Size = new System.Drawing.Size(352, 88);
			this.groupBoxName.TabIndex = 0;
			this.groupBoxName.TabStop = false;
			this.groupBoxName.Text = "Nom";
			// 
			// LabelLongLabel
			// 
			this.LabelLongLabel.Location = new System.Drawing.Point(8, 24);
			this.LabelLongLabel.Name = "LabelLongLabel";
			this.LabelLongLabel.Size = new System.Drawing.Size(136, 16);
			this.LabelLongLabel.TabIndex = 6;
			this.LabelLongLabel.Text = "Intitulé long :";
			// 
			// LabelShortLabel
			// 
			this.LabelShortLabel.Location = new System.Drawing.Point(8, 56);
			this.LabelShortLabel.Name = "LabelShortLabel";
			this.LabelShortLabel.Size = new System.Drawing.Size(136, 16);
			this.LabelShortLabel.TabIndex = 7;
			this.LabelShortLabel.Text = "Intitulé court :";
			// 
			// groupBoxEnjeu
			// 
			this.groupBoxEnjeu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxEnjeu.Controls.Add(this.ButtonRemoveTopic);
			this.groupBoxEnjeu.Controls.Add(this.comboBoxTopic);
			this.groupBoxEnjeu.Controls.Add(this.textBoxTopic);
			this.groupBoxEnjeu.Controls.Add(this.label2);
			this.groupBoxEnjeu.Controls.Add(this.labelTopic);
			this.groupBoxEnjeu.Controls.Add(this.ButtonAddTopic);
			this.groupBoxEnjeu.Location = new System.Drawing.Point(8, 104);
			this.groupBoxEnjeu.Name = "groupBoxEnjeu";
			this.groupBoxEnjeu.Size = new System.Drawing.Size(352, 88);
			this.groupBoxEnjeu.TabIndex = 1;
			this.groupBoxEnjeu.TabStop = false;
			this.groupBoxEnjeu.Text = "Enjeu";
			// 
			// ButtonRemoveTopic
			// 
			this.ButtonRemoveTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonRemoveTopic.Location = new System.Drawing.Point(264, 56);
			this.ButtonRemoveTopic.Name = "ButtonRemoveTopic";
			this.ButtonRemoveTopic.Size = new System.Drawing.Size(72, 24);
			this.ButtonRemoveTopic.TabIndex = 0;
			this.ButtonRemoveTopic.Text = "Supprimer";
			this.ButtonRemoveTopic.Click += new System.EventHandler(this.ButtonRemoveTopic_Click);
			// 
			// comboBoxTopic
			// 
			this.comboBoxTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxTopic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTopic.Location = new System.Drawing.Point(128, 24);
			this.comboBoxTopic.Name = "comboBoxTopic";
			this.comboBoxTopic.Size = new System.Drawing.Size(120, 21);
			this.comboBoxTopic.TabIndex = 3;
			this.comboBoxTopic.SelectedIndexChanged += new System.EventHandler(this.comboBoxTopic_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 23);
			this.label2.TabIndex = 12;
			this.label2.Text = "Sélectionner un enjeu :";
			// 
			// ButtonAddTopic
			// 
			this.ButtonAddTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonAddTopic.Location = new System.Drawing.Point(264, 16);
			this.ButtonAddTopic.Name = "ButtonAddTopic";
			this.ButtonAddTopic.Size = new System.Drawing.Size(72, 24);
			this.ButtonAddTopic.TabIndex = 0;
			this.ButtonAddTopic.Text = "Ajouter";
			this.ButtonAddTopic.Click += new System.EventHandler(this.ButtonAddTopic_Click);
			// 
			// ButtonRemoveTheme
			// 
			this.ButtonRemoveTheme.Location = new System.Drawing.Point(0, 0);
			this.ButtonRemoveTheme.Name = "ButtonRemoveTheme";
			this.ButtonRemoveTheme.TabIndex = 0;
			// 
			// groupBoxDescription
			// 
			this.groupBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDescription.Controls.Add(this.textBoxDescription);
			this.groupBoxDescription.Location = new System.Drawing.Point(8, 200);
			this.groupBoxDescription.Name = "groupBoxDescription";
			this.groupBoxDescription.Size = new System.Drawing.Size(352, 184);
			this.groupBoxDescription.TabIndex = 2;
			this.groupBoxDescription.TabStop = false;
			this.groupBoxDescription.Text = "Description";
			// 
			// DialogObjective
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(368, 437);
			this.Controls.Add(this.groupBoxName);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.groupBoxDescription);
			this.Controls.Add(this.groupBoxEnjeu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(376, 464);
			this.Name = "DialogObjective";
			this.Text = "Editer un Objectif";
			this.groupBoxName.ResumeLayout(false);
			this.groupBoxEnjeu.ResumeLayout(false);
			this.groupBoxDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Method
		/// <summary>
		/// Returns false after showing an error box when the long or short name is empty; a null
		/// objective is only validated; otherwise the four text boxes are copied into the
		/// objective. Export and print pass a fresh Objective, so the project is left unchanged.
		/// </summary>
		private bool ApplyChanges(Objective objective)
		{
			// Only the empty string is rejected, so a name of spaces passes.
			if (textBoxLongName.Text == "" || textBoxShortName.Text == "")
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurChamp"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return false;
			}
  		        if (objective == null)
			{ 
				return true;
			}
   			objective.LongLabel = textBoxLongName.Text;
			objective.ShortLabel = textBoxShortName.Text;
			objective.Description = textBoxDescription.Text;
			objective.Topic = textBoxTopic.Text;
			return true;
		}

        /// <summary>
        /// Rebuilds the combo items from the keys of the project's TopicList; clearing first keeps
        /// repeated calls after add or remove from duplicating items. Keys equal to "" or a single
        /// space are skipped.
        /// </summary>
        private void UpdateData()
        {
            IDictionaryEnumerator tIdict = _project.TopicList.GetEnumerator();
            comboBoxTopic.Items.Clear();
            while (tIdict.MoveNext())
                if (tIdict.Key.ToString()!="" && tIdict.Key.ToString()!=" ")
                    comboBoxTopic.Items.Add((string)tIdict.Key);
        }

        /// <summary>
        /// Draws the title "Long (Short)" at the top in 14pt bold, then the description and topic
        /// lines in 11pt, each placed below the last by its measured height plus a gap. Example: a
        /// title 22 pixels high puts the description at 52. If font creation throws, the form's
        /// font is used.
        /// </summary>
        private void ExportToGraphics(System.Drawing.Graphics g)
        {
            if (textBoxLongName.Text != null && textBoxShortName.Text != null && textBoxDescription.Text != null && textBoxTopic.Text != null)
            {
                Font printFont = this.Font;
                Font printTitleFont = this.Font;
                try
                {
                    printFont = new System.Drawing.Font("Times New Roman", 11, System.Drawing.FontStyle.Regular);
                    printTitleFont = new System.Drawing.Font("Times New Roman", 14, System.Drawing.FontStyle.Bold);
                }
                catch
                {
                }

                // Draw string to screen.
                int top = 0;
                string printLine = textBoxLongName.Text + " (" + textBoxShortName.Text + ")";
                g.DrawString(printLine, printTitleFont, Brushes.DarkBlue, 0, 0);
                top += (int)g.MeasureString(printLine, printTitleFont).Height + 30;

                printLine = "Description : " + textBoxDescription.Text;
                g.DrawString(printLine, printFont, Brushes.DarkBlue, 0, top);
                top += (int)g.MeasureString(printLine, printFont).Height + 10;

                printLine = "Enjeu : " + textBoxTopic.Text;
                g.DrawString(printLine, printFont, Brushes.DarkBlue, 0, top);
                top += (int)g.MeasureString(printLine, printFont).Height + 5;

            }
        }

        /// <summary>
        /// Builds a throwaway Objective from the fields, opens a Word document editor, loads the
        /// project template when one is set, and lets the project write the objective with the
        /// given heading style names before closing the editor.
        /// </summary>
        private void ExportToWord()
        {
            // Export
            Objective objective = new Objective();

            // Apply Changes does not make sense when we only export but
            // it permits to check presence of inputs
            if (!ApplyChanges(objective)) return;

            WordDocumentEditor.DocumentEditor de = new WordDocumentEditor.DocumentEditor();
            if (_project.Template != null && _project.Template != "")
                de.LoadTemplate(_project.Template, true);

            _project.ObjectiveDetailedExportToWord(de, objective, "MicmacHeading3", "MicmacTextHeading3", true);
            de.Close();
        }
        #endregion

        #region Events handlers
        /// <summary>
        /// Validation failure returns before the dialog closes, so the user can correct the fields.
        /// </summary>
        private void AddOjective()
        {
            // add directly in the list if it does not already exist modify only if it already exist
            if (_index >= 0)
            {
                // Edits the list entry in place, so the project sees the change without re-adding
                // it.
                if (ApplyChanges((Objective)_project.ObjectiveList[_index]) == false) return;
            }
            else
            {
                Objective objective = new Objective();
                if (ApplyChanges(objective) == false) return;
                _project.AddObjective(objective);
            }
            // Set before Close so a caller of ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            Close();
            //reinitialiser la liste des objectifs
            Form objectiveList = (Form)_project.WndMap["Peltatec." + WndType.DialogObjectiveList];
            // The objective list window is found in the project's window map under "Peltatec."
            // plus the window type, and refreshed only when present.
            if (objectiveList != null)
                objectiveList.Refresh();
            
            //actualiser les graphes affichées
            foreach (GraphAdaptator gr in _project.getGraphAdaptatorList())
            {
                // Each graph adaptor is updated so displayed graphs reflect the new or changed
                // objective.
                gr.update();
            }
        }


		private void buttonOK_Click(object sender, System.EventArgs e)
		{
            try
            {
                AddOjective();
                // The result menu is activated once the project has more than one actor and at
                // least one objective.
                if (_project.ActorList.Count > 1 && _project.ObjectiveList.Count >0)
                    ((Peltatec)_project.ParentForm).ActivateMenuResult();
            }
            catch
            {
            }
        }

		/// <summary>
		/// buttonCancel also carries DialogResult.Cancel and is the form's CancelButton, so Escape
		/// gives the same result.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}



		private void LongName_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void buttonExport_Click(object sender, System.EventArgs e)
		{
            try
            {
                ExportToWord();
            }
            catch
            {
            }
		}

		/// <summary>
		/// Follows the same path as ExportToWord, but shows a wait cursor, passes false to
		/// LoadTemplate, and prints after closing the editor.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			// Export
			Objective objective = new Objective();

			// Apply Changes does not make sense when we only export but
			// it permits to check presence of inputs
			if (!ApplyChanges (objective)) return;

			this.Cursor = Cursors.WaitCursor;
			WordDocumentEditor.DocumentEditor de = new WordDocumentEditor.DocumentEditor();
			if (_project.Template != null && _project.Template != "")
				de.LoadTemplate(_project.Template, false);
			_project.ObjectiveDetailedExportToWord(de, objective , "MicmacHeading3", "MicmacTextHeading3", true);

			de.Close();
			de.Print();
			
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// OriginAtMargins is true, so the (0,0) that ExportToGraphics draws at is the top-left
		/// margin corner of the page.
		/// </summary>
		private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			ExportToGraphics(e.Graphics);
		}

		/// <summary>
		/// Empty or single-space names are not added, but the list is rebuilt either way; setting
		/// Text on the drop-down list then selects the matching topic.
		/// </summary>
		private void ButtonAddTopic_Click(object sender, System.EventArgs e)
		{
			if (textBoxTopic.Text!="" && textBoxTopic.Text!=" ")
				_project.TopicAdd(textBoxTopic.Text);
			UpdateData();
			comboBoxTopic.Text=textBoxTopic.Text;
		}

		private void comboBoxTopic_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Keeps textBoxTopic in step with the selection, since ApplyChanges reads the topic
            // from the text box, not from the combo box.
            textBoxTopic.Text = comboBoxTopic.Text;
        }

        /// <summary>
        /// Removes the selected topic, rebuilds the list and selects the first remaining one, which
        /// through SelectedIndexChanged also updates textBoxTopic.
        /// </summary>
        private void ButtonRemoveTopic_Click(object sender, System.EventArgs e)
        {
            _project.TopicRemove(comboBoxTopic.Text);
            UpdateData();
            if (comboBoxTopic.Items.Count != 0)
                comboBoxTopic.Text = (string)comboBoxTopic.Items[0]; 
        }
		#endregion
		#endregion
	}
}
