#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Peltatec
{
	/// <summary>
	/// Dialog box choosing the nodes shown on a graph. The caller fills CheckedListBox with one
	/// checked item per visible node before ShowDialog, and reads the check states back after
	/// OK, in the same order.
	/// </summary>
	public class DialogNodeSelection : Form
	{
		#region Attributes

		private System.Windows.Forms.CheckedListBox checkedListBox;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

		private Hashtable _labelHashTable = new Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// Empty list; the window labels come from the current language.
		/// </summary>
		public DialogNodeSelection()
		{
			InitializeComponent();
			GetLabels();
		}

		/// <summary>
		/// Retrieve the labels for the current language
		/// </summary>
		private void GetLabels()
		{
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

			this.Text = _labelHashTable["this"].ToString();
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
			this.checkedListBox = new System.Windows.Forms.CheckedListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// checkedListBox
			// 
			this.checkedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBox.CheckOnClick = true;
			this.checkedListBox.IntegralHeight = false;
			this.checkedListBox.Location = new System.Drawing.Point(8, 8);
			this.checkedListBox.Name = "checkedListBox";
			this.checkedListBox.Size = new System.Drawing.Size(264, 248);
			this.checkedListBox.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(112, 264);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(197, 264);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Annuler";
			// 
			// labelCopyright
			// 
			this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopyright.Location = new System.Drawing.Point(8, 290);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 3;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// DialogNodeSelection
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(280, 308);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.checkedListBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 200);
			this.Name = "DialogNodeSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sélection des noeuds";
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// List of the nodes, one item per node, checked when the node is shown.
		/// </summary>
		public CheckedListBox CheckedListBox
		{
			get { return checkedListBox; }
		}

		#endregion
	}
}
