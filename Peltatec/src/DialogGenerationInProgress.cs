using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Peltatec.Dialogs
{
	/// <summary>
	/// Shown while the report is being generated. It is built on the worker thread, shown with
	/// ShowDialog on a thread of its own and closed by the worker through Invoke, so the
	/// constructor must not create the window handle.
	/// </summary>
	public class DialogGenerationInProgress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelGeneration;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.ComponentModel.Container components = null;
		private Hashtable _labelHashTable = new Hashtable();

		public DialogGenerationInProgress()
		{
			InitializeComponent();
			GetLabels();
		}

		private void GetLabels()
		{
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			this.Text = _labelHashTable["this"].ToString();
			labelGeneration.Text = _labelHashTable["labelGeneration"].ToString();
		}

		#region Properties
		public int Value
		{
			get { return progressBar.Value; }
			set { progressBar.Value = value; }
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
			this.labelGeneration = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelGeneration
			// 
			this.labelGeneration.Location = new System.Drawing.Point(12, 12);
			this.labelGeneration.Name = "labelGeneration";
			this.labelGeneration.Size = new System.Drawing.Size(296, 32);
			this.labelGeneration.TabIndex = 0;
			this.labelGeneration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 52);
			this.progressBar.MarqueeAnimationSpeed = 30;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(296, 20);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 1;
			// 
			// DialogGenerationInProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 86);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelGeneration);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogGenerationInProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
