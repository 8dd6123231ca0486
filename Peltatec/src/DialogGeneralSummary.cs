#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Peltatec
{
	/// <summary>
	/// Window to read and edit the general summary (the abstract) of the project. It is opened
	/// through Project.WndOpen as an MDI child.
	/// </summary>
	public class DialogGeneralSummary : Form
	{
		#region Attributes

		private System.Windows.Forms.Label labelSummary;
		private System.Windows.Forms.TextBox textBoxSummary;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

		private Project _project;
		private Hashtable _labelHashTable = new Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// Used only by the designer.
		/// </summary>
		private DialogGeneralSummary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The text box starts with the current abstract of the project.
		/// </summary>
		/// <param name="project">the Peltatec project whose summary is edited</param>
		public DialogGeneralSummary(Project project)
		{
			InitializeComponent();
			_project = project;
			textBoxSummary.Text = _project.Abstract;
			// The cursor starts at the end of the text instead of selecting all of it.
			textBoxSummary.SelectionStart = textBoxSummary.Text.Length;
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
			this.labelSummary.Text = _labelHashTable["labelSummary"].ToString();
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
			this.labelSummary = new System.Windows.Forms.Label();
			this.textBoxSummary = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelSummary
			// 
			this.labelSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelSummary.Location = new System.Drawing.Point(8, 8);
			this.labelSummary.Name = "labelSummary";
			this.labelSummary.Size = new System.Drawing.Size(464, 16);
			this.labelSummary.TabIndex = 0;
			this.labelSummary.Text = "Synthèse générale du projet :";
			// 
			// textBoxSummary
			// 
			this.textBoxSummary.AcceptsReturn = true;
			this.textBoxSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSummary.Location = new System.Drawing.Point(8, 28);
			this.textBoxSummary.Multiline = true;
			this.textBoxSummary.Name = "textBoxSummary";
			this.textBoxSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxSummary.Size = new System.Drawing.Size(464, 244);
			this.textBoxSummary.TabIndex = 1;
			this.textBoxSummary.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(312, 284);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(397, 284);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelCopyright
			// 
			this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.labelCopyright.Location = new System.Drawing.Point(8, 300);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 4;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// DialogGeneralSummary
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(480, 318);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxSummary);
			this.Controls.Add(this.labelSummary);
			this.MinimumSize = new System.Drawing.Size(320, 240);
			this.Name = "DialogGeneralSummary";
			this.Text = "Synthèse générale";
			this.Closed += new System.EventHandler(this.DialogGeneralSummary_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// Writes the text back into the project. The Abstract setter marks the project as
		/// changed, so it is only called when the text really differs.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (_project.Abstract != textBoxSummary.Text)
				_project.Abstract = textBoxSummary.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves without touching the project.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void DialogGeneralSummary_Closed(object sender, System.EventArgs e)
		{
			// The project is told the window has closed, keyed by the full type name.
			_project.WndClose(this.GetType().ToString());
		}

		#endregion
	}
}
