#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Peltatec
{
	/// <summary>
	/// Test window that creates a number of actors automatically in the project, with
	/// generated labels ("A1", "Actor 1", ...).
	/// </summary>
	public class FormCreateActorForTest : Form
	{
		#region Attributes

		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.NumericUpDown numericUpDownNumber;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

		private Project _project;
		private Peltatec _peltatec;
		private Hashtable _labelHashTable = new Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// Used only by the designer.
		/// </summary>
		private FormCreateActorForTest()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="project">the project that receives the actors</param>
		/// <param name="peltatec">the main window, whose Results menu is enabled once there is enough data</param>
		public FormCreateActorForTest(Project project, Peltatec peltatec)
		{
			InitializeComponent();
			_project = project;
			_peltatec = peltatec;
			GetLabels();
		}

		/// <summary>
		/// Retrieve the labels for the current language
		/// </summary>
		private void GetLabels()
		{
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

			this.Text = _labelHashTable["this"].ToString();
			this.labelNumber.Text = _labelHashTable["labelNumber"].ToString();
			this.buttonOK.Text = _labelHashTable["buttonOK"].ToString();
			this.buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
		}

		#endregion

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelNumber = new System.Windows.Forms.Label();
			this.numericUpDownNumber = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// labelNumber
			// 
			this.labelNumber.Location = new System.Drawing.Point(8, 18);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new System.Drawing.Size(160, 16);
			this.labelNumber.TabIndex = 0;
			this.labelNumber.Text = "Nombre d'acteurs à créer :";
			// 
			// numericUpDownNumber
			// 
			this.numericUpDownNumber.Location = new System.Drawing.Point(176, 16);
			this.numericUpDownNumber.Maximum = new decimal(new int[] {
																		100,
																		0,
																		0,
																		0});
			this.numericUpDownNumber.Minimum = new decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.numericUpDownNumber.Name = "numericUpDownNumber";
			this.numericUpDownNumber.Size = new System.Drawing.Size(96, 20);
			this.numericUpDownNumber.TabIndex = 1;
			this.numericUpDownNumber.Value = new decimal(new int[] {
																		5,
																		0,
																		0,
																		0});
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(112, 52);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(197, 52);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelCopyright
			// 
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.labelCopyright.Location = new System.Drawing.Point(8, 80);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 4;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// FormCreateActorForTest
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(280, 98);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.numericUpDownNumber);
			this.Controls.Add(this.labelNumber);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCreateActorForTest";
			this.Text = "Création automatique d'acteurs";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumber)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// Adds the requested number of actors, then does what follows an actor added through
		/// DialogActor: matrices updated, Results menu enabled, open actor list refreshed.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				int number = (int)numericUpDownNumber.Value;
				// Numbering goes on from the current count, so a second run does not repeat the
				// labels of the first one.
				int first = _project.ActorList.Count + 1;
				for (int i = 0; i < number; i++)
				{
					int k = first + i;
					// AddActor grows the MAO and MID matrices and marks the project as changed.
					_project.AddActor("A" + k, "Actor " + k, "", new ArrayList(), new ArrayList(), new ArrayList());
				}

				// Dependent matrices re-check their observers and every graph is updated.
				_project.ComputeAllMAtrix();

				// Results become available only once there are at least two actors and one
				// objective.
				if (_project.ActorList.Count > 1 && _project.ObjectiveList.Count > 0)
					_peltatec.ActivateMenuResult();

				Cursor = Cursors.Default;
				DialogResult = DialogResult.OK;
				Close();

				Form dialogBox = (Form)_project.WndMap["Peltatec." + WndType.DialogActorList];
				if (dialogBox != null)
					dialogBox.Refresh();
			}
			catch (Exception exc)
			{
				Cursor = Cursors.Default;
				MessageBox.Show(exc.Message);
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion
	}
}
