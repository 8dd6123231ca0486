using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace HandleThreadScreen
{
	/// <summary>
	/// Start screen: shows the start picture without border, a link to the PDF guide and a
	/// button that closes the screen so that the main window can open.
	/// </summary>
	public class SplashFormNextButton : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.LinkLabel linkLabelPdf;
		private System.ComponentModel.Container components = null;

		private string _textButton;
		private string _linkPdf;

		/// <summary>
		/// The window takes the size of the picture. The button and the link are anchored to the
		/// bottom, so they follow the new size.
		/// </summary>
		public SplashFormNextButton(Bitmap bitmap)
		{
			InitializeComponent();
			this.BackgroundImage = bitmap;
			this.ClientSize = bitmap.Size;
		}

		#region Properties
		/// <summary>
		/// Text of the button, shown once SetTextButton is called.
		/// </summary>
		public string TextButton
		{
			get { return _textButton; }
			set { _textButton = value; }
		}

		/// <summary>
		/// Path of the PDF guide opened by the link.
		/// </summary>
		public string LinkPdf
		{
			get { return _linkPdf; }
			set { _linkPdf = value; }
		}
		#endregion

		#region Methods
		public void SetTextButton()
		{
			buttonNext.Text = _textButton;
		}

		public void SetTextLink(string text)
		{
			linkLabelPdf.Text = text;
		}
		#endregion

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Nettoyage des ressources utilisées.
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

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonNext = new System.Windows.Forms.Button();
			this.linkLabelPdf = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.Location = new System.Drawing.Point(264, 320);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(208, 28);
			this.buttonNext.TabIndex = 0;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// linkLabelPdf
			// 
			this.linkLabelPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkLabelPdf.AutoSize = true;
			this.linkLabelPdf.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelPdf.Location = new System.Drawing.Point(8, 328);
			this.linkLabelPdf.Name = "linkLabelPdf";
			this.linkLabelPdf.TabIndex = 1;
			this.linkLabelPdf.TabStop = true;
			this.linkLabelPdf.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPdf_LinkClicked);
			// 
			// SplashFormNextButton
			// 
			this.AcceptButton = this.buttonNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.linkLabelPdf);
			this.Controls.Add(this.buttonNext);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashFormNextButton";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Events
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void linkLabelPdf_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Mono under Linux answers Access denied for a document: there the desktop's opener is named.
			if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + LinkPdf.Replace('\\', System.IO.Path.DirectorySeparatorChar) + "\"");
			else Process.Start(LinkPdf);
		}
		#endregion
	}
}
