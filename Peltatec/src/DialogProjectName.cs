#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Peltatec
{
	/// <summary>
	/// Dialog box asking for the name of a project. The caller reads the entered name through
	/// InputText once the dialog is closed with OK.
	/// </summary>
	public class DialogProjectName : Form
	{
		#region Attributes

		private System.Windows.Forms.Label labelProjectName;
		private System.Windows.Forms.TextBox textBoxProjectName;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

		private Project _project;
		// Closing the window by any other way than OK reads as a cancel.
		private DialogResult _result = DialogResult.Cancel;
		private Hashtable _labelHashTable = new Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// Used only by the designer.
		/// </summary>
		private DialogProjectName()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The text box starts with the current name of the project.
		/// </summary>
		/// <param name="project">the project whose name is asked</param>
		public DialogProjectName(Project project)
		{
			InitializeComponent();
			_project = project;
			if (_project != null)
				textBoxProjectName.Text = _project.ProjectName;
			GetLabels();
			InterfaceHelp.DynamicHelp(this, _labelHashTable["this"].ToString());
		}

		/// <summary>
		/// Retrieve the labels for the current language
		/// </summary>
		private void GetLabels()
		{
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

			this.Text = _labelHashTable["this"].ToString();
			this.labelProjectName.Text = _labelHashTable["labelProjectName"].ToString();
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
			this.labelProjectName = new System.Windows.Forms.Label();
			this.textBoxProjectName = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelProjectName
			// 
			this.labelProjectName.Location = new System.Drawing.Point(8, 16);
			this.labelProjectName.Name = "labelProjectName";
			this.labelProjectName.Size = new System.Drawing.Size(344, 16);
			this.labelProjectName.TabIndex = 0;
			this.labelProjectName.Text = "Nom du projet :";
			// 
			// textBoxProjectName
			// 
			this.textBoxProjectName.Location = new System.Drawing.Point(8, 36);
			this.textBoxProjectName.Name = "textBoxProjectName";
			this.textBoxProjectName.Size = new System.Drawing.Size(344, 20);
			this.textBoxProjectName.TabIndex = 1;
			this.textBoxProjectName.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(192, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(277, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelCopyright
			// 
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.labelCopyright.Location = new System.Drawing.Point(8, 96);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 4;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// DialogProjectName
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 114);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxProjectName);
			this.Controls.Add(this.labelProjectName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogProjectName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nom du projet";
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// An empty name is refused and the dialog stays open.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (textBoxProjectName.Text == "")
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurChamp"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			_result = DialogResult.OK;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			_result = DialogResult.Cancel;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The name entered in the dialog.
		/// </summary>
		public string InputText
		{
			get { return textBoxProjectName.Text; }
		}

		/// <summary>
		/// OK when the dialog was closed with the OK button, Cancel otherwise.
		/// </summary>
		public DialogResult Result
		{
			get { return _result; }
		}

		#endregion
	}
}
