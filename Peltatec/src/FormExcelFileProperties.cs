/*
 * Shows a dialog where the user picks the top-left and bottom-right cells of an Excel area, each
 * as a column from A to IU and a row from 1 to 255, with both lists held in descending order. The
 * constructor builds the controls, picks default cells and takes the texts from the
 * XmlLabelHandler label table. Callers set Filename and may preset the zone through FirstX, LastX,
 * FirstY and LastY, whose setters turn a zero-based position into a list index. After OK, callers
 * read the same properties back. Checking the box opens the file in an external program, and
 * unchecking it kills that process.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ExcelDocumentEditor;
using System.Diagnostics;
namespace Peltatec {
	public class FormExcelFileProperties : System.Windows.Forms.Form {
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.DomainUpDown domainUpDownLetters;
        private System.Windows.Forms.DomainUpDown domainUpDownLetters2;
        private System.Windows.Forms.DomainUpDown domainUpDownNumbers;
        private System.Windows.Forms.DomainUpDown domainUpDownNumbers2;
        private System.Windows.Forms.CheckBox checkBoxViewExcelSheet;
        private System.Windows.Forms.Label labelNoColumn;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components;
        private DocumentEditor _excelEditor;
        private System.Windows.Forms.Label labelCopyright;
        private string _filename;
        /// <summary>
        /// Holds the process started by ShowExcelSheet so HideExcelSheet can kill it. It stays null
        /// until the box is first checked.
        /// </summary>
        private Process process;

        // Tableau contenant les libellés (nom de la variable : libellé affiché)
        private Hashtable _labelHashTable = new Hashtable();

        /// <summary>
		/// Constructeur
		/// </summary>
		public FormExcelFileProperties() {
			// Must run first: it fills the item lists the indices below point into and creates the
			// labels GetLabels writes to.
			InitializeComponent();

            // initialisation des combobox
            domainUpDownLetters.SelectedIndex = domainUpDownLetters.Items.Count - 1;
            // Indices count from the top of the descending lists. Index 0 selects "IU" or "255",
            // and index 1 selects "IT" or "254".
            domainUpDownLetters2.SelectedIndex = 1;
            // Each list has 255 items, so index 254 selects "A" and "1", making the default
            // top-left cell A1.
            domainUpDownNumbers.SelectedIndex = domainUpDownNumbers.Items.Count - 1;
            domainUpDownNumbers2.SelectedIndex = 1;
            // récupération des libellés
            GetLabels();
		}

        // Récupère les libellés dans le fichier XML
        private void GetLabels()
        {
            // récupération du hashtable à partir du nom de la classe
            _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
            // Every key read here must exist in the label table. A missing one returns null, and
            // ToString then throws.
            this.Text = _labelHashTable["this"].ToString();
            labelNoColumn.Text = _labelHashTable["labelNoColumn"].ToString();
            labelStart.Text = _labelHashTable["labelStart"].ToString();
            labelEnd.Text = _labelHashTable["labelEnd"].ToString();
            checkBoxViewExcelSheet.Text = _labelHashTable["checkBoxViewExcelSheet"].ToString();
            // The key is spelled "buttonOK", unlike the field name, and must match the label table
            // as written.
            buttonOk.Text = _labelHashTable["buttonOK"].ToString();
            buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
        }
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only managed components are released when disposing is true. The base form is
			// disposed in both cases.
			if( disposing ) {
				if (components != null) 
					components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormExcelFileProperties));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelStart = new System.Windows.Forms.Label();
            this.labelEnd = new System.Windows.Forms.Label();
            this.domainUpDownLetters = new System.Windows.Forms.DomainUpDown();
            this.domainUpDownLetters2 = new System.Windows.Forms.DomainUpDown();
            this.domainUpDownNumbers = new System.Windows.Forms.DomainUpDown();
            this.domainUpDownNumbers2 = new System.Windows.Forms.DomainUpDown();
            this.checkBoxViewExcelSheet = new System.Windows.Forms.CheckBox();
            this.labelNoColumn = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(197, 128);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 128);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelStart
            // 
            this.labelStart.Location = new System.Drawing.Point(8, 64);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(168, 23);
            this.labelStart.TabIndex = 6;
            this.labelStart.Text = "Case Excel Supérieure gauche";
            // 
            // labelEnd
            // 
            this.labelEnd.Location = new System.Drawing.Point(8, 88);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(152, 23);
            this.labelEnd.TabIndex = 7;
            this.labelEnd.Text = "Case Excel inférieure droite";
            // 
            // domainUpDownLetters
            // 
            this.domainUpDownLetters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.domainUpDownLetters.Items.Add("IU");
            this.domainUpDownLetters.Items.Add("IT");
            this.domainUpDownLetters.Items.Add("IS");
            this.domainUpDownLetters.Items.Add("IR");
            this.domainUpDownLetters.Items.Add("IQ");
            this.domainUpDownLetters.Items.Add("IP");
            this.domainUpDownLetters.Items.Add("IO");
            this.domainUpDownLetters.Items.Add("IN");
            this.domainUpDownLetters.Items.Add("IM");
            this.domainUpDownLetters.Items.Add("IL");
            this.domainUpDownLetters.Items.Add("IK");
            this.domainUpDownLetters.Items.Add("IJ");
            this.domainUpDownLetters.Items.Add("II");
            this.domainUpDownLetters.Items.Add("IH");
            this.domainUpDownLetters.Items.Add("IG");
            this.domainUpDownLetters.Items.Add("IF");
            this.domainUpDownLetters.Items.Add("IE");
            this.domainUpDownLetters.Items.Add("ID");
            this.domainUpDownLetters.Items.Add("IC");
            this.domainUpDownLetters.Items.Add("IB");
            this.domainUpDownLetters.Items.Add("IA");
            this.domainUpDownLetters.Items.Add("HZ");
            this.domainUpDownLetters.Items.Add("HY");
            this.domainUpDownLetters.Items.Add("HX");
            this.domainUpDownLetters.Items.Add("HW");
            this.domainUpDownLetters.Items.Add("HV");
            this.domainUpDownLetters.Items.Add("HU");
            this.domainUpDownLetters.Items.Add("HT");
            this.domainUpDownLetters.Items.Add("HS");
            this.domainUpDownLetters.Items.Add("HR");
            this.domainUpDownLetters.Items.Add("HQ");
            this.domainUpDownLetters.Items.Add("HP");
            this.domainUpDownLetters.Items.Add("HO");
            this.domainUpDownLetters.Items.Add("HN");
            this.domainUpDownLetters.Items.Add("HM");
            this.domainUpDownLetters.Items.Add("HL");
            this.domainUpDownLetters.Items.Add("HK");
            this.domainUpDownLetters.Items.Add("HJ");
            this.domainUpDownLetters.Items.Add("HI");
            this.domainUpDownLetters.Items.Add("HH");
            this.domainUpDownLetters.Items.Add("HG");
            this.domainUpDownLetters.Items.Add("HF");
            this.domainUpDownLetters.Items.Add("HE");
            this.domainUpDownLetters.Items.Add("HD");
            this.domainUpDownLetters.Items.Add("HC");
            this.domainUpDownLetters.Items.Add("HB");
            this.domainUpDownLetters.Items.Add("HA");
            this.domainUpDownLetters.Items.Add("GZ");
            this.domainUpDownLetters.Items.Add("GY");
            this.domainUpDownLetters.Items.Add("GX");
            this.domainUpDownLetters.Items.Add("GW");
            this.domainUpDownLetters.Items.Add("GV");
            this.domainUpDownLetters.Items.Add("GU");
            this.domainUpDownLetters.Items.Add("GT");
            this.domainUpDownLetters.Items.Add("GS");
            this.domainUpDownLetters.Items.Add("GR");
            this.domainUpDownLetters.Items.Add("GQ");
            this.domainUpDownLetters.Items.Add("GP");
            this.domainUpDownLetters.Items.Add("GO");
            this.domainUpDownLetters.Items.Add("GN");
            this.domainUpDownLetters.Items.Add("GM");
            this.domainUpDownLetters.Items.Add("GL");
            this.domainUpDownLetters.Items.Add("GK");
            this.domainUpDownLetters.Items.Add("GJ");
            this.domainUpDownLetters.Items.Add("GI");
            this.domainUpDownLetters.Items.Add("GH");
            this.domainUpDownLetters.Items.Add("GG");
            this.domainUpDownLetters.Items.Add("GF");
            this.domainUpDownLetters.Items.Add("GE");
            this.domainUpDownLetters.Items.Add("GD");
            this.domainUpDownLetters.Items.Add("GC");
            this.domainUpDownLetters.Items.Add("GB");
            this.domainUpDownLetters.Items.Add("GA");
            this.domainUpDownLetters.Items.Add("FZ");
            this.domainUpDownLetters.Items.Add("FY");
            this.domainUpDownLetters.Items.Add("FX");
            this.domainUpDownLetters.Items.Add("FW");
            this.domainUpDownLetters.Items.Add("FV");
            this.domainUpDownLetters.Items.Add("FU");
            this.domainUpDownLetters.Items.Add("FT");
            this.domainUpDownLetters.Items.Add("FS");
            this.domainUpDownLetters.Items.Add("FR");
            this.domainUpDownLetters.Items.Add("FQ");
            this.domainUpDownLetters.Items.Add("FP");
            this.domainUpDownLetters.Items.Add("FO");
            this.domainUpDownLetters.Items.Add("FN");
            this.domainUpDownLetters.Items.Add("FM");
            this.domainUpDownLetters.Items.Add("FL");
            this.domainUpDownLetters.Items.Add("FK");
            this.domainUpDownLetters.Items.Add("FJ");
            this.domainUpDownLetters.Items.Add("FI");
            this.domainUpDownLetters.Items.Add("FH");
            this.domainUpDownLetters.Items.Add("FG");
            this.domainUpDownLetters.Items.Add("FF");
            this.domainUpDownLetters.Items.Add("FE");
            this.domainUpDownLetters.Items.Add("FD");
            this.domainUpDownLetters.Items.Add("FC");
            this.domainUpDownLetters.Items.Add("FB");
            this.domainUpDownLetters.Items.Add("FA");
            this.domainUpDownLetters.Items.Add("EZ");
            this.domainUpDownLetters.Items.Add("EY");
            this.domainUpDownLetters.Items.Add("EX");
            this.domainUpDownLetters.Items.Add("EW");
            this.domainUpDownLetters.Items.Add("EV");
            this.domainUpDownLetters.Items.Add("EU");
            this.domainUpDownLetters.Items.Add("ET");
            this.domainUpDownLetters.Items.Add("ES");
            this.domainUpDownLetters.Items.Add("ER");
            this.domainUpDownLetters.Items.Add("EQ");
            this.domainUpDownLetters.Items.Add("EP");
            this.domainUpDownLetters.Items.Add("EO");
            this.domainUpDownLetters.Items.Add("EN");
            this.domainUpDownLetters.Items.Add("EM");
            this.domainUpDownLetters.Items.Add("EL");
            this.domainUpDownLetters.Items.Add("EK");
            this.domainUpDownLetters.Items.Add("EJ");
            this.domainUpDownLetters.Items.Add("EI");
            this.domainUpDownLetters.Items.Add("EH");
            this.domainUpDownLetters.Items.Add("EG");
            this.domainUpDownLetters.Items.Add("EF");
            this.domainUpDownLetters.Items.Add("EE");
            this.domainUpDownLetters.Items.Add("ED");
            this.domainUpDownLetters.Items.Add("EC");
            this.domainUpDownLetters.Items.Add("EB");
            this.domainUpDownLetters.Items.Add("EA");
            this.domainUpDownLetters.Items.Add("DZ");
            this.domainUpDownLetters.Items.Add("DY");
            this.domainUpDownLetters.Items.Add("DX");
            this.domainUpDownLetters.Items.Add("DW");
            this.domainUpDownLetters.Items.Add("DV");
            this.domainUpDownLetters.Items.Add("DU");
            this.domainUpDownLetters.Items.Add("DT");
            this.domainUpDownLetters.Items.Add("DS");
            this.domainUpDownLetters.Items.Add("DR");
            this.domainUpDownLetters.Items.Add("DQ");
            this.domainUpDownLetters.Items.Add("DP");
            this.domainUpDownLetters.Items.Add("DO");
            this.domainUpDownLetters.Items.Add("DN");
            this.domainUpDownLetters.Items.Add("DM");
            this.domainUpDownLetters.Items.Add("DL");
            this.domainUpDownLetters.Items.Add("DK");
            this.domainUpDownLetters.Items.Add("DJ");
            this.domainUpDownLetters.Items.Add("DI");
            this.domainUpDownLetters.Items.Add("DH");
            this.domainUpDownLetters.Items.Add("DG");
            this.domainUpDownLetters.Items.Add("DF");
            this.domainUpDownLetters.Items.Add("DE");
            this.domainUpDownLetters.Items.Add("DD");
            this.domainUpDownLetters.Items.Add("DC");
            this.domainUpDownLetters.Items.Add("DB");
            this.domainUpDownLetters.Items.Add("DA");
            this.domainUpDownLetters.Items.Add("CZ");
            this.domainUpDownLetters.Items.Add("CY");
            this.domainUpDownLetters.Items.Add("CX");
            this.domainUpDownLetters.Items.Add("CW");
            this.domainUpDownLetters.Items.Add("CV");
            this.domainUpDownLetters.Items.Add("CU");
            this.domainUpDownLetters.Items.Add("CT");
            this.domainUpDownLetters.Items.Add("CS");
            this.domainUpDownLetters.Items.Add("CR");
            this.domainUpDownLetters.Items.Add("CQ");
            this.domainUpDownLetters.Items.Add("CP");
            this.domainUpDownLetters.Items.Add("CO");
            this.domainUpDownLetters.Items.Add("CN");
            this.domainUpDownLetters.Items.Add("CM");
            this.domainUpDownLetters.Items.Add("CL");
            this.domainUpDownLetters.Items.Add("CK");
            this.domainUpDownLetters.Items.Add("CJ");
            this.domainUpDownLetters.Items.Add("CI");
            this.domainUpDownLetters.Items.Add("CH");
            this.domainUpDownLetters.Items.Add("CG");
            this.domainUpDownLetters.Items.Add("CF");
            this.domainUpDownLetters.Items.Add("CE");
            this.domainUpDownLetters.Items.Add("CD");
            this.domainUpDownLetters.Items.Add("CC");
            this.domainUpDownLetters.Items.Add("CB");
            this.domainUpDownLetters.Items.Add("CA");
            this.domainUpDownLetters.Items.Add("BZ");
            this.domainUpDownLetters.Items.Add("BY");
            this.domainUpDownLetters.Items.Add("BX");
            this.domainUpDownLetters.Items.Add("BW");
            this.domainUpDownLetters.Items.Add("BV");
            this.domainUpDownLetters.Items.Add("BU");
            this.domainUpDownLetters.Items.Add("BT");
            this.domainUpDownLetters.Items.Add("BS");
            this.domainUpDownLetters.Items.Add("BR");
            this.domainUpDownLetters.Items.Add("BQ");
            this.domainUpDownLetters.Items.Add("BP");
            this.domainUpDownLetters.Items.Add("BO");
            this.domainUpDownLetters.Items.Add("BN");
            this.domainUpDownLetters.Items.Add("BM");
            this.domainUpDownLetters.Items.Add("BL");
            this.domainUpDownLetters.Items.Add("BK");
            this.domainUpDownLetters.Items.Add("BJ");
            this.domainUpDownLetters.Items.Add("BI");
            this.domainUpDownLetters.Items.Add("BH");
            this.domainUpDownLetters.Items.Add("BG");
            this.domainUpDownLetters.Items.Add("BF");
            this.domainUpDownLetters.Items.Add("BE");
            this.domainUpDownLetters.Items.Add("BD");
            this.domainUpDownLetters.Items.Add("BC");
            this.domainUpDownLetters.Items.Add("BB");
            this.domainUpDownLetters.Items.Add("BA");
            this.domainUpDownLetters.Items.Add("AZ");
            this.domainUpDownLetters.Items.Add("AY");
            this.domainUpDownLetters.Items.Add("AX");
            this.domainUpDownLetters.Items.Add("AW");
            this.domainUpDownLetters.Items.Add("AV");
            this.domainUpDownLetters.Items.Add("AU");
            this.domainUpDownLetters.Items.Add("AT");
            this.domainUpDownLetters.Items.Add("AS");
            this.domainUpDownLetters.Items.Add("AR");
            this.domainUpDownLetters.Items.Add("AQ");
            this.domainUpDownLetters.Items.Add("AP");
            this.domainUpDownLetters.Items.Add("AO");
            this.domainUpDownLetters.Items.Add("AN");
            this.domainUpDownLetters.Items.Add("AM");
            this.domainUpDownLetters.Items.Add("AL");
            this.domainUpDownLetters.Items.Add("AK");
            this.domainUpDownLetters.Items.Add("AJ");
            this.domainUpDownLetters.Items.Add("AI");
            this.domainUpDownLetters.Items.Add("AH");
            this.domainUpDownLetters.Items.Add("AG");
            this.domainUpDownLetters.Items.Add("AF");
            this.domainUpDownLetters.Items.Add("AE");
            this.domainUpDownLetters.Items.Add("AD");
            this.domainUpDownLetters.Items.Add("AC");
            this.domainUpDownLetters.Items.Add("AB");
            this.domainUpDownLetters.Items.Add("AA");
            this.domainUpDownLetters.Items.Add("Z");
            this.domainUpDownLetters.Items.Add("Y");
            this.domainUpDownLetters.Items.Add("X");
            this.domainUpDownLetters.Items.Add("W");
            this.domainUpDownLetters.Items.Add("V");
            this.domainUpDownLetters.Items.Add("U");
            this.domainUpDownLetters.Items.Add("T");
            this.domainUpDownLetters.Items.Add("S");
            this.domainUpDownLetters.Items.Add("R");
            this.domainUpDownLetters.Items.Add("Q");
            this.domainUpDownLetters.Items.Add("P");
            this.domainUpDownLetters.Items.Add("O");
            this.domainUpDownLetters.Items.Add("N");
            this.domainUpDownLetters.Items.Add("M");
            this.domainUpDownLetters.Items.Add("L");
            this.domainUpDownLetters.Items.Add("K");
            this.domainUpDownLetters.Items.Add("J");
            this.domainUpDownLetters.Items.Add("I");
            this.domainUpDownLetters.Items.Add("H");
            this.domainUpDownLetters.Items.Add("G");
            this.domainUpDownLetters.Items.Add("F");
            this.domainUpDownLetters.Items.Add("E");
            this.domainUpDownLetters.Items.Add("D");
            this.domainUpDownLetters.Items.Add("C");
            this.domainUpDownLetters.Items.Add("B");
            this.domainUpDownLetters.Items.Add("A");
            this.domainUpDownLetters.Location = new System.Drawing.Point(232, 64);
            this.domainUpDownLetters.Name = "domainUpDownLetters";
            this.domainUpDownLetters.Size = new System.Drawing.Size(56, 20);
            this.domainUpDownLetters.TabIndex = 8;
            this.domainUpDownLetters.Text = "A";
            // 
            // domainUpDownLetters2
            // 
            this.domainUpDownLetters2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.domainUpDownLetters2.Items.Add("IU");
            this.domainUpDownLetters2.Items.Add("IT");
            this.domainUpDownLetters2.Items.Add("IS");
            this.domainUpDownLetters2.Items.Add("IR");
            this.domainUpDownLetters2.Items.Add("IQ");
            this.domainUpDownLetters2.Items.Add("IP");
            this.domainUpDownLetters2.Items.Add("IO");
            this.domainUpDownLetters2.Items.Add("IN");
            this.domainUpDownLetters2.Items.Add("IM");
            this.domainUpDownLetters2.Items.Add("IL");
            this.domainUpDownLetters2.Items.Add("IK");
            this.domainUpDownLetters2.Items.Add("IJ");
            this.domainUpDownLetters2.Items.Add("II");
            this.domainUpDownLetters2.Items.Add("IH");
            this.domainUpDownLetters2.Items.Add("IG");
            this.domainUpDownLetters2.Items.Add("IF");
            this.domainUpDownLetters2.Items.Add("IE");
            this.domainUpDownLetters2.Items.Add("ID");
            this.domainUpDownLetters2.Items.Add("IC");
            this.domainUpDownLetters2.Items.Add("IB");
            this.domainUpDownLetters2.Items.Add("IA");
            this.domainUpDownLetters2.Items.Add("HZ");
            this.domainUpDownLetters2.Items.Add("HY");
            this.domainUpDownLetters2.Items.Add("HX");
            this.domainUpDownLetters2.Items.Add("HW");
            this.domainUpDownLetters2.Items.Add("HV");
            this.domainUpDownLetters2.Items.Add("HU");
            this.domainUpDownLetters2.Items.Add("HT");
            this.domainUpDownLetters2.Items.Add("HS");
            this.domainUpDownLetters2.Items.Add("HR");
            this.domainUpDownLetters2.Items.Add("HQ");
            this.domainUpDownLetters2.Items.Add("HP");
            this.domainUpDownLetters2.Items.Add("HO");
            this.domainUpDownLetters2.Items.Add("HN");
            this.domainUpDownLetters2.Items.Add("HM");
            this.domainUpDownLetters2.Items.Add("HL");
            this.domainUpDownLetters2.Items.Add("HK");
            this.domainUpDownLetters2.Items.Add("HJ");
            this.domainUpDownLetters2.Items.Add("HI");
            this.domainUpDownLetters2.Items.Add("HH");
            this.domainUpDownLetters2.Items.Add("HG");
            this.domainUpDownLetters2.Items.Add("HF");
            this.domainUpDownLetters2.Items.Add("HE");
            this.domainUpDownLetters2.Items.Add("HD");
            this.domainUpDownLetters2.Items.Add("HC");
            this.domainUpDownLetters2.Items.Add("HB");
            this.domainUpDownLetters2.Items.Add("HA");
            this.domainUpDownLetters2.Items.Add("GZ");
            this.domainUpDownLetters2.Items.Add("GY");
            this.domainUpDownLetters2.Items.Add("GX");
            this.domainUpDownLetters2.Items.Add("GW");
            this.domainUpDownLetters2.Items.Add("GV");
            this.domainUpDownLetters2.Items.Add("GU");
            this.domainUpDownLetters2.Items.Add("GT");
            this.domainUpDownLetters2.Items.Add("GS");
            this.domainUpDownLetters2.Items.Add("GR");
            this.domainUpDownLetters2.Items.Add("GQ");
            this.domainUpDownLetters2.Items.Add("GP");
            this.domainUpDownLetters2.Items.Add("GO");
            this.domainUpDownLetters2.Items.Add("GN");
            this.domainUpDownLetters2.Items.Add("GM");
            this.domainUpDownLetters2.Items.Add("GL");
            this.domainUpDownLetters2.Items.Add("GK");
            this.domainUpDownLetters2.Items.Add("GJ");
            this.domainUpDownLetters2.Items.Add("GI");
            this.domainUpDownLetters2.Items.Add("GH");
            this.domainUpDownLetters2.Items.Add("GG");
            this.domainUpDownLetters2.Items.Add("GF");
            this.domainUpDownLetters2.Items.Add("GE");
            this.domainUpDownLetters2.Items.Add("GD");
            this.domainUpDownLetters2.Items.Add("GC");
            this.domainUpDownLetters2.Items.Add("GB");
            this.domainUpDownLetters2.Items.Add("GA");
            this.domainUpDownLetters2.Items.Add("FZ");
            this.domainUpDownLetters2.Items.Add("FY");
            this.domainUpDownLetters2.Items.Add("FX");
            this.domainUpDownLetters2.Items.Add("FW");
            this.domainUpDownLetters2.Items.Add("FV");
            this.domainUpDownLetters2.Items.Add("FU");
            this.domainUpDownLetters2.Items.Add("FT");
            this.domainUpDownLetters2.Items.Add("FS");
            this.domainUpDownLetters2.Items.Add("FR");
            this.domainUpDownLetters2.Items.Add("FQ");
            this.domainUpDownLetters2.Items.Add("FP");
            this.domainUpDownLetters2.Items.Add("FO");
            this.domainUpDownLetters2.Items.Add("FN");
            this.domainUpDownLetters2.Items.Add("FM");
            this.domainUpDownLetters2.Items.Add("FL");
            this.domainUpDownLetters2.Items.Add("FK");
            this.domainUpDownLetters2.Items.Add("FJ");
            this.domainUpDownLetters2.Items.Add("FI");
            this.domainUpDownLetters2.Items.Add("FH");
            this.domainUpDownLetters2.Items.Add("FG");
            this.domainUpDownLetters2.Items.Add("FF");
            this.domainUpDownLetters2.Items.Add("FE");
            this.domainUpDownLetters2.Items.Add("FD");
            this.domainUpDownLetters2.Items.Add("FC");
            this.domainUpDownLetters2.Items.Add("FB");
            this.domainUpDownLetters2.Items.Add("FA");
            this.domainUpDownLetters2.Items.Add("EZ");
            this.domainUpDownLetters2.Items.Add("EY");
            this.domainUpDownLetters2.Items.Add("EX");
            this.domainUpDownLetters2.Items.Add("EW");
            this.domainUpDownLetters2.Items.Add("EV");
            this.domainUpDownLetters2.Items.Add("EU");
            this.domainUpDownLetters2.Items.Add("ET");
            this.domainUpDownLetters2.Items.Add("ES");
            this.domainUpDownLetters2.Items.Add("ER");
            this.domainUpDownLetters2.Items.Add("EQ");
            this.domainUpDownLetters2.Items.Add("EP");
            this.domainUpDownLetters2.Items.Add("EO");
            this.domainUpDownLetters2.Items.Add("EN");
            this.domainUpDownLetters2.Items.Add("EM");
            this.domainUpDownLetters2.Items.Add("EL");
            this.domainUpDownLetters2.Items.Add("EK");
            this.domainUpDownLetters2.Items.Add("EJ");
            this.domainUpDownLetters2.Items.Add("EI");
            this.domainUpDownLetters2.Items.Add("EH");
            this.domainUpDownLetters2.Items.Add("EG");
            this.domainUpDownLetters2.Items.Add("EF");
            this.domainUpDownLetters2.Items.Add("EE");
            this.domainUpDownLetters2.Items.Add("ED");
            this.domainUpDownLetters2.Items.Add("EC");
            this.domainUpDownLetters2.Items.Add("EB");
            this.domainUpDownLetters2.Items.Add("EA");
            this.domainUpDownLetters2.Items.Add("DZ");
            this.domainUpDownLetters2.Items.Add("DY");
            this.domainUpDownLetters2.Items.Add("DX");
            this.domainUpDownLetters2.Items.Add("DW");
            this.domainUpDownLetters2.Items.Add("DV");
            this.domainUpDownLetters2.Items.Add("DU");
            this.domainUpDownLetters2.Items.Add("DT");
            this.domainUpDownLetters2.Items.Add("DS");
            this.domainUpDownLetters2.Items.Add("DR");
            this.domainUpDownLetters2.Items.Add("DQ");
            this.domainUpDownLetters2.Items.Add("DP");
            this.domainUpDownLetters2.Items.Add("DO");
            this.domainUpDownLetters2.Items.Add("DN");
            this.domainUpDownLetters2.Items.Add("DM");
            this.domainUpDownLetters2.Items.Add("DL");
            this.domainUpDownLetters2.Items.Add("DK");
            this.domainUpDownLetters2.Items.Add("DJ");
            this.domainUpDownLetters2.Items.Add("DI");
            this.domainUpDownLetters2.Items.Add("DH");
            this.domainUpDownLetters2.Items.Add("DG");
            this.domainUpDownLetters2.Items.Add("DF");
            this.domainUpDownLetters2.Items.Add("DE");
            this.domainUpDownLetters2.Items.Add("DD");
            this.domainUpDownLetters2.Items.Add("DC");
            this.domainUpDownLetters2.Items.Add("DB");
            this.domainUpDownLetters2.Items.Add("DA");
            this.domainUpDownLetters2.Items.Add("CZ");
            this.domainUpDownLetters2.Items.Add("CY");
            this.domainUpDownLetters2.Items.Add("CX");
            this.domainUpDownLetters2.Items.Add("CW");
            this.domainUpDownLetters2.Items.Add("CV");
            this.domainUpDownLetters2.Items.Add("CU");
            this.domainUpDownLetters2.Items.Add("CT");
            this.domainUpDownLetters2.Items.Add("CS");
            this.domainUpDownLetters2.Items.Add("CR");
            this.domainUpDownLetters2.Items.Add("CQ");
            this.domainUpDownLetters2.Items.Add("CP");
            this.domainUpDownLetters2.Items.Add("CO");
            this.domainUpDownLetters2.Items.Add("CN");
            this.domainUpDownLetters2.Items.Add("CM");
            this.domainUpDownLetters2.Items.Add("CL");
            this.domainUpDownLetters2.Items.Add("CK");
            this.domainUpDownLetters2.Items.Add("CJ");
            this.domainUpDownLetters2.Items.Add("CI");
            this.domainUpDownLetters2.Items.Add("CH");
            this.domainUpDownLetters2.Items.Add("CG");
            this.domainUpDownLetters2.Items.Add("CF");
            this.domainUpDownLetters2.Items.Add("CE");
            this.domainUpDownLetters2.Items.Add("CD");
            this.domainUpDownLetters2.Items.Add("CC");
            this.domainUpDownLetters2.Items.Add("CB");
            this.domainUpDownLetters2.Items.Add("CA");
            this.domainUpDownLetters2.Items.Add("BZ");
            this.domainUpDownLetters2.Items.Add("BY");
            this.domainUpDownLetters2.Items.Add("BX");
            this.domainUpDownLetters2.Items.Add("BW");
            this.domainUpDownLetters2.Items.Add("BV");
            this.domainUpDownLetters2.Items.Add("BU");
            this.domainUpDownLetters2.Items.Add("BT");
            this.domainUpDownLetters2.Items.Add("BS");
            this.domainUpDownLetters2.Items.Add("BR");
            this.domainUpDownLetters2.Items.Add("BQ");
            this.domainUpDownLetters2.Items.Add("BP");
            this.domainUpDownLetters2.Items.Add("BO");
            this.domainUpDownLetters2.Items.Add("BN");
            this.domainUpDownLetters2.Items.Add("BM");
            this.domainUpDownLetters2.Items.Add("BL");
            this.domainUpDownLetters2.Items.Add("BK");
            this.domainUpDownLetters2.Items.Add("BJ");
            this.domainUpDownLetters2.Items.Add("BI");
            this.domainUpDownLetters2.Items.Add("BH");
            this.domainUpDownLetters2.Items.Add("BG");
            this.domainUpDownLetters2.Items.Add("BF");
            this.domainUpDownLetters2.Items.Add("BE");
            this.domainUpDownLetters2.Items.Add("BD");
            this.domainUpDownLetters2.Items.Add("BC");
            this.domainUpDownLetters2.Items.Add("BB");
            this.domainUpDownLetters2.Items.Add("BA");
            this.domainUpDownLetters2.Items.Add("AZ");
            this.domainUpDownLetters2.Items.Add("AY");
            this.domainUpDownLetters2.Items.Add("AX");
            this.domainUpDownLetters2.Items.Add("AW");
            this.domainUpDownLetters2.Items.Add("AV");
            this.domainUpDownLetters2.Items.Add("AU");
            this.domainUpDownLetters2.Items.Add("AT");
            this.domainUpDownLetters2.Items.Add("AS");
            this.domainUpDownLetters2.Items.Add("AR");
            this.domainUpDownLetters2.Items.Add("AQ");
            this.domainUpDownLetters2.Items.Add("AP");
            this.domainUpDownLetters2.Items.Add("AO");
            this.domainUpDownLetters2.Items.Add("AN");
            this.domainUpDownLetters2.Items.Add("AM");
            this.domainUpDownLetters2.Items.Add("AL");
            this.domainUpDownLetters2.Items.Add("AK");
            this.domainUpDownLetters2.Items.Add("AJ");
            this.domainUpDownLetters2.Items.Add("AI");
            this.domainUpDownLetters2.Items.Add("AH");
            this.domainUpDownLetters2.Items.Add("AG");
            this.domainUpDownLetters2.Items.Add("AF");
            this.domainUpDownLetters2.Items.Add("AE");
            this.domainUpDownLetters2.Items.Add("AD");
            this.domainUpDownLetters2.Items.Add("AC");
            this.domainUpDownLetters2.Items.Add("AB");
            this.domainUpDownLetters2.Items.Add("AA");
            this.domainUpDownLetters2.Items.Add("Z");
            this.domainUpDownLetters2.Items.Add("Y");
            this.domainUpDownLetters2.Items.Add("X");
            this.domainUpDownLetters2.Items.Add("W");
            this.domainUpDownLetters2.Items.Add("V");
            this.domainUpDownLetters2.Items.Add("U");
            this.domainUpDownLetters2.Items.Add("T");
            this.domainUpDownLetters2.Items.Add("S");
            this.domainUpDownLetters2.Items.Add("R");
            this.domainUpDownLetters2.Items.Add("Q");
            this.domainUpDownLetters2.Items.Add("P");
            this.domainUpDownLetters2.Items.Add("O");
            this.domainUpDownLetters2.Items.Add("N");
            this.domainUpDownLetters2.Items.Add("M");
            this.domainUpDownLetters2.Items.Add("L");
            this.domainUpDownLetters2.Items.Add("K");
            this.domainUpDownLetters2.Items.Add("J");
            this.domainUpDownLetters2.Items.Add("I");
            this.domainUpDownLetters2.Items.Add("H");
            this.domainUpDownLetters2.Items.Add("G");
            this.domainUpDownLetters2.Items.Add("F");
            this.domainUpDownLetters2.Items.Add("E");
            this.domainUpDownLetters2.Items.Add("D");
            this.domainUpDownLetters2.Items.Add("C");
            this.domainUpDownLetters2.Items.Add("B");
            this.domainUpDownLetters2.Items.Add("A");
            this.domainUpDownLetters2.Location = new System.Drawing.Point(232, 88);
            this.domainUpDownLetters2.Name = "domainUpDownLetters2";
            this.domainUpDownLetters2.Size = new System.Drawing.Size(56, 20);
            this.domainUpDownLetters2.TabIndex = 9;
            this.domainUpDownLetters2.Text = "A";
            // 
            // domainUpDownNumbers
            // 
            this.domainUpDownNumbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.domainUpDownNumbers.Items.Add("255");
            this.domainUpDownNumbers.Items.Add("254");
            this.domainUpDownNumbers.Items.Add("253");
            this.domainUpDownNumbers.Items.Add("252");
            this.domainUpDownNumbers.Items.Add("251");
            this.domainUpDownNumbers.Items.Add("250");
            this.domainUpDownNumbers.Items.Add("249");
            this.domainUpDownNumbers.Items.Add("248");
            this.domainUpDownNumbers.Items.Add("247");
            this.domainUpDownNumbers.Items.Add("246");
            this.domainUpDownNumbers.Items.Add("245");
            this.domainUpDownNumbers.Items.Add("244");
            this.domainUpDownNumbers.Items.Add("243");
            this.domainUpDownNumbers.Items.Add("242");
            this.domainUpDownNumbers.Items.Add("241");
            this.domainUpDownNumbers.Items.Add("240");
            this.domainUpDownNumbers.Items.Add("239");
            this.domainUpDownNumbers.Items.Add("238");
            this.domainUpDownNumbers.Items.Add("237");
            this.domainUpDownNumbers.Items.Add("236");
            this.domainUpDownNumbers.Items.Add("235");
            this.domainUpDownNumbers.Items.Add("234");
            this.domainUpDownNumbers.Items.Add("233");
            this.domainUpDownNumbers.Items.Add("232");
            this.domainUpDownNumbers.Items.Add("231");
            this.domainUpDownNumbers.Items.Add("230");
            this.domainUpDownNumbers.Items.Add("229");
            this.domainUpDownNumbers.Items.Add("228");
            this.domainUpDownNumbers.Items.Add("227");
            this.domainUpDownNumbers.Items.Add("226");
            this.domainUpDownNumbers.Items.Add("225");
            this.domainUpDownNumbers.Items.Add("224");
            this.domainUpDownNumbers.Items.Add("223");
            this.domainUpDownNumbers.Items.Add("222");
            this.domainUpDownNumbers.Items.Add("221");
            this.domainUpDownNumbers.Items.Add("220");
            this.domainUpDownNumbers.Items.Add("219");
            this.domainUpDownNumbers.Items.Add("218");
            this.domainUpDownNumbers.Items.Add("217");
            this.domainUpDownNumbers.Items.Add("216");
            this.domainUpDownNumbers.Items.Add("215");
            this.domainUpDownNumbers.Items.Add("214");
            this.domainUpDownNumbers.Items.Add("213");
            this.domainUpDownNumbers.Items.Add("212");
            this.domainUpDownNumbers.Items.Add("211");
            this.domainUpDownNumbers.Items.Add("210");
            this.domainUpDownNumbers.Items.Add("209");
            this.domainUpDownNumbers.Items.Add("208");
            this.domainUpDownNumbers.Items.Add("207");
            this.domainUpDownNumbers.Items.Add("206");
            this.domainUpDownNumbers.Items.Add("205");
            this.domainUpDownNumbers.Items.Add("204");
            this.domainUpDownNumbers.Items.Add("203");
            this.domainUpDownNumbers.Items.Add("202");
            this.domainUpDownNumbers.Items.Add("201");
            this.domainUpDownNumbers.Items.Add("200");
            this.domainUpDownNumbers.Items.Add("199");
            this.domainUpDownNumbers.Items.Add("198");
            this.domainUpDownNumbers.Items.Add("197");
            this.domainUpDownNumbers.Items.Add("196");
            this.domainUpDownNumbers.Items.Add("195");
            this.domainUpDownNumbers.Items.Add("194");
            this.domainUpDownNumbers.Items.Add("193");
            this.domainUpDownNumbers.Items.Add("192");
            this.domainUpDownNumbers.Items.Add("191");
            this.domainUpDownNumbers.Items.Add("190");
            this.domainUpDownNumbers.Items.Add("189");
            this.domainUpDownNumbers.Items.Add("188");
            this.domainUpDownNumbers.Items.Add("187");
            this.domainUpDownNumbers.Items.Add("186");
            this.domainUpDownNumbers.Items.Add("185");
            this.domainUpDownNumbers.Items.Add("184");
            this.domainUpDownNumbers.Items.Add("183");
            this.domainUpDownNumbers.Items.Add("182");
            this.domainUpDownNumbers.Items.Add("181");
            this.domainUpDownNumbers.Items.Add("180");
            this.domainUpDownNumbers.Items.Add("179");
            this.domainUpDownNumbers.Items.Add("178");
            this.domainUpDownNumbers.Items.Add("177");
            this.domainUpDownNumbers.Items.Add("176");
            this.domainUpDownNumbers.Items.Add("175");
            this.domainUpDownNumbers.Items.Add("174");
            this.domainUpDownNumbers.Items.Add("173");
            this.domainUpDownNumbers.Items.Add("172");
            this.domainUpDownNumbers.Items.Add("171");
            this.domainUpDownNumbers.Items.Add("170");
            this.domainUpDownNumbers.Items.Add("169");
            this.domainUpDownNumbers.Items.Add("168");
            this.domainUpDownNumbers.Items.Add("167");
            this.domainUpDownNumbers.Items.Add("166");
            this.domainUpDownNumbers.Items.Add("165");
            this.domainUpDownNumbers.Items.Add("164");
            this.domainUpDownNumbers.Items.Add("163");
            this.domainUpDownNumbers.Items.Add("162");
            this.domainUpDownNumbers.Items.Add("161");
            this.domainUpDownNumbers.Items.Add("160");
            this.domainUpDownNumbers.Items.Add("159");
            this.domainUpDownNumbers.Items.Add("158");
            this.domainUpDownNumbers.Items.Add("157");
            this.domainUpDownNumbers.Items.Add("156");
            this.domainUpDownNumbers.Items.Add("155");
            this.domainUpDownNumbers.Items.Add("154");
            this.domainUpDownNumbers.Items.Add("153");
            this.domainUpDownNumbers.Items.Add("152");
            this.domainUpDownNumbers.Items.Add("151");
            this.domainUpDownNumbers.Items.Add("150");
            this.domainUpDownNumbers.Items.Add("149");
            this.domainUpDownNumbers.Items.Add("148");
            this.domainUpDownNumbers.Items.Add("147");
            this.domainUpDownNumbers.Items.Add("146");
            this.domainUpDownNumbers.Items.Add("145");
            this.domainUpDownNumbers.Items.Add("144");
            this.domainUpDownNumbers.Items.Add("143");
            this.domainUpDownNumbers.Items.Add("142");
            this.domainUpDownNumbers.Items.Add("141");
            this.domainUpDownNumbers.Items.Add("140");
            this.domainUpDownNumbers.Items.Add("139");
            this.domainUpDownNumbers.Items.Add("138");
            this.domainUpDownNumbers.Items.Add("137");
            this.domainUpDownNumbers.Items.Add("136");
            this.domainUpDownNumbers.Items.Add("135");
            this.domainUpDownNumbers.Items.Add("134");
            this.domainUpDownNumbers.Items.Add("133");
            this.domainUpDownNumbers.Items.Add("132");
            this.domainUpDownNumbers.Items.Add("131");
            this.domainUpDownNumbers.Items.Add("130");
            this.domainUpDownNumbers.Items.Add("129");
            this.domainUpDownNumbers.Items.Add("128");
            this.domainUpDownNumbers.Items.Add("127");
            this.domainUpDownNumbers.Items.Add("126");
            this.domainUpDownNumbers.Items.Add("125");
            this.domainUpDownNumbers.Items.Add("124");
            this.domainUpDownNumbers.Items.Add("123");
            this.domainUpDownNumbers.Items.Add("122");
            this.domainUpDownNumbers.Items.Add("121");
            this.domainUpDownNumbers.Items.Add("120");
            this.domainUpDownNumbers.Items.Add("119");
            this.domainUpDownNumbers.Items.Add("118");
            this.domainUpDownNumbers.Items.Add("117");
            this.domainUpDownNumbers.Items.Add("116");
            this.domainUpDownNumbers.Items.Add("115");
            this.domainUpDownNumbers.Items.Add("114");
            this.domainUpDownNumbers.Items.Add("113");
            this.domainUpDownNumbers.Items.Add("112");
            this.domainUpDownNumbers.Items.Add("111");
            this.domainUpDownNumbers.Items.Add("110");
            this.domainUpDownNumbers.Items.Add("109");
            this.domainUpDownNumbers.Items.Add("108");
            this.domainUpDownNumbers.Items.Add("107");
            this.domainUpDownNumbers.Items.Add("106");
            this.domainUpDownNumbers.Items.Add("105");
            this.domainUpDownNumbers.Items.Add("104");
            this.domainUpDownNumbers.Items.Add("103");
            this.domainUpDownNumbers.Items.Add("102");
            this.domainUpDownNumbers.Items.Add("101");
            this.domainUpDownNumbers.Items.Add("100");
            this.domainUpDownNumbers.Items.Add("99");
            this.domainUpDownNumbers.Items.Add("98");
            this.domainUpDownNumbers.Items.Add("97");
            this.domainUpDownNumbers.Items.Add("96");
            this.domainUpDownNumbers.Items.Add("95");
            this.domainUpDownNumbers.Items.Add("94");
            this.domainUpDownNumbers.Items.Add("93");
            this.domainUpDownNumbers.Items.Add("92");
            this.domainUpDownNumbers.Items.Add("91");
            this.domainUpDownNumbers.Items.Add("90");
            this.domainUpDownNumbers.Items.Add("89");
            this.domainUpDownNumbers.Items.Add("88");
            this.domainUpDownNumbers.Items.Add("87");
            this.domainUpDownNumbers.Items.Add("86");
            this.domainUpDownNumbers.Items.Add("85");
            this.domainUpDownNumbers.Items.Add("84");
            this.domainUpDownNumbers.Items.Add("83");
            this.domainUpDownNumbers.Items.Add("82");
            this.domainUpDownNumbers.Items.Add("81");
            this.domainUpDownNumbers.Items.Add("80");
            this.domainUpDownNumbers.Items.Add("79");
            this.domainUpDownNumbers.Items.Add("78");
            this.domainUpDownNumbers.Items.Add("77");
            this.domainUpDownNumbers.Items.Add("76");
            this.domainUpDownNumbers.Items.Add("75");
            this.domainUpDownNumbers.Items.Add("74");
            this.domainUpDownNumbers.Items.Add("73");
            this.domainUpDownNumbers.Items.Add("72");
            this.domainUpDownNumbers.Items.Add("71");
            this.domainUpDownNumbers.Items.Add("70");
            this.domainUpDownNumbers.Items.Add("69");
            this.domainUpDownNumbers.Items.Add("68");
            this.domainUpDownNumbers.Items.Add("67");
            this.domainUpDownNumbers.Items.Add("66");
            this.domainUpDownNumbers.Items.Add("65");
            this.domainUpDownNumbers.Items.Add("64");
            this.domainUpDownNumbers.Items.Add("63");
            this.domainUpDownNumbers.Items.Add("62");
            this.domainUpDownNumbers.Items.Add("61");
            this.domainUpDownNumbers.Items.Add("60");
            this.domainUpDownNumbers.Items.Add("59");
            this.domainUpDownNumbers.Items.Add("58");
            this.domainUpDownNumbers.Items.Add("57");
            this.domainUpDownNumbers.Items.Add("56");
            this.domainUpDownNumbers.Items.Add("55");
            this.domainUpDownNumbers.Items.Add("54");
            this.domainUpDownNumbers.Items.Add("53");
            this.domainUpDownNumbers.Items.Add("52");
            this.domainUpDownNumbers.Items.Add("51");
            this.domainUpDownNumbers.Items.Add("50");
            this.domainUpDownNumbers.Items.Add("49");
            this.domainUpDownNumbers.Items.Add("48");
            this.domainUpDownNumbers.Items.Add("47");
            this.domainUpDownNumbers.Items.Add("46");
            this.domainUpDownNumbers.Items.Add("45");
            this.domainUpDownNumbers.Items.Add("44");
            this.domainUpDownNumbers.Items.Add("43");
            this.domainUpDownNumbers.Items.Add("42");
            this.domainUpDownNumbers.Items.Add("41");
            this.domainUpDownNumbers.Items.Add("40");
            this.domainUpDownNumbers.Items.Add("39");
            this.domainUpDownNumbers.Items.Add("38");
            this.domainUpDownNumbers.Items.Add("37");
            this.domainUpDownNumbers.Items.Add("36");
            this.domainUpDownNumbers.Items.Add("35");
            this.domainUpDownNumbers.Items.Add("34");
            this.domainUpDownNumbers.Items.Add("33");
            this.domainUpDownNumbers.Items.Add("32");
            this.domainUpDownNumbers.Items.Add("31");
            this.domainUpDownNumbers.Items.Add("30");
            this.domainUpDownNumbers.Items.Add("29");
            this.domainUpDownNumbers.Items.Add("28");
            this.domainUpDownNumbers.Items.Add("27");
            this.domainUpDownNumbers.Items.Add("26");
            this.domainUpDownNumbers.Items.Add("25");
            this.domainUpDownNumbers.Items.Add("24");
            this.domainUpDownNumbers.Items.Add("23");
            this.domainUpDownNumbers.Items.Add("22");
            this.domainUpDownNumbers.Items.Add("21");
            this.domainUpDownNumbers.Items.Add("20");
            this.domainUpDownNumbers.Items.Add("19");
            this.domainUpDownNumbers.Items.Add("18");
            this.domainUpDownNumbers.Items.Add("17");
            this.domainUpDownNumbers.Items.Add("16");
            this.domainUpDownNumbers.Items.Add("15");
            this.domainUpDownNumbers.Items.Add("14");
            this.domainUpDownNumbers.Items.Add("13");
            this.domainUpDownNumbers.Items.Add("12");
            this.domainUpDownNumbers.Items.Add("11");
            this.domainUpDownNumbers.Items.Add("10");
            this.domainUpDownNumbers.Items.Add("9");
            this.domainUpDownNumbers.Items.Add("8");
            this.domainUpDownNumbers.Items.Add("7");
            this.domainUpDownNumbers.Items.Add("6");
            this.domainUpDownNumbers.Items.Add("5");
            this.domainUpDownNumbers.Items.Add("4");
            this.domainUpDownNumbers.Items.Add("3");
            this.domainUpDownNumbers.Items.Add("2");
            this.domainUpDownNumbers.Items.Add("1");
            this.domainUpDownNumbers.Location = new System.Drawing.Point(304, 64);
            this.domainUpDownNumbers.Name = "domainUpDownNumbers";
            this.domainUpDownNumbers.Size = new System.Drawing.Size(56, 20);
            this.domainUpDownNumbers.TabIndex = 10;
            this.domainUpDownNumbers.Text = "1";
            // 
            // domainUpDownNumbers2
            // 
            this.domainUpDownNumbers2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.domainUpDownNumbers2.Items.Add("255");
            this.domainUpDownNumbers2.Items.Add("254");
            this.domainUpDownNumbers2.Items.Add("253");
            this.domainUpDownNumbers2.Items.Add("252");
            this.domainUpDownNumbers2.Items.Add("251");
            this.domainUpDownNumbers2.Items.Add("250");
            this.domainUpDownNumbers2.Items.Add("249");
            this.domainUpDownNumbers2.Items.Add("248");
            this.domainUpDownNumbers2.Items.Add("247");
            this.domainUpDownNumbers2.Items.Add("246");
            this.domainUpDownNumbers2.Items.Add("245");
            this.domainUpDownNumbers2.Items.Add("244");
            this.domainUpDownNumbers2.Items.Add("243");
            this.domainUpDownNumbers2.Items.Add("242");
            this.domainUpDownNumbers2.Items.Add("241");
            this.domainUpDownNumbers2.Items.Add("240");
            this.domainUpDownNumbers2.Items.Add("239");
            this.domainUpDownNumbers2.Items.Add("238");
            this.domainUpDownNumbers2.Items.Add("237");
            this.domainUpDownNumbers2.Items.Add("236");
            this.domainUpDownNumbers2.Items.Add("235");
            this.domainUpDownNumbers2.Items.Add("234");
            this.domainUpDownNumbers2.Items.Add("233");
            this.domainUpDownNumbers2.Items.Add("232");
            this.domainUpDownNumbers2.Items.Add("231");
            this.domainUpDownNumbers2.Items.Add("230");
            this.domainUpDownNumbers2.Items.Add("229");
            this.domainUpDownNumbers2.Items.Add("228");
            this.domainUpDownNumbers2.Items.Add("227");
            this.domainUpDownNumbers2.Items.Add("226");
            this.domainUpDownNumbers2.Items.Add("225");
            this.domainUpDownNumbers2.Items.Add("224");
            this.domainUpDownNumbers2.Items.Add("223");
            this.domainUpDownNumbers2.Items.Add("222");
            this.domainUpDownNumbers2.Items.Add("221");
            this.domainUpDownNumbers2.Items.Add("220");
            this.domainUpDownNumbers2.Items.Add("219");
            this.domainUpDownNumbers2.Items.Add("218");
            this.domainUpDownNumbers2.Items.Add("217");
            this.domainUpDownNumbers2.Items.Add("216");
            this.domainUpDownNumbers2.Items.Add("215");
            this.domainUpDownNumbers2.Items.Add("214");
            this.domainUpDownNumbers2.Items.Add("213");
            this.domainUpDownNumbers2.Items.Add("212");
            this.domainUpDownNumbers2.Items.Add("211");
            this.domainUpDownNumbers2.Items.Add("210");
            this.domainUpDownNumbers2.Items.Add("209");
            this.domainUpDownNumbers2.Items.Add("208");
            this.domainUpDownNumbers2.Items.Add("207");
            this.domainUpDownNumbers2.Items.Add("206");
            this.domainUpDownNumbers2.Items.Add("205");
            this.domainUpDownNumbers2.Items.Add("204");
            this.domainUpDownNumbers2.Items.Add("203");
            this.domainUpDownNumbers2.Items.Add("202");
            this.domainUpDownNumbers2.Items.Add("201");
            this.domainUpDownNumbers2.Items.Add("200");
            this.domainUpDownNumbers2.Items.Add("199");
            this.domainUpDownNumbers2.Items.Add("198");
            this.domainUpDownNumbers2.Items.Add("197");
            this.domainUpDownNumbers2.Items.Add("196");
            this.domainUpDownNumbers2.Items.Add("195");
            this.domainUpDownNumbers2.Items.Add("194");
            this.domainUpDownNumbers2.Items.Add("193");
            this.domainUpDownNumbers2.Items.Add("192");
            this.domainUpDownNumbers2.Items.Add("191");
            this.domainUpDownNumbers2.Items.Add("190");
            this.domainUpDownNumbers2.Items.Add("189");
            this.domainUpDownNumbers2.Items.Add("188");
            this.domainUpDownNumbers2.Items.Add("187");
            this.domainUpDownNumbers2.Items.Add("186");
            this.domainUpDownNumbers2.Items.Add("185");
            this.domainUpDownNumbers2.Items.Add("184");
            this.domainUpDownNumbers2.Items.Add("183");
            this.domainUpDownNumbers2.Items.Add("182");
            this.domainUpDownNumbers2.Items.Add("181");
            this.domainUpDownNumbers2.Items.Add("180");
            this.domainUpDownNumbers2.Items.Add("179");
            this.domainUpDownNumbers2.Items.Add("178");
            this.domainUpDownNumbers2.Items.Add("177");
            this.domainUpDownNumbers2.Items.Add("176");
            this.domainUpDownNumbers2.Items.Add("175");
            this.domainUpDownNumbers2.Items.Add("174");
            this.domainUpDownNumbers2.Items.Add("173");
            this.domainUpDownNumbers2.Items.Add("172");
            this.domainUpDownNumbers2.Items.Add("171");
            this.domainUpDownNumbers2.Items.Add("170");
            this.domainUpDownNumbers2.Items.Add("169");
            this.domainUpDownNumbers2.Items.Add("168");
            this.domainUpDownNumbers2.Items.Add("167");
            this.domainUpDownNumbers2.Items.Add("166");
            this.domainUpDownNumbers2.Items.Add("165");
            this.domainUpDownNumbers2.Items.Add("164");
            this.domainUpDownNumbers2.Items.Add("163");
            this.domainUpDownNumbers2.Items.Add("162");
            this.domainUpDownNumbers2.Items.Add("161");
            this.domainUpDownNumbers2.Items.Add("160");
            this.domainUpDownNumbers2.Items.Add("159");
            this.domainUpDownNumbers2.Items.Add("158");
            this.domainUpDownNumbers2.Items.Add("157");
            this.domainUpDownNumbers2.Items.Add("156");
            this.domainUpDownNumbers2.Items.Add("155");
            this.domainUpDownNumbers2.Items.Add("154");
            this.domainUpDownNumbers2.Items.Add("153");
            this.domainUpDownNumbers2.Items.Add("152");
            this.domainUpDownNumbers2.Items.Add("151");
            this.domainUpDownNumbers2.Items.Add("150");
            this.domainUpDownNumbers2.Items.Add("149");
            this.domainUpDownNumbers2.Items.Add("148");
            this.domainUpDownNumbers2.Items.Add("147");
            this.domainUpDownNumbers2.Items.Add("146");
            this.domainUpDownNumbers2.Items.Add("145");
            this.domainUpDownNumbers2.Items.Add("144");
            this.domainUpDownNumbers2.Items.Add("143");
            this.domainUpDownNumbers2.Items.Add("142");
            this.domainUpDownNumbers2.Items.Add("141");
            this.domainUpDownNumbers2.Items.Add("140");
            this.domainUpDownNumbers2.Items.Add("139");
            this.domainUpDownNumbers2.Items.Add("138");
            this.domainUpDownNumbers2.Items.Add("137");
            this.domainUpDownNumbers2.Items.Add("136");
            this.domainUpDownNumbers2.Items.Add("135");
            this.domainUpDownNumbers2.Items.Add("134");
            this.domainUpDownNumbers2.Items.Add("133");
            this.domainUpDownNumbers2.Items.Add("132");
            this.domainUpDownNumbers2.Items.Add("131");
            this.domainUpDownNumbers2.Items.Add("130");
            this.domainUpDownNumbers2.Items.Add("129");
            this.domainUpDownNumbers2.Items.Add("128");
            this.domainUpDownNumbers2.Items.Add("127");
            this.domainUpDownNumbers2.Items.Add("126");
            this.domainUpDownNumbers2.Items.Add("125");
            this.domainUpDownNumbers2.Items.Add("124");
            this.domainUpDownNumbers2.Items.Add("123");
            this.domainUpDownNumbers2.Items.Add("122");
            this.domainUpDownNumbers2.Items.Add("121");
            this.domainUpDownNumbers2.Items.Add("120");
            this.domainUpDownNumbers2.Items.Add("119");
            this.domainUpDownNumbers2.Items.Add("118");
            this.domainUpDownNumbers2.Items.Add("117");
            this.domainUpDownNumbers2.Items.Add("116");
            this.domainUpDownNumbers2.Items.Add("115");
            this.domainUpDownNumbers2.Items.Add("114");
            this.domainUpDownNumbers2.Items.Add("113");
            this.domainUpDownNumbers2.Items.Add("112");
            this.domainUpDownNumbers2.Items.Add("111");
            this.domainUpDownNumbers2.Items.Add("110");
            this.domainUpDownNumbers2.Items.Add("109");
            this.domainUpDownNumbers2.Items.Add("108");
            this.domainUpDownNumbers2.Items.Add("107");
            this.domainUpDownNumbers2.Items.Add("106");
            this.domainUpDownNumbers2.Items.Add("105");
            this.domainUpDownNumbers2.Items.Add("104");
            this.domainUpDownNumbers2.Items.Add("103");
            this.domainUpDownNumbers2.Items.Add("102");
            this.domainUpDownNumbers2.Items.Add("101");
            this.domainUpDownNumbers2.Items.Add("100");
            this.domainUpDownNumbers2.Items.Add("99");
            this.domainUpDownNumbers2.Items.Add("98");
            this.domainUpDownNumbers2.Items.Add("97");
            this.domainUpDownNumbers2.Items.Add("96");
            this.domainUpDownNumbers2.Items.Add("95");
            this.domainUpDownNumbers2.Items.Add("94");
            this.domainUpDownNumbers2.Items.Add("93");
            this.domainUpDownNumbers2.Items.Add("92");
            this.domainUpDownNumbers2.Items.Add("91");
            this.domainUpDownNumbers2.Items.Add("90");
            this.domainUpDownNumbers2.Items.Add("89");
            this.domainUpDownNumbers2.Items.Add("88");
            this.domainUpDownNumbers2.Items.Add("87");
            this.domainUpDownNumbers2.Items.Add("86");
            this.domainUpDownNumbers2.Items.Add("85");
            this.domainUpDownNumbers2.Items.Add("84");
            this.domainUpDownNumbers2.Items.Add("83");
            this.domainUpDownNumbers2.Items.Add("82");
            this.domainUpDownNumbers2.Items.Add("81");
            this.domainUpDownNumbers2.Items.Add("80");
            this.domainUpDownNumbers2.Items.Add("79");
            this.domainUpDownNumbers2.Items.Add("78");
            this.domainUpDownNumbers2.Items.Add("77");
            this.domainUpDownNumbers2.Items.Add("76");
            this.domainUpDownNumbers2.Items.Add("75");
            this.domainUpDownNumbers2.Items.Add("74");
            this.domainUpDownNumbers2.Items.Add("73");
            this.domainUpDownNumbers2.Items.Add("72");
            this.domainUpDownNumbers2.Items.Add("71");
            this.domainUpDownNumbers2.Items.Add("70");
            this.domainUpDownNumbers2.Items.Add("69");
            this.domainUpDownNumbers2.Items.Add("68");
            this.domainUpDownNumbers2.Items.Add("67");
            this.domainUpDownNumbers2.Items.Add("66");
            this.domainUpDownNumbers2.Items.Add("65");
            this.domainUpDownNumbers2.Items.Add("64");
            this.domainUpDownNumbers2.Items.Add("63");
            this.domainUpDownNumbers2.Items.Add("62");
            this.domainUpDownNumbers2.Items.Add("61");
            this.domainUpDownNumbers2.Items.Add("60");
            this.domainUpDownNumbers2.Items.Add("59");
            this.domainUpDownNumbers2.Items.Add("58");
            this.domainUpDownNumbers2.Items.Add("57");
            this.domainUpDownNumbers2.Items.Add("56");
            this.domainUpDownNumbers2.Items.Add("55");
            this.domainUpDownNumbers2.Items.Add("54");
            this.domainUpDownNumbers2.Items.Add("53");
            this.domainUpDownNumbers2.Items.Add("52");
            this.domainUpDownNumbers2.Items.Add("51");
            this.domainUpDownNumbers2.Items.Add("50");
            this.domainUpDownNumbers2.Items.Add("49");
            this.domainUpDownNumbers2.Items.Add("48");
            this.domainUpDownNumbers2.Items.Add("47");
            this.domainUpDownNumbers2.Items.Add("46");
            this.domainUpDownNumbers2.Items.Add("45");
            this.domainUpDownNumbers2.Items.Add("44");
            this.domainUpDownNumbers2.Items.Add("43");
            this.domainUpDownNumbers2.Items.Add("42");
            this.domainUpDownNumbers2.Items.Add("41");
            this.domainUpDownNumbers2.Items.Add("40");
            this.domainUpDownNumbers2.Items.Add("39");
            this.domainUpDownNumbers2.Items.Add("38");
            this.domainUpDownNumbers2.Items.Add("37");
            this.domainUpDownNumbers2.Items.Add("36");
            this.domainUpDownNumbers2.Items.Add("35");
            this.domainUpDownNumbers2.Items.Add("34");
            this.domainUpDownNumbers2.Items.Add("33");
            this.domainUpDownNumbers2.Items.Add("32");
            this.domainUpDownNumbers2.Items.Add("31");
            this.domainUpDownNumbers2.Items.Add("30");
            this.domainUpDownNumbers2.Items.Add("29");
            this.domainUpDownNumbers2.Items.Add("28");
            this.domainUpDownNumbers2.Items.Add("27");
            this.domainUpDownNumbers2.Items.Add("26");
            this.domainUpDownNumbers2.Items.Add("25");
            this.domainUpDownNumbers2.Items.Add("24");
            this.domainUpDownNumbers2.Items.Add("23");
            this.domainUpDownNumbers2.Items.Add("22");
            this.domainUpDownNumbers2.Items.Add("21");
            this.domainUpDownNumbers2.Items.Add("20");
            this.domainUpDownNumbers2.Items.Add("19");
            this.domainUpDownNumbers2.Items.Add("18");
            this.domainUpDownNumbers2.Items.Add("17");
            this.domainUpDownNumbers2.Items.Add("16");
            this.domainUpDownNumbers2.Items.Add("15");
            this.domainUpDownNumbers2.Items.Add("14");
            this.domainUpDownNumbers2.Items.Add("13");
            this.domainUpDownNumbers2.Items.Add("12");
            this.domainUpDownNumbers2.Items.Add("11");
            this.domainUpDownNumbers2.Items.Add("10");
            this.domainUpDownNumbers2.Items.Add("9");
            this.domainUpDownNumbers2.Items.Add("8");
            this.domainUpDownNumbers2.Items.Add("7");
            this.domainUpDownNumbers2.Items.Add("6");
            this.domainUpDownNumbers2.Items.Add("5");
            this.domainUpDownNumbers2.Items.Add("4");
            this.domainUpDownNumbers2.Items.Add("3");
            this.domainUpDownNumbers2.Items.Add("2");
            this.domainUpDownNumbers2.Items.Add("1");
            this.domainUpDownNumbers2.Location = new System.Drawing.Point(304, 88);
            this.domainUpDownNumbers2.Name = "domainUpDownNumbers2";
            this.domainUpDownNumbers2.Size = new System.Drawing.Size(56, 20);
            this.domainUpDownNumbers2.TabIndex = 11;
            this.domainUpDownNumbers2.Text = "1";
            // 
            // checkBoxViewExcelSheet
            // 
            this.checkBoxViewExcelSheet.Location = new System.Drawing.Point(8, 128);
            this.checkBoxViewExcelSheet.Name = "checkBoxViewExcelSheet";
            this.checkBoxViewExcelSheet.Size = new System.Drawing.Size(144, 24);
            this.checkBoxViewExcelSheet.TabIndex = 23;
            this.checkBoxViewExcelSheet.Text = "Ouvrir le fichier Excel";
            this.checkBoxViewExcelSheet.CheckedChanged += new System.EventHandler(this.checkBoxViewExcelSheet_CheckedChanged);
            // 
            // labelNoColumn
            // 
            this.labelNoColumn.Location = new System.Drawing.Point(8, 8);
            this.labelNoColumn.Name = "labelNoColumn";
            this.labelNoColumn.Size = new System.Drawing.Size(344, 48);
            this.labelNoColumn.TabIndex = 24;
            this.labelNoColumn.Text = "Veuillez sélectionner la zone excel que vous souhaitez importer. Les valeurs de l" +
                "a matrice courante seront écrasées par les valeurs importées.";
            // 
            // labelCopyright
            // 
            this.labelCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyright.Location = new System.Drawing.Point(8, 152);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(112, 23);
            this.labelCopyright.TabIndex = 25;
            this.labelCopyright.Text = "© WELVETEC-QUANENIX-PELTATEC";
            // 
            // FormExcelFileProperties
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(368, 166);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelNoColumn);
            this.Controls.Add(this.checkBoxViewExcelSheet);
            this.Controls.Add(this.domainUpDownNumbers2);
            this.Controls.Add(this.domainUpDownNumbers);
            this.Controls.Add(this.domainUpDownLetters2);
            this.Controls.Add(this.domainUpDownLetters);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(360, 176);
            this.Name = "FormExcelFileProperties";
            this.Text = "Propriétés du fichier Excel";
            this.ResumeLayout(false);

		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e) {
            // If any coordinate is -1, the dialog stays open with an error. DialogResult is not
            // set, so the caller never sees OK.
            if (FirstX == -1 || FirstY == -1 || LastX == -1 || LastY == -1)
            {
                // Both texts come from XmlLabelHandler message keys, so the wording follows the
                // label file.
                System.Windows.Forms.MessageBox.Show(XmlLabelHandler.GetMsg("Error.Excel.Zone"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
			// DialogResult is set before Close so the caller reads OK.
			DialogResult = DialogResult.OK;
            // The editor is closed on both OK and Cancel before the form goes away.
            if (_excelEditor != null) _excelEditor.Close();
			Close();
		}

		/// <summary>
		/// The designer already gives this button DialogResult.Cancel. Setting it here and calling
		/// Close gives the same result when the handler is called directly.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			DialogResult = DialogResult.Cancel;
            if (_excelEditor != null) _excelEditor.Close();
			Close();
		}

        private void checkBoxViewExcelSheet_CheckedChanged(object sender, EventArgs e)
        {
            // The wait cursor covers the time taken to start or kill the external process.
            this.Cursor = Cursors.WaitCursor;
            // Setting CheckBox.Checked from outside also lands here, so it starts or kills the
            // process too.
            if (checkBoxViewExcelSheet.Checked) ShowExcelSheet();
            else HideExcelSheet();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each call overwrites process, so only the last started process can be killed later.
        /// </summary>
        private void ShowExcelSheet()
        {
            // No file is opened while Filename is unset.
            // Mono under Linux answers Access denied for a document: there the desktop's opener is named.
            if (Filename != null && Environment.OSVersion.Platform == PlatformID.Unix) process = Process.Start("xdg-open", "\"" + Filename + "\"");
            else if (Filename != null) process = Process.Start(Filename);
        }
        private void HideExcelSheet()
        {
            // Only a process started by ShowExcelSheet is killed. If Process.Start started
            // nothing, process stays null and nothing happens.
            if (Filename != null && process != null && !process.HasExited) process.Kill();
        }

        #region Propriétés

        /// <summary>
        /// Zero-based column of the top-left cell. The conversion is done by
        /// DocumentEditor.ExcelColumnToInt on the text shown.
        /// </summary>
        public int FirstX
        {
            // Reads Text rather than SelectedIndex, so anything the user typed is converted as it
            // stands. buttonOk_Click treats a result of -1 as an invalid zone.
            get { return DocumentEditor.ExcelColumnToInt(domainUpDownLetters.Text); }
            // Items are listed in descending order, so the position counts from the end. With 255
            // columns, 0 gives index 254, which is "A".
            set { domainUpDownLetters.SelectedIndex = domainUpDownLetters.Items.Count - 1 - value; }
        }
        /// <summary>
        /// Bottom-right column, mirroring FirstX on the second letter list.
        /// </summary>
        public int LastX
        {
            get { return DocumentEditor.ExcelColumnToInt(domainUpDownLetters2.Text); }
            set { domainUpDownLetters2.SelectedIndex = domainUpDownLetters2.Items.Count - 1 - value; }
        }
        public int FirstY
        {
            // The displayed row number is 1-based, so row "1" gives 0.
            get { return Convert.ToInt32(domainUpDownNumbers.Text) - 1; }
            // Same reversal as FirstX. 0 selects "1" and 254 selects "255".
            set { domainUpDownNumbers.SelectedIndex = domainUpDownNumbers.Items.Count - 1 - value; }
        }
        public int LastY
        {
            // Text that is not a whole number makes Convert.ToInt32 throw, and 255 gives 254.
            get { return Convert.ToInt32(domainUpDownNumbers2.Text) - 1; }
            set { domainUpDownNumbers2.SelectedIndex = domainUpDownNumbers2.Items.Count - 1 - value; }
        }
        /// <summary>
        /// Exposes the control itself so the caller can read or set its state and its label.
        /// </summary>
        public CheckBox CheckBox { get { return checkBoxViewExcelSheet; } }
        /// <summary>
        /// Must be set before the box is checked, or ShowExcelSheet and HideExcelSheet do nothing.
        /// </summary>
        public string Filename { get { return _filename; } set { _filename = value; } }

        #endregion

	}
}
