/*
 * Builds a dialog where each accepted item gets one row: a check box, a column picker and two
 * pickers for the first and last row. ItemAdd creates these rows at run time and stores them in
 * four parallel lists indexed by row. Callers add rows with ItemAdd, then preset and read them
 * through the index-based Get/Set methods. Those methods convert between zero-based integers and
 * the 1-based row numbers and column letters on screen. OK checks every row before closing with
 * DialogResult.OK. A separate check box opens the file named by Filename with the system handler
 * and kills that process when it is unchecked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ExcelDocumentEditor;

namespace Peltatec
{
    public class DialogExcelFilePropertiesColumned : CopyrightedForm
    {
        /// <summary>
        /// Row check boxes. Index i here and in the three lists below refers to the same row, in
        /// the order ItemAdd accepted the items. Every accessor casts from these lists, so an index
        /// at or beyond the row count throws ArgumentOutOfRangeException.
        /// </summary>
        private ArrayList _checkBoxList = new ArrayList();
        /// <summary>
        /// First-row pickers, one per row, each listing "255" at index 0 down to "1" at index 254.
        /// </summary>
        private ArrayList _domainTopList = new ArrayList();
        /// <summary>
        /// Last-row pickers, with the same descending item list as the first-row pickers.
        /// </summary>
        private ArrayList _domainBottomList = new ArrayList();
        /// <summary>
        /// Column pickers, one per row, each listing "IU" at index 0 down to "A" at index 254.
        /// </summary>
        private ArrayList _domainColumnList = new ArrayList();

        /// <summary>
        /// Texts for this form, keyed by control name. GetLabels replaces this empty table with the
        /// one looked up under the full type name.
        /// </summary>
        Hashtable _labelHashTable = new Hashtable();

        /// <summary>
        /// Ticking this box opens the file named by Filename, and unticking it kills the started
        /// process. It is anchored to the bottom, so it moves down as rows are added.
        /// </summary>
        private CheckBox checkBoxViewExcelSheet;
        private Button buttonCancel;
        /// <summary>
        /// Accept button of the form. Its handler validates all rows before it sets
        /// DialogResult.OK.
        /// </summary>
        private Button buttonOk;
        /// <summary>
        /// Header whose Left gives the x position of every first-row picker.
        /// </summary>
        private Label labelTop;
        /// <summary>
        /// Header whose Left gives the x position of every last-row picker.
        /// </summary>
        private Label labelBottom;

        /// <summary>
        /// Editor that both OK and Cancel close when it is not null.
        /// </summary>
        private DocumentEditor _excelEditor;
        /// <summary>
        /// Backing field of Filename. While it is null, ShowExcelSheet and HideExcelSheet do
        /// nothing.
        /// </summary>
        private string _filename;

        // Gestion des controles dynamiques
        int _curY;
        /// <summary>
        /// Header whose Left gives the x position of every row's column picker.
        /// </summary>
        private Label labelColumn;
        // Gestion du process Excel (lancement, arrêt)
        private Process process;

        /// <summary>
        /// Designer container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the fixed controls and places the first dynamic row at y 32, just under the
        /// header labels (y 8, height 23). It then overwrites the designer texts with the table
        /// texts. GetLabels must run after InitializeComponent, because it writes to controls
        /// created there.
        /// </summary>
        public DialogExcelFilePropertiesColumned()
        {
            InitializeComponent();
            // Vertical position of the next row ItemAdd will add. It grows by 32 per row: 32, 64,
            // 96 for the first three rows.
            _curY = 32;

            GetLabels();
        }

        /// <summary>
        /// Replaces the title, the three headers, the open-file check box and both button texts
        /// with strings from the label table.
        /// </summary>
        private void GetLabels()
        {
            // Every key read below must exist in the returned table. For a missing key the
            // Hashtable indexer returns null, and ToString then throws NullReferenceException,
            // which aborts the constructor.
            _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
            this.Text = _labelHashTable["this"].ToString();
            this.labelColumn.Text = _labelHashTable["labelColumn"].ToString();
            this.labelTop.Text = _labelHashTable["labelTop"].ToString();
            this.labelBottom.Text = _labelHashTable["labelBottom"].ToString();
            checkBoxViewExcelSheet.Text = _labelHashTable["checkBoxViewExcelSheet"].ToString();
            // The table key for the OK button is spelled "buttonOK", which differs in case from
            // the field name.
            buttonOk.Text = _labelHashTable["buttonOK"].ToString();
            buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
        }
        /// <summary>
        /// Releases the designer components only on an explicit Dispose (disposing true), then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogExcelFilePropertiesColumned));
            this.checkBoxViewExcelSheet = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelTop = new System.Windows.Forms.Label();
            this.labelBottom = new System.Windows.Forms.Label();
            this.labelColumn = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(8, 72);
            this.labelCopyright.Name = "labelCopyright";
            // 
            // checkBoxViewExcelSheet
            // 
            this.checkBoxViewExcelSheet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBoxViewExcelSheet.Location = new System.Drawing.Point(8, 48);
            this.checkBoxViewExcelSheet.Name = "checkBoxViewExcelSheet";
            this.checkBoxViewExcelSheet.Size = new System.Drawing.Size(136, 24);
            this.checkBoxViewExcelSheet.TabIndex = 26;
            this.checkBoxViewExcelSheet.Text = "Ouvrir le fichier Excel";
            this.checkBoxViewExcelSheet.CheckedChanged += new System.EventHandler(this.checkBoxViewExcelSheet_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(312, 48);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(216, 48);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.TabIndex = 24;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelTop
            // 
            this.labelTop.Location = new System.Drawing.Point(208, 8);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(80, 23);
            this.labelTop.TabIndex = 27;
            this.labelTop.Text = "Première ligne";
            // 
            // labelBottom
            // 
            this.labelBottom.Location = new System.Drawing.Point(312, 8);
            this.labelBottom.Name = "labelBottom";
            this.labelBottom.Size = new System.Drawing.Size(88, 23);
            this.labelBottom.TabIndex = 28;
            this.labelBottom.Text = "Dernière ligne";
            // 
            // labelColumn
            // 
            this.labelColumn.Location = new System.Drawing.Point(120, 8);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(48, 23);
            this.labelColumn.TabIndex = 31;
            this.labelColumn.Text = "Colonne";
            // 
            // DialogExcelFilePropertiesColumned
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 86);
            this.Controls.Add(this.checkBoxViewExcelSheet);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.labelBottom);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DialogExcelFilePropertiesColumned";
            this.Text = "Propriétés du fichier Excel";
            this.Controls.SetChildIndex(this.labelCopyright, 0);
            this.Controls.SetChildIndex(this.buttonOk, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.Controls.SetChildIndex(this.labelTop, 0);
            this.Controls.SetChildIndex(this.labelBottom, 0);
            this.Controls.SetChildIndex(this.labelColumn, 0);
            this.Controls.SetChildIndex(this.checkBoxViewExcelSheet, 0);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Creates one row picker whose items run from "255" at index 0 down to "1" at index 254.
        /// With that order, SelectedIndex = 254 - value turns a zero-based row value into its text,
        /// which is what FirstYSet and LastYSet compute. All pickers made here share the same Name
        /// and TabIndex.
        /// </summary>
        private DomainUpDown NewDomainNumbers()
        {
            DomainUpDown domainUpDownNumbers;
            domainUpDownNumbers = new DomainUpDown();
            // Top-left anchoring keeps each picker at its row position when the form is resized.
            domainUpDownNumbers.Anchor =
                ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));

            // The descending order matters. Both row Set methods count from the end of this list,
            // so reordering it would change which row a value selects.
            domainUpDownNumbers.Items.Add("255");
            domainUpDownNumbers.Items.Add("254");
            domainUpDownNumbers.Items.Add("253");
            domainUpDownNumbers.Items.Add("252");
            domainUpDownNumbers.Items.Add("251");
            domainUpDownNumbers.Items.Add("250");
            domainUpDownNumbers.Items.Add("249");
            domainUpDownNumbers.Items.Add("248");
            domainUpDownNumbers.Items.Add("247");
            domainUpDownNumbers.Items.Add("246");
            domainUpDownNumbers.Items.Add("245");
            domainUpDownNumbers.Items.Add("244");
            domainUpDownNumbers.Items.Add("243");
            domainUpDownNumbers.Items.Add("242");
            domainUpDownNumbers.Items.Add("241");
            domainUpDownNumbers.Items.Add("240");
            domainUpDownNumbers.Items.Add("239");
            domainUpDownNumbers.Items.Add("238");
            domainUpDownNumbers.Items.Add("237");
            domainUpDownNumbers.Items.Add("236");
            domainUpDownNumbers.Items.Add("235");
            domainUpDownNumbers.Items.Add("234");
            domainUpDownNumbers.Items.Add("233");
            domainUpDownNumbers.Items.Add("232");
            domainUpDownNumbers.Items.Add("231");
            domainUpDownNumbers.Items.Add("230");
            domainUpDownNumbers.Items.Add("229");
            domainUpDownNumbers.Items.Add("228");
            domainUpDownNumbers.Items.Add("227");
            domainUpDownNumbers.Items.Add("226");
            domainUpDownNumbers.Items.Add("225");
            domainUpDownNumbers.Items.Add("224");
            domainUpDownNumbers.Items.Add("223");
            domainUpDownNumbers.Items.Add("222");
            domainUpDownNumbers.Items.Add("221");
            domainUpDownNumbers.Items.Add("220");
            domainUpDownNumbers.Items.Add("219");
            domainUpDownNumbers.Items.Add("218");
            domainUpDownNumbers.Items.Add("217");
            domainUpDownNumbers.Items.Add("216");
            domainUpDownNumbers.Items.Add("215");
            domainUpDownNumbers.Items.Add("214");
            domainUpDownNumbers.Items.Add("213");
            domainUpDownNumbers.Items.Add("212");
            domainUpDownNumbers.Items.Add("211");
            domainUpDownNumbers.Items.Add("210");
            domainUpDownNumbers.Items.Add("209");
            domainUpDownNumbers.Items.Add("208");
            domainUpDownNumbers.Items.Add("207");
            domainUpDownNumbers.Items.Add("206");
            domainUpDownNumbers.Items.Add("205");
            domainUpDownNumbers.Items.Add("204");
            domainUpDownNumbers.Items.Add("203");
            domainUpDownNumbers.Items.Add("202");
            domainUpDownNumbers.Items.Add("201");
            domainUpDownNumbers.Items.Add("200");
            domainUpDownNumbers.Items.Add("199");
            domainUpDownNumbers.Items.Add("198");
            domainUpDownNumbers.Items.Add("197");
            domainUpDownNumbers.Items.Add("196");
            domainUpDownNumbers.Items.Add("195");
            domainUpDownNumbers.Items.Add("194");
            domainUpDownNumbers.Items.Add("193");
            domainUpDownNumbers.Items.Add("192");
            domainUpDownNumbers.Items.Add("191");
            domainUpDownNumbers.Items.Add("190");
            domainUpDownNumbers.Items.Add("189");
            domainUpDownNumbers.Items.Add("188");
            domainUpDownNumbers.Items.Add("187");
            domainUpDownNumbers.Items.Add("186");
            domainUpDownNumbers.Items.Add("185");
            domainUpDownNumbers.Items.Add("184");
            domainUpDownNumbers.Items.Add("183");
            domainUpDownNumbers.Items.Add("182");
            domainUpDownNumbers.Items.Add("181");
            domainUpDownNumbers.Items.Add("180");
            domainUpDownNumbers.Items.Add("179");
            domainUpDownNumbers.Items.Add("178");
            domainUpDownNumbers.Items.Add("177");
            domainUpDownNumbers.Items.Add("176");
            domainUpDownNumbers.Items.Add("175");
            domainUpDownNumbers.Items.Add("174");
            domainUpDownNumbers.Items.Add("173");
            domainUpDownNumbers.Items.Add("172");
            domainUpDownNumbers.Items.Add("171");
            domainUpDownNumbers.Items.Add("170");
            domainUpDownNumbers.Items.Add("169");
            domainUpDownNumbers.Items.Add("168");
            domainUpDownNumbers.Items.Add("167");
            domainUpDownNumbers.Items.Add("166");
            domainUpDownNumbers.Items.Add("165");
            domainUpDownNumbers.Items.Add("164");
            domainUpDownNumbers.Items.Add("163");
            domainUpDownNumbers.Items.Add("162");
            domainUpDownNumbers.Items.Add("161");
            domainUpDownNumbers.Items.Add("160");
            domainUpDownNumbers.Items.Add("159");
            domainUpDownNumbers.Items.Add("158");
            domainUpDownNumbers.Items.Add("157");
            domainUpDownNumbers.Items.Add("156");
            domainUpDownNumbers.Items.Add("155");
            domainUpDownNumbers.Items.Add("154");
            domainUpDownNumbers.Items.Add("153");
            domainUpDownNumbers.Items.Add("152");
            domainUpDownNumbers.Items.Add("151");
            domainUpDownNumbers.Items.Add("150");
            domainUpDownNumbers.Items.Add("149");
            domainUpDownNumbers.Items.Add("148");
            domainUpDownNumbers.Items.Add("147");
            domainUpDownNumbers.Items.Add("146");
            domainUpDownNumbers.Items.Add("145");
            domainUpDownNumbers.Items.Add("144");
            domainUpDownNumbers.Items.Add("143");
            domainUpDownNumbers.Items.Add("142");
            domainUpDownNumbers.Items.Add("141");
            domainUpDownNumbers.Items.Add("140");
            domainUpDownNumbers.Items.Add("139");
            domainUpDownNumbers.Items.Add("138");
            domainUpDownNumbers.Items.Add("137");
            domainUpDownNumbers.Items.Add("136");
            domainUpDownNumbers.Items.Add("135");
            domainUpDownNumbers.Items.Add("134");
            domainUpDownNumbers.Items.Add("133");
            domainUpDownNumbers.Items.Add("132");
            domainUpDownNumbers.Items.Add("131");
            domainUpDownNumbers.Items.Add("130");
            domainUpDownNumbers.Items.Add("129");
            domainUpDownNumbers.Items.Add("128");
            domainUpDownNumbers.Items.Add("127");
            domainUpDownNumbers.Items.Add("126");
            domainUpDownNumbers.Items.Add("125");
            domainUpDownNumbers.Items.Add("124");
            domainUpDownNumbers.Items.Add("123");
            domainUpDownNumbers.Items.Add("122");
            domainUpDownNumbers.Items.Add("121");
            domainUpDownNumbers.Items.Add("120");
            domainUpDownNumbers.Items.Add("119");
            domainUpDownNumbers.Items.Add("118");
            domainUpDownNumbers.Items.Add("117");
            domainUpDownNumbers.Items.Add("116");
            domainUpDownNumbers.Items.Add("115");
            domainUpDownNumbers.Items.Add("114");
            domainUpDownNumbers.Items.Add("113");
            domainUpDownNumbers.Items.Add("112");
            domainUpDownNumbers.Items.Add("111");
            domainUpDownNumbers.Items.Add("110");
            domainUpDownNumbers.Items.Add("109");
            domainUpDownNumbers.Items.Add("108");
            domainUpDownNumbers.Items.Add("107");
            domainUpDownNumbers.Items.Add("106");
            domainUpDownNumbers.Items.Add("105");
            domainUpDownNumbers.Items.Add("104");
            domainUpDownNumbers.Items.Add("103");
            domainUpDownNumbers.Items.Add("102");
            domainUpDownNumbers.Items.Add("101");
            domainUpDownNumbers.Items.Add("100");
            domainUpDownNumbers.Items.Add("99");
            domainUpDownNumbers.Items.Add("98");
            domainUpDownNumbers.Items.Add("97");
            domainUpDownNumbers.Items.Add("96");
            domainUpDownNumbers.Items.Add("95");
            domainUpDownNumbers.Items.Add("94");
            domainUpDownNumbers.Items.Add("93");
            domainUpDownNumbers.Items.Add("92");
            domainUpDownNumbers.Items.Add("91");
            domainUpDownNumbers.Items.Add("90");
            domainUpDownNumbers.Items.Add("89");
            domainUpDownNumbers.Items.Add("88");
            domainUpDownNumbers.Items.Add("87");
            domainUpDownNumbers.Items.Add("86");
            domainUpDownNumbers.Items.Add("85");
            domainUpDownNumbers.Items.Add("84");
            domainUpDownNumbers.Items.Add("83");
            domainUpDownNumbers.Items.Add("82");
            domainUpDownNumbers.Items.Add("81");
            domainUpDownNumbers.Items.Add("80");
            domainUpDownNumbers.Items.Add("79");
            domainUpDownNumbers.Items.Add("78");
            domainUpDownNumbers.Items.Add("77");
            domainUpDownNumbers.Items.Add("76");
            domainUpDownNumbers.Items.Add("75");
            domainUpDownNumbers.Items.Add("74");
            domainUpDownNumbers.Items.Add("73");
            domainUpDownNumbers.Items.Add("72");
            domainUpDownNumbers.Items.Add("71");
            domainUpDownNumbers.Items.Add("70");
            domainUpDownNumbers.Items.Add("69");
            domainUpDownNumbers.Items.Add("68");
            domainUpDownNumbers.Items.Add("67");
            domainUpDownNumbers.Items.Add("66");
            domainUpDownNumbers.Items.Add("65");
            domainUpDownNumbers.Items.Add("64");
            domainUpDownNumbers.Items.Add("63");
            domainUpDownNumbers.Items.Add("62");
            domainUpDownNumbers.Items.Add("61");
            domainUpDownNumbers.Items.Add("60");
            domainUpDownNumbers.Items.Add("59");
            domainUpDownNumbers.Items.Add("58");
            domainUpDownNumbers.Items.Add("57");
            domainUpDownNumbers.Items.Add("56");
            domainUpDownNumbers.Items.Add("55");
            domainUpDownNumbers.Items.Add("54");
            domainUpDownNumbers.Items.Add("53");
            domainUpDownNumbers.Items.Add("52");
            domainUpDownNumbers.Items.Add("51");
            domainUpDownNumbers.Items.Add("50");
            domainUpDownNumbers.Items.Add("49");
            domainUpDownNumbers.Items.Add("48");
            domainUpDownNumbers.Items.Add("47");
            domainUpDownNumbers.Items.Add("46");
            domainUpDownNumbers.Items.Add("45");
            domainUpDownNumbers.Items.Add("44");
            domainUpDownNumbers.Items.Add("43");
            domainUpDownNumbers.Items.Add("42");
            domainUpDownNumbers.Items.Add("41");
            domainUpDownNumbers.Items.Add("40");
            domainUpDownNumbers.Items.Add("39");
            domainUpDownNumbers.Items.Add("38");
            domainUpDownNumbers.Items.Add("37");
            domainUpDownNumbers.Items.Add("36");
            domainUpDownNumbers.Items.Add("35");
            domainUpDownNumbers.Items.Add("34");
            domainUpDownNumbers.Items.Add("33");
            domainUpDownNumbers.Items.Add("32");
            domainUpDownNumbers.Items.Add("31");
            domainUpDownNumbers.Items.Add("30");
            domainUpDownNumbers.Items.Add("29");
            domainUpDownNumbers.Items.Add("28");
            domainUpDownNumbers.Items.Add("27");
            domainUpDownNumbers.Items.Add("26");
            domainUpDownNumbers.Items.Add("25");
            domainUpDownNumbers.Items.Add("24");
            domainUpDownNumbers.Items.Add("23");
            domainUpDownNumbers.Items.Add("22");
            domainUpDownNumbers.Items.Add("21");
            domainUpDownNumbers.Items.Add("20");
            domainUpDownNumbers.Items.Add("19");
            domainUpDownNumbers.Items.Add("18");
            domainUpDownNumbers.Items.Add("17");
            domainUpDownNumbers.Items.Add("16");
            domainUpDownNumbers.Items.Add("15");
            domainUpDownNumbers.Items.Add("14");
            domainUpDownNumbers.Items.Add("13");
            domainUpDownNumbers.Items.Add("12");
            domainUpDownNumbers.Items.Add("11");
            domainUpDownNumbers.Items.Add("10");
            domainUpDownNumbers.Items.Add("9");
            domainUpDownNumbers.Items.Add("8");
            domainUpDownNumbers.Items.Add("7");
            domainUpDownNumbers.Items.Add("6");
            domainUpDownNumbers.Items.Add("5");
            domainUpDownNumbers.Items.Add("4");
            domainUpDownNumbers.Items.Add("3");
            domainUpDownNumbers.Items.Add("2");
            domainUpDownNumbers.Items.Add("1");
            // Placeholder position. ItemAdd moves every picker to its row and header column.
            domainUpDownNumbers.Location = new System.Drawing.Point(128, 88);
            domainUpDownNumbers.Name = "domainUpDownNumbers";
            // Width 56 matches the column picker, so all pickers line up under their headers.
            domainUpDownNumbers.Size = new System.Drawing.Size(56, 20);
            domainUpDownNumbers.TabIndex = 32;
            // Starts at "1". The Get methods read Text, so a picker no Set method has touched
            // reads as row 0 (1 - 1).
            domainUpDownNumbers.Text = "1";

            return (domainUpDownNumbers);
        }
        /// <summary>
        /// Creates a column picker with 255 items, "IU" at index 0 down to "A" at index 254, which
        /// are the column names 1 to 255 in reverse. ColumnSet selects index 254 - value, so value
        /// 0 shows "A" and value 27 shows "AB".
        /// </summary>
        private DomainUpDown NewDomainLetters()
        {
            DomainUpDown domainUpDownLetters;

            domainUpDownLetters = new DomainUpDown();
            domainUpDownLetters.Anchor =
                ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            // Reverse spreadsheet order from the widest column down to "A". ColumnSet depends on
            // "A" being the last item.
            domainUpDownLetters.Items.Add("IU");
            domainUpDownLetters.Items.Add("IT");
            domainUpDownLetters.Items.Add("IS");
            domainUpDownLetters.Items.Add("IR");
            domainUpDownLetters.Items.Add("IQ");
            domainUpDownLetters.Items.Add("IP");
            domainUpDownLetters.Items.Add("IO");
            domainUpDownLetters.Items.Add("IN");
            domainUpDownLetters.Items.Add("IM");
            domainUpDownLetters.Items.Add("IL");
            domainUpDownLetters.Items.Add("IK");
            domainUpDownLetters.Items.Add("IJ");
            domainUpDownLetters.Items.Add("II");
            domainUpDownLetters.Items.Add("IH");
            domainUpDownLetters.Items.Add("IG");
            domainUpDownLetters.Items.Add("IF");
            domainUpDownLetters.Items.Add("IE");
            domainUpDownLetters.Items.Add("ID");
            domainUpDownLetters.Items.Add("IC");
            domainUpDownLetters.Items.Add("IB");
            domainUpDownLetters.Items.Add("IA");
            domainUpDownLetters.Items.Add("HZ");
            domainUpDownLetters.Items.Add("HY");
            domainUpDownLetters.Items.Add("HX");
            domainUpDownLetters.Items.Add("HW");
            domainUpDownLetters.Items.Add("HV");
            domainUpDownLetters.Items.Add("HU");
            domainUpDownLetters.Items.Add("HT");
            domainUpDownLetters.Items.Add("HS");
            domainUpDownLetters.Items.Add("HR");
            domainUpDownLetters.Items.Add("HQ");
            domainUpDownLetters.Items.Add("HP");
            domainUpDownLetters.Items.Add("HO");
            domainUpDownLetters.Items.Add("HN");
            domainUpDownLetters.Items.Add("HM");
            domainUpDownLetters.Items.Add("HL");
            domainUpDownLetters.Items.Add("HK");
            domainUpDownLetters.Items.Add("HJ");
            domainUpDownLetters.Items.Add("HI");
            domainUpDownLetters.Items.Add("HH");
            domainUpDownLetters.Items.Add("HG");
            domainUpDownLetters.Items.Add("HF");
            domainUpDownLetters.Items.Add("HE");
            domainUpDownLetters.Items.Add("HD");
            domainUpDownLetters.Items.Add("HC");
            domainUpDownLetters.Items.Add("HB");
            domainUpDownLetters.Items.Add("HA");
            domainUpDownLetters.Items.Add("GZ");
            domainUpDownLetters.Items.Add("GY");
            domainUpDownLetters.Items.Add("GX");
            domainUpDownLetters.Items.Add("GW");
            domainUpDownLetters.Items.Add("GV");
            domainUpDownLetters.Items.Add("GU");
            domainUpDownLetters.Items.Add("GT");
            domainUpDownLetters.Items.Add("GS");
            domainUpDownLetters.Items.Add("GR");
            domainUpDownLetters.Items.Add("GQ");
            domainUpDownLetters.Items.Add("GP");
            domainUpDownLetters.Items.Add("GO");
            domainUpDownLetters.Items.Add("GN");
            domainUpDownLetters.Items.Add("GM");
            domainUpDownLetters.Items.Add("GL");
            domainUpDownLetters.Items.Add("GK");
            domainUpDownLetters.Items.Add("GJ");
            domainUpDownLetters.Items.Add("GI");
            domainUpDownLetters.Items.Add("GH");
            domainUpDownLetters.Items.Add("GG");
            domainUpDownLetters.Items.Add("GF");
            domainUpDownLetters.Items.Add("GE");
            domainUpDownLetters.Items.Add("GD");
            domainUpDownLetters.Items.Add("GC");
            domainUpDownLetters.Items.Add("GB");
            domainUpDownLetters.Items.Add("GA");
            domainUpDownLetters.Items.Add("FZ");
            domainUpDownLetters.Items.Add("FY");
            domainUpDownLetters.Items.Add("FX");
            domainUpDownLetters.Items.Add("FW");
            domainUpDownLetters.Items.Add("FV");
            domainUpDownLetters.Items.Add("FU");
            domainUpDownLetters.Items.Add("FT");
            domainUpDownLetters.Items.Add("FS");
            domainUpDownLetters.Items.Add("FR");
            domainUpDownLetters.Items.Add("FQ");
            domainUpDownLetters.Items.Add("FP");
            domainUpDownLetters.Items.Add("FO");
            domainUpDownLetters.Items.Add("FN");
            domainUpDownLetters.Items.Add("FM");
            domainUpDownLetters.Items.Add("FL");
            domainUpDownLetters.Items.Add("FK");
            domainUpDownLetters.Items.Add("FJ");
            domainUpDownLetters.Items.Add("FI");
            domainUpDownLetters.Items.Add("FH");
            domainUpDownLetters.Items.Add("FG");
            domainUpDownLetters.Items.Add("FF");
            domainUpDownLetters.Items.Add("FE");
            domainUpDownLetters.Items.Add("FD");
            domainUpDownLetters.Items.Add("FC");
            domainUpDownLetters.Items.Add("FB");
            domainUpDownLetters.Items.Add("FA");
            domainUpDownLetters.Items.Add("EZ");
            domainUpDownLetters.Items.Add("EY");
            domainUpDownLetters.Items.Add("EX");
            domainUpDownLetters.Items.Add("EW");
            domainUpDownLetters.Items.Add("EV");
            domainUpDownLetters.Items.Add("EU");
            domainUpDownLetters.Items.Add("ET");
            domainUpDownLetters.Items.Add("ES");
            domainUpDownLetters.Items.Add("ER");
            domainUpDownLetters.Items.Add("EQ");
            domainUpDownLetters.Items.Add("EP");
            domainUpDownLetters.Items.Add("EO");
            domainUpDownLetters.Items.Add("EN");
            domainUpDownLetters.Items.Add("EM");
            domainUpDownLetters.Items.Add("EL");
            domainUpDownLetters.Items.Add("EK");
            domainUpDownLetters.Items.Add("EJ");
            domainUpDownLetters.Items.Add("EI");
            domainUpDownLetters.Items.Add("EH");
            domainUpDownLetters.Items.Add("EG");
            domainUpDownLetters.Items.Add("EF");
            domainUpDownLetters.Items.Add("EE");
            domainUpDownLetters.Items.Add("ED");
            domainUpDownLetters.Items.Add("EC");
            domainUpDownLetters.Items.Add("EB");
            domainUpDownLetters.Items.Add("EA");
            domainUpDownLetters.Items.Add("DZ");
            domainUpDownLetters.Items.Add("DY");
            domainUpDownLetters.Items.Add("DX");
            domainUpDownLetters.Items.Add("DW");
            domainUpDownLetters.Items.Add("DV");
            domainUpDownLetters.Items.Add("DU");
            domainUpDownLetters.Items.Add("DT");
            domainUpDownLetters.Items.Add("DS");
            domainUpDownLetters.Items.Add("DR");
            domainUpDownLetters.Items.Add("DQ");
            domainUpDownLetters.Items.Add("DP");
            domainUpDownLetters.Items.Add("DO");
            domainUpDownLetters.Items.Add("DN");
            domainUpDownLetters.Items.Add("DM");
            domainUpDownLetters.Items.Add("DL");
            domainUpDownLetters.Items.Add("DK");
            domainUpDownLetters.Items.Add("DJ");
            domainUpDownLetters.Items.Add("DI");
            domainUpDownLetters.Items.Add("DH");
            domainUpDownLetters.Items.Add("DG");
            domainUpDownLetters.Items.Add("DF");
            domainUpDownLetters.Items.Add("DE");
            domainUpDownLetters.Items.Add("DD");
            domainUpDownLetters.Items.Add("DC");
            domainUpDownLetters.Items.Add("DB");
            domainUpDownLetters.Items.Add("DA");
            domainUpDownLetters.Items.Add("CZ");
            domainUpDownLetters.Items.Add("CY");
            domainUpDownLetters.Items.Add("CX");
            domainUpDownLetters.Items.Add("CW");
            domainUpDownLetters.Items.Add("CV");
            domainUpDownLetters.Items.Add("CU");
            domainUpDownLetters.Items.Add("CT");
            domainUpDownLetters.Items.Add("CS");
            domainUpDownLetters.Items.Add("CR");
            domainUpDownLetters.Items.Add("CQ");
            domainUpDownLetters.Items.Add("CP");
            domainUpDownLetters.Items.Add("CO");
            domainUpDownLetters.Items.Add("CN");
            domainUpDownLetters.Items.Add("CM");
            domainUpDownLetters.Items.Add("CL");
            domainUpDownLetters.Items.Add("CK");
            domainUpDownLetters.Items.Add("CJ");
            domainUpDownLetters.Items.Add("CI");
            domainUpDownLetters.Items.Add("CH");
            domainUpDownLetters.Items.Add("CG");
            domainUpDownLetters.Items.Add("CF");
            domainUpDownLetters.Items.Add("CE");
            domainUpDownLetters.Items.Add("CD");
            domainUpDownLetters.Items.Add("CC");
            domainUpDownLetters.Items.Add("CB");
            domainUpDownLetters.Items.Add("CA");
            domainUpDownLetters.Items.Add("BZ");
            domainUpDownLetters.Items.Add("BY");
            domainUpDownLetters.Items.Add("BX");
            domainUpDownLetters.Items.Add("BW");
            domainUpDownLetters.Items.Add("BV");
            domainUpDownLetters.Items.Add("BU");
            domainUpDownLetters.Items.Add("BT");
            domainUpDownLetters.Items.Add("BS");
            domainUpDownLetters.Items.Add("BR");
            domainUpDownLetters.Items.Add("BQ");
            domainUpDownLetters.Items.Add("BP");
            domainUpDownLetters.Items.Add("BO");
            domainUpDownLetters.Items.Add("BN");
            domainUpDownLetters.Items.Add("BM");
            domainUpDownLetters.Items.Add("BL");
            domainUpDownLetters.Items.Add("BK");
            domainUpDownLetters.Items.Add("BJ");
            domainUpDownLetters.Items.Add("BI");
            domainUpDownLetters.Items.Add("BH");
            domainUpDownLetters.Items.Add("BG");
            domainUpDownLetters.Items.Add("BF");
            domainUpDownLetters.Items.Add("BE");
            domainUpDownLetters.Items.Add("BD");
            domainUpDownLetters.Items.Add("BC");
            domainUpDownLetters.Items.Add("BB");
            domainUpDownLetters.Items.Add("BA");
            domainUpDownLetters.Items.Add("AZ");
            domainUpDownLetters.Items.Add("AY");
            domainUpDownLetters.Items.Add("AX");
            domainUpDownLetters.Items.Add("AW");
            domainUpDownLetters.Items.Add("AV");
            domainUpDownLetters.Items.Add("AU");
            domainUpDownLetters.Items.Add("AT");
            domainUpDownLetters.Items.Add("AS");
            domainUpDownLetters.Items.Add("AR");
            domainUpDownLetters.Items.Add("AQ");
            domainUpDownLetters.Items.Add("AP");
            domainUpDownLetters.Items.Add("AO");
            domainUpDownLetters.Items.Add("AN");
            domainUpDownLetters.Items.Add("AM");
            domainUpDownLetters.Items.Add("AL");
            domainUpDownLetters.Items.Add("AK");
            domainUpDownLetters.Items.Add("AJ");
            domainUpDownLetters.Items.Add("AI");
            domainUpDownLetters.Items.Add("AH");
            domainUpDownLetters.Items.Add("AG");
            domainUpDownLetters.Items.Add("AF");
            domainUpDownLetters.Items.Add("AE");
            domainUpDownLetters.Items.Add("AD");
            domainUpDownLetters.Items.Add("AC");
            domainUpDownLetters.Items.Add("AB");
            domainUpDownLetters.Items.Add("AA");
            domainUpDownLetters.Items.Add("Z");
            domainUpDownLetters.Items.Add("Y");
            domainUpDownLetters.Items.Add("X");
            domainUpDownLetters.Items.Add("W");
            domainUpDownLetters.Items.Add("V");
            domainUpDownLetters.Items.Add("U");
            domainUpDownLetters.Items.Add("T");
            domainUpDownLetters.Items.Add("S");
            domainUpDownLetters.Items.Add("R");
            domainUpDownLetters.Items.Add("Q");
            domainUpDownLetters.Items.Add("P");
            domainUpDownLetters.Items.Add("O");
            domainUpDownLetters.Items.Add("N");
            domainUpDownLetters.Items.Add("M");
            domainUpDownLetters.Items.Add("L");
            domainUpDownLetters.Items.Add("K");
            domainUpDownLetters.Items.Add("J");
            domainUpDownLetters.Items.Add("I");
            domainUpDownLetters.Items.Add("H");
            domainUpDownLetters.Items.Add("G");
            domainUpDownLetters.Items.Add("F");
            domainUpDownLetters.Items.Add("E");
            domainUpDownLetters.Items.Add("D");
            domainUpDownLetters.Items.Add("C");
            domainUpDownLetters.Items.Add("B");
            domainUpDownLetters.Items.Add("A");
            domainUpDownLetters.Location = new System.Drawing.Point(128, 56);
            domainUpDownLetters.Name = "domainUpDownLetters";
            domainUpDownLetters.Size = new System.Drawing.Size(56, 20);
            domainUpDownLetters.TabIndex = 34;
            // Starts at "A". ColumnGet reads this text, not SelectedIndex.
            domainUpDownLetters.Text = "A";

            return (domainUpDownLetters);
        }
        /// <summary>
        /// Creates a row check box. ItemAdd replaces its location, and every box gets the same Name
        /// and TabIndex.
        /// </summary>
        private CheckBox NewCheckBox(string text)
        {
            CheckBox checkBox = new CheckBox();

            checkBox.Location = new System.Drawing.Point(128, 16);
            // Height 32 is also the step between rows and the amount the form grows per row in
            // ItemAdd.
            checkBox.Height = 32;
            // Width is the text length plus 100 pixels for texts under 80 characters, otherwise
            // 100. "Prix" (4 characters) gives 104, and an 80-character text gives 100.
            int _w = (text.Length < 80) ? text.Length + 100 : 100;    
            checkBox.Width = _w;
            checkBox.Name = "checkBox";
            checkBox.TabIndex = 30;
            checkBox.Text = text;

            return (checkBox);
        }

        /// <summary>
        /// Création d'une nouvelle ligne contenant une CheckBox, 
        /// une DomainUpDown pour les lignes et une autre pour les colonnes
        /// </summary>
        /// <param name="item">Texte à afficher sur la ligne</param>
        public void ItemAdd(string item)
        {
            // An item equal to the "num" message adds no row, so row indices count only accepted
            // items. Adding A, num, B gives B index 1, not 2.
            if (item != XmlLabelHandler.GetMsg("num"))
            {
                CheckBox checkBox = NewCheckBox(item);
                // Each row gets its own new picker instances; no control is shared between rows.
                DomainUpDown domainUpDownLetters = NewDomainLetters();
                DomainUpDown domainUpDownTopNumbers = NewDomainNumbers();
                DomainUpDown domainUpDownBottomNumbers = NewDomainNumbers();

                // All four controls share the row's y. The x positions come from the header
                // labels, so each control sits under its heading.
                checkBox.Location = new System.Drawing.Point(4, _curY);
                domainUpDownLetters.Location = new System.Drawing.Point(labelColumn.Left, _curY);
                domainUpDownTopNumbers.Location = new System.Drawing.Point(labelTop.Left, _curY);
                domainUpDownBottomNumbers.Location = new System.Drawing.Point(labelBottom.Left, _curY);

                // Rows for the long-label and short-label items start checked and disabled, so the
                // user cannot untick them. A later EnabledSet(index, true) makes them editable
                // again.
                if ((item == XmlLabelHandler.GetMsg("longLabel")) || (item == XmlLabelHandler.GetMsg("shortLabel")))
                {
                    checkBox.Enabled = false;
                    checkBox.Checked = true;
                }
                // Controls and list entries are added in the same order for every row, which keeps
                // the four lists aligned by index.
                Controls.Add(checkBox);
                Controls.Add(domainUpDownLetters);
                Controls.Add(domainUpDownTopNumbers);
                Controls.Add(domainUpDownBottomNumbers);
                _checkBoxList.Add(checkBox);
                _domainTopList.Add(domainUpDownTopNumbers);
                _domainBottomList.Add(domainUpDownBottomNumbers);
                _domainColumnList.Add(domainUpDownLetters);

                // Ajout d'un nouveau controle dans le Form dynamiquement
                _curY += checkBox.Height;
                // Elargissement du Form à la taille du nouveau controle
                Height += checkBox.Height;
                // Sets the minimum height to the new height so the user cannot shrink the form
                // over the rows. With three rows the form is 96 pixels taller than designed.
                MinimumSize = new System.Drawing.Size(MinimumSize.Width, Height);
            }
        }

        /// <summary>
        /// Enables or disables a whole row. Checked follows the same value, so disabling a row also
        /// unticks it and enabling it ticks it.
        /// </summary>
        public void EnabledSet(int index, bool value)
        {
            ((CheckBox)_checkBoxList[index]).Enabled = value;
            ((CheckBox)_checkBoxList[index]).Checked = value;
            ((DomainUpDown)_domainTopList[index]).Enabled = value;
            ((DomainUpDown)_domainColumnList[index]).Enabled = value;
            ((DomainUpDown)_domainBottomList[index]).Enabled = value;
        }

        public bool EnabledGet(int index)
        {
            // Reads only the check box. EnabledSet sets this together with the row's three
            // pickers.
            return (((CheckBox)_checkBoxList[index]).Enabled);
        }

        public bool CheckedGet(int index)
        {
            // Reflects the user's clicks as well as CheckedSet and EnabledSet.
            return (((CheckBox)_checkBoxList[index]).Checked);
        }
        /// <summary>
        /// Changes only the tick. Enabled and the three pickers are left as they are.
        /// </summary>
        public void CheckedSet(int index, bool value)
        {
            ((CheckBox)_checkBoxList[index]).Checked = value;
        }
        public int FirstYGet(int index)
        {
            // Converts the 1-based row text to zero-based: "1" gives 0 and "12" gives 11. A typed
            // "0" gives -1, which buttonOk rejects. Non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            return (Convert.ToInt32(((DomainUpDown)_domainTopList[index]).Text) - 1);
        }

        /// <summary>
        /// Selects a zero-based row value by counting from the end of the descending list. With 255
        /// items, value 0 selects index 254 ("1") and value 11 selects index 243 ("12"), so
        /// FirstYGet returns the value that was set. Values outside 0 to 254 give an index outside
        /// the list.
        /// </summary>
        public void FirstYSet(int index, int value)
        {
            ((DomainUpDown)_domainTopList[index]).SelectedIndex =
                ((DomainUpDown)_domainTopList[index]).Items.Count - 1 - value;
        }
        public int LastYGet(int index)
        {
            // Same 1-based to zero-based conversion as FirstYGet, for the last-row picker.
            return (Convert.ToInt32(((DomainUpDown)_domainBottomList[index]).Text) - 1);
        }
        /// <summary>
        /// Same mapping as FirstYSet. Value 99 selects index 155, which shows "100".
        /// </summary>
        public void LastYSet(int index, int value)
        {
            ((DomainUpDown)_domainBottomList[index]).SelectedIndex =
                ((DomainUpDown)_domainBottomList[index]).Items.Count - 1 - value;
        }
        public int ColumnGet(int index)
        {
            // Converts the column letters through DocumentEditor.ExcelColumnToInt. buttonOk treats
            // a result of -1 as an invalid column.
            return (DocumentEditor.ExcelColumnToInt(((DomainUpDown)_domainColumnList[index]).Text));
        }

        /// <summary>
        /// Selects index 254 - value in the descending letter list: value 0 gives "A", 25 gives
        /// "Z", 26 gives "AA" and 254 gives "IU".
        /// </summary>
        public void ColumnSet(int index, int value)
        {
            ((DomainUpDown)_domainColumnList[index]).SelectedIndex =
                ((DomainUpDown)_domainColumnList[index]).Items.Count - 1 - value;
        }

        /// <summary>
        /// Checks every row, ticked or not, before accepting. At the first row whose column, first
        /// row or last row reads -1, it shows the import-parameter error and returns, leaving the
        /// dialog open for correction.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Text that Convert.ToInt32 cannot parse throws FormatException. The catch below
            // handles it, shows only the message, and also leaves the dialog open.
            try {

                // Verifie la validité des colonnes et lignes saisies dans lles DomainUpDown de la boite de dialogue
                for(int i = 0; i < _checkBoxList.Count; i ++)
                {
                    // The || evaluation stops at the first -1, so a bad column is reported before
                    // its row fields are parsed.
                    if( (ColumnGet(i) == -1) || (FirstYGet(i) == -1) || (LastYGet(i) == -1))
                    {
                        MessageBox.Show(XmlLabelHandler.GetMsg("ErreurParametreImport"),
							XmlLabelHandler.GetMsg("Erreur"),
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
                        // Returning here leaves DialogResult unset, so a modal ShowDialog keeps
                        // running.
                        return;
                    }
                }
                // DialogResult is set before Close so that ShowDialog returns OK. The editor is
                // closed only after the form.
                DialogResult = DialogResult.OK;
                Close();
                if (_excelEditor != null)
                {
                    _excelEditor.Close();
                }
            }
            catch (Exception ex) {
                // Any exception from validation or closing ends up here. A failure before the
                // DialogResult assignment keeps the dialog open.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// This handler needs no DialogResult or Close call, because buttonCancel's DialogResult is
        /// Cancel and that closes the modal dialog. It only closes the editor when one is held.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (_excelEditor != null)
            {
                _excelEditor.Close();
            }
        }

        private void checkBoxViewExcelSheet_CheckedChanged(object sender, EventArgs e)
        {
            // The wait cursor covers the time taken to start or kill the process, then the default
            // cursor is restored.
            Cursor = Cursors.WaitCursor;
            if (checkBoxViewExcelSheet.Checked)
            {
                ShowExcelSheet();
            }
            else
            {
                HideExcelSheet();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Starts a process for the file named by Filename and stores it in process for
        /// HideExcelSheet. On non-Unix platforms, Process.Start with a file name goes through the
        /// file's shell association. Process.Start can return null when no new process is started,
        /// and HideExcelSheet then has nothing to kill. Each call replaces process, so only the
        /// latest one can be killed.
        /// </summary>
        private void ShowExcelSheet()
        {
            // A null Filename makes ticking the box do nothing.
            if (Filename != null)
            {
                // Mono under Linux answers Access denied for a document: there the desktop's opener is named.
                if (Environment.OSVersion.Platform == PlatformID.Unix) process = Process.Start("xdg-open", "\"" + Filename + "\"");
                else process = Process.Start(Filename);
            }
        }

        /// <summary>
        /// Kills the process stored by ShowExcelSheet while it is still running. A null or already
        /// exited process is left alone.
        /// </summary>
        private void HideExcelSheet()
        {
            if (Filename != null)
            {
                if (process != null && !process.HasExited)
                {
                    // Kill ends the process without a save prompt, so unsaved changes in the
                    // opened sheet are lost.
                    process.Kill();
                }
            }
        }
        /// <summary>
        /// Path of the spreadsheet to open. It must be set before the open-file box is ticked,
        /// otherwise ticking has no effect.
        /// </summary>
        public string Filename
        {
            set
            {
                _filename = value;
            }
            get
            {
                return (_filename);
            }
        }
    }
}
