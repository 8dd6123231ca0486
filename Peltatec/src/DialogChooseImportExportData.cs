using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Peltatec
{
	/// <summary>
	/// Display settings of a list: which columns are shown, and the font of the list. Columns are
	/// added with ItemAdd and read back by index from CheckedListBoxView after OK.
	/// </summary>
	public class DialogChooseImportExportData : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.CheckedListBox checkedListBoxView;
		private System.Windows.Forms.CheckBox checkBoxSelectAll;
		private System.Windows.Forms.Label labelFont;
		private System.Windows.Forms.Button buttonFont;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.ComponentModel.Container components = null;

		private Hashtable _labelHashTable = new Hashtable();

		/// <summary>
		/// Font of the list: the shared list font, or the default font while none is set.
		/// </summary>
		private Font _fontListView;

		#endregion

		#region Constructor

		public DialogChooseImportExportData()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			this.Text = _labelHashTable["this"].ToString();
			checkBoxSelectAll.Text = _labelHashTable["checkBoxSelectAll"].ToString();
			buttonFont.Text = _labelHashTable["buttonFont"].ToString();
			buttonOK.Text = _labelHashTable["buttonOK"].ToString();
			buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();

			if (InterfaceListViewElement.FontListView != null)
			{
				_fontListView = InterfaceListViewElement.FontListView;
			}
			else
			{
				_fontListView = this.Font;
			}
			ShowFont();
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
			this.checkedListBoxView = new System.Windows.Forms.CheckedListBox();
			this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
			this.labelFont = new System.Windows.Forms.Label();
			this.buttonFont = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.SuspendLayout();
			// 
			// checkedListBoxView
			// 
			this.checkedListBoxView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxView.CheckOnClick = true;
			this.checkedListBoxView.Location = new System.Drawing.Point(8, 8);
			this.checkedListBoxView.Name = "checkedListBoxView";
			this.checkedListBoxView.Size = new System.Drawing.Size(280, 184);
			this.checkedListBoxView.TabIndex = 0;
			// 
			// checkBoxSelectAll
			// 
			this.checkBoxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxSelectAll.Location = new System.Drawing.Point(8, 196);
			this.checkBoxSelectAll.Name = "checkBoxSelectAll";
			this.checkBoxSelectAll.Size = new System.Drawing.Size(200, 24);
			this.checkBoxSelectAll.TabIndex = 1;
			this.checkBoxSelectAll.Text = "Tout sélectionner";
			this.checkBoxSelectAll.Click += new System.EventHandler(this.checkBoxSelectAll_Click);
			// 
			// labelFont
			// 
			this.labelFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelFont.Location = new System.Drawing.Point(8, 224);
			this.labelFont.Name = "labelFont";
			this.labelFont.Size = new System.Drawing.Size(192, 23);
			this.labelFont.TabIndex = 2;
			this.labelFont.Text = "labelFont";
			this.labelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonFont
			// 
			this.buttonFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFont.Location = new System.Drawing.Point(208, 224);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(80, 23);
			this.buttonFont.TabIndex = 3;
			this.buttonFont.Text = "Police...";
			this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(128, 256);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(213, 256);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Annuler";
			// 
			// labelCopyright
			// 
			this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCopyright.Location = new System.Drawing.Point(8, 284);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 6;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// fontDialog
			// 
			this.fontDialog.MaxSize = 30;
			this.fontDialog.MinSize = 5;
			// 
			// DialogChooseImportExportData
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(296, 302);
			this.Controls.Add(this.checkedListBoxView);
			this.Controls.Add(this.checkBoxSelectAll);
			this.Controls.Add(this.labelFont);
			this.Controls.Add(this.buttonFont);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelCopyright);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(240, 200);
			this.Name = "DialogChooseImportExportData";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Propriétés de la liste";
			this.ResumeLayout(false);

		}

		#endregion

		#region Public members

		/// <summary>
		/// Adds a column at the end of the list.
		/// </summary>
		/// <param name="item">Column name</param>
		/// <param name="isChecked">Whether the column is shown</param>
		public void ItemAdd(string item, bool isChecked)
		{
			checkedListBoxView.Items.Add(item, isChecked);
		}

		/// <summary>
		/// Clicking it checks or unchecks every column.
		/// </summary>
		public CheckBox CheckBoxSelectAll
		{
			get { return checkBoxSelectAll; }
		}

		/// <summary>
		/// Columns, in the order they were added.
		/// </summary>
		public CheckedListBox CheckedListBoxView
		{
			get { return checkedListBoxView; }
		}

		/// <summary>
		/// Chosen font of the list (never null).
		/// </summary>
		public Font FontListView
		{
			get { return _fontListView; }
		}

		#endregion

		#region Handlers

		/// <summary>
		/// Only a click of the user checks or unchecks every column: the callers set Checked to
		/// show the current state, and that must not change the columns.
		/// </summary>
		private void checkBoxSelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < checkedListBoxView.Items.Count; i++)
			{
				checkedListBoxView.SetItemChecked(i, checkBoxSelectAll.Checked);
			}
		}

		private void buttonFont_Click(object sender, System.EventArgs e)
		{
			fontDialog.Font = _fontListView;
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
			{
				_fontListView = fontDialog.Font;
				ShowFont();
			}
		}

		/// <summary>
		/// Shows the name and size of the chosen font.
		/// </summary>
		private void ShowFont()
		{
			labelFont.Text = _labelHashTable["labelFont"].ToString() + " " + _fontListView.Name + ", " + _fontListView.SizeInPoints.ToString() + " pt";
		}

		#endregion
	}
}
