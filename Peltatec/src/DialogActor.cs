/*
 * Edits one actor of a project in a tabbed form that holds its names, description, three ordered
 * text lists (goals, strengths, weaknesses) and one interview. A constructor takes the actor as
 * new, by index, or by a label lookup in the project's actor list, and DialogFillField copies an
 * existing actor into the controls. The lists are edited only on screen. ApplyChanges copies them
 * back into an Actor in display order, and the OK handler then either replaces the actor at its
 * index or asks the project to add a new one. After that it refreshes the matrices and graphs that
 * depend on actors. Export and print build a Word document through DocumentEditor, and the print
 * document's page handler draws _actor with ExportToGraphics.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;

using Peltatec;
using WordDocumentEditor;

#endregion
namespace Peltatec
{
	/// <summary>
	/// Dialog box to manage Actor elements
	/// </summary>
	public class DialogActor : Form
	{
		#region Attributes

		private System.Windows.Forms.TabPage tabPageDefinition;
		private System.Windows.Forms.TabPage tabPageObjectives;
		private TabControl tabControl;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelLongName;
		private System.Windows.Forms.Label labelShortName;
		private System.Windows.Forms.Label labelDescription;
        /// <summary>
        /// The project's actor list. It is indexed by position to fetch an actor, and by label to
        /// get a position.
        /// </summary>
        private ElementList _actorList;
		/// <summary>
		/// The actor shown in the form. It is the entry read from _actorList at _indexActor, or a
		/// new Actor when there is no valid index.
		/// </summary>
		private Actor _actor ;
		/// <summary>
		/// -1 means a new actor. buttonOK_Click treats only values from 0 to Count-1 as an edit in
		/// place, and any other value adds a new actor.
		/// </summary>
		private int _indexActor =-1;
		private System.Windows.Forms.TextBox textBoxGoal;
		private System.Windows.Forms.ListView listViewGoal;
		private System.Windows.Forms.ColumnHeader columnHeaderOrder;
		private System.Windows.Forms.ColumnHeader columnHeaderShortName;
		private System.Windows.Forms.ColumnHeader columnHeaderBigName;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.Button buttonAddGoal;
		private System.Windows.Forms.Button buttonDeleteGoal;
		private System.Windows.Forms.TabPage tabPageInterview;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Label labelInterviewer;
		private System.Windows.Forms.Label labelcontacts;
		private System.Windows.Forms.Label labelSociety;
		private System.Windows.Forms.Label labelFonction;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.GroupBox groupBoxInterviewed;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.RichTextBox richTextBoxTranscription;
		private System.Windows.Forms.Label labelTranscription;
		private System.Windows.Forms.TextBox textBoxContact;
		private System.Windows.Forms.TextBox textBoxCompany;
		private System.Windows.Forms.TextBox textBoxFunction;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxInterviewer;
		/// <summary>
		/// Gives the actor list, the template, the export routine and the dependent matrices and
		/// graphs that buttonOK_Click refreshes.
		/// </summary>
		private Project _project;
		private System.Windows.Forms.RichTextBox Description;
		private System.Windows.Forms.TextBox ShortLabel;
		private System.Windows.Forms.TextBox LongLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.ColumnHeader columnHeaderBut;
		private System.Windows.Forms.ColumnHeader columnHeaderNum;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.TabPage tabPageStrong;
		private System.Windows.Forms.TabPage tabPageWeaknesses;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button buttonDeleteWeak;
		private System.Windows.Forms.Button buttonAddWeak;
		private System.Windows.Forms.ListView listViewWeaknesses;
		private System.Windows.Forms.Button buttonUpWeak;		
		private System.Windows.Forms.Button buttonDeleteStrength;
		private System.Windows.Forms.Button buttonAddStrength;
		private System.Windows.Forms.TextBox textBoxStrength;
		private System.Windows.Forms.ListView listViewStrengths;
		private System.Windows.Forms.ColumnHeader columnHeaderNum2;
		private System.Windows.Forms.ColumnHeader ColumnHeaderStrength;
		/// <summary>
		/// Keyed by control names plus "this" (base title) and "this2" (title prefix and help key).
		/// GetLabels replaces the whole table.
		/// </summary>
		private Hashtable _labelHashTable= new Hashtable();

		/// <summary>
		/// Bound to printDocument as its Document in InitializeComponent.
		/// </summary>
		private PrintDialog printDialog;

		/// <summary>
		/// Its PrintPage handler draws every page from _actor.
		/// </summary>
		private  PrintDocument printDocument;

		private System.Windows.Forms.Button buttonDownWeak;
		private System.Windows.Forms.Button buttonDownStrength;
		private System.Windows.Forms.Button buttonUpStrength;
		private System.Windows.Forms.TextBox textBoxWeaknesses;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for test
        /// </summary>
        private DialogActor()
        {
            // Builds only the controls. _project, _actorList and _actor stay null, and the
            // controls keep their designer texts.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for a new Object
        /// </summary>

        /// <param name="project">the Peltatec project file that contains all objects</param>
        public DialogActor(Project project)
        {

            // Any exception during setup is swallowed here, including a missing label key, so the
            // form can appear only partly set up.
            try
            {
                InitializeComponent();
                _project = project;
                _actorList = project.ActorList;

                // _indexActor keeps its -1 default, so OK goes down the add path.
                _actor = new Actor();

                // The arrows stay off until a list row is selected.
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
                GetLabels();
                // The "this2" label drives the help for this dialog.
                InterfaceHelp.DynamicHelp(this, _labelHashTable["this2"].ToString());
                Activate();
            }
            catch (Exception)
            {
            }

        }


		/// <summary>
		/// Methods to initialize DialogActor
		/// </summary>
		/// <param name="project">the Peltatec project file that contains all objects</param>
		public DialogActor(Project project, int index)
		{

			// A negative index gives a fresh Actor. A non-negative index is used directly on the
			// actor list.
			try
			{
				InitializeComponent();
				// GetLabels sets the base title first. The title with the actor names below must
				// come after it, or it would be overwritten.
				GetLabels();
				_project = project;
				_actorList = project.ActorList;
				_indexActor = index;
				if (index>= 0)
				{
					// DialogFillField needs _actor set first, because it reads every field from
					// it.
					_actor = (Actor) _actorList[_indexActor];
					DialogFillField();
					// With "this2" set to Actor, long label Sales and short label S, the title
					// becomes Actor "Sales (S)".
					this.Text =_labelHashTable["this2"].ToString()+" \""+_actor.LongLabel+" ("+_actor.ShortLabel+")\"";
				}
				else
				{
					_actor = new Actor();
				}

				InterfaceHelp.DynamicHelp(this, _labelHashTable["this2"].ToString());
			}
			catch (Exception)
			{
			}
		}


        /// <summary>
		/// Methods to initialize DialogActor.
		/// </summary>
		/// <param name="project">the Peltatec project file that contains all objects</param>
        public DialogActor(Project project, string label)
        {

            // Same flow as the index constructor, but the position comes from the label lookup.
            try
            {

                InitializeComponent();
                GetLabels();

                _project = project;
                _actorList = project.ActorList;

                // The actor is looked up by label. A negative result is treated like a new actor.
                _indexActor = _actorList[label];
                if (_indexActor >= 0)
                {
                    _actor = (Actor)_actorList[_indexActor];
                    DialogFillField();
                    // Same title format as the index constructor, so a rename shows only after the
                    // dialog is reopened.
                    this.Text = _labelHashTable["this2"].ToString() + " \"" + _actor.LongLabel + " (" + _actor.ShortLabel + ")\"";
                }
                else
                {
                    _actor = new Actor();
                }

                InterfaceHelp.DynamicHelp(this, _labelHashTable["this2"].ToString());
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Retrieve the labels/hints for the current language
		/// </summary>
		private void GetLabels()
		{
			// Labels are looked up by the full type name. The setters below need the controls, so
			// this must run after InitializeComponent.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

			//Title
			this.Text=_labelHashTable["this"].ToString();
			// Every key read here must exist. A missing one gives null, and ToString then throws,
			// which the calling constructor's catch swallows.
			this.tabPageDefinition.Text=_labelHashTable["tabPageDefinition"].ToString();
			this.labelLongName.Text=_labelHashTable["labelLongName"].ToString();
			this.labelShortName.Text=_labelHashTable["labelShortName"].ToString();
			this.labelDescription.Text=_labelHashTable["labelDescription"].ToString();
			this.tabPageObjectives.Text=_labelHashTable["tabPageObjectives"].ToString();
			columnHeaderNum.Text=_labelHashTable["columnHeaderNum"].ToString();
			columnHeaderBut.Text=_labelHashTable["columnHeaderBut"].ToString();
			this.tabPageStrong.Text=_labelHashTable["tabPageStrong"].ToString();
			this.ColumnHeaderStrength.Text=_labelHashTable["ColumnHeaderStrength"].ToString();
			// All three number columns share the columnHeaderNum text.
			columnHeaderNum2.Text=_labelHashTable["columnHeaderNum"].ToString();
			this.tabPageWeaknesses.Text=_labelHashTable["tabPageWeaknesses"].ToString();
			this.columnHeader2.Text=_labelHashTable["columnHeader2"].ToString();
			this.columnHeader1.Text=_labelHashTable["columnHeaderNum"].ToString();
			this.tabPageInterview.Text=_labelHashTable["tabPageInterview"].ToString();
			this.labelName.Text=_labelHashTable["labelName"].ToString();
			this.labelcontacts.Text=_labelHashTable["labelcontacts"].ToString();
			this.labelFonction.Text=_labelHashTable["labelFonction"].ToString();
			this.labelSociety.Text=_labelHashTable["labelSociety"].ToString();
			this.labelInterviewer.Text=_labelHashTable["labelInterviewer"].ToString();
			this.labelDate.Text=_labelHashTable["labelDate"].ToString();
			this.labelTranscription.Text=_labelHashTable["labelTranscription"].ToString();
			this.groupBoxInterviewed.Text=_labelHashTable["groupBoxInterviewed"].ToString();
			// The three Add buttons share one key, and the three Delete buttons below share
			// another.
			this.buttonAddGoal.Text=_labelHashTable["buttonAdd"].ToString();
			this.buttonAddStrength.Text=_labelHashTable["buttonAdd"].ToString();
			this.buttonAddWeak.Text=_labelHashTable["buttonAdd"].ToString();
			this.buttonDeleteGoal.Text=_labelHashTable["buttonDelete"].ToString();
			this.buttonDeleteStrength.Text=_labelHashTable["buttonDelete"].ToString();
			this.buttonDeleteWeak.Text=_labelHashTable["buttonDelete"].ToString();
			// These replace the tooltips that InitializeComponent set on the same buttons.
			this.toolTip1.SetToolTip(this.buttonExport,_labelHashTable["buttonExportTT"].ToString()); 
			this.toolTip1.SetToolTip(this.buttonPrint,_labelHashTable["buttonPrintTT"].ToString()); 
			this.buttonOK.Text=_labelHashTable["buttonOK"].ToString();
			this.buttonCancel.Text=_labelHashTable["buttonCancel"].ToString();
		}
		#endregion
		/// <summary>
		/// Methods to initialize DialogActor
		/// </summary>
		private void DialogFillField()
		{
		    // One reused row array feeds every item. This works because each ListViewItem takes
		    // the strings at construction, so overwriting row does not change items already added.
		    const int chunk = 2;
            // Two cells per row: the 1-based number and the text.
            string[] row = new string[chunk];
            // The goal count is read here, but ShortLabel, LongLabel and Description are filled
            // first.
            var n = _actor.GoalObjList.Count;
            ShortLabel.Text = _actor.ShortLabel;
            LongLabel.Text = _actor.LongLabel;
            Description.Text = _actor.Description;
			
            // For goals ["A","B"], the rows become ("1","A") and ("2","B").
            for (int i = 0; i < n; i++)
            {
                // Displayed numbers start at 1 while list indices start at 0.
                var j = i + 1;
                row[0] =  j + "";
                // Each entry is shown through ToString. ApplyChanges later stores the text back,
                // not the original object.
                row[1] = _actor.GoalObjList[i].ToString();
                listViewGoal.Items.Add(new ListViewItem(row));
            }

            // Strengths use the same two-cell layout as goals.
            var n2 = _actor.StrengthList.Count;
            for (int i = 0; i < n2; i++)
            {
                var j = i + 1;
                row[0] = j+"";
                row[1] = _actor.StrengthList[i].ToString();
                listViewStrengths.Items.Add(new ListViewItem(row));
            }

            // Weaknesses use the same two-cell layout as goals.
            var n3 = _actor.WeaknessList.Count;
            for (int i = 0; i < n3; i++)
            {
                var j = i + 1;
                row[0] = j+"";
                row[1] = _actor.WeaknessList[i].ToString();
                listViewWeaknesses.Items.Add(new ListViewItem(row));
            }
			// Only the interview at index 0 is ever shown. The save side also writes only index 0.
			DialogFillInterview(0);
		}

        /// <summary>
        /// Interview Informations
        /// </summary>
        /// <param name="index">Interview index</param>
        private void DialogFillInterview(int index)
        {
            // With no interview, the controls keep their current values, so the date picker shows
            // its default date.
            if (_actor.GetInterviewNb() != 0)
            {
                // This interview is read field by field into the controls. DialogSaveInterview
                // writes the same fields back.
                var interview = _actor.GetInterview(index);

                textBoxName.Text = interview.Interviewed;
                textBoxCompany.Text = interview.Company;
                textBoxContact.Text = interview.Contact;
                dateTimePicker.Value = interview.Date;
                textBoxFunction.Text = interview.Function;
                textBoxInterviewer.Text = interview.Interviewer;
                richTextBoxTranscription.Text = interview.Content;
            }
        }

        /// <summary>
        /// Save the Interview Informations
        /// </summary>
        /// <param name="index">Interview index</param>
        private void DialogSaveInterview(int index)
        {
            // An existing interview is overwritten in place. Otherwise one is added to _actor from
            // the controls.
            if (_actor.GetInterviewNb() != 0)
            {
                var interview = _actor.GetInterview(index);

                interview.Interviewed = textBoxName.Text;
                interview.Interviewer = textBoxInterviewer.Text;
                interview.Company = textBoxCompany.Text;
                interview.Contact = textBoxContact.Text;
                interview.Date = dateTimePicker.Value;
                interview.Function = textBoxFunction.Text;
                interview.Content = richTextBoxTranscription.Text;
            }
            else
                _actor.AddInterview(textBoxName.Text, textBoxInterviewer.Text, dateTimePicker.Value, richTextBoxTranscription.Text, textBoxFunction.Text, textBoxContact.Text, textBoxCompany.Text);
        }

		/// <summary>
		/// Save the Interview Informations
		/// </summary>
		/// <param name="index">Interview index</param>
		/// <param name="actor">Actor</param>
		private void DialogSaveInterview(int index, Actor actor)
		{
			// The count test and the in-place branch both use _actor. Only the add branch uses the
			// actor argument.
			if (_actor.GetInterviewNb() != 0)
			{
				Interview interview = _actor.GetInterview(index);

				interview.Interviewed = textBoxName.Text;
				interview.Interviewer = textBoxInterviewer.Text;
				interview.Company = textBoxCompany.Text;
				interview.Contact = textBoxContact.Text;
				interview.Date = dateTimePicker.Value;
				interview.Function=textBoxFunction.Text;
				interview.Content= richTextBoxTranscription.Text;
			}
			else
				actor.AddInterview(textBoxName.Text, textBoxInterviewer.Text, dateTimePicker.Value, richTextBoxTranscription.Text, textBoxFunction.Text, textBoxContact.Text, textBoxCompany.Text);
		}


        /// <summary>
        /// Releases designer components such as the tooltip along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer Code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change content with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogActor));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageDefinition = new System.Windows.Forms.TabPage();
			this.Description = new System.Windows.Forms.RichTextBox();
			this.ShortLabel = new System.Windows.Forms.TextBox();
			this.LongLabel = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelShortName = new System.Windows.Forms.Label();
			this.labelLongName = new System.Windows.Forms.Label();
			this.tabPageObjectives = new System.Windows.Forms.TabPage();
			this.buttonDown = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDeleteGoal = new System.Windows.Forms.Button();
			this.buttonAddGoal = new System.Windows.Forms.Button();
			this.listViewGoal = new System.Windows.Forms.ListView();
			this.columnHeaderNum = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBut = new System.Windows.Forms.ColumnHeader();
			this.textBoxGoal = new System.Windows.Forms.TextBox();
			this.tabPageStrong = new System.Windows.Forms.TabPage();
			this.buttonDownStrength = new System.Windows.Forms.Button();
			this.buttonUpStrength = new System.Windows.Forms.Button();
			this.textBoxStrength = new System.Windows.Forms.TextBox();
			this.buttonDeleteStrength = new System.Windows.Forms.Button();
			this.buttonAddStrength = new System.Windows.Forms.Button();
			this.listViewStrengths = new System.Windows.Forms.ListView();
			this.columnHeaderNum2 = new System.Windows.Forms.ColumnHeader();
			this.ColumnHeaderStrength = new System.Windows.Forms.ColumnHeader();
			this.tabPageWeaknesses = new System.Windows.Forms.TabPage();
			this.buttonDownWeak = new System.Windows.Forms.Button();
			this.buttonUpWeak = new System.Windows.Forms.Button();
			this.buttonDeleteWeak = new System.Windows.Forms.Button();
			this.buttonAddWeak = new System.Windows.Forms.Button();
			this.textBoxWeaknesses = new System.Windows.Forms.TextBox();
			this.listViewWeaknesses = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.tabPageInterview = new System.Windows.Forms.TabPage();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.labelDate = new System.Windows.Forms.Label();
			this.richTextBoxTranscription = new System.Windows.Forms.RichTextBox();
			this.labelTranscription = new System.Windows.Forms.Label();
			this.labelInterviewer = new System.Windows.Forms.Label();
			this.groupBoxInterviewed = new System.Windows.Forms.GroupBox();
			this.textBoxContact = new System.Windows.Forms.TextBox();
			this.labelcontacts = new System.Windows.Forms.Label();
			this.textBoxCompany = new System.Windows.Forms.TextBox();
			this.labelSociety = new System.Windows.Forms.Label();
			this.textBoxFunction = new System.Windows.Forms.TextBox();
			this.labelFonction = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxInterviewer = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.columnHeaderOrder = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderShortName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderBigName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonExport = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonPrint = new System.Windows.Forms.Button();
			this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.tabControl.SuspendLayout();
			this.tabPageDefinition.SuspendLayout();
			this.tabPageObjectives.SuspendLayout();
			this.tabPageStrong.SuspendLayout();
			this.tabPageWeaknesses.SuspendLayout();
			this.tabPageInterview.SuspendLayout();
			this.groupBoxInterviewed.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.tabControl.Controls.Add( this.tabPageDefinition );
			this.tabControl.Controls.Add( this.tabPageObjectives );
			this.tabControl.Controls.Add( this.tabPageStrong );
			this.tabControl.Controls.Add( this.tabPageWeaknesses );
			this.tabControl.Controls.Add( this.tabPageInterview );
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(448, 384);
			this.tabControl.TabIndex = 0;
			// 
			// tabPageDefinition
			// 
			this.tabPageDefinition.Controls.Add( this.Description );
			this.tabPageDefinition.Controls.Add( this.ShortLabel );
			this.tabPageDefinition.Controls.Add( this.LongLabel );
			this.tabPageDefinition.Controls.Add( this.labelDescription );
			this.tabPageDefinition.Controls.Add( this.labelShortName );
			this.tabPageDefinition.Controls.Add( this.labelLongName );
			this.tabPageDefinition.Location = new System.Drawing.Point(4, 22);
			this.tabPageDefinition.Name = "tabPageDefinition";
			this.tabPageDefinition.Size = new System.Drawing.Size(440, 358);
			this.tabPageDefinition.TabIndex = 0;
			this.tabPageDefinition.Text = "Définition";
			// 
			// Description
			// 
			this.Description.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.Description.Location = new System.Drawing.Point(0, 96);
			this.Description.Name = "Description";
			this.Description.Size = new System.Drawing.Size(440, 265);
			this.Description.TabIndex = 3;
			this.Description.Text = "";
			// 
			// ShortLabel
			// 
			this.ShortLabel.Location = new System.Drawing.Point(80, 48);
			this.ShortLabel.MaxLength = 10;
			this.ShortLabel.Name = "ShortLabel";
			this.ShortLabel.Size = new System.Drawing.Size(144, 20);
			this.ShortLabel.TabIndex = 2;
			this.ShortLabel.Text = "";
			// 
			// LongLabel
			// 
			this.LongLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.LongLabel.Location = new System.Drawing.Point(80, 16);
			this.LongLabel.MaxLength = 256;
			this.LongLabel.Name = "LongLabel";
			this.LongLabel.Size = new System.Drawing.Size(352, 20);
			this.LongLabel.TabIndex = 1;
			this.LongLabel.Text = "";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(8, 72);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(72, 23);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "Description :";
			// 
			// labelShortName
			// 
			this.labelShortName.Location = new System.Drawing.Point(8, 48);
			this.labelShortName.Name = "labelShortName";
			this.labelShortName.Size = new System.Drawing.Size(72, 23);
			this.labelShortName.TabIndex = 1;
			this.labelShortName.Text = "Intitulé court :";
			// 
			// labelLongName
			// 
			this.labelLongName.Location = new System.Drawing.Point(8, 16);
			this.labelLongName.Name = "labelLongName";
			this.labelLongName.Size = new System.Drawing.Size(72, 23);
			this.labelLongName.TabIndex = 0;
			this.labelLongName.Text = "Intitulé long :";
			// 
			// tabPageObjectives
			// 
			this.tabPageObjectives.Controls.Add( this.buttonDown );
			this.tabPageObjectives.Controls.Add( this.buttonUp );
			this.tabPageObjectives.Controls.Add( this.buttonDeleteGoal );
			this.tabPageObjectives.Controls.Add( this.buttonAddGoal );
			this.tabPageObjectives.Controls.Add( this.listViewGoal );
			this.tabPageObjectives.Controls.Add( this.textBoxGoal );
			this.tabPageObjectives.Location = new System.Drawing.Point(4, 22);
			this.tabPageObjectives.Name = "tabPageObjectives";
			this.tabPageObjectives.Size = new System.Drawing.Size(440, 358);
			this.tabPageObjectives.TabIndex = 1;
			this.tabPageObjectives.Text = "Buts & Objectifs";
			// 
			// buttonDown
			// 
			this.buttonDown.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.buttonDown.Enabled = false;
			this.buttonDown.Image = ((Image)(resources.GetObject("buttonDown.Image")));
			this.buttonDown.Location = new System.Drawing.Point( 400, 216 );
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(32, 56);
			this.buttonDown.TabIndex = 0;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.buttonUp.Enabled = false;
			this.buttonUp.Image = ((Image)(resources.GetObject("buttonUp.Image")));
			this.buttonUp.Location = new System.Drawing.Point( 400, 136 );
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(32, 56);
			this.buttonUp.TabIndex = 0;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// buttonDeleteGoal
			// 
			this.buttonDeleteGoal.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.buttonDeleteGoal.Location = new System.Drawing.Point(232, 32);
			this.buttonDeleteGoal.Name = "buttonDeleteGoal";
			this.buttonDeleteGoal.TabIndex = 3;
			this.buttonDeleteGoal.Text = "Supprimer";
			this.buttonDeleteGoal.Click += new System.EventHandler(this.buttonDeleteGoal_Click);
			// 
			// buttonAddGoal
			// 
			this.buttonAddGoal.Location = new System.Drawing.Point(120, 32);
			this.buttonAddGoal.Name = "buttonAddGoal";
			this.buttonAddGoal.TabIndex = 2;
			this.buttonAddGoal.Text = "Ajouter";
			this.buttonAddGoal.Click += new System.EventHandler(this.buttonAddGoal_Click);
			// 
			// listViewGoal
			// 
			this.listViewGoal.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.listViewGoal.BackColor = System.Drawing.SystemColors.Window;
			this.listViewGoal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeaderNum,
																							this.columnHeaderBut} );
			this.listViewGoal.FullRowSelect = true;
			this.listViewGoal.GridLines = true;
			this.listViewGoal.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewGoal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.listViewGoal.Location = new System.Drawing.Point(0, 70);
			this.listViewGoal.Name = "listViewGoal";
			this.listViewGoal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.listViewGoal.Size = new System.Drawing.Size(392, 288);
			this.listViewGoal.TabIndex = 0;
			this.listViewGoal.View = System.Windows.Forms.View.Details;
			this.listViewGoal.SelectedIndexChanged += new System.EventHandler(this.listViewGoal_SelectedIndexChanged);
			// 
			// columnHeaderNum
			// 
			this.columnHeaderNum.Width = 37;
			// 
			// columnHeaderBut
			// 
			this.columnHeaderBut.Text = "Buts & Objectifs";
			this.columnHeaderBut.Width = 351;
			// 
			// textBoxGoal
			// 
			this.textBoxGoal.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.textBoxGoal.Location = new System.Drawing.Point(0, 0);
			this.textBoxGoal.Name = "textBoxGoal";
			this.textBoxGoal.Size = new System.Drawing.Size(440, 20);
			this.textBoxGoal.TabIndex = 1;
			this.textBoxGoal.Text = "";
			this.textBoxGoal.Enter += new System.EventHandler(this.textBoxGoal_Enter);
			// 
			// tabPageStrong
			// 
			this.tabPageStrong.Controls.Add( this.buttonDownStrength );
			this.tabPageStrong.Controls.Add( this.buttonUpStrength );
			this.tabPageStrong.Controls.Add( this.textBoxStrength );
			this.tabPageStrong.Controls.Add( this.buttonDeleteStrength );
			this.tabPageStrong.Controls.Add( this.buttonAddStrength );
			this.tabPageStrong.Controls.Add( this.listViewStrengths );
			this.tabPageStrong.Location = new System.Drawing.Point(4, 22);
			this.tabPageStrong.Name = "tabPageStrong";
			this.tabPageStrong.Size = new System.Drawing.Size(440, 358);
			this.tabPageStrong.TabIndex = 2;
			this.tabPageStrong.Text = "Forces";
			// 
			// buttonDownStrength
			// 
			this.buttonDownStrength.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.buttonDownStrength.Enabled = false;
			this.buttonDownStrength.Image = ((Image)(resources.GetObject("buttonDownStrength.Image")));
			this.buttonDownStrength.Location = new System.Drawing.Point( 400, 216 );
			this.buttonDownStrength.Name = "buttonDownStrength";
			this.buttonDownStrength.Size = new System.Drawing.Size(32, 56);
			this.buttonDownStrength.TabIndex = 0;
			this.buttonDownStrength.Click += new System.EventHandler(this.buttonDownStrength_Click);
			// 
			// buttonUpStrength
			// 
			this.buttonUpStrength.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.buttonUpStrength.Enabled = false;
			this.buttonUpStrength.Image = ((Image)(resources.GetObject("buttonUpStrength.Image")));
			this.buttonUpStrength.Location = new System.Drawing.Point( 400, 136 );
			this.buttonUpStrength.Name = "buttonUpStrength";
			this.buttonUpStrength.Size = new System.Drawing.Size(32, 56);
			this.buttonUpStrength.TabIndex = 0;
			this.buttonUpStrength.Click += new System.EventHandler(this.buttonUpStrength_Click);
			// 
			// textBoxStrength
			// 
			this.textBoxStrength.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.textBoxStrength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxStrength.Location = new System.Drawing.Point(0, 0);
			this.textBoxStrength.Name = "textBoxStrength";
			this.textBoxStrength.Size = new System.Drawing.Size(440, 20);
			this.textBoxStrength.TabIndex = 1;
			this.textBoxStrength.Text = "";
			this.textBoxStrength.Enter += new System.EventHandler(this.textBoxStrength_Enter);
			// 
			// buttonDeleteStrength
			// 
			this.buttonDeleteStrength.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.buttonDeleteStrength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonDeleteStrength.Location = new System.Drawing.Point(232, 32);
			this.buttonDeleteStrength.Name = "buttonDeleteStrength";
			this.buttonDeleteStrength.TabIndex = 3;
			this.buttonDeleteStrength.Text = "Supprimer";
			this.buttonDeleteStrength.Click += new System.EventHandler(this.buttonDeleteStrength_Click);
			// 
			// buttonAddStrength
			// 
			this.buttonAddStrength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonAddStrength.Location = new System.Drawing.Point(120, 32);
			this.buttonAddStrength.Name = "buttonAddStrength";
			this.buttonAddStrength.TabIndex = 2;
			this.buttonAddStrength.Text = "Ajouter";
			this.buttonAddStrength.Click += new System.EventHandler(this.buttonAddStrength_Click);
			// 
			// listViewStrengths
			// 
			this.listViewStrengths.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.listViewStrengths.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeaderNum2,
																								this.ColumnHeaderStrength} );
			this.listViewStrengths.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.listViewStrengths.FullRowSelect = true;
			this.listViewStrengths.GridLines = true;
			this.listViewStrengths.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewStrengths.Location = new System.Drawing.Point(0, 70);
			this.listViewStrengths.MultiSelect = false;
			this.listViewStrengths.Name = "listViewStrengths";
			this.listViewStrengths.Size = new System.Drawing.Size(392, 288);
			this.listViewStrengths.TabIndex = 0;
			this.listViewStrengths.View = System.Windows.Forms.View.Details;
			this.listViewStrengths.SelectedIndexChanged += new System.EventHandler(this.listViewStrengths_SelectedIndexChanged);
			// 
			// columnHeaderNum2
			// 
			this.columnHeaderNum2.Width = 37;
			// 
			// ColumnHeaderStrength
			// 
			this.ColumnHeaderStrength.Text = "Forces";
			this.ColumnHeaderStrength.Width = 351;
			// 
			// tabPageWeaknesses
			// 
			this.tabPageWeaknesses.Controls.Add( this.buttonDownWeak );
			this.tabPageWeaknesses.Controls.Add( this.buttonUpWeak );
			this.tabPageWeaknesses.Controls.Add( this.buttonDeleteWeak );
			this.tabPageWeaknesses.Controls.Add( this.buttonAddWeak );
			this.tabPageWeaknesses.Controls.Add( this.textBoxWeaknesses );
			this.tabPageWeaknesses.Controls.Add( this.listViewWeaknesses );
			this.tabPageWeaknesses.Location = new System.Drawing.Point(4, 22);
			this.tabPageWeaknesses.Name = "tabPageWeaknesses";
			this.tabPageWeaknesses.Size = new System.Drawing.Size(440, 358);
			this.tabPageWeaknesses.TabIndex = 5;
			this.tabPageWeaknesses.Text = "Faiblesses";
			// 
			// buttonDownWeak
			// 
			this.buttonDownWeak.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.buttonDownWeak.Enabled = false;
			this.buttonDownWeak.Image = ((Image)(resources.GetObject("buttonDownWeak.Image")));
			this.buttonDownWeak.Location = new System.Drawing.Point( 400, 216 );
			this.buttonDownWeak.Name = "buttonDownWeak";
			this.buttonDownWeak.Size = new System.Drawing.Size(32, 56);
			this.buttonDownWeak.TabIndex = 0;
			this.buttonDownWeak.Click += new System.EventHandler(this.buttonDownWeak_Click);
			// 
			// buttonUpWeak
			// 
			this.buttonUpWeak.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.buttonUpWeak.Enabled = false;
			this.buttonUpWeak.Image = ((Image)(resources.GetObject("buttonUpWeak.Image")));
			this.buttonUpWeak.Location = new System.Drawing.Point( 400, 136 );
			this.buttonUpWeak.Name = "buttonUpWeak";
			this.buttonUpWeak.Size = new System.Drawing.Size(32, 56);
			this.buttonUpWeak.TabIndex = 0;
			this.buttonUpWeak.Click += new System.EventHandler(this.buttonUpWeak_Click);
			// 
			// buttonDeleteWeak
			// 
			this.buttonDeleteWeak.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.buttonDeleteWeak.Location = new System.Drawing.Point(232, 32);
			this.buttonDeleteWeak.Name = "buttonDeleteWeak";
			this.buttonDeleteWeak.TabIndex = 3;
			this.buttonDeleteWeak.Text = "Supprimer";
			this.buttonDeleteWeak.Click += new System.EventHandler(this.buttonDeleteWeak_Click);
			// 
			// buttonAddWeak
			// 
			this.buttonAddWeak.Location = new System.Drawing.Point(120, 32);
			this.buttonAddWeak.Name = "buttonAddWeak";
			this.buttonAddWeak.TabIndex = 2;
			this.buttonAddWeak.Text = "Ajouter";
			this.buttonAddWeak.Click += new System.EventHandler(this.buttonAddWeak_Click);
			// 
			// textBoxWeaknesses
			// 
			this.textBoxWeaknesses.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.textBoxWeaknesses.Location = new System.Drawing.Point(0, 0);
			this.textBoxWeaknesses.Name = "textBoxWeaknesses";
			this.textBoxWeaknesses.Size = new System.Drawing.Size(440, 20);
			this.textBoxWeaknesses.TabIndex = 1;
			this.textBoxWeaknesses.Text = "";
			this.textBoxWeaknesses.Enter += new System.EventHandler(this.textBoxWeaknesses_Enter);
			// 
			// listViewWeaknesses
			// 
			this.listViewWeaknesses.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.listViewWeaknesses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader1,
																								 this.columnHeader2} );
			this.listViewWeaknesses.FullRowSelect = true;
			this.listViewWeaknesses.GridLines = true;
			this.listViewWeaknesses.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewWeaknesses.Location = new System.Drawing.Point(0, 70);
			this.listViewWeaknesses.MultiSelect = false;
			this.listViewWeaknesses.Name = "listViewWeaknesses";
			this.listViewWeaknesses.Size = new System.Drawing.Size(392, 288);
			this.listViewWeaknesses.TabIndex = 0;
			this.listViewWeaknesses.View = System.Windows.Forms.View.Details;
			this.listViewWeaknesses.SelectedIndexChanged += new System.EventHandler(this.listViewWeaknesses_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 37;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Faiblesses";
			this.columnHeader2.Width = 350;
			// 
			// tabPageInterview
			// 
			this.tabPageInterview.Controls.Add( this.dateTimePicker );
			this.tabPageInterview.Controls.Add( this.labelDate );
			this.tabPageInterview.Controls.Add( this.richTextBoxTranscription );
			this.tabPageInterview.Controls.Add( this.labelTranscription );
			this.tabPageInterview.Controls.Add( this.labelInterviewer );
			this.tabPageInterview.Controls.Add( this.groupBoxInterviewed );
			this.tabPageInterview.Controls.Add( this.textBoxInterviewer );
			this.tabPageInterview.Location = new System.Drawing.Point(4, 22);
			this.tabPageInterview.Name = "tabPageInterview";
			this.tabPageInterview.Size = new System.Drawing.Size(440, 358);
			this.tabPageInterview.TabIndex = 4;
			this.tabPageInterview.Text = "Interview";
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.dateTimePicker.Location = new System.Drawing.Point(272, 80);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(168, 20);
			this.dateTimePicker.TabIndex = 6;
			// 
			// labelDate
			// 
			this.labelDate.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
			this.labelDate.Location = new System.Drawing.Point(232, 80);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(40, 16);
			this.labelDate.TabIndex = 8;
			this.labelDate.Text = "Date :";
			// 
			// richTextBoxTranscription
			// 
			this.richTextBoxTranscription.Anchor = ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.richTextBoxTranscription.Location = new System.Drawing.Point(0, 126);
			this.richTextBoxTranscription.Name = "richTextBoxTranscription";
			this.richTextBoxTranscription.Size = new System.Drawing.Size(440, 232);
			this.richTextBoxTranscription.TabIndex = 7;
			this.richTextBoxTranscription.Text = "";
			// 
			// labelTranscription
			// 
			this.labelTranscription.Location = new System.Drawing.Point(0, 104);
			this.labelTranscription.Name = "labelTranscription";
			this.labelTranscription.TabIndex = 6;
			this.labelTranscription.Text = "Retranscription :";
			// 
			// labelInterviewer
			// 
			this.labelInterviewer.Location = new System.Drawing.Point(8, 80);
			this.labelInterviewer.Name = "labelInterviewer";
			this.labelInterviewer.Size = new System.Drawing.Size(72, 23);
			this.labelInterviewer.TabIndex = 5;
			this.labelInterviewer.Text = "Interviewer :";
			// 
			// groupBoxInterviewed
			// 
			this.groupBoxInterviewed.Controls.Add( this.textBoxContact );
			this.groupBoxInterviewed.Controls.Add( this.labelcontacts );
			this.groupBoxInterviewed.Controls.Add( this.textBoxCompany );
			this.groupBoxInterviewed.Controls.Add( this.labelSociety );
			this.groupBoxInterviewed.Controls.Add( this.textBoxFunction );
			this.groupBoxInterviewed.Controls.Add( this.labelFonction );
			this.groupBoxInterviewed.Controls.Add( this.textBoxName );
			this.groupBoxInterviewed.Controls.Add( this.labelName );
			this.groupBoxInterviewed.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxInterviewed.Location = new System.Drawing.Point(0, 0);
			this.groupBoxInterviewed.Name = "groupBoxInterviewed";
			this.groupBoxInterviewed.Size = new System.Drawing.Size(440, 72);
			this.groupBoxInterviewed.TabIndex = 3;
			this.groupBoxInterviewed.TabStop = false;
			this.groupBoxInterviewed.Text = "Interviewé";
			// 
			// textBoxContact
			// 
			this.textBoxContact.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.textBoxContact.Location = new System.Drawing.Point(304, 16);
			this.textBoxContact.Name = "textBoxContact";
			this.textBoxContact.Size = new System.Drawing.Size(128, 20);
			this.textBoxContact.TabIndex = 2;
			this.textBoxContact.Text = "";
			// 
			// labelcontacts
			// 
			this.labelcontacts.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.labelcontacts.Location = new System.Drawing.Point(248, 16);
			this.labelcontacts.Name = "labelcontacts";
			this.labelcontacts.Size = new System.Drawing.Size(56, 16);
			this.labelcontacts.TabIndex = 6;
			this.labelcontacts.Text = "Contacts :";
			// 
			// textBoxCompany
			// 
			this.textBoxCompany.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.textBoxCompany.Location = new System.Drawing.Point(304, 45);
			this.textBoxCompany.Name = "textBoxCompany";
			this.textBoxCompany.Size = new System.Drawing.Size(128, 20);
			this.textBoxCompany.TabIndex = 4;
			this.textBoxCompany.Text = "";
			// 
			// labelSociety
			// 
			this.labelSociety.Anchor = ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right );
			this.labelSociety.Location = new System.Drawing.Point(248, 48);
			this.labelSociety.Name = "labelSociety";
			this.labelSociety.Size = new System.Drawing.Size(64, 16);
			this.labelSociety.TabIndex = 4;
			this.labelSociety.Text = "Entreprise :";
			// 
			// textBoxFunction
			// 
			this.textBoxFunction.Location = new System.Drawing.Point(88, 45);
			this.textBoxFunction.Name = "textBoxFunction";
			this.textBoxFunction.Size = new System.Drawing.Size(144, 20);
			this.textBoxFunction.TabIndex = 3;
			this.textBoxFunction.Text = "";
			// 
			// labelFonction
			// 
			this.labelFonction.Location = new System.Drawing.Point(8, 48);
			this.labelFonction.Name = "labelFonction";
			this.labelFonction.Size = new System.Drawing.Size(56, 16);
			this.labelFonction.TabIndex = 2;
			this.labelFonction.Text = "Fonction :";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(88, 16);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(144, 20);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.Text = "";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(80, 32);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Nom, Prénom :";
			// 
			// textBoxInterviewer
			// 
			this.textBoxInterviewer.Location = new System.Drawing.Point(88, 80);
			this.textBoxInterviewer.Name = "textBoxInterviewer";
			this.textBoxInterviewer.Size = new System.Drawing.Size(120, 20);
			this.textBoxInterviewer.TabIndex = 5;
			this.textBoxInterviewer.Text = "";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(368, 392);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right );
			this.buttonOK.Location = new System.Drawing.Point(280, 392);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// columnHeaderOrder
			// 
			this.columnHeaderOrder.Width = 30;
			// 
			// columnHeaderShortName
			// 
			this.columnHeaderShortName.Text = "Intitulé court";
			this.columnHeaderShortName.Width = 100;
			// 
			// columnHeaderBigName
			// 
			this.columnHeaderBigName.Text = "Intitulé long";
			this.columnHeaderBigName.Width = 100;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 346;
			// 
			// label1
			// 
			this.label1.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(8, 424);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// buttonExport
			// 
			this.buttonExport.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.buttonExport.Image = ((Image)(resources.GetObject("buttonExport.Image")));
			this.buttonExport.Location = new System.Drawing.Point(8, 392);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(32, 24);
			this.buttonExport.TabIndex = 8;
			this.toolTip1.SetToolTip(this.buttonExport, "Exporter vers Word...");
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left );
			this.buttonPrint.BackColor = System.Drawing.SystemColors.Control;
			this.buttonPrint.Image = ((Image)(resources.GetObject("buttonPrint.Image")));
			this.buttonPrint.Location = new System.Drawing.Point(40, 392);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(32, 24);
			this.buttonPrint.TabIndex = 9;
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
			// DialogActor
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(448, 438);
			this.Controls.Add( this.buttonPrint );
			this.Controls.Add( this.buttonExport );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.tabControl );
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(456, 465);
			this.Name = "DialogActor";
			this.Text = "Editer un Acteur";
			this.tabControl.ResumeLayout(false);
			this.tabPageDefinition.ResumeLayout(false);
			this.tabPageObjectives.ResumeLayout(false);
			this.tabPageStrong.ResumeLayout(false);
			this.tabPageWeaknesses.ResumeLayout(false);
			this.tabPageInterview.ResumeLayout(false);
			this.groupBoxInterviewed.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// Renumbers a list after a delete so the first column is again 1..n. The row texts are
		/// copied into a detached ListView first, because the list they come from is emptied below.
		/// </summary>
		private void UpdateListView(ListView list)
		{
			
			// This empty ListView is replaced at once by the clone two lines below.
			ListView listView= new ListView();
			string[] row = new string[2];
			// Read after the caller's Remove, so it counts the rows that remain.
			int nb = list.Items.Count;
			// The snapshot is needed because the Clear below empties the list that the texts come
			// from.
			listView = CloneListView(list);
			
			// Clearing and re-adding gives the numbers 1..n. For example, A,B,C with B deleted
			// become 1 A and 2 C.
			list.Items.Clear();
			for (int i=0;i<nb;i++)
			{
				int j= i+1;
				row[0]=j.ToString();
				// Only the text column is carried over. The number column is rebuilt from the
				// position.
				row[1]= listView.Items[i].SubItems[1].Text;
				// The shared row array is fine because each new ListViewItem takes its strings
				// when it is built.
				list.Items.Add(new ListViewItem(row));
			}
		}

		/// <summary>
		/// Builds a detached copy holding only the number and text columns, numbered 1..n in the
		/// current order.
		/// </summary>
		private ListView CloneListView(ListView list)
		{
			// Never shown on screen. It is only a holder for the texts.
			ListView cloneListView= new ListView();
			string[] row = new string[2];
			int n = list.Items.Count;
			for (int i=0;i<n;i++)
			{
				int j= i+1;
				row[0]=j.ToString();
				// Reads SubItems[1], so each row needs a second cell. Every row added in this form
				// has one.
				row[1]= list.Items[i].SubItems[1].Text;
				cloneListView.Items.Add(new ListViewItem(row));
			}
			return cloneListView;
		}

		/// <summary>
		/// The arrows are disabled below whether or not anything was deleted.
		/// </summary>
		private void buttonDeleteGoal_Click(object sender, System.EventArgs e)
		{
			// Only the first selected goal is removed. The rest are then renumbered.
			if (listViewGoal.SelectedItems.Count > 0)
			{
				// The goal list allows more than one selected row, but only SelectedItems[0] is
				// removed.
				listViewGoal.SelectedItems[0].Remove();
				UpdateListView(listViewGoal);
			}
			// The selected row is gone, so both arrows are switched off.
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
		}

		private void buttonAddGoal_Click(object sender, System.EventArgs e)
		{
			// Empty text is ignored. A new row is numbered Count+1, so numbering stays 1..n.
			if(textBoxGoal.Text!= "")
			{
				// A fresh array is made for each click.
				string[] row = new string[2];
				int nb = listViewGoal.Items.Count+1;
				row[0]=nb.ToString();
				row[1]=textBoxGoal.Text;

				// For example, with two goals the new row is numbered 3.
				listViewGoal.Items.Add(new ListViewItem(row));
				textBoxGoal.Text="";
			}
			// Adding or deleting clears the arrow buttons, since the selection may no longer point
			// where they assumed.
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
		}

		/// <summary>
		/// Same steps as adding a goal, applied to strengths and their arrows.
		/// </summary>
		private void buttonAddStrength_Click(object sender, System.EventArgs e)
		{
			if(textBoxStrength.Text!= "")
			{
				string[] row = new string[2];
				int nb = listViewStrengths.Items.Count+1;
				row[0]=nb.ToString();
				row[1]=textBoxStrength.Text;

				listViewStrengths.Items.Add(new ListViewItem(row));
				textBoxStrength.Text="";
			}
			// Turned off whether or not a row was added.
			buttonUpStrength.Enabled = false;
			buttonDownStrength.Enabled = false;
		}

		/// <summary>
		/// Same steps as deleting a goal, applied to strengths.
		/// </summary>
		private void buttonDeleteStrength_Click(object sender, System.EventArgs e)
		{
			if (listViewStrengths.SelectedItems.Count > 0)
			{
				listViewStrengths.SelectedItems[0].Remove();
				// Renumbers what remains so the first column reads 1..n again.
				UpdateListView(listViewStrengths);
			}
			buttonUpStrength.Enabled = false;
			buttonDownStrength.Enabled = false;
		}

		private void buttonAddWeaknesses_Click(object sender, System.EventArgs e)
		{
			if(textBoxWeaknesses.Text!= "")
			{
				string[] row = new string[2];
				int nb = listViewWeaknesses.Items.Count+1;
				row[0]=nb.ToString();
				row[1]=textBoxWeaknesses.Text;

				listViewWeaknesses.Items.Add(new ListViewItem(row));
				textBoxWeaknesses.Text="";
			}
		}

		private void buttonDeleteWeaknesses_Click(object sender, System.EventArgs e)
		{
			if (listViewWeaknesses.SelectedItems.Count > 0)
			{
				listViewWeaknesses.SelectedItems[0].Remove();
				UpdateListView(listViewWeaknesses);
			}
		}

		/// <summary>
		/// fill an Actor with the values of Actor DialogBox
		/// </summary>
		/// <param name="actor">Actor</param>
		/// <returns></returns>
		private bool ApplyChanges(Actor actor)
		{
			// Only the two names are required. Description and the lists may be empty.
			if(ShortLabel.Text == "" ||  LongLabel.Text=="")
			{
				// The message texts are looked up by key in the label handler.
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurChamp"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			// A null actor means validation only. The names passed, so true is returned without
			// writing anything.
			if ( actor == null )
				return true;

			// Only these fields and the three lists are written. The interview is handled by
			// DialogSaveInterview.
			actor.ShortLabel = ShortLabel.Text;
			actor.LongLabel = LongLabel.Text;
			actor.Description = Description.Text;
			// The three lists are cleared and refilled from the text column in on-screen order.
			// This is how reordering with the arrow buttons is kept; the number column is never
			// stored.
			actor.GoalObjList.Clear();
			actor.StrengthList.Clear();
			actor.WeaknessList.Clear();
			// For on-screen rows (1,"X") and (2,"Y"), GoalObjList becomes ["X","Y"].
			for (int i=0; i<listViewGoal.Items.Count ; i++)
			{
				actor.GoalObjList.Add(listViewGoal.Items[i].SubItems[1].Text);
			}
			for (int i=0; i<listViewStrengths.Items.Count ; i++)
			{
				actor.StrengthList.Add(listViewStrengths.Items[i].SubItems[1].Text);
			}
			for (int i=0; i<listViewWeaknesses.Items.Count ; i++)
			{
				actor.WeaknessList.Add(listViewWeaknesses.Items[i].SubItems[1].Text);
			}
			return true;
		}

        /// <summary>
        /// Save change in the current Actor.
        /// Actor can be added or edited.
        /// </summary>
        /// <param name="sender">DialogActor</param>
        /// <param name="e">OK Event</param>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Any exception in the save or refresh steps is swallowed by the empty catch below.
			try
			{
				// Nothing is saved when validation fails, and a modal dialog stays open.
				if(!ApplyChanges(_actor))
					return;
				// This is set before the save steps, so the caller reads OK even if a later step
				// throws.
				DialogResult=DialogResult.OK;
				// An index inside the actor list means this dialog edits an existing actor, which
				// is written back in place together with its first interview. Any other index adds
				// a new actor.
				if (_indexActor >= 0 && _indexActor< _project.ActorList.Count)
				{
					// Writes the interview fields into _actor's first interview, or adds one to
					// _actor.
					DialogSaveInterview(0);
					// Stores _actor back at the same position.
					_project.ActorList[_indexActor] = _actor;
				}
				else
				{
					// The new actor is built by the project from the validated fields. Its
					// interview is then attached to the returned instance, not to _actor.
					Actor actor = _project.AddActor(ShortLabel.Text, LongLabel.Text, Description.Text, _actor.GoalObjList, _actor.StrengthList, _actor.WeaknessList);
					// The interview goes onto the actor that AddActor returned, through the
					// two-argument overload.
					DialogSaveInterview(0,actor);
					// Results become available only once there are at least two actors and one
					// objective.
					if (_project.ActorList.Count > 1 && _project.ObjectiveList.Count > 0)
					{
						((Peltatec)_project.ParentForm).ActivateMenuResult();
					}
				}
				// After closing, dependent views are refreshed. The open actor list window is
				// repainted if there is one, both computed matrices re-check their observers, and
				// every graph is updated.
				Close();
				//Refresh
				Form dialogBox = (Form)_project.WndMap[ "Peltatec."+WndType.DialogActorList];
				// The refresh is skipped when the lookup found no window.
				if (dialogBox != null)
					dialogBox.Refresh();
				//Update the validity of results
				((MatrixComputed)_project.Provide(MatrixType.Matrix2MAO)).inspectObervers();
				((MatrixComputed)_project.Provide(MatrixType.MatrixMID)).inspectObervers();

				//update graphs
				foreach (GraphAdaptator graphAdaptator in _project.getGraphAdaptatorList())
				{
					// Each graph adaptor is updated after the matrices have re-checked their
					// observers.
					graphAdaptator.update();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Escape also lands here, because the form's CancelButton is this button.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves without applying anything, so _actor and the project stay unchanged.
			DialogResult=DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Exports _actor, which holds the loaded or last applied values, not the unsaved text in
		/// the dialog. A non-empty project template is loaded first.
		/// </summary>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			// Each export uses a new editor, which is closed at the end of this handler.
			DocumentEditor documentEditor = new DocumentEditor();
			if (_project.Template != null && _project.Template != "")
			{
				// The second argument is true here but false in buttonPrint_Click.
				documentEditor.LoadTemplate(_project.Template,true);
			}
			// The heading style names are passed through to the project's export routine as they
			// stand.
			_project.ActorDetailedExportToWord(documentEditor,_actor,"MicmacHeading4","MicmacTextHeading3",true);
			// Closed right after the export, with no print step.
			documentEditor.Close();
		}

        /// <summary>
        /// Export an Actor into Graphics
        /// </summary>
        /// <param name="g">Graphics</param>
		void ExportToGraphics(Graphics g)
		{
			// Nothing is drawn if any of the three strings is null. Empty strings are still drawn.
			if( _actor.LongLabel != null && _actor.ShortLabel   != null && _actor.Description != null )
			{
				// Both fonts start as the form's font and are kept as fallbacks.
				Font font  = this.Font;
				Font fontb = this.Font;
				
				// If the Times New Roman fonts cannot be created, both fonts stay the form's font.
				try
				{
					font = new Font("Times New Roman", 11, FontStyle.Regular);
					fontb = new Font("Times New Roman", 14, FontStyle.Bold);
				}
				catch
				{
				}
		    		
				// The vertical position in page units. Every drawn line moves it down.
				int     top = 0;
				string  s   = _actor.LongLabel + " (" + _actor.ShortLabel + ")";
				
				// The title uses the bold font at the page origin. With OriginAtMargins set, the
				// origin is the margin corner.
				g.DrawString(s, fontb, Brushes.DarkBlue, 0, 0);
				// Each line moves the cursor down by its measured height plus a gap. For example,
				// a title 22 high puts the description at top 52.
				top += (int)g.MeasureString(s, fontb).Height + 30;
		    		
				s = _actor.Description;
				
				g.DrawString(s, font, Brushes.DarkBlue, 0, top);
				// The gap after the description is 10, and the gaps after list lines are 5.
				top += (int)g.MeasureString(s, font).Height + 10;		

				s = "Buts & Objectifs :";
				
				g.DrawString(s, font, Brushes.DarkBlue, 0, top);
				top += (int)g.MeasureString(s, font).Height + 5;		

				// Each goal is drawn on its own line, prefixed by a tab and a dash.
				foreach(string obj in _actor.GoalObjList)
				{
					s = "\t- " + obj;
					
					g.DrawString(s, font, Brushes.DarkBlue, 0, top);
					top += (int)g.MeasureString(s, font).Height + 5;		
				}
			    
				// An extra 10 units separates each section.
				top += 10;		


				s = "Forces :";
				
				g.DrawString(s, font, Brushes.DarkBlue, 0, top);
				top += (int)g.MeasureString(s, font).Height + 5;		

				// Strengths are laid out the same way as goals.
				foreach(string obj in _actor.StrengthList)
				{
					s = "\t- " + obj;
					
					g.DrawString(s, font, Brushes.DarkBlue, 0, top);
					top += (int)g.MeasureString(s, font).Height + 5;		
				}
			    
				top += 10;		

				s = "Faiblesses :";
				
				g.DrawString(s, font, Brushes.DarkBlue, 0, top);
				top += (int)g.MeasureString(s, font).Height + 5;		

				// Weaknesses are laid out the same way as goals.
				foreach(string obj in _actor.WeaknessList)
				{
					s = "\t- " + obj;
					
					g.DrawString(s, font, Brushes.DarkBlue, 0, top);
					top += (int)g.MeasureString(s, font).Height + 5;		
				}
			    
				top += 10;		
			}

		}

		/// <summary>
		/// Prints through Word from a fresh Actor filled from the dialog. Unsaved edits are printed
		/// without touching _actor, and invalid names stop the print.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			// ApplyChanges fills this actor with the names, description and lists, but not the
			// interview fields.
			Actor actor = new Actor();
			if(!ApplyChanges(actor))
				return;
			// Set before the document is built. It is reset at the end of the handler.
			Cursor = Cursors.WaitCursor;
			
			DocumentEditor documentEditor = new DocumentEditor();
			if (_project.Template != null && _project.Template != "")
			{
				// Here the template is loaded with false, while export passes true.
				documentEditor.LoadTemplate(_project.Template,false);
			}
			// The same export as buttonExport uses, but with a different heading style name. The
			// document is closed before Print is called on it.
			_project.ActorDetailedExportToWord(documentEditor,actor,"MicmacHeading3","MicmacTextHeading3",true);

			documentEditor.Close();
			// Called on the same editor after Close.
			documentEditor.Print();

			Cursor = Cursors.Default;	
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Each printed page is drawn by ExportToGraphics from _actor.
			ExportToGraphics(e.Graphics);
		}

		/// <summary>
		/// Moves the selected goal one row up. The clone is inserted before the row above, which
		/// pushes the original to index+1, where it is removed. For example, rows A,B,C with C
		/// selected become A,C',B,C and then A,C',B.
		/// </summary>
		private void buttonUp_Click(object sender, System.EventArgs e)
		{
			// A first-row selection or an empty selection shows the error and leaves the list
			// unchanged.
			if (listViewGoal.SelectedItems.Count != 0 && listViewGoal.SelectedIndices[0] != 0)
			{
				// The index is read before the insert, because the insert shifts the original to
				// index+1.
				int index = listViewGoal.SelectedIndices[0];
				// The clone keeps both cell texts, including the old number.
				ListViewItem Up = (ListViewItem)listViewGoal.SelectedItems[0].Clone();
				listViewGoal.Items.Insert(listViewGoal.SelectedIndices[0]-1, Up);
				listViewGoal.Items.RemoveAt(index+1);
				// Selecting the moved row fires SelectedIndexChanged, which sets the arrows again
				// for the new position.
				listViewGoal.Items[index-1].Selected=true;
				// Swaps the number cells so the first column still reads 1..n after the move.
				string str = listViewGoal.Items[index-1].SubItems[0].Text;
				// For example, with A,C',B after the move, C' reads 3 and B reads 2. After the
				// swap, C' reads 2 and B reads 3.
				listViewGoal.Items[index-1].SubItems[0].Text = listViewGoal.Items[index ].SubItems[0].Text;
				listViewGoal.Items[index].SubItems[0].Text = str;
			}
			else
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
		}

		/// <summary>
		/// Moves the selected goal one row down. The clone goes in two places further on, after the
		/// next row, and then the original is removed so the clone ends up at index+1. For example,
		/// rows A,B,C with A selected become A,B,A',C and then B,A',C.
		/// </summary>
		private void buttonDown_Click(object sender, System.EventArgs e)
		{
			// The last row cannot move down. Index Items.Count-1 fails this test and gets the
			// selection error instead.
			if (listViewGoal.SelectedItems.Count != 0 && listViewGoal.SelectedIndices[0] < listViewGoal.Items.Count-1)
			{
				// The index is read before the insert. RemoveAt then deletes the original at this
				// same position.
				int index = listViewGoal.SelectedIndices[0];
				ListViewItem Down = (ListViewItem)listViewGoal.SelectedItems[0].Clone();
				// When the second-to-last row moves, index+2 equals Count. For example, with 3
				// rows and index 1, the insert at 3 appends at the end.
				listViewGoal.Items.Insert(listViewGoal.SelectedIndices[0]+2, Down);
				listViewGoal.Items.RemoveAt(index);
				listViewGoal.Items[index+1].Selected=true;
				// The items moved but their number cells went with them, so the first-column texts
				// are swapped back. This keeps the numbers in 1..n top to bottom.
				string str = listViewGoal.Items[index+1].SubItems[0].Text;
				// With B,A',C after the move, A' reads 1 and B reads 2. After the swap, A' reads 2
				// and B reads 1.
				listViewGoal.Items[index+1].SubItems[0].Text = listViewGoal.Items[index].SubItems[0].Text;
				listViewGoal.Items[index].SubItems[0].Text = str;
			}
			else
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
		}

		/// <summary>
		/// Same steps as adding a goal, applied to weaknesses and their arrows.
		/// </summary>
		private void buttonAddWeak_Click(object sender, System.EventArgs e)
		{
			if(textBoxWeaknesses.Text!= "")
			{
				string[] row = new string[2];
				int nb = listViewWeaknesses.Items.Count+1;
				row[0]=nb.ToString();
				row[1]=textBoxWeaknesses.Text;

				listViewWeaknesses.Items.Add(new ListViewItem(row));
				textBoxWeaknesses.Text="";
			}
			// Turned off whether or not a row was added.
			buttonUpWeak.Enabled = false;
			buttonDownWeak.Enabled = false;
		}

		/// <summary>
		/// Same steps as deleting a goal, applied to weaknesses.
		/// </summary>
		private void buttonDeleteWeak_Click(object sender, System.EventArgs e)
		{
			if (listViewWeaknesses.SelectedItems.Count > 0)
			{
				listViewWeaknesses.SelectedItems[0].Remove();
				UpdateListView(listViewWeaknesses);
			}
			buttonUpWeak.Enabled = false;
			buttonDownWeak.Enabled = false;
		}

		private void buttonUpWeak_Click(object sender, System.EventArgs e)
		{
			// An empty selection does nothing here, while a first-row selection shows the error.
			if (listViewWeaknesses.SelectedItems.Count > 0)
			{
				if (listViewWeaknesses.SelectedItems.Count != 0 && listViewWeaknesses.SelectedIndices[0] != 0)
				{
					int index = listViewWeaknesses.SelectedIndices[0];
					ListViewItem Up = (ListViewItem)listViewWeaknesses.SelectedItems[0].Clone();
					// The insert, the removal and the number swap follow the goal move up.
					listViewWeaknesses.Items.Insert(listViewWeaknesses.SelectedIndices[0]-1, Up);
					listViewWeaknesses.Items.RemoveAt(index+1);
					listViewWeaknesses.Items[index-1].Selected=true;
					string str = listViewWeaknesses.Items[index-1].SubItems[0].Text;
					listViewWeaknesses.Items[index-1].SubItems[0].Text = listViewWeaknesses.Items[index ].SubItems[0].Text;
					listViewWeaknesses.Items[index].SubItems[0].Text = str;
				}
				else
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same move down as for goals, applied to weaknesses.
		/// </summary>
		private void buttonDownWeak_Click(object sender, System.EventArgs e)
		{
			// Unlike the goal version, an empty selection does nothing here and shows no error.
			if (listViewWeaknesses.SelectedItems.Count > 0)
			{
				// A last-row selection shows the selection error.
				if (listViewWeaknesses.SelectedItems.Count != 0 && listViewWeaknesses.SelectedIndices[0] < listViewWeaknesses.Items.Count-1)
				{
					int index = listViewWeaknesses.SelectedIndices[0];
					ListViewItem Down = (ListViewItem)listViewWeaknesses.SelectedItems[0].Clone();
					// Inserted two places on, then the original at index is removed, so the clone
					// ends at index+1.
					listViewWeaknesses.Items.Insert(listViewWeaknesses.SelectedIndices[0]+2, Down);
					listViewWeaknesses.Items.RemoveAt(index);
					listViewWeaknesses.Items[index+1].Selected=true;
					string str = listViewWeaknesses.Items[index+1].SubItems[0].Text;
					listViewWeaknesses.Items[index+1].SubItems[0].Text = listViewWeaknesses.Items[index].SubItems[0].Text;
					listViewWeaknesses.Items[index].SubItems[0].Text = str;
				}
				else
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void buttonUpStrength_Click(object sender, System.EventArgs e)
		{
			// Same move as for goals, applied to strengths. An empty selection does nothing.
			if (listViewStrengths.SelectedItems.Count > 0)
			{
				if (listViewStrengths.SelectedItems.Count != 0 && listViewStrengths.SelectedIndices[0] != 0)
				{
					// The index is read before the insert moves the original down one place.
					int index = listViewStrengths.SelectedIndices[0];
					ListViewItem Up = (ListViewItem)listViewStrengths.SelectedItems[0].Clone();
					listViewStrengths.Items.Insert(listViewStrengths.SelectedIndices[0]-1, Up);
					listViewStrengths.Items.RemoveAt(index+1);
					listViewStrengths.Items[index-1].Selected=true;
					string str = listViewStrengths.Items[index-1].SubItems[0].Text;
					listViewStrengths.Items[index-1].SubItems[0].Text = listViewStrengths.Items[index ].SubItems[0].Text;
					listViewStrengths.Items[index].SubItems[0].Text = str;
				}
				else
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same move down as for goals. The clone goes after the next row before the original is
		/// removed.
		/// </summary>
		private void buttonDownStrength_Click(object sender, System.EventArgs e)
		{
			if (listViewStrengths.SelectedItems.Count > 0)
			{
				// A last-row selection shows the selection error.
				if (listViewStrengths.SelectedItems.Count != 0 && listViewStrengths.SelectedIndices[0] < listViewStrengths.Items.Count-1)
				{
					int index = listViewStrengths.SelectedIndices[0];
					ListViewItem Down = (ListViewItem)listViewStrengths.SelectedItems[0].Clone();
					// On the second-to-last row, index+2 equals Count, so the clone is appended.
					listViewStrengths.Items.Insert(listViewStrengths.SelectedIndices[0]+2, Down);
					listViewStrengths.Items.RemoveAt(index);
					listViewStrengths.Items[index+1].Selected=true;
					string str = listViewStrengths.Items[index+1].SubItems[0].Text;
					listViewStrengths.Items[index+1].SubItems[0].Text = listViewStrengths.Items[index].SubItems[0].Text;
					listViewStrengths.Items[index].SubItems[0].Text = str;
				}
				else
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurSelect"),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The arrows are enabled only for a single selection. Up is not enabled on the first row
		/// and Down is not enabled on the last. For example, with 3 rows and row 2 selected (index
		/// 1), both are enabled.
		/// </summary>
		private void listViewGoal_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no selection, both arrows are off.
			if (listViewGoal.SelectedIndices.Count == 0)
			{
				buttonUp.Enabled = false;
				buttonDown.Enabled= false;
				return;
			}
	
			// Both arrows are reset first. Then only the allowed ones are turned back on.
			int index = listViewGoal.SelectedIndices[0]; 
			buttonUp.Enabled = false;
			buttonDown.Enabled= false;
			
			// Only the goal list allows more than one selected row, so there a multi-row selection
			// leaves both arrows off.
			if (listViewGoal.SelectedIndices.Count == 1)
			{
				if (index > 0)
					buttonUp.Enabled = true;
				if (index < listViewGoal.Items.Count-1)
					buttonDown.Enabled = true;
			}
		}

		/// <summary>
		/// Same rule as for goals, applied to the strength list and its arrows.
		/// </summary>
		private void listViewStrengths_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listViewStrengths.SelectedIndices.Count == 0)
			{
				buttonUpStrength.Enabled = false;
				buttonDownStrength.Enabled= false;
				return;
			}
	
			int index = listViewStrengths.SelectedIndices[0]; 
			buttonUpStrength.Enabled = false;
			buttonDownStrength.Enabled= false;
			
			// This list has MultiSelect off, so this test passes whenever a row is selected.
			if (listViewStrengths.SelectedIndices.Count == 1)
			{
				if (index > 0)
					buttonUpStrength.Enabled = true;
				if (index < listViewStrengths.Items.Count-1)
					buttonDownStrength.Enabled = true;
			}		
		}

		/// <summary>
		/// Same rule as for goals, applied to the weakness list and its arrows.
		/// </summary>
		private void listViewWeaknesses_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listViewWeaknesses.SelectedIndices.Count == 0)
			{
				buttonUpWeak.Enabled = false;
				buttonDownWeak.Enabled= false;
				return;
			}
	
			int index = listViewWeaknesses.SelectedIndices[0]; 
			buttonUpWeak.Enabled = false;
			buttonDownWeak.Enabled= false;
			
			if (listViewWeaknesses.SelectedIndices.Count == 1)
			{
				if (index > 0)
					buttonUpWeak.Enabled = true;
				// Index Items.Count-1 is the last row, so Down stays off there.
				if (index < listViewWeaknesses.Items.Count-1)
					buttonDownWeak.Enabled = true;
			}
		}

		/// <summary>
		/// Moving focus to the entry box disables the arrows so they never act on a stale
		/// selection.
		/// </summary>
		private void textBoxGoal_Enter(object sender, System.EventArgs e)
		{
			buttonUp.Enabled = false;
			buttonDown.Enabled = false;
		}

		/// <summary>
		/// Same as for goals, applied to the strength arrows.
		/// </summary>
		private void textBoxStrength_Enter(object sender, System.EventArgs e)
		{
			buttonUpStrength.Enabled = false;
			buttonDownStrength.Enabled = false;
		}

		/// <summary>
		/// Same as for goals, applied to the weakness arrows.
		/// </summary>
		private void textBoxWeaknesses_Enter(object sender, System.EventArgs e)
		{
			buttonUpWeak.Enabled = false;
			buttonDownWeak.Enabled = false;
		}
		#endregion
	}
}
