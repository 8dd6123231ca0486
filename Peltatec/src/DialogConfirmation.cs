using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Peltatec
{
	/// <summary>
	/// Asks a question answered by Yes, No or Cancel. The answer is read from DialogResult after
	/// ShowDialog; closing the window gives Cancel.
	/// </summary>
	public class DialogConfirmation : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Button buttonYes;
		private System.Windows.Forms.Button buttonNo;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.ComponentModel.Container components = null;

		private Hashtable _labelHashTable = new Hashtable();

		#endregion

		#region Constructor

		/// <param name="title">Window title</param>
		/// <param name="text">Question shown</param>
		/// <param name="copyright">Text of the copyright label</param>
		public DialogConfirmation(string title, string text, string copyright)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The table is keyed by the full type name, and a missing key makes ToString throw on
			// null.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			buttonYes.Text = _labelHashTable["buttonYes"].ToString();
			buttonNo.Text = _labelHashTable["buttonNo"].ToString();
			buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();

			// These texts are shown as given by the caller, not looked up in the label table.
			this.Text = title;
			labelText.Text = text;
			labelCopyright.Text = copyright;
			// PictureBox takes an Image, so the icon is turned into a bitmap, which StretchImage
			// fits into the 32 by 32 box.
			pictureBoxIcon.Image = SystemIcons.Question.ToBitmap();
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

		#endregion

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonYes = new System.Windows.Forms.Button();
			this.buttonNo = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelText = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Location = new System.Drawing.Point(12, 16);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxIcon.TabIndex = 5;
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelText
			// 
			this.labelText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelText.Location = new System.Drawing.Point(56, 12);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(288, 64);
			this.labelText.TabIndex = 3;
			this.labelText.Text = "labelText";
			this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonYes
			// 
			this.buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonYes.Location = new System.Drawing.Point(104, 88);
			this.buttonYes.Name = "buttonYes";
			this.buttonYes.Size = new System.Drawing.Size(75, 23);
			this.buttonYes.TabIndex = 0;
			this.buttonYes.Text = "Oui";
			// 
			// buttonNo
			// 
			this.buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonNo.Location = new System.Drawing.Point(187, 88);
			this.buttonNo.Name = "buttonNo";
			this.buttonNo.Size = new System.Drawing.Size(75, 23);
			this.buttonNo.TabIndex = 1;
			this.buttonNo.Text = "Non";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(270, 88);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Annuler";
			// 
			// labelCopyright
			// 
			this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopyright.Location = new System.Drawing.Point(8, 118);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 4;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// DialogConfirmation
			// 
			this.AcceptButton = this.buttonYes;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(354, 136);
			this.Controls.Add(this.pictureBoxIcon);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.buttonYes);
			this.Controls.Add(this.buttonNo);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelCopyright);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogConfirmation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Confirmation";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
