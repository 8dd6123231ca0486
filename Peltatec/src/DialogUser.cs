/*
 * Lets the user enter a workshop participant's names, contact details, company, profession, role
 * and comment, and either updates an existing entry in the project's user list or adds a new one.
 * The constructors load localized captions through GetLabels and, for a valid index, copy the
 * stored user into the text boxes. On OK, ApplyChanges requires both names, writes to the project
 * and flags it as changed. Only after that succeeds does the dialog close and refresh the open
 * user list window.
 */
#region Using directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Peltatec
{
	/// <summary>
	/// Dialog box to create or edit a user (a workshop participant)
	/// </summary>
	public class DialogUser : Form
	{
		#region Attributes

		private System.Windows.Forms.Label labelFirstName;
		private System.Windows.Forms.TextBox textBoxFirstName;
		private System.Windows.Forms.Label labelLastName;
		private System.Windows.Forms.TextBox textBoxLastName;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Label labelTelephone;
		private System.Windows.Forms.TextBox textBoxTelephone;
		private System.Windows.Forms.Label labelAdress;
		private System.Windows.Forms.TextBox textBoxAdress;
		private System.Windows.Forms.Label labelCompany;
		private System.Windows.Forms.TextBox textBoxCompany;
		private System.Windows.Forms.Label labelProfession;
		private System.Windows.Forms.TextBox textBoxProfession;
		private System.Windows.Forms.Label labelRole;
		private System.Windows.Forms.TextBox textBoxRole;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.TextBox textBoxComment;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Source of UserList, target of every save, and holder of WndMap, which is used to find
		/// the user list window after a save.
		/// </summary>
		private Project _project;
		// -1 means a new user, otherwise the index of the edited user in the project user list.
		private int _indexUser = -1;
		/// <summary>
		/// Replaced in GetLabels by the table for this class; the "this" key supplies both the
		/// window title and the help text.
		/// </summary>
		private Hashtable _labelHashTable = new Hashtable();

		#endregion

		#region Constructors

		/// <summary>
		/// Used only by the designer.
		/// </summary>
		private DialogUser()
		{
			// This path never calls GetLabels and leaves _project null, so the form keeps its
			// designer captions and cannot save.
			InitializeComponent();
		}

		/// <summary>
		/// Constructor for a new user
		/// </summary>
		/// <param name="project">the Peltatec project that holds the users</param>
		public DialogUser(Project project) : this(project, -1)
		{
		}

		/// <summary>
		/// Constructor to edit the user at index. An index outside the user list means a new
		/// user.
		/// </summary>
		/// <param name="project">the Peltatec project that holds the users</param>
		/// <param name="index">index of the user in the project user list</param>
		public DialogUser(Project project, int index)
		{
			// Must run before GetLabels, which writes captions into the controls this call
			// creates.
			InitializeComponent();
			_project = project;
			GetLabels();

			// With three users, index 3 or -1 both fail this test, so _indexUser stays -1 and the
			// title stays the plain localized label.
			if (index >= 0 && index < _project.UserList.Count)
			{
				_indexUser = index;
				User user = (User)_project.UserList[_indexUser];
				DialogFillField(user);
				// Overrides the title set in GetLabels with the label followed by the user's first
				// and last names, quoted and separated by a space.
				this.Text = _labelHashTable["this"].ToString() + " \"" + user.FirstName + " " + user.LastName + "\"";
			}

			// Receives the plain localized label, not the name-bearing title built just above.
			InterfaceHelp.DynamicHelp(this, _labelHashTable["this"].ToString());
		}

		/// <summary>
		/// Retrieve the labels for the current language
		/// </summary>
		private void GetLabels()
		{
			// The key is the full type name, "Peltatec.DialogUser"; a key missing from the
			// returned table gives null, and the ToString calls below would then throw.
			_labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

			this.Text = _labelHashTable["this"].ToString();
			this.labelFirstName.Text = _labelHashTable["labelFirstName"].ToString();
			this.labelLastName.Text = _labelHashTable["labelLastName"].ToString();
			this.labelEmail.Text = _labelHashTable["labelEmail"].ToString();
			this.labelTelephone.Text = _labelHashTable["labelTelephone"].ToString();
			this.labelAdress.Text = _labelHashTable["labelAdress"].ToString();
			this.labelCompany.Text = _labelHashTable["labelCompany"].ToString();
			this.labelProfession.Text = _labelHashTable["labelProfession"].ToString();
			this.labelRole.Text = _labelHashTable["labelRole"].ToString();
			this.labelComment.Text = _labelHashTable["labelComment"].ToString();
			this.buttonOK.Text = _labelHashTable["buttonOK"].ToString();
			this.buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
		}

		#endregion

		/// <summary>
		/// Fills the fields with the values of an existing user
		/// </summary>
		private void DialogFillField(User user)
		{
			textBoxFirstName.Text = user.FirstName;
			textBoxLastName.Text = user.LastName;
			textBoxEmail.Text = user.Email;
			textBoxTelephone.Text = user.Telephone;
			textBoxAdress.Text = user.Adress;
			textBoxCompany.Text = user.Company;
			textBoxProfession.Text = user.Profession;
			textBoxRole.Text = user.Role;
			textBoxComment.Text = user.Comment;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelFirstName = new System.Windows.Forms.Label();
			this.textBoxFirstName = new System.Windows.Forms.TextBox();
			this.labelLastName = new System.Windows.Forms.Label();
			this.textBoxLastName = new System.Windows.Forms.TextBox();
			this.labelEmail = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelTelephone = new System.Windows.Forms.Label();
			this.textBoxTelephone = new System.Windows.Forms.TextBox();
			this.labelAdress = new System.Windows.Forms.Label();
			this.textBoxAdress = new System.Windows.Forms.TextBox();
			this.labelCompany = new System.Windows.Forms.Label();
			this.textBoxCompany = new System.Windows.Forms.TextBox();
			this.labelProfession = new System.Windows.Forms.Label();
			this.textBoxProfession = new System.Windows.Forms.TextBox();
			this.labelRole = new System.Windows.Forms.Label();
			this.textBoxRole = new System.Windows.Forms.TextBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelFirstName
			// 
			this.labelFirstName.Location = new System.Drawing.Point(8, 15);
			this.labelFirstName.Name = "labelFirstName";
			this.labelFirstName.Size = new System.Drawing.Size(96, 16);
			this.labelFirstName.TabIndex = 0;
			this.labelFirstName.Text = "Prénom :";
			// 
			// textBoxFirstName
			// 
			this.textBoxFirstName.Location = new System.Drawing.Point(112, 12);
			this.textBoxFirstName.Name = "textBoxFirstName";
			this.textBoxFirstName.Size = new System.Drawing.Size(264, 20);
			this.textBoxFirstName.TabIndex = 1;
			this.textBoxFirstName.Text = "";
			// 
			// labelLastName
			// 
			this.labelLastName.Location = new System.Drawing.Point(8, 43);
			this.labelLastName.Name = "labelLastName";
			this.labelLastName.Size = new System.Drawing.Size(96, 16);
			this.labelLastName.TabIndex = 2;
			this.labelLastName.Text = "Nom :";
			// 
			// textBoxLastName
			// 
			this.textBoxLastName.Location = new System.Drawing.Point(112, 40);
			this.textBoxLastName.Name = "textBoxLastName";
			this.textBoxLastName.Size = new System.Drawing.Size(264, 20);
			this.textBoxLastName.TabIndex = 3;
			this.textBoxLastName.Text = "";
			// 
			// labelEmail
			// 
			this.labelEmail.Location = new System.Drawing.Point(8, 71);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Size = new System.Drawing.Size(96, 16);
			this.labelEmail.TabIndex = 4;
			this.labelEmail.Text = "E-mail :";
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Location = new System.Drawing.Point(112, 68);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(264, 20);
			this.textBoxEmail.TabIndex = 5;
			this.textBoxEmail.Text = "";
			// 
			// labelTelephone
			// 
			this.labelTelephone.Location = new System.Drawing.Point(8, 99);
			this.labelTelephone.Name = "labelTelephone";
			this.labelTelephone.Size = new System.Drawing.Size(96, 16);
			this.labelTelephone.TabIndex = 6;
			this.labelTelephone.Text = "Téléphone :";
			// 
			// textBoxTelephone
			// 
			this.textBoxTelephone.Location = new System.Drawing.Point(112, 96);
			this.textBoxTelephone.Name = "textBoxTelephone";
			this.textBoxTelephone.Size = new System.Drawing.Size(264, 20);
			this.textBoxTelephone.TabIndex = 7;
			this.textBoxTelephone.Text = "";
			// 
			// labelAdress
			// 
			this.labelAdress.Location = new System.Drawing.Point(8, 127);
			this.labelAdress.Name = "labelAdress";
			this.labelAdress.Size = new System.Drawing.Size(96, 16);
			this.labelAdress.TabIndex = 8;
			this.labelAdress.Text = "Adresse :";
			// 
			// textBoxAdress
			// 
			this.textBoxAdress.Location = new System.Drawing.Point(112, 124);
			this.textBoxAdress.Name = "textBoxAdress";
			this.textBoxAdress.Size = new System.Drawing.Size(264, 20);
			this.textBoxAdress.TabIndex = 9;
			this.textBoxAdress.Text = "";
			// 
			// labelCompany
			// 
			this.labelCompany.Location = new System.Drawing.Point(8, 155);
			this.labelCompany.Name = "labelCompany";
			this.labelCompany.Size = new System.Drawing.Size(96, 16);
			this.labelCompany.TabIndex = 10;
			this.labelCompany.Text = "Société :";
			// 
			// textBoxCompany
			// 
			this.textBoxCompany.Location = new System.Drawing.Point(112, 152);
			this.textBoxCompany.Name = "textBoxCompany";
			this.textBoxCompany.Size = new System.Drawing.Size(264, 20);
			this.textBoxCompany.TabIndex = 11;
			this.textBoxCompany.Text = "";
			// 
			// labelProfession
			// 
			this.labelProfession.Location = new System.Drawing.Point(8, 183);
			this.labelProfession.Name = "labelProfession";
			this.labelProfession.Size = new System.Drawing.Size(96, 16);
			this.labelProfession.TabIndex = 12;
			this.labelProfession.Text = "Profession :";
			// 
			// textBoxProfession
			// 
			this.textBoxProfession.Location = new System.Drawing.Point(112, 180);
			this.textBoxProfession.Name = "textBoxProfession";
			this.textBoxProfession.Size = new System.Drawing.Size(264, 20);
			this.textBoxProfession.TabIndex = 13;
			this.textBoxProfession.Text = "";
			// 
			// labelRole
			// 
			this.labelRole.Location = new System.Drawing.Point(8, 211);
			this.labelRole.Name = "labelRole";
			this.labelRole.Size = new System.Drawing.Size(96, 16);
			this.labelRole.TabIndex = 14;
			this.labelRole.Text = "Rôle :";
			// 
			// textBoxRole
			// 
			this.textBoxRole.Location = new System.Drawing.Point(112, 208);
			this.textBoxRole.Name = "textBoxRole";
			this.textBoxRole.Size = new System.Drawing.Size(264, 20);
			this.textBoxRole.TabIndex = 15;
			this.textBoxRole.Text = "";
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point(8, 239);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(96, 16);
			this.labelComment.TabIndex = 16;
			this.labelComment.Text = "Commentaire :";
			// 
			// textBoxComment
			// 
			this.textBoxComment.Location = new System.Drawing.Point(112, 236);
			this.textBoxComment.AcceptsReturn = true;
			this.textBoxComment.Multiline = true;
			this.textBoxComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxComment.Name = "textBoxComment";
			this.textBoxComment.Size = new System.Drawing.Size(264, 64);
			this.textBoxComment.TabIndex = 17;
			this.textBoxComment.Text = "";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(216, 312);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 18;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(301, 312);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 19;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelCopyright
			// 
			this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.labelCopyright.Location = new System.Drawing.Point(8, 328);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(160, 16);
			this.labelCopyright.TabIndex = 20;
			this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// DialogUser
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(384, 346);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxComment);
			this.Controls.Add(this.labelComment);
			this.Controls.Add(this.textBoxRole);
			this.Controls.Add(this.labelRole);
			this.Controls.Add(this.textBoxProfession);
			this.Controls.Add(this.labelProfession);
			this.Controls.Add(this.textBoxCompany);
			this.Controls.Add(this.labelCompany);
			this.Controls.Add(this.textBoxAdress);
			this.Controls.Add(this.labelAdress);
			this.Controls.Add(this.textBoxTelephone);
			this.Controls.Add(this.labelTelephone);
			this.Controls.Add(this.textBoxEmail);
			this.Controls.Add(this.labelEmail);
			this.Controls.Add(this.textBoxLastName);
			this.Controls.Add(this.labelLastName);
			this.Controls.Add(this.textBoxFirstName);
			this.Controls.Add(this.labelFirstName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogUser";
			this.ShowInTaskbar = false;
			this.Text = "Participant";
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// The first name and the last name are the labels of the user in the project list, so
		/// both are required.
		/// </summary>
		private bool ApplyChanges()
		{
			// Only an exact empty string is rejected, so a name of a single space passes;
			// returning false keeps the dialog open because buttonOK_Click stops before closing.
			if (textBoxFirstName.Text == "" || textBoxLastName.Text == "")
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurChamp"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// The bounds are tested again at save time, so if the list no longer holds the index,
			// the entered data is added as a new user instead.
			if (_indexUser >= 0 && _indexUser < _project.UserList.Count)
			{
				// An existing user is updated in place; its setters keep the labels in step with
				// the names.
				User user = (User)_project.UserList[_indexUser];
				user.FirstName = textBoxFirstName.Text;
				user.LastName = textBoxLastName.Text;
				user.Email = textBoxEmail.Text;
				user.Telephone = textBoxTelephone.Text;
				user.Adress = textBoxAdress.Text;
				user.Company = textBoxCompany.Text;
				user.Profession = textBoxProfession.Text;
				user.Role = textBoxRole.Text;
				user.Comment = textBoxComment.Text;
			}
			else
			{
				// Arguments follow the order of the text boxes on the form, first name through
				// comment.
				_project.AddUser(textBoxFirstName.Text,
				                 textBoxLastName.Text,
				                 textBoxEmail.Text,
				                 textBoxTelephone.Text,
				                 textBoxAdress.Text,
				                 textBoxCompany.Text,
				                 textBoxProfession.Text,
				                 textBoxRole.Text,
				                 textBoxComment.Text);
			}
			// Set on both the update and the add path.
			_project.HasChanged = true;
			return true;
		}

		/// <summary>
		/// Saves the user, then refreshes the user list window if it is open. Close is called
		/// explicitly because the dialog may also be shown as an MDI child.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (!ApplyChanges())
				return;
			// Set before Close so that a caller using ShowDialog sees OK.
			DialogResult = DialogResult.OK;
			Close();

			// Looked up after Close; the key is "Peltatec." plus the enum member name, and a null
			// result means no user list window is open.
			Form dialogBox = (Form)_project.WndMap["Peltatec." + WndType.DialogUserList];
			if (dialogBox != null)
				dialogBox.Refresh();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written to the project on this path, so edits typed into the fields are
			// discarded.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion
	}
}
