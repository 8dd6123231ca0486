/*
 * Lets the user choose which actors and objectives of a project take part in a simulation, then
 * narrows the project to that choice and notifies the parent form. The constructor fills three
 * checked lists from the project: actors, objectives, and the distinct objective topics. It then
 * loads localized captions. The two radio buttons switch which of the objective or topic list is
 * shown, since both occupy the same spot. On OK, checked topics become checked objectives,
 * unchecked elements are removed from the project by index, and the project's lists are replaced
 * before its matrices are recomputed. Every list box relies on keeping the same order as the
 * project list it was filled from.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;



namespace Peltatec
{
	/// <summary>
	/// Summary description for DialogSimulation.
	/// </summary>
	public class DialogSimulation : Form
	{
		private System.Windows.Forms.TabControl tabControlSimulation;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label labelActors;
		private System.Windows.Forms.CheckedListBox checkedListBoxActors;
		private System.Windows.Forms.Label labelObjective;
		private System.Windows.Forms.CheckedListBox checkedListBoxObjectives;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private Project _project;
		/// <summary>
		/// These collect the elements whose labels are checked; buttonOK_Click assigns them to the
		/// project as its new actor and objective lists.
		/// </summary>
		ElementList _actorsListSimul;
		ElementList _objectivesListSimul;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.RadioButton radioButtonObj;
		private System.Windows.Forms.RadioButton radioButtonEnjeu;
		private System.Windows.Forms.CheckedListBox checkedListBoxThemes;
		private System.Windows.Forms.CheckBox checkBoxAllActors;
		private System.Windows.Forms.CheckBox checkBoxAllObjectifs;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Captions are keyed by control name. GetLabels replaces this table with the one for this
		/// class; it starts empty so it is never null.
		/// </summary>
		private System.Collections.Hashtable _labelHashTable = new Hashtable();

		/// <summary>
		/// Designer-only constructor: it leaves _project and both simulation lists null.
		/// </summary>
		private DialogSimulation()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public DialogSimulation(Project project)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			_project = project;
			_actorsListSimul	= new ElementList(); 
			_objectivesListSimul = new ElementList();

			InitActorsCheckedList();
			InitObjectivesCheckedList();
			InitEnjeuCheckedList();

			Activate();

			// GetLabels must run before the help lookup below, because _labelHashTable is empty
			// until then and the "this" lookup would return null and throw on ToString.
			GetLabels();
			InterfaceHelp.DynamicHelp(this, _labelHashTable["this"].ToString());
		}

		private void GetLabels()
		{
			// The table is looked up by the full type name, "Peltatec.DialogSimulation". Any key
			// missing from it gives null, and calling ToString on that throws a
			// NullReferenceException.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

			Text = _labelHashTable["this"].ToString();
			this.tabPage1.Text = _labelHashTable["tabPage1"].ToString();
			this.labelActors.Text = _labelHashTable["labelActors"].ToString();
			this.tabPage2.Text = _labelHashTable["tabPage2"].ToString();
			this.labelObjective.Text = _labelHashTable["labelObjective"].ToString();
			this.radioButtonObj.Text = _labelHashTable["radioButtonObj"].ToString();
			this.radioButtonEnjeu.Text = _labelHashTable["radioButtonEnjeu"].ToString();
			this.tabPage2.Text = _labelHashTable["tabPage2"].ToString();
			this.buttonOK.Text = _labelHashTable["buttonOK"].ToString();
			this.buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
			// Both select-all boxes share one caption key.
			this.checkBoxAllActors.Text = _labelHashTable["checkBoxSelectAll"].ToString();
			this.checkBoxAllObjectifs.Text = _labelHashTable["checkBoxSelectAll"].ToString();

		}

		/// <summary>
		/// Items are added in ActorList order, so list index i stands for ActorList[i];
		/// FillSimulActorsList depends on that when it removes by index.
		/// </summary>
		void InitActorsCheckedList()
		{
			this.checkedListBoxActors.Items.Clear();
			foreach (Actor actor in _project.ActorList)
				this.checkedListBoxActors.Items.Add (actor.LongLabel);
		}

		void InitObjectivesCheckedList()
		{
			this.checkedListBoxObjectives.Items.Clear();
			foreach(Objective obj in _project.ObjectiveList)
			{
				this.checkedListBoxObjectives.Items.Add (obj.LongLabel);
			}
		}
		/// <summary>
		/// Adds each distinct topic once, in order of first appearance, skipping empty and
		/// single-space topics: topics "A", "B", "A", "" give the items A and B.
		/// </summary>
		void InitEnjeuCheckedList()
		{
			this.checkedListBoxThemes.Items.Clear();
			foreach(Objective obj in _project.ObjectiveList)
			{
				if(!IsInEnjeuList(obj.Topic) && obj.Topic!="" && obj.Topic!=" ")
					this.checkedListBoxThemes.Items.Add (obj.Topic);
			}
		}

		/// <summary>
		/// Linear search of the topics already added, using exact, case-sensitive string
		/// comparison.
		/// </summary>
		private bool IsInEnjeuList(string enjeu)
		{
			if(checkedListBoxThemes.Items.Count==0)
				return false;
			else
			{
				foreach(string s in checkedListBoxThemes.Items)
					if(s==enjeu)
						return true;
			}
			return false;
		}
		
		/// <summary>
		/// Works in two passes. First it copies each project actor whose long label equals a
		/// checked item into _actorsListSimul; an actor is added once per matching checked item, so
		/// repeated labels add it more than once. Then it removes the unchecked actors from the
		/// project by list index.
		/// </summary>
		void FillSimulActorsList()
		{	
			/////////////////ACTORS
			//parcour de toute la liste des actors
			foreach(Actor actor in _project.ActorList)
				//parcour de la liste des items cochés 
				foreach(object o in checkedListBoxActors.CheckedItems)
					//si on trouve un item coché ac actors dans la liste globale
					if(o.ToString()==actor.LongLabel)
						//on l'ajoute à la liste de simulation
						_actorsListSimul.Add(actor);

     			// Each removal shifts later project entries down by one, so the index is offset by
     			// the number already removed. Example with four items and 1 and 3 checked: i=0
     			// removes 0, then i=2 removes 2-1=1, which was index 2.
     			int nbRemove = 0;
			for(int i = 0; i< this.checkedListBoxActors.Items.Count; i++)
			{
				bool found =false;
				foreach(int insert in checkedListBoxActors.CheckedIndices)
					if(i==insert)
						found = true;

				if(!found)
				{
					_project.RemoveActor(i-nbRemove);
					nbRemove++;
				}
			}
		}

		/// <summary>
		/// Same two passes as FillSimulActorsList, applied to objectives. It must run after
		/// ThemesToObj so that checks set from topics are read here.
		/// </summary>
		void FillSimulObjectivesList()
		{	
			//parcour de toute la liste des objectiveObjectives
			foreach(Objective Objective in _project.ObjectiveList)
				//parcour de la liste des items cochés 
				foreach(object o in checkedListBoxObjectives.CheckedItems)
					//si on trouve un item coché parmi les objectives dans la liste globale
					if(o.ToString()==Objective.LongLabel)
						//on l'ajoute à la liste de simulation
						_objectivesListSimul.Add(Objective);

			int nbRemove = 0;
			for(int i = 0; i< this.checkedListBoxObjectives.Items.Count; i++)
			{
				bool found =false;
				foreach(int insert in checkedListBoxObjectives.CheckedIndices)
					if(i==insert)
						found = true;

				if(!found)
				{
					_project.RemoveObjective(i-nbRemove);
					nbRemove++;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Checks every objective whose topic equals a checked topic, using the ObjectiveList index
		/// j as the list box index; this holds because InitObjectivesCheckedList added the
		/// objectives in that order. Checks already set in the hidden objectives list are kept.
		/// </summary>
		private void ThemesToObj()
		{
			for(int i = 0; i<this.checkedListBoxThemes.CheckedItems.Count; i++)
			{
				string s = this.checkedListBoxThemes.CheckedItems[i].ToString();
				for(int j = 0; j<_project.ObjectiveList.Count; j++)
				{
					if(((Objective)_project.ObjectiveList[j]).Topic==s)
					{
						this.checkedListBoxObjectives.SetItemChecked(j,true);
					}
				}
			}
		}
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogSimulation));
			this.tabControlSimulation = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.labelActors = new System.Windows.Forms.Label();
			this.checkedListBoxActors = new System.Windows.Forms.CheckedListBox();
			this.checkBoxAllActors = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.radioButtonEnjeu = new System.Windows.Forms.RadioButton();
			this.radioButtonObj = new System.Windows.Forms.RadioButton();
			this.checkBoxAllObjectifs = new System.Windows.Forms.CheckBox();
			this.labelObjective = new System.Windows.Forms.Label();
			this.checkedListBoxObjectives = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxThemes = new System.Windows.Forms.CheckedListBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.tabControlSimulation.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlSimulation
			// 
			this.tabControlSimulation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlSimulation.Controls.Add(this.tabPage1);
			this.tabControlSimulation.Controls.Add(this.tabPage2);
			this.tabControlSimulation.Location = new System.Drawing.Point(0, 0);
			this.tabControlSimulation.Name = "tabControlSimulation";
			this.tabControlSimulation.SelectedIndex = 0;
			this.tabControlSimulation.Size = new System.Drawing.Size(355, 335);
			this.tabControlSimulation.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.labelActors);
			this.tabPage1.Controls.Add(this.checkedListBoxActors);
			this.tabPage1.Controls.Add(this.checkBoxAllActors);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(347, 309);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Acteurs";
			// 
			// labelActors
			// 
			this.labelActors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelActors.Location = new System.Drawing.Point(8, 8);
			this.labelActors.Name = "labelActors";
			this.labelActors.Size = new System.Drawing.Size(331, 32);
			this.labelActors.TabIndex = 1;
			this.labelActors.Text = "Sélectionner les acteurs avec lesquels vous souhaitez effectuer une simulation";
			// 
			// checkedListBoxActors
			// 
			this.checkedListBoxActors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxActors.CheckOnClick = true;
			this.checkedListBoxActors.Location = new System.Drawing.Point(8, 50);
			this.checkedListBoxActors.Name = "checkedListBoxActors";
			this.checkedListBoxActors.Size = new System.Drawing.Size(331, 229);
			this.checkedListBoxActors.TabIndex = 0;
			this.checkedListBoxActors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxActors_MouseUp);
			// 
			// checkBoxAllActors
			// 
			this.checkBoxAllActors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxAllActors.Location = new System.Drawing.Point(8, 279);
			this.checkBoxAllActors.Name = "checkBoxAllActors";
			this.checkBoxAllActors.Size = new System.Drawing.Size(128, 24);
			this.checkBoxAllActors.TabIndex = 1;
			this.checkBoxAllActors.Text = "Tout sélectionner";
			this.checkBoxAllActors.Click += new System.EventHandler(this.checkBoxAllActors_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.radioButtonEnjeu);
			this.tabPage2.Controls.Add(this.radioButtonObj);
			this.tabPage2.Controls.Add(this.checkBoxAllObjectifs);
			this.tabPage2.Controls.Add(this.labelObjective);
			this.tabPage2.Controls.Add(this.checkedListBoxObjectives);
			this.tabPage2.Controls.Add(this.checkedListBoxThemes);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(347, 309);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Objectifs";
			// 
			// radioButtonEnjeu
			// 
			this.radioButtonEnjeu.Location = new System.Drawing.Point(184, 56);
			this.radioButtonEnjeu.Name = "radioButtonEnjeu";
			this.radioButtonEnjeu.Size = new System.Drawing.Size(136, 16);
			this.radioButtonEnjeu.TabIndex = 1;
			this.radioButtonEnjeu.TabStop = true;
			this.radioButtonEnjeu.Text = "Sélection par enjeux";
			this.radioButtonEnjeu.CheckedChanged += new System.EventHandler(this.radioButtonEnjeu_CheckedChanged);
			// 
			// radioButtonObj
			// 
			this.radioButtonObj.Checked = true;
			this.radioButtonObj.Location = new System.Drawing.Point(8, 56);
			this.radioButtonObj.Name = "radioButtonObj";
			this.radioButtonObj.Size = new System.Drawing.Size(152, 16);
			this.radioButtonObj.TabIndex = 0;
			this.radioButtonObj.TabStop = true;
			this.radioButtonObj.Text = "Sélection par objectifs";
			// 
			// checkBoxAllObjectifs
			// 
			this.checkBoxAllObjectifs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxAllObjectifs.Location = new System.Drawing.Point(8, 279);
			this.checkBoxAllObjectifs.Name = "checkBoxAllObjectifs";
			this.checkBoxAllObjectifs.Size = new System.Drawing.Size(152, 24);
			this.checkBoxAllObjectifs.TabIndex = 4;
			this.checkBoxAllObjectifs.Text = "Tout sélectionner";
			this.checkBoxAllObjectifs.Click += new System.EventHandler(this.checkBoxAllObjectifs_Click);
			// 
			// labelObjective
			// 
			this.labelObjective.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelObjective.Location = new System.Drawing.Point(8, 8);
			this.labelObjective.Name = "labelObjective";
			this.labelObjective.Size = new System.Drawing.Size(331, 32);
			this.labelObjective.TabIndex = 1;
			this.labelObjective.Text = "Sélectionner les objectifs avec lesquels vous souhaitez effectuer une simulation";
			// 
			// checkedListBoxObjectives
			// 
			this.checkedListBoxObjectives.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxObjectives.CheckOnClick = true;
			this.checkedListBoxObjectives.Location = new System.Drawing.Point(8, 80);
			this.checkedListBoxObjectives.Name = "checkedListBoxObjectives";
			this.checkedListBoxObjectives.Size = new System.Drawing.Size(331, 199);
			this.checkedListBoxObjectives.TabIndex = 2;
			this.checkedListBoxObjectives.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxObjectives_MouseUp);
			// 
			// checkedListBoxThemes
			// 
			this.checkedListBoxThemes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxThemes.CheckOnClick = true;
			this.checkedListBoxThemes.Location = new System.Drawing.Point(8, 80);
			this.checkedListBoxThemes.Name = "checkedListBoxThemes";
			this.checkedListBoxThemes.Size = new System.Drawing.Size(331, 199);
			this.checkedListBoxThemes.TabIndex = 3;
			this.checkedListBoxThemes.Visible = false;
			this.checkedListBoxThemes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxThemes_MouseUp);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(264, 343);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(176, 343);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelCopyright
			// 
			this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.labelCopyright.Location = new System.Drawing.Point(8, 359);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 23);
			this.labelCopyright.TabIndex = 3;
			this.labelCopyright.Text = "© Sample Lab-PELTATEC";
			// 
			// DialogSimulation
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 373);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.tabControlSimulation);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(360, 400);
			this.Name = "DialogSimulation";
			this.Text = "Faire une simulation";
			this.Closed += new System.EventHandler(this.DialogSimulation_Closed);
			this.tabControlSimulation.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Closes without touching the project.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel; 
			Close();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Needs at least one actor and at least one objective, or a theme when selecting by theme.
				if(	this.checkedListBoxActors.CheckedItems.Count	== 0 ||	
					(this.checkedListBoxObjectives.CheckedItems.Count== 0 && 
					(!radioButtonEnjeu.Checked || this.checkedListBoxThemes.CheckedItems.Count== 0))	)
				{	
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurParamSimu")); 
					return;
				}
			
				DialogResult = DialogResult.OK; 

				// Topic checks must become objective checks before objectives are read. The
				// project lists are replaced only after both removal passes have run.
				FillSimulActorsList();

				if (radioButtonEnjeu.Checked)
				{
					ThemesToObj();
				}
			
				FillSimulObjectivesList();

				_project.ObjectiveList	= _objectivesListSimul;
				_project.ActorList		= _actorsListSimul;
			
				// Runs only after the new lists are in place.
				_project.ComputeAllMAtrix();

				Close();
			
				((Peltatec)_project.ParentForm).Simulation_OK(); //le parent est (MDI) garpe
		
			}
			catch(Exception exc)
			{
				// Any failure above is shown as a message. DialogResult may already be OK at that
				// point.
				MessageBox.Show(exc.Message); 
			}
		}

		private void DialogSimulation_Closed(object sender, System.EventArgs e) 
		{	
			// Passes the full type name, "Peltatec.DialogSimulation", to the project.
			_project.WndClose(this.GetType().ToString());
		}

		/// <summary>
		/// Only one list is visible at a time. The select-all box is checked only when the shown
		/// list has at least one item and all items are checked; without the zero test, an empty
		/// list would give 0 == 0 and check it.
		/// </summary>
		private void radioButtonEnjeu_CheckedChanged(object sender, System.EventArgs e)
		{
			if(radioButtonEnjeu.Checked)
			{
				checkedListBoxObjectives.Visible = false;
				checkedListBoxThemes.Visible = true;
				this.checkBoxAllObjectifs.Checked = this.numItemChecked(this.checkedListBoxThemes)!=0 ? 
					this.numItemChecked(this.checkedListBoxThemes)==this.checkedListBoxThemes.Items.Count :
					false;
			}
			else
			{
				checkedListBoxThemes.Visible = false;
				checkedListBoxObjectives.Visible = true;
				this.checkBoxAllObjectifs.Checked = this.numItemChecked(this.checkedListBoxObjectives)!=0 ? 
					this.numItemChecked(this.checkedListBoxObjectives)==this.checkedListBoxObjectives.Items.Count :
					false;
			}
		}

		private void checkBoxAllObjectifs_CheckedChanged(object sender, System.EventArgs e)
		{

			for(int i = 0; i<checkedListBoxObjectives.Items.Count;i++)
			{
				this.checkedListBoxObjectives.SetItemChecked(i,checkBoxAllObjectifs.Checked);
			}
			for(int i = 0; i<checkedListBoxThemes.Items.Count;i++)
			{
				this.checkedListBoxThemes.SetItemChecked(i,checkBoxAllObjectifs.Checked);
			}
		}

		private void checkBoxAllActors_CheckedChanged(object sender, System.EventArgs e)
		{
			for(int i = 0; i<checkedListBoxActors.Items.Count;i++)
			{
				this.checkedListBoxActors.SetItemChecked(i,checkBoxAllActors.Checked);
			}
		}

		/// <summary>
		/// Counts, by index, the items whose check state is not unchecked.
		/// </summary>
		private int numItemChecked(CheckedListBox checkedListBox )
		{
			int result = 0;
			for(int i = 0; i<checkedListBox.Items.Count;i++)
			{
				if(checkedListBox.GetItemChecked(i))result++;
			}
			return result;
		}

		private void checkedListBoxActors_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// There is no zero test here, so an empty actors list checks the box.
			this.checkBoxAllActors.Checked = this.numItemChecked(this.checkedListBoxActors)==this.checkedListBoxActors.Items.Count;
		}

		private void checkBoxAllActors_Click(object sender, System.EventArgs e)
		{
			// Click is raised after the box has toggled its own Checked state, so the new state is
			// copied to every actor.
			for(int i = 0; i<checkedListBoxActors.Items.Count;i++)
			{this.checkedListBoxActors.SetItemChecked(i,checkBoxAllActors.Checked);}
		}

		private void checkedListBoxThemes_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only the visible list drives the shared select-all box, and the topics list is shown
			// only in topic mode.
			if(this.radioButtonEnjeu.Checked)
			this.checkBoxAllObjectifs.Checked = this.numItemChecked(this.checkedListBoxThemes)==this.checkedListBoxThemes.Items.Count;
		}

		private void checkBoxAllObjectifs_Click(object sender, System.EventArgs e)
		{
			// Applies the select-all state only to the list currently shown; the hidden list keeps
			// its checks.
			if (this.radioButtonEnjeu.Checked)
			{
				for(int i = 0; i<checkedListBoxThemes.Items.Count;i++)
				{this.checkedListBoxThemes.SetItemChecked(i,checkBoxAllObjectifs.Checked);}
			}
			else
			{
				for(int i = 0; i<checkedListBoxObjectives.Items.Count;i++)
				{this.checkedListBoxObjectives.SetItemChecked(i,checkBoxAllObjectifs.Checked);}
			}
		}

		private void checkedListBoxObjectives_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Updates the shared box only while the objectives list is the one shown.
			if(this.radioButtonObj.Checked)
				this.checkBoxAllObjectifs.Checked = this.numItemChecked(this.checkedListBoxObjectives)==this.checkedListBoxObjectives.Items.Count;
		}
	}
}
