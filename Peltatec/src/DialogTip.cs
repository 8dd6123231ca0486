using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

using ExcelDocumentEditor;
using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Summary description for DialogTip.
	/// </summary>
	public class DialogTip : Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label LabelCopyright;
		private System.Windows.Forms.RichTextBox richTextBox;
		private System.Windows.Forms.PictureBox pictureBox;

		private System.Timers.Timer timer;

		/// <summary>
		/// Seconds left, shown on the OK button and lowered by one on each tick.
		/// </summary>
		private int _count = 30;
		private System.Collections.Hashtable _labelHashTable = new System.Collections.Hashtable();

		private System.ComponentModel.Container components = null;

		public DialogTip()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();		

			buttonOK.Text = XmlLabelHandler.GetMsg("BtnOk") +  " (" + _count.ToString() + ")";

			_labelHashTable = XmlLabelHandler.GetClassHashTable("Peltatec.DialogTip");
			
			richTextBox.Text = "\t" + 
				_labelHashTable["label1"].ToString() +
				"\n\n" +
				_labelHashTable["label2"].ToString() +
				"\n\n" +
				_labelHashTable["label3"].ToString();
			// Selects the first paragraph so only it gets the larger bold font; it normally starts
			// at index 1, just after the leading tab.
			richTextBox.Select(richTextBox.Text.IndexOf(_labelHashTable["label1"].ToString())
				,_labelHashTable["label1"].ToString().Length);
			richTextBox.SelectionFont = new Font(richTextBox.Font.FontFamily
				, richTextBox.Font.SizeInPoints+2.0f
				, FontStyle.Bold);

			Text = _labelHashTable["this"].ToString();
		}
		/// <summary>
		/// Clean up any resources being used.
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

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogTip));
			this.buttonOK = new System.Windows.Forms.Button();
			this.LabelCopyright = new System.Windows.Forms.Label();
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.timer = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.timer)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(304, 224);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// LabelCopyright
			// 
			this.LabelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.LabelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelCopyright.Location = new System.Drawing.Point(8, 245);
			this.LabelCopyright.Name = "LabelCopyright";
			this.LabelCopyright.Size = new System.Drawing.Size(160, 16);
			this.LabelCopyright.TabIndex = 15;
			this.LabelCopyright.Text = "© Sample Lab-PELTATEC";
			this.LabelCopyright.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LabelCopyright_MouseDown);
			// 
			// richTextBox
			// 
			this.richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox.AutoWordSelection = true;
			this.richTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.richTextBox.Location = new System.Drawing.Point(72, 8);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.richTextBox.ShowSelectionMargin = true;
			this.richTextBox.Size = new System.Drawing.Size(304, 208);
			this.richTextBox.TabIndex = 16;
			this.richTextBox.Text = "";
			this.richTextBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBox_MouseDown);
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox.BackColor = System.Drawing.Color.White;
			this.pictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox.BackgroundImage")));
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox.Location = new System.Drawing.Point(8, 8);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(56, 208);
			this.pictureBox.TabIndex = 17;
			this.pictureBox.TabStop = false;
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			this.timer.SynchronizingObject = this;
			this.timer.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Elapsed);
			// 
			// DialogTip
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(386, 258);
			this.Controls.Add(this.richTextBox);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.LabelCopyright);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogTip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bienvenue...";
			this.Click += new System.EventHandler(this.DialogTip_Click);
			this.Load += new System.EventHandler(this.DialogTip_Load);
			((System.ComponentModel.ISupportInitialize)(this.timer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void DialogTip_Load(object sender, System.EventArgs e)
		{
		}

		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The count starts at 30 and each tick shows one less, so 0 appears after the 30th
			// tick and the 31st tick closes the window, about 31 seconds in all. Disabling the
			// timer first stops further ticks.
			if(_count==0)
			{
				timer.Enabled = false;
				Close();
				return;
			}
			buttonOK.Text = XmlLabelHandler.GetMsg("BtnOk") +  " (" + (--_count).ToString() + ")";
		}

		private void DialogTip_Click(object sender, System.EventArgs e)
		{
			// Stopping the timer and dropping the count from the caption cancels the auto-close.
			timer.Enabled = false;
			buttonOK.Text = XmlLabelHandler.GetMsg("BtnOk");
		}

		private void richTextBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
				timer.Enabled = false;
				buttonOK.Text = XmlLabelHandler.GetMsg("BtnOk");
		}

		private void pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			timer.Enabled = false;
			buttonOK.Text = XmlLabelHandler.GetMsg("BtnOk");
		}

		private void LabelCopyright_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			timer.Enabled = false;
			buttonOK.Text = XmlLabelHandler.GetMsg("BtnOk");
		}
		public RichTextBox Tip {get { return richTextBox;}}

	}
}
