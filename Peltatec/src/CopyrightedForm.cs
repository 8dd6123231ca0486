using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Peltatec
{
	/// <summary>
	/// Base window whose only addition is a small credit label anchored to the bottom-left, so
	/// derived forms keep it in the corner when resized.
	/// </summary>
	public class CopyrightedForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Protected so derived forms can move or retext the credit line.
		/// </summary>
		protected System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

		public CopyrightedForm()
		{
			InitializeComponent();
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Nettoyage des ressources utilisées.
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

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelCopyright = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelCopyright
			// 
			this.labelCopyright.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.labelCopyright.Location = new System.Drawing.Point(8, 256);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(112, 16);
			this.labelCopyright.TabIndex = 7;
			this.labelCopyright.Text = "© ORBILAB-KESTRELSCHOOL-PELTATEC";
			// 
			// CopyrightedForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.labelCopyright);
			this.Name = "CopyrightedForm";
			this.Text = "CopyrightedForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
