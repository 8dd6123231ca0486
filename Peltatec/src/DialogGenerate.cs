/*
 * A Windows Forms dialog that lets the user pick which parts of a project go into a Word report,
 * and then writes that report. Construction fills eleven checked lists: fixed localized labels,
 * plus balance entries built from the project's objectives. A master "complete report" box can
 * check every list at once. On OK, ValidateGeneration asks for a file name, closes the dialog,
 * copies the checked labels into a hashtable and starts a worker thread, which drives
 * DocumentEditor through a fixed sequence of writers. In the XML-driven part, a graph form is
 * pasted only when its link is one of those copied labels, while balances come from their own
 * lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Threading;
using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Boîte de dialogue de configuration et de génération du rapport Word.
	/// </summary>
	public class DialogGenerate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Used only by buttonFontPlan_Click, which replaces _fontPlan with the chosen font when
		/// the user confirms.
		/// </summary>
		private System.Windows.Forms.FontDialog fontDialog;
		/// <summary>
		/// Reused by FileSave on every call, which resets its suggested name and filter each time.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// Read on the worker thread only when the dialog is not in print mode; in print mode
		/// printing is forced regardless.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxPrint;
		/// <summary>
		/// Its Checked value is passed to GenerateWordReport as openWord, so checked means the
		/// document is opened; the designer starts it checked.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxCloseWord;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.Label labelGeneral;
		/// <summary>
		/// When checked, PasteDataInWordReport writes each form's XML definition text in block
		/// style before the form itself.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxXML;
		private System.Windows.Forms.Label labelOpenWord;
		private System.Windows.Forms.Label labelPrint; 
		private System.Windows.Forms.Label labelDefintions; 
		private System.Windows.Forms.Label labelComplet;
		/// <summary>
		/// Its CheckedChanged handler drives every list and every select-all box through
		/// CheckAllInListBox.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxEverything;
		/// <summary>
		/// Disabled by the print constructor so the print and open options cannot be changed.
		/// </summary>
		private System.Windows.Forms.GroupBox GroupBoxOption;
		private System.Windows.Forms.GroupBox groupBoxConf;
		private System.Windows.Forms.TabPage tabData;
		/// <summary>
		/// Holds six fixed items in the order set by InitDataListToCheck; WriteData tests their
		/// indices 0 to 3.
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxData;
		/// <summary>
		/// Holds three items: index 0 and 1 are read by WriteUser, index 2 by WriteSynthese.
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxUser;
		private System.Windows.Forms.Label labelData;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TabPage tabResults;
		private System.Windows.Forms.TabPage tabPlans;
		/// <summary>
		/// Its twenty labels matter only through _selectedDataHashTable; no writer reads its
		/// indices.
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxResult;
		private System.Windows.Forms.TabPage tabGraphs;
		private System.Windows.Forms.TabPage tabPageBalance;
		/// <summary>
		/// One item per objective for each Matrix2MAOR adaptator named Balance, each in the form
		/// "&lt;prefix&gt; - &lt;ShortLabel&gt;".
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxBalanceMIDI;
		/// <summary>
		/// Same form as the MIDI list, built from Matrix3MAO adaptators named Balance.
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxBalanceMMIDI;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.Label labelPlandv;
		private System.Windows.Forms.Label labelPlancv;
		private System.Windows.Forms.CheckedListBox checkedListBoxGraphdv;
		private System.Windows.Forms.CheckedListBox checkedListBoxGraphcv;
		private System.Windows.Forms.Label labelGraphdv;
		private System.Windows.Forms.Label labelBalanceMIDI;
		private System.Windows.Forms.Label labelBalanceMMIDI;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button buttonConfHisto;
		private System.Windows.Forms.Button buttonConfPlan;
		private System.Windows.Forms.Button buttonConfGraph;
		private System.Windows.Forms.Button buttonConfBalance;		
		/// <summary>
		/// Balance adaptators in insertion order, Matrix2MAOR ones first; getGraphAdaptator(string)
		/// picks from this list by slot 0 or 1.
		/// </summary>
		private ArrayList _balanceTypeList;		
		/// <summary>
		/// Cleared by ValidateXML on an exception and by ValidationHandler on each validation
		/// error.
		/// </summary>
		bool _isValidXML;		
		/// <summary>
		/// Set only by the print constructor; BuildWordReportThread reads it to override the option
		/// boxes.
		/// </summary>
		bool _print;
		/// <summary>
		/// Combined with a null test on _progressBar, it gates every AdvanceProgressBar call made
		/// by the writers.
		/// </summary>
		bool _handleProgressBar = true; 
		/// <summary>
		/// Keyed by displayed label text, each value true; rebuilt by FillSelectedDataHashTable
		/// just before the worker thread starts.
		/// </summary>
		private Hashtable _selectedDataHashTable;
		private System.Windows.Forms.CheckedListBox checkedListBoxPlancv;
		private System.Windows.Forms.CheckedListBox checkedListBoxPlandv;
		/// <summary>
		/// Four items from InitResultPlanListToCheck; the dv and cv plan lists hold three each.
		/// </summary>
		private System.Windows.Forms.CheckedListBox checkedListBoxPlan;
		private System.Windows.Forms.Label labelPlan;
		private System.Windows.Forms.CheckBox checkBoxBalanceMIDI;
		private System.Windows.Forms.CheckBox checkBoxBalanceMMIDI;
		private System.Windows.Forms.CheckBox checkBoxGraphdv;
		private System.Windows.Forms.CheckBox checkBoxGraphcv;
		private System.Windows.Forms.CheckBox checkBoxUser;
		private System.Windows.Forms.CheckBox checkBoxData;
		private System.Windows.Forms.CheckBox checkBoxResult;
		private System.Windows.Forms.CheckBox checkBoxPlancv;
		private System.Windows.Forms.CheckBox checkBoxPlandv;
		private System.Windows.Forms.CheckBox checkBoxPlan;     
		/// <summary>
		/// Starts as Times New Roman 12, or the form font if that cannot be created.
		/// </summary>
		private System.Drawing.Font _fontPlan;
		/// <summary>
		/// Supplies adaptators, objectives, actors, users and the abstract for the report, and is
		/// told through WndClose when this window closes.
		/// </summary>
		private Project _project;
		/// <summary>
		/// Written by ValidateGeneration before the worker starts, then read by
		/// BuildWordReportThread on that worker.
		/// </summary>
		private string _filename;
		/// <summary>
		/// Records only the hidden forms that InstanceAllFormGraph created, so CloseAllOpenedGraph
		/// releases those and no others.
		/// </summary>
		private ArrayList _instancedAdaptators = new ArrayList();
		/// <summary>
		/// Progress dialog stepped by AdvanceProgressBar; every caller tests it for null first.
		/// </summary>
		private global::Peltatec.Dialogs.DialogGenerationInProgress _progressBar;
		/// <summary>
		/// Starts empty and is replaced in the constructors by the localized texts for this class,
		/// keyed by control name.
		/// </summary>
		private Hashtable _labelHashTable = new Hashtable();
		private System.Windows.Forms.Button buttonConfMatrix;
        /// <summary>
        /// Holds two items; the dv and cv graph lists below hold three each.
        /// </summary>
        private CheckedListBox checkedListBoxGraph;
        private CheckBox checkBoxGraph;
        private Label labelGraph;
        private Label labelGraphcv;
        /// <summary>
        /// Created anew for each report and shown on its own thread; GenerateWordReport closes it
        /// through Invoke and sets it back to null.
        /// </summary>
        private global::Peltatec.Dialogs.DialogGenerationInProgress _dialogProgress;	

		/// <summary>
		/// Builds the controls only; with no project, no list is filled and no labels are loaded.
		/// </summary>
		private DialogGenerate()
		{
			InitializeComponent();			
		}

		/// <summary>
		/// The order of steps matters. Controls must exist before the labels load. The lists need
		/// _labelHashTable. Checking checkBoxEverything fires CheckedChanged, which checks every
		/// item, so the lists must be filled first.
		/// </summary>
		public DialogGenerate(Project project)
		{
		    // The project must be set before InitCheckBoxesList, which reads its adaptators and
		    // objectives.
		    _project = project;
		    InitializeComponent();
			// Gives _fontPlan a value before any other setup runs.
			FontPlanButtonHandle();
		    // The lookup key is this object's full type name, Peltatec.DialogGenerate.
		    _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
		    InitCheckBoxesList();
		    // The key "this" must exist in the label table, since ToString on a missing Hashtable
		    // entry, which is null, throws.
		    InterfaceHelp.DynamicHelp(this, _labelHashTable["this"].ToString());
		    this.checkBoxXML.Enabled = true;
		    // Raises checkBoxEverything_CheckedChanged, so the dialog opens with every list
		    // checked and disabled.
		    this.checkBoxEverything.Checked = true;
		    // Runs last and overwrites the designer's default French texts, including the window
		    // title.
		    this.GetLabels();
		}
		
		/// <summary>
		/// When print is true, the Word options are locked: printing is forced and the report is
		/// not opened in Word, whatever the check boxes show.
		/// </summary>
		public DialogGenerate(Project project, bool print)
		{
		    // As in the other constructor, the project must be set before the lists are filled.
		    _project = project;		    
		    // Stored before any control exists, so later steps and the worker thread can read it.
		    _print = print;		    
		    InitializeComponent();
			FontPlanButtonHandle();
		    _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());	
		    // The lists are filled before checkBoxEverything is set two lines below, so that its
		    // handler finds items to check.
		    InitCheckBoxesList();	   	    
		    this.checkBoxXML.Enabled = true;
		    this.checkBoxEverything.Checked = true;
		    // GetLabels sets the title from the label table; the print branch below then replaces
		    // it.
		    this.GetLabels();   		    
		    // In print mode BuildWordReportThread ignores these boxes and always prints without
		    // opening Word.
		    if(print)
		    {
		        // Replaces the title set by GetLabels with the print message.
		        this.Text = XmlLabelHandler.GetMsg("PrintReport");
		        GroupBoxOption.Enabled = false;
			    // Set after GroupBoxOption is disabled, so the box shows as checked but cannot be
			    // changed.
			    this.checkBoxPrint.Checked = true;
			    InterfaceHelp.DynamicHelp(this, XmlLabelHandler.GetMsg("PrintReport"));
		    }
		    else		    
		       InterfaceHelp.DynamicHelp(this, _labelHashTable["this"].ToString());
		}
		
        /// <summary>
        /// Every key read below must be present in _labelHashTable, since ToString on a missing
        /// entry throws. Most select-all boxes share the single key selectAll, and GroupBoxOption
        /// uses the key GroupBoxOptions. The dv and cv select-all boxes keep their designer text.
        /// </summary>
        private void GetLabels()
        {
            this.Text = _labelHashTable["this"].ToString();
            tabPageGeneral.Text = _labelHashTable["tabPageGeneral"].ToString();
            labelGeneral.Text = _labelHashTable["labelGeneral"].ToString();
            groupBoxConf.Text = _labelHashTable["groupBoxConf"].ToString();
            labelDefintions.Text = _labelHashTable["labelDefintions"].ToString();
            checkBoxXML.Text = _labelHashTable["checkBoxXML"].ToString();
            labelComplet.Text = _labelHashTable["labelComplet"].ToString();
            checkBoxEverything.Text = _labelHashTable["checkBoxEverything"].ToString();
            buttonConfMatrix.Text = _labelHashTable["buttonConfMatrix"].ToString();
            buttonConfPlan.Text = _labelHashTable["buttonConfPlan"].ToString();
            buttonConfGraph.Text = _labelHashTable["buttonConfGraph"].ToString();
            buttonConfBalance.Text = _labelHashTable["buttonConfBalance"].ToString();
            buttonConfHisto.Text = _labelHashTable["buttonConfHisto"].ToString();
            GroupBoxOption.Text = _labelHashTable["GroupBoxOptions"].ToString();
            labelOpenWord.Text = _labelHashTable["labelOpenWord"].ToString();
            checkBoxCloseWord.Text = _labelHashTable["checkBoxCloseWord"].ToString();
            labelPrint.Text = _labelHashTable["labelPrint"].ToString();
            checkBoxPrint.Text = _labelHashTable["checkBoxPrint"].ToString();
            tabData.Text = _labelHashTable["tabPageData"].ToString();
            labelData.Text = _labelHashTable["labelData"].ToString();
            labelUser.Text = _labelHashTable["labelUser"].ToString();
            checkBoxData.Text = _labelHashTable["selectAll"].ToString();
            checkBoxUser.Text = _labelHashTable["selectAll"].ToString();
            tabResults.Text = _labelHashTable["tabResults"].ToString();
            labelResult.Text = _labelHashTable["labelResult"].ToString();
            checkBoxResult.Text = _labelHashTable["selectAll"].ToString();
            tabPlans.Text = _labelHashTable["tabPlans"].ToString();
            labelPlan.Text = _labelHashTable["labelPlan"].ToString();
            labelPlancv.Text = _labelHashTable["labelPlancv"].ToString();
            labelPlandv.Text = _labelHashTable["labelPlandv"].ToString();
            checkBoxPlan.Text = _labelHashTable["selectAll"].ToString();
            tabGraphs.Text = _labelHashTable["tabGraphs"].ToString();
            labelGraph.Text = _labelHashTable["labelGraph"].ToString();
            labelGraphcv.Text = _labelHashTable["labelGraphcv"].ToString();
            labelGraphdv.Text = _labelHashTable["labelGraphdv"].ToString();
            checkBoxGraph.Text = _labelHashTable["selectAll"].ToString();
            tabPageBalance.Text = _labelHashTable["tabPageBalance"].ToString();
            labelBalanceMIDI.Text = _labelHashTable["labelBalanceMIDI"].ToString();
            labelBalanceMMIDI.Text = _labelHashTable["labelBalanceMMIDI"].ToString();
            checkBoxBalanceMIDI.Text = _labelHashTable["selectAll"].ToString();
            checkBoxBalanceMMIDI.Text = _labelHashTable["selectAll"].ToString();
            buttonOK.Text = _labelHashTable["buttonOK"].ToString();
            buttonCancel.Text = _labelHashTable["buttonCancel"].ToString();
        }

        /// <summary>
        /// Fills all eleven lists. Each constructor calls it before checking checkBoxEverything.
        /// The order of items inside each list fixes the indices that WriteData, WriteUser and
        /// WriteSynthese test.
        /// </summary>
        private void InitCheckBoxesList()
        {
            InitDataListToCheck();
            InitUserListToCheck();
            InitResultListToCheck();
            InitResultPlanListToCheck();
            InitResultGraphListToCheck();
            InitBalanceListToCheck();
        }
        
        /// <summary>
        /// Index 0 is the actor list, 1 actor details, 2 the objective list, 3 objective details, 4
        /// and 5 the two matrix entries.
        /// </summary>
        private void InitDataListToCheck()
        {
            checkedListBoxData.Items.Add(_labelHashTable["listBoxActList"].ToString());
            checkedListBoxData.Items.Add(_labelHashTable["listBoxActFiche"].ToString());
            checkedListBoxData.Items.Add(_labelHashTable["listBoxObjList"].ToString());
            checkedListBoxData.Items.Add(_labelHashTable["listBoxObjFiche"].ToString());
            checkedListBoxData.Items.Add(_labelHashTable["listBoxMatriceMID"].ToString());
            checkedListBoxData.Items.Add(_labelHashTable["listBoxMatrice2MAO"].ToString());
        }
        
        /// <summary>
        /// Index 2, the synthesis, is the only one WriteSynthese looks for.
        /// </summary>
        private void InitUserListToCheck()
        {
            checkedListBoxUser.Items.Add(_labelHashTable["listBoxUserList"].ToString());
  		    checkedListBoxUser.Items.Add(_labelHashTable["listBoxUserFiche"].ToString());
  		    checkedListBoxUser.Items.Add(_labelHashTable["listBoxSynthesis"].ToString());
        }
        
        /// <summary>
        /// These texts come from XmlLabelHandler.GetMsg rather than _labelHashTable; the report
        /// file's link values are compared with these exact strings.
        /// </summary>
        private void InitResultListToCheck()
        {
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matriceMIDI"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matriceR"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("histoR"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matriceBN"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matriceMMIDI"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matriceQ"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("histoQ"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice1MAO"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice2MAO"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("histo2MAO"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice3MAO"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("histo3MAO"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice1DAA"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice2DAA"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice3DAA"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice1CAA"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice2CAA"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matrice3CAA"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("matriceAmb"));
            this.checkedListBoxResult.Items.Add(XmlLabelHandler.GetMsg("histoAmb"));
        }
        
        /// <summary>
        /// Fills three lists in turn: four general plans, then the three dv plans, then the three
        /// cv plans.
        /// </summary>
        private void InitResultPlanListToCheck()
        {
            this.checkedListBoxPlan.Items.Add(XmlLabelHandler.GetMsg("planMID"));
			this.checkedListBoxPlan.Items.Add(XmlLabelHandler.GetMsg("planCOODOO"));
			this.checkedListBoxPlan.Items.Add(XmlLabelHandler.GetMsg("planCAADAA"));
			this.checkedListBoxPlan.Items.Add(XmlLabelHandler.GetMsg("planAFC3MAO"));
			
			this.checkedListBoxPlandv.Items.Add(XmlLabelHandler.GetMsg("plan1DAA"));
			this.checkedListBoxPlandv.Items.Add(XmlLabelHandler.GetMsg("plan2DAA"));
			this.checkedListBoxPlandv.Items.Add(XmlLabelHandler.GetMsg("plan3DAA"));

			this.checkedListBoxPlancv.Items.Add(XmlLabelHandler.GetMsg("plan1CAA"));
			this.checkedListBoxPlancv.Items.Add(XmlLabelHandler.GetMsg("plan2CAA"));
			this.checkedListBoxPlancv.Items.Add(XmlLabelHandler.GetMsg("plan3CAA"));
			
        }
        
        /// <summary>
        /// Fills the general graph list with two items, then the cv and dv graph lists with three
        /// each.
        /// </summary>
        private void InitResultGraphListToCheck()
        {
            this.checkedListBoxGraph.Items.Add(XmlLabelHandler.GetMsg("graphCOODOO"));
            this.checkedListBoxGraph.Items.Add(XmlLabelHandler.GetMsg("graphCAADAA"));

            this.checkedListBoxGraphcv.Items.Add(XmlLabelHandler.GetMsg("graph1CAA"));
			this.checkedListBoxGraphcv.Items.Add(XmlLabelHandler.GetMsg("graph2CAA"));
			this.checkedListBoxGraphcv.Items.Add(XmlLabelHandler.GetMsg("graph3CAA"));
			
			this.checkedListBoxGraphdv.Items.Add(XmlLabelHandler.GetMsg("graph1DAA"));
			this.checkedListBoxGraphdv.Items.Add(XmlLabelHandler.GetMsg("graph2DAA"));
			this.checkedListBoxGraphdv.Items.Add(XmlLabelHandler.GetMsg("graph3DAA"));
        }
        
        private void InitBalanceListToCheck()
        {            
            // The order of entries here is relied on by getGraphAdaptator(string): the Matrix2MAOR
            // balance goes first and the Matrix3MAO balance second. One list line is added per
            // objective, in the form "<prefix> - <ShortLabel>". The list stays empty when no
            // adaptator is named Balance or there are no objectives.
            _balanceTypeList = new ArrayList();
			// Only adaptators whose Name equals the localized Balance message count; if several
			// match, each adds its own run of items.
			foreach(GraphAdaptator GA in _project.getGraphAdaptatorList(MatrixType.Matrix2MAOR))
			{
				if(GA.Name == XmlLabelHandler.GetMsg("Balance"))
				{					
					_balanceTypeList.Add(GA);
					foreach(Objective o in _project.ObjectiveList)
					{						
						// The " - " separator here is what getObjectiveIndex and
						// GetDataCheckedFromBalanceCheckListBox later split on.
						this.checkedListBoxBalanceMIDI.Items.Add(XmlLabelHandler.GetMsg("B2MAO")+ " - " + o.ShortLabel);
					}
				}
			}
			// The same scan for Matrix3MAO adaptators, adding to the MMIDI list with the B3MAO
			// prefix.
			foreach(GraphAdaptator GA in _project.getGraphAdaptatorList(MatrixType.Matrix3MAO))
			{
				if(GA.Name == XmlLabelHandler.GetMsg("Balance"))
				{					
					_balanceTypeList.Add(GA);
					foreach(Objective o in _project.ObjectiveList)
					{						
						this.checkedListBoxBalanceMMIDI.Items.Add(XmlLabelHandler.GetMsg("B3MAO")+ " - " + o.ShortLabel);
					}
				}
			}
               
        }
        
        /// <summary>
        /// Falls back to the form's font if creating Times New Roman throws.
        /// </summary>
        private void FontPlanButtonHandle()
		{
			// Set first, so _fontPlan keeps the form font when the assignment below throws.
			_fontPlan = this.Font;
			try
			{
				_fontPlan = new Font("Times New Roman", 12, FontStyle.Regular);
			}
			catch{}
		}		

		/// <summary>
		/// Disposes only the designer container here; base.Dispose then disposes the form and its
		/// child controls.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogGenerate));
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.GroupBoxOption = new System.Windows.Forms.GroupBox();
			this.labelPrint = new System.Windows.Forms.Label();
			this.labelOpenWord = new System.Windows.Forms.Label();
			this.checkBoxCloseWord = new System.Windows.Forms.CheckBox();
			this.checkBoxPrint = new System.Windows.Forms.CheckBox();
			this.groupBoxConf = new System.Windows.Forms.GroupBox();
			this.buttonConfMatrix = new System.Windows.Forms.Button();
			this.buttonConfBalance = new System.Windows.Forms.Button();
			this.buttonConfGraph = new System.Windows.Forms.Button();
			this.buttonConfPlan = new System.Windows.Forms.Button();
			this.buttonConfHisto = new System.Windows.Forms.Button();
			this.checkBoxEverything = new System.Windows.Forms.CheckBox();
			this.labelComplet = new System.Windows.Forms.Label();
			this.checkBoxXML = new System.Windows.Forms.CheckBox();
			this.labelDefintions = new System.Windows.Forms.Label();
			this.labelGeneral = new System.Windows.Forms.Label();
			this.tabData = new System.Windows.Forms.TabPage();
			this.checkBoxUser = new System.Windows.Forms.CheckBox();
			this.checkBoxData = new System.Windows.Forms.CheckBox();
			this.labelUser = new System.Windows.Forms.Label();
			this.labelData = new System.Windows.Forms.Label();
			this.checkedListBoxUser = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxData = new System.Windows.Forms.CheckedListBox();
			this.tabResults = new System.Windows.Forms.TabPage();
			this.checkBoxResult = new System.Windows.Forms.CheckBox();
			this.checkedListBoxResult = new System.Windows.Forms.CheckedListBox();
			this.labelResult = new System.Windows.Forms.Label();
			this.tabPlans = new System.Windows.Forms.TabPage();
			this.checkBoxPlancv = new System.Windows.Forms.CheckBox();
			this.checkBoxPlandv = new System.Windows.Forms.CheckBox();
			this.checkBoxPlan = new System.Windows.Forms.CheckBox();
			this.labelPlan = new System.Windows.Forms.Label();
			this.checkedListBoxPlan = new System.Windows.Forms.CheckedListBox();
			this.labelPlancv = new System.Windows.Forms.Label();
			this.checkedListBoxPlancv = new System.Windows.Forms.CheckedListBox();
			this.labelPlandv = new System.Windows.Forms.Label();
			this.checkedListBoxPlandv = new System.Windows.Forms.CheckedListBox();
			this.tabGraphs = new System.Windows.Forms.TabPage();
            this.checkBoxGraph = new System.Windows.Forms.CheckBox();
            this.checkedListBoxGraph = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxGraphcv = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxGraphdv = new System.Windows.Forms.CheckedListBox();
			this.checkBoxGraphcv = new System.Windows.Forms.CheckBox();
			this.checkBoxGraphdv = new System.Windows.Forms.CheckBox();
			this.labelGraphcv = new System.Windows.Forms.Label();
            this.labelGraphdv = new System.Windows.Forms.Label();
            this.labelGraph = new System.Windows.Forms.Label();
			this.tabPageBalance = new System.Windows.Forms.TabPage();
			this.labelBalanceMMIDI = new System.Windows.Forms.Label();
			this.labelBalanceMIDI = new System.Windows.Forms.Label();
			this.checkedListBoxBalanceMMIDI = new System.Windows.Forms.CheckedListBox();
			this.checkBoxBalanceMIDI = new System.Windows.Forms.CheckBox();
			this.checkedListBoxBalanceMIDI = new System.Windows.Forms.CheckedListBox();
			this.checkBoxBalanceMMIDI = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.GroupBoxOption.SuspendLayout();
			this.groupBoxConf.SuspendLayout();
			this.tabData.SuspendLayout();
			this.tabResults.SuspendLayout();
			this.tabPlans.SuspendLayout();
			this.tabGraphs.SuspendLayout();
			this.tabPageBalance.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(280, 424);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(368, 424);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabData);
			this.tabControl1.Controls.Add(this.tabResults);
			this.tabControl1.Controls.Add(this.tabPlans);
			this.tabControl1.Controls.Add(this.tabGraphs);
			this.tabControl1.Controls.Add(this.tabPageBalance);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(464, 416);
			this.tabControl1.TabIndex = 5;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.GroupBoxOption);
			this.tabPageGeneral.Controls.Add(this.groupBoxConf);
			this.tabPageGeneral.Controls.Add(this.labelGeneral);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(456, 390);
			this.tabPageGeneral.TabIndex = 2;
			this.tabPageGeneral.Text = "Général";
			// 
			// GroupBoxOption
			// 
			this.GroupBoxOption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GroupBoxOption.Controls.Add(this.labelPrint);
			this.GroupBoxOption.Controls.Add(this.labelOpenWord);
			this.GroupBoxOption.Controls.Add(this.checkBoxCloseWord);
			this.GroupBoxOption.Controls.Add(this.checkBoxPrint);
			this.GroupBoxOption.Location = new System.Drawing.Point(0, 248);
			this.GroupBoxOption.Name = "GroupBoxOption";
			this.GroupBoxOption.Size = new System.Drawing.Size(456, 136);
			this.GroupBoxOption.TabIndex = 17;
			this.GroupBoxOption.TabStop = false;
			this.GroupBoxOption.Text = "Options";
			// 
			// labelPrint
			// 
			this.labelPrint.Location = new System.Drawing.Point(16, 88);
			this.labelPrint.Name = "labelPrint";
			this.labelPrint.Size = new System.Drawing.Size(416, 16);
			this.labelPrint.TabIndex = 15;
			this.labelPrint.Text = "Voulez-vous imprimer le rapport ?";
			// 
			// labelOpenWord
			// 
			this.labelOpenWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelOpenWord.Location = new System.Drawing.Point(16, 24);
			this.labelOpenWord.Name = "labelOpenWord";
			this.labelOpenWord.Size = new System.Drawing.Size(432, 32);
			this.labelOpenWord.TabIndex = 14;
			this.labelOpenWord.Text = "Vous pouvez choisir d\'ouvrir Microsoft Word pour lire le rapport géneré ou alors d\'" +
				"enregistrer le rapport en tache de fond.";
			// 
			// checkBoxCloseWord
			// 
			this.checkBoxCloseWord.Checked = true;
			this.checkBoxCloseWord.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCloseWord.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCloseWord.Location = new System.Drawing.Point(48, 56);
			this.checkBoxCloseWord.Name = "checkBoxCloseWord";
			this.checkBoxCloseWord.Size = new System.Drawing.Size(112, 24);
			this.checkBoxCloseWord.TabIndex = 12;
			this.checkBoxCloseWord.Text = "Ouvrir Word";
			// 
			// checkBoxPrint
			// 
			this.checkBoxPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxPrint.Location = new System.Drawing.Point(48, 104);
			this.checkBoxPrint.Name = "checkBoxPrint";
			this.checkBoxPrint.Size = new System.Drawing.Size(120, 24);
			this.checkBoxPrint.TabIndex = 11;
			this.checkBoxPrint.Text = "Impression";
			// 
			// groupBoxConf
			// 
			this.groupBoxConf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxConf.Controls.Add(this.buttonConfMatrix);
			this.groupBoxConf.Controls.Add(this.buttonConfBalance);
			this.groupBoxConf.Controls.Add(this.buttonConfGraph);
			this.groupBoxConf.Controls.Add(this.buttonConfPlan);
			this.groupBoxConf.Controls.Add(this.buttonConfHisto);
			this.groupBoxConf.Controls.Add(this.checkBoxEverything);
			this.groupBoxConf.Controls.Add(this.labelComplet);
			this.groupBoxConf.Controls.Add(this.checkBoxXML);
			this.groupBoxConf.Controls.Add(this.labelDefintions);
			this.groupBoxConf.Location = new System.Drawing.Point(0, 56);
			this.groupBoxConf.Name = "groupBoxConf";
			this.groupBoxConf.Size = new System.Drawing.Size(456, 192);
			this.groupBoxConf.TabIndex = 16;
			this.groupBoxConf.TabStop = false;
			this.groupBoxConf.Text = "Configurer le rapport";
			// 
			// buttonConfMatrix
			// 
			this.buttonConfMatrix.Location = new System.Drawing.Point(264, 24);
			this.buttonConfMatrix.Name = "buttonConfMatrix";
			this.buttonConfMatrix.Size = new System.Drawing.Size(176, 23);
			this.buttonConfMatrix.TabIndex = 24;
			this.buttonConfMatrix.Text = "Configurer les matrices";
			this.buttonConfMatrix.Click += new System.EventHandler(this.buttonConfMatrix_Click);
			// 
			// buttonConfBalance
			// 
			this.buttonConfBalance.Location = new System.Drawing.Point(264, 152);
			this.buttonConfBalance.Name = "buttonConfBalance";
			this.buttonConfBalance.Size = new System.Drawing.Size(176, 23);
			this.buttonConfBalance.TabIndex = 23;
			this.buttonConfBalance.Text = "Configurer les balances";
			this.buttonConfBalance.Click += new System.EventHandler(this.buttonConfBalance_Click);
			// 
			// buttonConfGraph
			// 
			this.buttonConfGraph.Location = new System.Drawing.Point(264, 120);
			this.buttonConfGraph.Name = "buttonConfGraph";
			this.buttonConfGraph.Size = new System.Drawing.Size(176, 23);
			this.buttonConfGraph.TabIndex = 22;
			this.buttonConfGraph.Text = "Configurer les graphes";
			this.buttonConfGraph.Click += new System.EventHandler(this.buttonConfGraph_Click);
			// 
			// buttonConfPlan
			// 
			this.buttonConfPlan.Location = new System.Drawing.Point(264, 88);
			this.buttonConfPlan.Name = "buttonConfPlan";
			this.buttonConfPlan.Size = new System.Drawing.Size(176, 23);
			this.buttonConfPlan.TabIndex = 21;
			this.buttonConfPlan.Text = "Configurer les plans";
			this.buttonConfPlan.Click += new System.EventHandler(this.buttonConfPlan_Click);
			// 
			// buttonConfHisto
			// 
			this.buttonConfHisto.Location = new System.Drawing.Point(264, 56);
			this.buttonConfHisto.Name = "buttonConfHisto";
			this.buttonConfHisto.Size = new System.Drawing.Size(176, 23);
			this.buttonConfHisto.TabIndex = 20;
			this.buttonConfHisto.Text = "Configurer les histogrammes";
			this.buttonConfHisto.Click += new System.EventHandler(this.buttonConfHisto_Click);
			// 
			// checkBoxEverything
			// 
			this.checkBoxEverything.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxEverything.Location = new System.Drawing.Point(40, 48);
			this.checkBoxEverything.Name = "checkBoxEverything";
			this.checkBoxEverything.Size = new System.Drawing.Size(200, 24);
			this.checkBoxEverything.TabIndex = 19;
			this.checkBoxEverything.Text = "Rapport complet (tout sélectionner)";
			this.checkBoxEverything.CheckedChanged += new System.EventHandler(this.checkBoxEverything_CheckedChanged);
			// 
			// labelComplet
			// 
			this.labelComplet.Location = new System.Drawing.Point(16, 32);
			this.labelComplet.Name = "labelComplet";
			this.labelComplet.Size = new System.Drawing.Size(240, 23);
			this.labelComplet.TabIndex = 18;
			this.labelComplet.Text = "Voulez-vous créer un rapport complet ?";
			// 
			// checkBoxXML
			// 
			this.checkBoxXML.Checked = true;
			this.checkBoxXML.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxXML.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxXML.Location = new System.Drawing.Point(40, 128);
			this.checkBoxXML.Name = "checkBoxXML";
			this.checkBoxXML.Size = new System.Drawing.Size(184, 24);
			this.checkBoxXML.TabIndex = 13;
			this.checkBoxXML.Text = "Insérer les définitions";
			// 
			// labelDefintions
			// 
			this.labelDefintions.Location = new System.Drawing.Point(16, 96);
			this.labelDefintions.Name = "labelDefintions";
			this.labelDefintions.Size = new System.Drawing.Size(240, 32);
			this.labelDefintions.TabIndex = 17;
			this.labelDefintions.Text = "Voulez-vous insérer les définitions des données et des représentations graphiques" +
				" ?";
			// 
			// labelGeneral
			// 
			this.labelGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelGeneral.Location = new System.Drawing.Point(16, 16);
			this.labelGeneral.Name = "labelGeneral";
			this.labelGeneral.Size = new System.Drawing.Size(432, 32);
			this.labelGeneral.TabIndex = 14;
			this.labelGeneral.Text = "Cette interface vous permet de configurer votre rapport.  Vous devez sélectionner" +
				" les données à générer dans les onglets Données et Résultats";
			// 
			// tabData
			// 
			this.tabData.Controls.Add(this.checkBoxUser);
			this.tabData.Controls.Add(this.checkBoxData);
			this.tabData.Controls.Add(this.labelUser);
			this.tabData.Controls.Add(this.labelData);
			this.tabData.Controls.Add(this.checkedListBoxUser);
			this.tabData.Controls.Add(this.checkedListBoxData);
			this.tabData.Location = new System.Drawing.Point(4, 22);
			this.tabData.Name = "tabData";
			this.tabData.Size = new System.Drawing.Size(456, 390);
			this.tabData.TabIndex = 3;
			this.tabData.Text = "Données";
			// 
			// checkBoxUser
			// 
			this.checkBoxUser.Location = new System.Drawing.Point(8, 360);
			this.checkBoxUser.Name = "checkBoxUser";
			this.checkBoxUser.Size = new System.Drawing.Size(120, 24);
			this.checkBoxUser.TabIndex = 6;
			this.checkBoxUser.Text = "Tout sélectionner";
			this.checkBoxUser.Click += new System.EventHandler(this.checkBoxUser_Click);
			// 
			// checkBoxData
			// 
			this.checkBoxData.Location = new System.Drawing.Point(8, 168);
			this.checkBoxData.Name = "checkBoxData";
			this.checkBoxData.Size = new System.Drawing.Size(120, 24);
			this.checkBoxData.TabIndex = 5;
			this.checkBoxData.Text = "Tout sélectionner";
			this.checkBoxData.Click += new System.EventHandler(this.checkBoxData_Click);
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(8, 200);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(424, 32);
			this.labelUser.TabIndex = 3;
			this.labelUser.Text = "Sélectionnez les informations concernant les participants que vous souhaitez édit" +
				"er dans votre rapport :";
			// 
			// labelData
			// 
			this.labelData.Location = new System.Drawing.Point(8, 8);
			this.labelData.Name = "labelData";
			this.labelData.Size = new System.Drawing.Size(424, 16);
			this.labelData.TabIndex = 2;
			this.labelData.Text = "Sélectionnez les données que vous souhaitez éditer dans votre rapport :";
			// 
			// checkedListBoxUser
			// 
			this.checkedListBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxUser.CheckOnClick = true;
			this.checkedListBoxUser.Location = new System.Drawing.Point(8, 232);
			this.checkedListBoxUser.Name = "checkedListBoxUser";
			this.checkedListBoxUser.Size = new System.Drawing.Size(440, 124);
			this.checkedListBoxUser.TabIndex = 1;
			this.checkedListBoxUser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxUser_MouseUp);
			// 
			// checkedListBoxData
			// 
			this.checkedListBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxData.CheckOnClick = true;
			this.checkedListBoxData.Location = new System.Drawing.Point(8, 24);
			this.checkedListBoxData.Name = "checkedListBoxData";
			this.checkedListBoxData.Size = new System.Drawing.Size(440, 139);
			this.checkedListBoxData.TabIndex = 0;
			this.checkedListBoxData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxData_MouseUp);
			// 
			// tabResults
			// 
			this.tabResults.Controls.Add(this.checkBoxResult);
			this.tabResults.Controls.Add(this.checkedListBoxResult);
			this.tabResults.Controls.Add(this.labelResult);
			this.tabResults.Location = new System.Drawing.Point(4, 22);
			this.tabResults.Name = "tabResults";
			this.tabResults.Size = new System.Drawing.Size(456, 390);
			this.tabResults.TabIndex = 4;
			this.tabResults.Text = "Résultats";
			// 
			// checkBoxResult
			// 
			this.checkBoxResult.Location = new System.Drawing.Point(8, 360);
			this.checkBoxResult.Name = "checkBoxResult";
			this.checkBoxResult.Size = new System.Drawing.Size(120, 24);
			this.checkBoxResult.TabIndex = 5;
			this.checkBoxResult.Text = "Tout sélectionner";
			this.checkBoxResult.Click += new System.EventHandler(this.checkBoxResult_Click);
			// 
			// checkedListBoxResult
			// 
			this.checkedListBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxResult.CheckOnClick = true;
			this.checkedListBoxResult.Location = new System.Drawing.Point(8, 24);
			this.checkedListBoxResult.Name = "checkedListBoxResult";
			this.checkedListBoxResult.Size = new System.Drawing.Size(440, 334);
			this.checkedListBoxResult.TabIndex = 0;
			this.checkedListBoxResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxResult_MouseUp);
			// 
			// labelResult
			// 
			this.labelResult.Location = new System.Drawing.Point(8, 8);
			this.labelResult.Name = "labelResult";
			this.labelResult.Size = new System.Drawing.Size(400, 23);
			this.labelResult.TabIndex = 1;
			this.labelResult.Text = "Sélectionnez les résultats que vous souhaitez éditer dans votre rapport :";
			// 
			// tabPlans
			// 
			this.tabPlans.Controls.Add(this.checkBoxPlancv);
			this.tabPlans.Controls.Add(this.checkBoxPlandv);
			this.tabPlans.Controls.Add(this.checkBoxPlan);
			this.tabPlans.Controls.Add(this.labelPlan);
			this.tabPlans.Controls.Add(this.checkedListBoxPlan);
			this.tabPlans.Controls.Add(this.labelPlancv);
			this.tabPlans.Controls.Add(this.checkedListBoxPlancv);
			this.tabPlans.Controls.Add(this.labelPlandv);
			this.tabPlans.Controls.Add(this.checkedListBoxPlandv);
			this.tabPlans.Location = new System.Drawing.Point(4, 22);
			this.tabPlans.Name = "tabPlans";
			this.tabPlans.Size = new System.Drawing.Size(456, 390);
			this.tabPlans.TabIndex = 5;
			this.tabPlans.Text = "Plans";
			// 
			// checkBoxPlancv
			// 
			this.checkBoxPlancv.Location = new System.Drawing.Point(8, 360);
			this.checkBoxPlancv.Name = "checkBoxPlancv";
			this.checkBoxPlancv.Size = new System.Drawing.Size(120, 24);
			this.checkBoxPlancv.TabIndex = 8;
			this.checkBoxPlancv.Text = "Tout sélectionner";
			this.checkBoxPlancv.Click += new System.EventHandler(this.checkBoxPlancv_Click);
			// 
			// checkBoxPlandv
			// 
			this.checkBoxPlandv.Location = new System.Drawing.Point(8, 232);
			this.checkBoxPlandv.Name = "checkBoxPlandv";
			this.checkBoxPlandv.Size = new System.Drawing.Size(120, 24);
			this.checkBoxPlandv.TabIndex = 7;
			this.checkBoxPlandv.Text = "Tout sélectionner";
			this.checkBoxPlandv.Click += new System.EventHandler(this.checkBoxPlandv_Click);
			// 
			// checkBoxPlan
			// 
			this.checkBoxPlan.Location = new System.Drawing.Point(8, 104);
			this.checkBoxPlan.Name = "checkBoxPlan";
			this.checkBoxPlan.Size = new System.Drawing.Size(120, 24);
			this.checkBoxPlan.TabIndex = 6;
			this.checkBoxPlan.Text = "Tout sélectionner";
			this.checkBoxPlan.Click += new System.EventHandler(this.checkBoxPlan_Click);
			// 
			// labelPlan
			// 
			this.labelPlan.Location = new System.Drawing.Point(8, 8);
			this.labelPlan.Name = "labelPlan";
			this.labelPlan.Size = new System.Drawing.Size(416, 16);
			this.labelPlan.TabIndex = 5;
			this.labelPlan.Text = "Sélectionnez les plans que vous souhaiter éditer dans votre rapport :";
			// 
			// checkedListBoxPlan
			// 
			this.checkedListBoxPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxPlan.CheckOnClick = true;
			this.checkedListBoxPlan.Location = new System.Drawing.Point(8, 24);
			this.checkedListBoxPlan.Name = "checkedListBoxPlan";
			this.checkedListBoxPlan.Size = new System.Drawing.Size(440, 79);
			this.checkedListBoxPlan.TabIndex = 4;
			this.checkedListBoxPlan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxPlan_MouseUp);
			// 
			// labelPlancv
			// 
			this.labelPlancv.Location = new System.Drawing.Point(8, 264);
			this.labelPlancv.Name = "labelPlancv";
			this.labelPlancv.Size = new System.Drawing.Size(440, 16);
			this.labelPlancv.TabIndex = 3;
			this.labelPlancv.Text = "Sélectionnez les plans de convergence que vous souhaitez éditer dans votre rappor" +
				"t :";
			// 
			// checkedListBoxPlancv
			// 
			this.checkedListBoxPlancv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxPlancv.CheckOnClick = true;
			this.checkedListBoxPlancv.Location = new System.Drawing.Point(8, 280);
			this.checkedListBoxPlancv.Name = "checkedListBoxPlancv";
			this.checkedListBoxPlancv.Size = new System.Drawing.Size(440, 79);
			this.checkedListBoxPlancv.TabIndex = 2;
			this.checkedListBoxPlancv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxPlancv_MouseUp);
			// 
			// labelPlandv
			// 
			this.labelPlandv.Location = new System.Drawing.Point(8, 136);
			this.labelPlandv.Name = "labelPlandv";
			this.labelPlandv.Size = new System.Drawing.Size(432, 16);
			this.labelPlandv.TabIndex = 1;
			this.labelPlandv.Text = "Sélectionnez les plans de divergence que vous souhaitez éditer dans votre rapport" +
				" :";
			// 
			// checkedListBoxPlandv
			// 
			this.checkedListBoxPlandv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxPlandv.CheckOnClick = true;
			this.checkedListBoxPlandv.Location = new System.Drawing.Point(8, 152);
			this.checkedListBoxPlandv.Name = "checkedListBoxPlandv";
			this.checkedListBoxPlandv.Size = new System.Drawing.Size(440, 79);
			this.checkedListBoxPlandv.TabIndex = 0;
			this.checkedListBoxPlandv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxPlandv_MouseUp);
			// 
			// tabGraphs
			// 
			this.tabGraphs.Controls.Add(this.checkBoxGraph);
			this.tabGraphs.Controls.Add(this.checkedListBoxGraph);
			this.tabGraphs.Controls.Add(this.checkedListBoxGraphcv);
			this.tabGraphs.Controls.Add(this.checkedListBoxGraphdv);
			this.tabGraphs.Controls.Add(this.checkBoxGraphcv);
			this.tabGraphs.Controls.Add(this.checkBoxGraphdv);
			this.tabGraphs.Controls.Add(this.labelGraphcv);
			this.tabGraphs.Controls.Add(this.labelGraphdv);
			this.tabGraphs.Controls.Add(this.labelGraph);
			this.tabGraphs.Location = new System.Drawing.Point(4, 22);
			this.tabGraphs.Name = "tabGraphs";
			this.tabGraphs.Size = new System.Drawing.Size(456, 390);
			this.tabGraphs.TabIndex = 6;
			this.tabGraphs.Text = "Graphes";
			// 
			// checkBoxGraph
			// 
			this.checkBoxGraph.Location = new System.Drawing.Point(8, 104);
			this.checkBoxGraph.Name = "checkBoxGraph";
			this.checkBoxGraph.Size = new System.Drawing.Size(120, 24);
			this.checkBoxGraph.TabIndex = 9;
			this.checkBoxGraph.Text = "Tout sélectionner";
			this.checkBoxGraph.Click += new System.EventHandler(this.checkBoxGraph_Click);
            // 
            // checkedListBoxGraph
            // 
            this.checkedListBoxGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxGraph.CheckOnClick = true;
            this.checkedListBoxGraph.Location = new System.Drawing.Point(8, 24);
            this.checkedListBoxGraph.Name = "checkedListBoxGraph";
            this.checkedListBoxGraph.Size = new System.Drawing.Size(440, 79);
            this.checkedListBoxGraph.TabIndex = 8;
            this.checkedListBoxGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxGraph_MouseUp);
			// 
			// checkedListBoxGraphcv
			// 
			this.checkedListBoxGraphcv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxGraphcv.CheckOnClick = true;
			this.checkedListBoxGraphcv.Location = new System.Drawing.Point(8, 280);
			this.checkedListBoxGraphcv.Name = "checkedListBoxGraphcv";
			this.checkedListBoxGraphcv.Size = new System.Drawing.Size(440, 79);
			this.checkedListBoxGraphcv.TabIndex = 3;
			this.checkedListBoxGraphcv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxGraphcv_MouseUp);
			// 
			// checkedListBoxGraphdv
			// 
			this.checkedListBoxGraphdv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxGraphdv.CheckOnClick = true;
			this.checkedListBoxGraphdv.Location = new System.Drawing.Point(8, 152);
			this.checkedListBoxGraphdv.Name = "checkedListBoxGraphdv";
			this.checkedListBoxGraphdv.Size = new System.Drawing.Size(440, 79);
			this.checkedListBoxGraphdv.TabIndex = 2;
			this.checkedListBoxGraphdv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxGraphdv_MouseUp);
			// 
			// checkBoxGraphcv
			// 
			this.checkBoxGraphcv.Location = new System.Drawing.Point(8, 360);
			this.checkBoxGraphcv.Name = "checkBoxGraphcv";
			this.checkBoxGraphcv.Size = new System.Drawing.Size(120, 24);
			this.checkBoxGraphcv.TabIndex = 7;
			this.checkBoxGraphcv.Text = "Tout sélectionner";
			this.checkBoxGraphcv.Click += new System.EventHandler(this.checkBoxGraphcv_Click);
			// 
			// checkBoxGraphdv
			// 
			this.checkBoxGraphdv.Location = new System.Drawing.Point(8, 232);
			this.checkBoxGraphdv.Name = "checkBoxGraphdv";
			this.checkBoxGraphdv.Size = new System.Drawing.Size(120, 24);
			this.checkBoxGraphdv.TabIndex = 6;
			this.checkBoxGraphdv.Text = "Tout sélectionner";
			this.checkBoxGraphdv.Click += new System.EventHandler(this.checkBoxGraphdv_Click);
			// 
			// labelGraphcv
			// 
			this.labelGraphcv.Location = new System.Drawing.Point(8, 264);
			this.labelGraphcv.Name = "labelGraphcv";
			this.labelGraphcv.Size = new System.Drawing.Size(448, 23);
			this.labelGraphcv.TabIndex = 5;
			this.labelGraphcv.Text = "Sélectionnez les graphes de convergence que vous souhaitez éditer dans votre rapp" +
				"ort :";
			// 
			// labelGraphdv
			// 
			this.labelGraphdv.Location = new System.Drawing.Point(8, 136);
			this.labelGraphdv.Name = "labelGraphdv";
			this.labelGraphdv.Size = new System.Drawing.Size(448, 23);
			this.labelGraphdv.TabIndex = 4;
			this.labelGraphdv.Text = "Sélectionnez les graphes de divergence que vous souhaitez éditer dans votre rappo" +
				"rt :";
			// 
			// labelGraph
			// 
			this.labelGraph.Location = new System.Drawing.Point(8, 8);
			this.labelGraph.Name = "labelGraph";
			this.labelGraph.Size = new System.Drawing.Size(448, 23);
            this.labelGraph.TabIndex = 10;
			this.labelGraph.Text = "Sélectionnez les graphes de divergence que vous souhaitez éditer dans votre rappo" +
				"rt :";
			// 
			// tabPageBalance
			// 
			this.tabPageBalance.Controls.Add(this.labelBalanceMMIDI);
			this.tabPageBalance.Controls.Add(this.labelBalanceMIDI);
			this.tabPageBalance.Controls.Add(this.checkedListBoxBalanceMMIDI);
			this.tabPageBalance.Controls.Add(this.checkBoxBalanceMIDI);
			this.tabPageBalance.Controls.Add(this.checkedListBoxBalanceMIDI);
			this.tabPageBalance.Controls.Add(this.checkBoxBalanceMMIDI);
			this.tabPageBalance.Location = new System.Drawing.Point(4, 22);
			this.tabPageBalance.Name = "tabPageBalance";
			this.tabPageBalance.Size = new System.Drawing.Size(456, 390);
			this.tabPageBalance.TabIndex = 7;
			this.tabPageBalance.Text = "Balances";
			// 
			// labelBalanceMMIDI
			// 
			this.labelBalanceMMIDI.Location = new System.Drawing.Point(8, 200);
			this.labelBalanceMMIDI.Name = "labelBalanceMMIDI";
			this.labelBalanceMMIDI.Size = new System.Drawing.Size(416, 32);
			this.labelBalanceMMIDI.TabIndex = 3;
			this.labelBalanceMMIDI.Text = "Sélectionner les balances représentant les rapports de force MMIDI que vous sou" +
				"haitez éditer dans votre rapport :";
			// 
			// labelBalanceMIDI
			// 
			this.labelBalanceMIDI.Location = new System.Drawing.Point(8, 8);
			this.labelBalanceMIDI.Name = "labelBalanceMIDI";
			this.labelBalanceMIDI.Size = new System.Drawing.Size(416, 32);
			this.labelBalanceMIDI.TabIndex = 2;
			this.labelBalanceMIDI.Text = "Sélectionner les balances représentant les rapports de force MIDI que vous souha" +
				"itez éditer dans votre rapport :";
			// 
			// checkedListBoxBalanceMMIDI
			// 
			this.checkedListBoxBalanceMMIDI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxBalanceMMIDI.CheckOnClick = true;
			this.checkedListBoxBalanceMMIDI.Location = new System.Drawing.Point(8, 232);
			this.checkedListBoxBalanceMMIDI.Name = "checkedListBoxBalanceMMIDI";
			this.checkedListBoxBalanceMMIDI.Size = new System.Drawing.Size(440, 124);
			this.checkedListBoxBalanceMMIDI.TabIndex = 1;
			this.checkedListBoxBalanceMMIDI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxBalanceMMIDI_MouseUp);
			// 
			// checkBoxBalanceMIDI
			// 
			this.checkBoxBalanceMIDI.Location = new System.Drawing.Point(8, 168);
			this.checkBoxBalanceMIDI.Name = "checkBoxBalanceMIDI";
			this.checkBoxBalanceMIDI.Size = new System.Drawing.Size(120, 24);
			this.checkBoxBalanceMIDI.TabIndex = 4;
			this.checkBoxBalanceMIDI.Text = "Tout sélectionner";
			this.checkBoxBalanceMIDI.Click += new System.EventHandler(this.checkBoxBalanceMIDI_Click);
			// 
			// checkedListBoxBalanceMIDI
			// 
			this.checkedListBoxBalanceMIDI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxBalanceMIDI.CheckOnClick = true;
			this.checkedListBoxBalanceMIDI.Location = new System.Drawing.Point(8, 40);
			this.checkedListBoxBalanceMIDI.Name = "checkedListBoxBalanceMIDI";
			this.checkedListBoxBalanceMIDI.Size = new System.Drawing.Size(440, 124);
			this.checkedListBoxBalanceMIDI.TabIndex = 0;
			this.checkedListBoxBalanceMIDI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxBalanceMIDI_MouseUp);
			// 
			// checkBoxBalanceMMIDI
			// 
			this.checkBoxBalanceMMIDI.Location = new System.Drawing.Point(8, 360);
			this.checkBoxBalanceMMIDI.Name = "checkBoxBalanceMMIDI";
			this.checkBoxBalanceMMIDI.Size = new System.Drawing.Size(120, 24);
			this.checkBoxBalanceMMIDI.TabIndex = 7;
			this.checkBoxBalanceMMIDI.Text = "Tout sélectionner";
			this.checkBoxBalanceMMIDI.Click += new System.EventHandler(this.checkBoxBalanceMMIDI_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.label1.Location = new System.Drawing.Point(8, 448);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "© WELVETEC-QUANENIX-PELTATEC";
			// 
			// DialogGenerate
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(464, 461);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(472, 495);
			this.MinimumSize = new System.Drawing.Size(472, 495);
			this.Name = "DialogGenerate";
			this.Text = "Editer un rapport";
			this.Closed += new System.EventHandler(this.DialogGenerate_Closed);
			this.tabControl1.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.GroupBoxOption.ResumeLayout(false);
			this.groupBoxConf.ResumeLayout(false);
			this.tabData.ResumeLayout(false);
			this.tabResults.ResumeLayout(false);
			this.tabPlans.ResumeLayout(false);
			this.tabGraphs.ResumeLayout(false);
			this.tabPageBalance.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// Creates hidden graph forms for every non-matrix adaptator that is not already open, and
		/// records them so CloseAllOpenedGraph can release just those and leave the user's open
		/// windows alone.
		/// </summary>
		private void InstanceAllFormGraph()
		{
			// Cleared first, so a second call does not keep forms recorded by an earlier run.
			_instancedAdaptators.Clear();
			foreach(GraphAdaptator GA in _project.getGraphAdaptatorList())
			{
			    // Skips every adaptator whose name contains the localized Matrix text; IndexOf
			    // returns -1 only when that text is absent.
			    if(GA.Name.IndexOf(XmlLabelHandler.GetMsg("Matrix")) == -1)
			    {
			        // An adaptator the user already has open keeps its own form and is not
			        // recorded.
			        if(!GA.Opened)
			        {
					    // Set before FormGraphObject is called, so the new form is created while
					    // ShowWindow is false.
					    GA.ShowWindow = false;			    
			            GA.FormGraphObject();					
					    _instancedAdaptators.Add(GA);
			        }
			    }
			}
		}
		
		/// <summary>
		/// Restores visibility for later use and drops only the forms created by
		/// InstanceAllFormGraph.
		/// </summary>
		private void CloseAllOpenedGraph()
		{
			// Visits only the recorded adaptators. The list is not cleared here;
			// InstanceAllFormGraph clears it on its next call.
			foreach(GraphAdaptator GA in _instancedAdaptators)
			{
				GA.ShowWindow = true;
				GA.SetFormGraphNull();
			}
		}
		
		/// <summary>
		/// Sums the checked items across every list; a full count bounds the number of progress
		/// steps.
		/// </summary>
		private int GetCheckedCount()
		{
			// Example with the complete report: 6 data, 3 user, 20 results, 10 plans and 8 graphs
			// make 47. With five objectives and one Balance adaptator of each kind, the balance
			// lists add 5 + 5, so the total is 57.
			int tot = 0;
			tot = checkedListBoxData.CheckedItems.Count 
			    + checkedListBoxUser.CheckedItems.Count 
			    + checkedListBoxResult.CheckedItems.Count 
			    + checkedListBoxPlan.CheckedItems.Count 
			    + checkedListBoxPlancv.CheckedItems.Count 
			    + checkedListBoxPlandv.CheckedItems.Count 
			    + checkedListBoxGraph.CheckedItems.Count
                + checkedListBoxGraphcv.CheckedItems.Count 
			    + checkedListBoxGraphdv.CheckedItems.Count 
			    + checkedListBoxBalanceMIDI.CheckedItems.Count 
			    + checkedListBoxBalanceMMIDI.CheckedItems.Count;
			return tot;
		}
		
		/// <summary>
		/// Runs on a worker thread started by ValidateGeneration. In print mode it always prints
		/// and never opens Word.
		/// </summary>
		private void BuildWordReportThread()
		{	
			// Errors on this worker are caught here and shown, so an exception from the writers
			// does not escape the thread.
			try
			{
			// _filename was assigned before the thread started, so it is set by the time this
			// runs.
			if(!_print)			
			  GenerateWordReport(_filename, checkBoxPrint.Checked, checkBoxCloseWord.Checked);
		    else
		      GenerateWordReport(_filename, true , false);
			}
			catch(Exception e)
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurRapport")+".\r\n"+e.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Has no effect when no progress bar is attached.
		/// </summary>
		private void AdvanceProgressBar()
		{	    
		    // Steps by exactly one per call, so the number of calls is the number of steps shown.
		    if(_progressBar != null)
			    _progressBar.Value = _progressBar.Value + 1;
		}
		
		/// <summary>
		/// Order: the file name is asked for first, because a null result means the user cancelled
		/// and nothing else happens. After that the dialog closes, the selection is captured into
		/// _selectedDataHashTable, and the report is built on a background thread.
		/// </summary>
		private void ValidateGeneration()
		{
			// The selection is tested before any prompt, so an empty selection never reaches the
			// save dialog.
			if(IsValidSelection())
			{
				try
				{					
					// The suggested name is the PeltatecReport message, " - ", the project name
					// and ".doc"; for a project named Alpha that is "<PeltatecReport> -
					// Alpha.doc".
					if((_filename = FileSave(XmlLabelHandler.GetMsg("PeltatecReport")+" - "+_project.ProjectName+".doc"))==null)
						return;
					// Set inside the try, so the finally block restores it on every path,
					// including the early return on a cancelled save.
					this.Cursor = Cursors.WaitCursor;										
					// Closing raises Closed, which tells the project through WndClose; the list
					// controls are read right after this.
					this.Close();						
					// The selection is read from the lists here, before the thread starts. The
					// writers then query IsSelectedData instead of the lists for XML-driven
					// content.
					FillSelectedDataHashTable();			
					// The worker runs BuildWordReportThread, which depends on _filename and
					// _selectedDataHashTable being set above.
					Thread thread = new Thread(new ThreadStart(this.BuildWordReportThread));
					// The thread is not joined, so this method returns while the report is still
					// being written. The catch only covers errors raised before the thread starts.
					thread.Start();					
				}
				catch(Exception e)
				{
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurRapport")+".\r\n"+e.Message, XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Also writes the full exception to the console, which the message box does
					// not show.
					System.Console.WriteLine(e.ToString());
				}
				finally
				{
					// Runs after a return from inside the try as well.
					this.Cursor = Cursors.Default;
				}
				
			}
			else
			{
				// Shown when no list has a single checked item.
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurRapport2"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Rebuilt from scratch on every call. The nine ordinary lists add one key per checked
		/// label, and each balance list adds at most one prefix key.
		/// </summary>
		private void FillSelectedDataHashTable()
		{
			// A fresh table, so no label checked in an earlier run remains selected.
			_selectedDataHashTable = new Hashtable();							
			GetDataCheckedFromCheckListBox(checkedListBoxData);			
			GetDataCheckedFromCheckListBox(checkedListBoxUser);
			GetDataCheckedFromCheckListBox(checkedListBoxResult);
			GetDataCheckedFromCheckListBox(checkedListBoxPlan);
			GetDataCheckedFromCheckListBox(checkedListBoxPlancv);
			GetDataCheckedFromCheckListBox(checkedListBoxPlandv);
			GetDataCheckedFromCheckListBox(checkedListBoxGraph);
			GetDataCheckedFromCheckListBox(checkedListBoxGraphcv);
			GetDataCheckedFromCheckListBox(checkedListBoxGraphdv);
			GetDataCheckedFromBalanceCheckListBox(checkedListBoxBalanceMIDI);
			GetDataCheckedFromBalanceCheckListBox(checkedListBoxBalanceMMIDI);						
		}
		
		/// <summary>
		/// Hashtable.Add throws on a duplicate key, so a label that appears in two lists stops the
		/// whole fill. Labels must stay distinct across all the lists.
		/// </summary>
		private void GetDataCheckedFromCheckListBox(CheckedListBox checkedListBox)
		{
			// The foreach casts each checked item to string; every list here is filled with
			// strings.
			foreach(string item in checkedListBox.CheckedItems)
			{
				_selectedDataHashTable.Add(item, true);
			}
		}
		
		/// <summary>
		/// Adds one key per balance list, taken from the first item rather than the checked ones,
		/// because every item in a list shares the same prefix. Example: "AB - O1" splits on '-'
		/// into "AB " and " O1", and dropping the last character gives "AB". Nothing is added when
		/// no item is checked.
		/// </summary>
		private void GetDataCheckedFromBalanceCheckListBox(CheckedListBox checkedListBox)
		{
			// numItemChecked counts through GetItemChecked, so one checked item anywhere in the
			// list is enough to add the prefix.
			if(numItemChecked(checkedListBox)>0)
			{
				string temp = checkedListBox.Items[0].ToString();
				string[] tab = temp.Split('-');
				// Removes the single space that sits before the '-' separator. The prefix
				// therefore must not itself contain '-'.
				string name = tab[0].Substring(0,tab[0].Length -1);
				// If both balance lists ever produced the same prefix, this Add would throw on the
				// second one.
				_selectedDataHashTable.Add(name, true);
			}
		}
		
		/// <summary>
		/// Keys are the displayed labels, so a lookup only matches if the report file uses the same
		/// localized text.
		/// </summary>
		private bool IsSelectedData(String data)
		{
			// A missing key gives null from the Hashtable indexer, which reads here as not
			// selected.
			if(_selectedDataHashTable[data]!= null)
				return true;
			return false;			
		}
		
		/// <summary>
		/// Test si le fichier doc est ouvert
		/// Le fichier ouvert ne peut être écrit et n'est pas sur le DD
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		private bool IsFileUsed(string filename)
		{   
		    // Stays null when File.Open throws, which is why the finally block tests it.
		    FileStream fs = null;
		    try
		    {
		        // FileShare.None makes the open fail with an IOException while another process
		        // holds the file. OpenOrCreate creates the file empty when it is missing.
		        fs = File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);		        
            }
            catch(IOException ex)
            {
                // Shows the system's message text; the caller then writes nothing.
                MessageBox.Show(ex.Message);                
                return true;
            }
            finally
            {
                // Closed before the method returns, so the probe releases the file before
                // DocumentEditor opens it.
                if(fs != null)
                    fs.Close();
            }
            return false;
        }
		
		/// <summary>
		/// Nothing is written when the target file is locked; IsFileUsed has already shown the
		/// message. The order of the Write calls is the order of the sections in the document, and
		/// the header is set last.
		/// </summary>
		private void GenerateWordReport(string filename, bool print, bool openWord)
		{
		    // Only IOException is caught inside IsFileUsed; any other open error propagates to
		    // BuildWordReportThread's catch.
		    if(!IsFileUsed(filename))			
		    {
                // A new dialog per call. The finally block closes it and clears the field.
                _dialogProgress = new global::Peltatec.Dialogs.DialogGenerationInProgress();
                // The progress dialog runs its own modal loop on a separate thread, so it keeps
                // painting while this thread drives Word.
                Thread dialogProgressThr = new Thread(new ThreadStart(delegate 
                {
                    _dialogProgress.ShowDialog();                   
                }));
                // Starts the progress thread before DocumentEditor is created, so the dialog
                // appears during the slow steps.
                dialogProgressThr.Start();

                // The editor targets the chosen file name, which IsFileUsed has just opened and
                // released.
                DocumentEditor wordEditor = new DocumentEditor(filename);			
			    // The list view's font dialog is turned off during export so that no interactive
			    // prompt appears mid-generation. The previous value is restored after printing.
			    bool InteractiveListBox = GDIListView.Instance.ShowFontSelectionDialog;
                GDIListView.Instance.ShowFontSelectionDialog = false;        
			    try
			    {
			    // openWord is passed to the template loader, which decides whether Word is
			    // visible.
			    wordEditor.LoadTemplate(((Peltatec)_project.ParentForm).TemplateFile, openWord);		
			    // The table of contents is added before the first page and the headings written
			    // below.
			    wordEditor.AddTOC();		    		
			    		
			    // Section order: cover, users, data, XML chapters, synthesis, then the page
			    // header.
			    WriteFirstPage(wordEditor);
			    WriteUser(wordEditor);	
			    WriteData(wordEditor);
			    // This writes the chapters, graph forms and balances that the report file lists,
			    // between the data and the synthesis.
			    WriteDataFromXml(wordEditor);
			    WriteSynthese(wordEditor);
			    // WriteTitle only sets the page header, so it can run after the body has been
			    // written.
			    WriteTitle(wordEditor);
			    // Print is called after Close, so the document is printed once all sections are in
			    // place.
			    wordEditor.Close();
			    if(print)
				    wordEditor.Print();
			    }
			    finally
			    {
                // Restored even when a writer throws, so the list view's font prompt comes back
                // after a failed report.
                GDIListView.Instance.ShowFontSelectionDialog = InteractiveListBox;

                // The progress dialog belongs to its own thread, so it is closed through Invoke,
                // once that thread has created its handle. It is skipped if that thread has ended.
                while(dialogProgressThr.IsAlive && !_dialogProgress.IsHandleCreated)
                    Thread.Sleep(10);
                // The null test guards against a dialog already cleared; IsHandleCreated guards
                // against a thread that ended before showing it.
                if(_dialogProgress != null && _dialogProgress.IsHandleCreated)
                {
                    // Invoke runs the delegate on the dialog's own thread; closing it ends
                    // ShowDialog there and lets that thread finish.
                    _dialogProgress.Invoke(new MethodInvoker(delegate 
                    { 
                        _dialogProgress.Close(); 
                        _dialogProgress.Dispose();
                        _dialogProgress = null;
                    }));
                }
			    }
			    // Reached only when no exception left the try block; a failure goes to
			    // BuildWordReportThread's message instead.
			    MessageBox.Show(XmlLabelHandler.GetMsg("SuccesRapport"),XmlLabelHandler.GetMsg("CreationRapport") , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		/// <summary>
		/// Applies the template's TitrePagedeGarde style, and puts the report message and the
		/// project name on two lines of the cover.
		/// </summary>
		private void WriteFirstPage(DocumentEditor wordEditor)
		{
			wordEditor.SetTextStyle("TitrePagedeGarde");
			wordEditor.FirstPage(XmlLabelHandler.GetMsg("PeltatecReport")+Environment.NewLine+_project.ProjectName);			
		}
		
		/// <summary>
		/// At least one checked item in any list is enough.
		/// </summary>
		private bool IsValidSelection()
		{		
			// Any single list with one checked item makes the selection valid; several lists are
			// tested in one condition.
			if(numItemChecked(checkedListBoxData) > 0
				||numItemChecked(checkedListBoxUser) > 0				
				||numItemChecked(checkedListBoxResult) > 0
				||numItemChecked(checkedListBoxResult) > 0
			    ||numItemChecked(checkedListBoxPlan) > 0
			    ||numItemChecked(checkedListBoxPlancv) > 0
			    ||numItemChecked(checkedListBoxPlandv) > 0
			    ||numItemChecked(checkedListBoxGraph) > 0
			    ||numItemChecked(checkedListBoxGraphcv) > 0
			    ||numItemChecked(checkedListBoxGraphdv) > 0
			    ||numItemChecked(checkedListBoxBalanceMIDI) > 0
			    ||numItemChecked(checkedListBoxBalanceMMIDI) > 0)
				return true;	
			return false;
		}		

		/// <summary>
		/// Returns null when the user cancels, which callers treat as abort.
		/// </summary>
		private string FileSave(string filename)
		{
			// The suggested name and the .doc filter are reset on every call, overriding the last
			// choice.
			this.saveFileDialog.FileName = filename;
			this.saveFileDialog.Filter = "Document Word|*.doc";
			// Passing this form as owner keeps the save dialog in front of it.
			if(saveFileDialog.ShowDialog(this)==DialogResult.OK)
				return saveFileDialog.FileName;
			return null;
		}
		
		/// <summary>
		/// A new page copies the size of the last page so that added controls lay out alike. The
		/// first page keeps the default size.
		/// </summary>
		protected void AddTabPage(string name)
		{
			// The new page takes the given name as its tab text, which GetTabPage(string) later
			// matches on.
			TabPage tp = new TabPage(name);
			if(tabControl1.TabPages.Count >= 1)
			{
				// Copies width and height from the page that is last at this moment.
				tp.Size = new Size(tabControl1.TabPages[tabControl1.TabPages.Count-1].Size.Width,tabControl1.TabPages[tabControl1.TabPages.Count-1].Size.Height);
			}
			tabControl1.Controls.Add(tp);
		}
		
		/// <summary>
		/// Matches tab text exactly; an unknown name leaves the current selection as it is.
		/// </summary>
		protected void SetTabPage(string name)
		{
			TabPage tabPage = GetTabPage(name);
			if(tabPage != null)
			{				
				tabControl1.SelectedTab = tabPage;
			}
		}

		/// <summary>
		/// Selects by position in TabPages.
		/// </summary>
		protected void SetTabPage(int index)
		{				
			tabControl1.SelectedIndex = index;			
		}

		protected TabPage GetCurrentTabPage() 
		{
			return tabControl1.SelectedTab;		
		}

		/// <summary>
		/// Returns the first tab whose Text equals name, so duplicate titles resolve to the
		/// earliest page; returns null when none matches.
		/// </summary>
		protected TabPage GetTabPage(string name) 
		{
			foreach(TabPage tab in tabControl1.TabPages) 
			{
				if(tab.Text == name)
					return tab;
			}		
			return null;
		}

		/// <summary>
		/// Adds the controls to whichever tab is selected, so the caller must select the target
		/// page first.
		/// </summary>
		protected void AddCheckedListBoxWithCheckBox(CheckedListBoxWithCheckBox checkedListBoxWithCheckBox, ArrayList checkedListBoxWithCheckBoxList)
		{
			// Label, list and box are added in that order to the currently selected page.
			GetCurrentTabPage().Controls.Add(checkedListBoxWithCheckBox.Label);
			GetCurrentTabPage().Controls.Add(checkedListBoxWithCheckBox.CheckedListBox);
			GetCurrentTabPage().Controls.Add(checkedListBoxWithCheckBox.CheckBox);

			// Also appended to the caller's list, which FindInCheckedListBoxWithCheckBoxList
			// searches by name.
			checkedListBoxWithCheckBoxList.Add(checkedListBoxWithCheckBox);
		}

		/// <summary>
		/// Ties a list to a "select all" box. Checking the box checks every item and locks the
		/// list; unchecking it unchecks every item and unlocks the list.
		/// </summary>
		public class CheckedListBoxWithCheckBox 
		{
			private CheckedListBox _checkedListBox;
			private CheckBox _checkBox;
			private Label _label;
			private string _name;
				
			public CheckedListBoxWithCheckBox(string name, CheckedListBox checkedListBox, CheckBox checkBox, Label label)
			{
				_checkBox = checkBox;
				_checkedListBox = checkedListBox;
				_label = label;
				_name = name;
				// Forced on, so a single click toggles an item.
				_checkedListBox.CheckOnClick = true;
				// Hooked to CheckedChanged, so setting Checked from code also runs the handler,
				// unlike the Click handlers this dialog uses for its own boxes.
				_checkBox.CheckedChanged+=new System.EventHandler(CheckBox_CheckedChanged);
			}

			/// <summary>
			/// The key used by FindInCheckedListBoxWithCheckBoxList, separate from any control's
			/// Name.
			/// </summary>
			public string Name 
			{
				get 
				{
					return _name;
				}
			}
				
			public CheckedListBox CheckedListBox 
			{
				get { return _checkedListBox; }
			}

			public CheckBox CheckBox 
			{
				get { return _checkBox; }
			}

			public Label Label 
			{
				get { return _label; }
			}			

			private void CheckBox_CheckedChanged(object sender, System.EventArgs e) 
			{
				// Sets every item to the box's new state; an empty list is left unchanged.
				for(int i = 0; i < _checkedListBox.Items.Count; i++) 
				{
					_checkedListBox.SetItemChecked(i, _checkBox.Checked);
				}
				// The list is locked while the box is checked, so items cannot be unchecked one by
				// one under a checked select-all box.
				_checkedListBox.Enabled = !_checkBox.Checked;
			}			
		}

		/// <summary>
		/// Linear scan; the first entry with an equal Name wins, and null comes back when none
		/// matches.
		/// </summary>
		protected CheckedListBoxWithCheckBox FindInCheckedListBoxWithCheckBoxList(ArrayList _list, string name)
		{
			foreach(CheckedListBoxWithCheckBox check in _list)
			{
				if(check.Name == name)
					return check;
			}
			return null;
		}
		
		/// <summary>
		/// Returns null for an index that is out of range, instead of throwing.
		/// </summary>
		protected TabPage GetTabPage(int index)
		{
		    // Example: with six tabs, index 6 or -1 returns null, and 0 to 5 return a page.
		    if(index < 0 || index >= tabControl1.TabCount)
		        return null;
		    return tabControl1.TabPages[index];
		}
		
		/// <summary>
		/// Reads the chapter layout from the project's report file. Only chapterList elements whose
		/// direct parent is peltatecReport are entry points; nested lists are reached by recursion.
		/// An invalid file yields null and adds nothing. Any exception is shown in a message box
		/// and does not stop the rest of the report.
		/// </summary>
		private void WriteDataFromXml(DocumentEditor wordEditor)
		{		    
            // An exception anywhere in the XML walk, such as a missing adaptator, ends the whole
            // walk at this catch; the sections already written stay in the document.
            try
            {                  
                // The path comes from the project's parent form cast to Peltatec; the cast throws
                // for any other form type.
                string name = ((Peltatec)_project.ParentForm).ReportFile;
			    XmlDocument xmlDocument = loadXML(name);
			    if(xmlDocument != null)
			    {
				    // GetElementsByTagName returns chapterList elements at every depth, hence the
				    // parent test below.
				    XmlNodeList xmlNodeList = xmlDocument.GetElementsByTagName("chapterList");
				    for(int i = 0; i < xmlNodeList.Count; i++) 
				    {
					    if(xmlNodeList[i].ParentNode.Name == "peltatecReport")
					    {
						    // Passes the child nodes, the chapters themselves, rather than the
						    // list element.
						    ReadChapterListAndEditReport(xmlNodeList[i].ChildNodes, wordEditor);
					    }
				    }
			    }		
            }
            catch(Exception e)
            {
                // Only the exception message is shown; the caller then goes on with the synthesis
                // and the header.
                MessageBox.Show(e.Message);
            }
		}

		/// <summary>
		/// Visits each child in document order, so the report follows the order of the file.
		/// </summary>
		private void ReadChapterListAndEditReport(XmlNodeList xmlNodeList, DocumentEditor wordEditor)
		{			
			XmlDocument xmlDocument = new XmlDocument();
			for(int i = 0; i < xmlNodeList.Count; i++) 
			{				
				// Each child is handled as one chapter, which may recurse back into this method.
				ReadChapterAndEditReport(xmlNodeList[i], wordEditor);
			}
		}
	
		/// <summary>
		/// A chapter heading is written only if at least one formGraph under it is selected. Its
		/// child chapterList and formGraphList nodes are still walked either way, so selected
		/// content inside an unselected chapter still appears, just without this heading.
		/// </summary>
		private void ReadChapterAndEditReport(XmlNode xmlNode, DocumentEditor wordEditor)
		{
			string chapterName = null;
			string styleName = null;
			XmlDocument xmlDocument = new XmlDocument();
			// LoadXml parses the node's markup as a standalone document and throws if it is not
			// well-formed on its own.
			xmlDocument.LoadXml(xmlNode.OuterXml);
			XmlNodeList xmlNodeList = xmlNode.ChildNodes;
			// Extraction des sections qui seront éditées
			if(ChapterMustBeEdited(xmlNode.OuterXml))
			{
				// When chapterName or chapterStyle is missing the variable stays null, and that
				// null is passed to the editor.
				for(int i = 0; i < xmlNodeList.Count; i++)
				{
					if(xmlNodeList[i].Name == "chapterName")
						chapterName = xmlNodeList[i].InnerText;
					if(xmlNodeList[i].Name == "chapterStyle")
						styleName = xmlNodeList[i].InnerText;
				}
				//ajout de la section
				wordEditor.SetTextStyle(styleName);
				// Written before any nested chapter or form is visited, so the heading precedes
				// its content.
				wordEditor.WriteLn(chapterName);				
			}
			//Si il y a d'autres chapterList ou formGraphList on continue de lire le noeud courant
			for(int i = 0; i < xmlNodeList.Count; i++)
			{
				// Recursion through ReadChapterListAndEditReport handles nested chapter lists of
				// any depth.
				if(xmlNodeList[i].Name == "chapterList")
					ReadChapterListAndEditReport(xmlNodeList[i].ChildNodes, wordEditor);
				// Forms are pasted in the order they appear in the list.
				if(xmlNodeList[i].Name == "formGraphList")
					ReadFormGraphList(xmlNodeList[i].ChildNodes, wordEditor);
			}
		}
		
		private void ReadFormGraphList(XmlNodeList xmlNodeList, DocumentEditor wordEditor)
		{			
			XmlDocument xmlDocument = new XmlDocument();
			for(int i = 0; i < xmlNodeList.Count; i++) 
			{								
				// Each node is handled as one formGraph; the order of the list sets the order of
				// the pasted forms.
				ReadFormGraphAndPaste(xmlNodeList[i], wordEditor);
			}			
		}
		
		/// <summary>
		/// Balances are not filtered by link. The two balance writers emit whichever items are
		/// checked in their own lists. All other forms are pasted only when their link is a
		/// selected label.
		/// </summary>
		private void ReadFormGraphAndPaste(XmlNode xmlNode, DocumentEditor wordEditor)
		{						
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(xmlNode.OuterXml);
			XmlNodeList xmlNodeList = xmlNode.ChildNodes;
			// Each field stays null when its element is absent; if a name appears twice, the last
			// one wins.
			string link = null;
			string type = null;
			string typeForm = null;
			string definition = null;
			string styleTitle = null;
			// Extraction des propriétés du graphique
			for(int i = 0; i < xmlNodeList.Count; i++)
			{
				if(xmlNodeList[i].Name == "link")
					link = xmlNodeList[i].InnerText;
				if(xmlNodeList[i].Name == "type")
					type = xmlNodeList[i].InnerText;
				if(xmlNodeList[i].Name == "typeForm")
					typeForm = xmlNodeList[i].InnerText;
				if(xmlNodeList[i].Name == "definition")
					definition = xmlNodeList[i].InnerText;
				if(xmlNodeList[i].Name == "styleTitleForm")
					styleTitle = xmlNodeList[i].InnerText;
			}

			// Balances are recognised by the localized Balance text in typeForm together with the
			// literal type MatrixMIDI or MatrixMA.
			if(typeForm == XmlLabelHandler.GetMsg("Balance") && type == "MatrixMIDI")
			{
				// Writes every checked MIDI balance at the position of this form in the file.
				WriteBalanceMIDI(wordEditor);
			}
			else if(typeForm == XmlLabelHandler.GetMsg("Balance") && type == "MatrixMA")
			{
				// Writes every checked MMIDI balance at this point.
				WriteBalanceMMIDI(wordEditor);
			}
			else
			{
				//ajout du graphAdaptateur si il doit être ajouté dans le rapport
				if(IsSelectedData(link))
					PasteDataInWordReport(type, typeForm, definition, styleTitle, wordEditor);
			}

		}
		
		/// <summary>
		/// The adaptator is looked up by type and form. A Matrix form is assumed to be a
		/// GraphAdaptatorDataGrid, and its legend is written after the grid. Definitions are
		/// inserted only when checkBoxXML is checked.
		/// </summary>
		private void PasteDataInWordReport(string type, string typeForm, string definition, string styleTitle, DocumentEditor wordEditor)
		{
			// Looked up by the type and typeForm strings read from the file; a failure here ends
			// the XML walk at WriteDataFromXml's catch.
			GraphAdaptator GA = _project.getGraphAdaptator(type, typeForm);
			// The title style named in the file is applied even when no title is written.
			wordEditor.SetTextStyle(styleTitle);
			// A null FormTitle skips the title line but still writes the form.
			if(GA.FormTitle != null)
			   wordEditor.WriteLn(GA.FormTitle);
			// Definitions are written in block style, followed by an empty line.
			if(checkBoxXML.Checked)
			{
				wordEditor.SetTextStyle("MicmacBlockText");
				wordEditor.WriteLn(definition);
				wordEditor.NewLine();
			}
			// The adaptator writes its own content at the current position in the document.
			GA.SendToWord(wordEditor);				
			if(typeForm == XmlLabelHandler.GetMsg("Matrix"))
			{
				// The cast assumes every Matrix form comes from a GraphAdaptatorDataGrid.
				string legend = ((GraphAdaptatorDataGrid)GA).Legend;
				wordEditor.NewLine();
				wordEditor.SetTextStyle("MicmacBlockText");
				wordEditor.WriteLn(legend);
			}
		}

		/// <summary>
		/// Re-parses the chapter and uses the first child of each formGraph, at any depth, as the
		/// selection key. The child order in the report file must put that key first.
		/// </summary>
		private bool ChapterMustBeEdited(string xmlChapterNode)
		{
			XmlDocument xmlDocument = new XmlDocument();
			// Parsing the chapter again lets GetElementsByTagName search only inside this chapter.
			xmlDocument.LoadXml(xmlChapterNode);
			// Matches formGraph elements at any depth, including inside nested chapters, so a
			// parent heading appears when any descendant is selected.
			XmlNodeList xmlNodeList = xmlDocument.GetElementsByTagName("formGraph");
			for(int i = 0; i < xmlNodeList.Count; i++) 
			{
				// For a balance form, this first child would have to equal the prefix key added by
				// GetDataCheckedFromBalanceCheckListBox.
				string type = xmlNodeList[i].ChildNodes[0].InnerText;
				// The first selected form is enough; the loop stops there.
				if(IsSelectedData(type))	
					return true;
			}
			return false;
		}

		/// <summary>
		/// Validates against the DTD that the file references. Validation errors reach
		/// ValidationHandler, which shows them and lets the read continue. Only an exception makes
		/// this return false.
		/// </summary>
		private bool ValidateXML(string FileName)
		{
			// The plain reader is wrapped by the validating reader below and closed on both paths.
			XmlTextReader r = new XmlTextReader(FileName);
			try 
			{
				XmlValidatingReader v = new XmlValidatingReader(r);
				// DTD mode validates against the document type that the file itself declares.
				v.ValidationType = ValidationType.DTD;
				v.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationHandler);
				// Reading to the end is what triggers validation; errors reach ValidationHandler
				// during Read.
				while(v.Read()){}
				// Closed before loadXML opens the file again with XmlDocument.Load.
				r.Close();
			}
			catch(Exception e)
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("ErreurFichier")+"\r\n"+e.Message, XmlLabelHandler.GetMsg("Erreur") , MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_isValidXML = false;
				// Closed before returning false, so the file is not left open after a failure.
				r.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each error shows its own box, so a file with five errors shows five messages before the
		/// report goes on.
		/// </summary>
		private void ValidationHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
		{
			MessageBox.Show(XmlLabelHandler.GetMsg("ErreurFichierFormat")+".\r\n"+args.Message, XmlLabelHandler.GetMsg("Erreur") , MessageBoxButtons.OK, MessageBoxIcon.Hand);
			_isValidXML = false;
		}

		/// <summary>
		/// Returns null when validation throws, so the caller must test for null.
		/// </summary>
		private XmlDocument loadXML(string name)
		{
			// The document is created first but only filled after validation succeeds.
			XmlDocument xmlDocument = new XmlDocument(); 
			if(!ValidateXML(name))
				return null;
			// The file is read a second time here; the validating pass above keeps no document.
			xmlDocument.Load(name);
			return xmlDocument;
		}
		
		private void WriteTitle(DocumentEditor wordEditor)
		{   		    
		    // The header text uses the literal Peltatec and the project name; for a project named
		    // Alpha it is "Peltatec - Alpha".
		    wordEditor.Header("Peltatec"+" - "+_project.ProjectName);
		}
		
		/// <summary>
		/// Returns the position in ObjectiveList of the objective whose ShortLabel follows the
		/// first " - " in the item text. Example: for "AB - O3", IndexOf gives 2, so distTitle is 5
		/// and the title is "O3". When no label matches it returns 0, the first objective, and
		/// never -1.
		/// </summary>
		private int getObjectiveIndex(string item)
		{
			// Without a separator, IndexOf gives -1 and distTitle becomes 2, so the title is the
			// text after its first two characters.
			int distTitle = item.IndexOf(" - ") + 3;
			int distLen = item.Length - distTitle;
			string title = item.Substring(distTitle,distLen);
			ElementList EList = _project.ObjectiveList;
			// The first objective whose ShortLabel is equal wins, so duplicate short labels
			// resolve to the lower index.
			for(int i = 0 ; i < EList.Count; i ++)
			{
				string shortName = ((Objective)EList[i]).ShortLabel;
				if(shortName == title)
					return i;
			}
			return 0;
		}
		
		/// <summary>
		/// Maps the item prefix to a slot in _balanceTypeList: B2MAO gives 0 and B3MAO gives 1.
		/// This only holds while InitBalanceListToCheck adds the Matrix2MAOR adaptator before the
		/// Matrix3MAO one. Any other prefix falls back to slot 0.
		/// </summary>
		private GraphAdaptator getGraphAdaptator(string item)
		{
			int index = 0;
			// Throws if the item has no " - ", because IndexOf returns -1 and Substring then gets
			// a negative length.
			string str = item.Substring(0,item.IndexOf(" - "));
			if(str == XmlLabelHandler.GetMsg("B2MAO"))
				index = 0;
			if(str == XmlLabelHandler.GetMsg("B3MAO"))
				index = 1;
			// The ArrayList indexer throws when the slot does not exist, for example slot 1 when
			// only one balance adaptator was found.
			return (GraphAdaptator)_balanceTypeList[index];
		}
		
		/// <summary>
		/// Matches the item prefix against each balance adaptator's FormTitle and returns null when
		/// none is equal.
		/// </summary>
		private GraphAdaptator getGraphAdaptator(string item, string matrixType)
		{			
			// Splits at the first " - "; for "T - O1" and a balance whose FormTitle is "T", that
			// balance is returned.
			string str = item.Substring(0,item.IndexOf(" - "));            
			foreach(GraphAdaptator GA in _balanceTypeList)
			{
				if(GA.FormTitle == str)				
					return GA;                
			}
			return null;
		}
		
		/// <summary>
		/// Writes one balance per checked item. The title text follows the adaptator's LongTitle
		/// mode: the objective's long label, its short label, or a numbered form built from the
		/// objective's index. Example: index 2 gives the ObjectiveO message followed by "2". The
		/// export index is cleared before each item so only one objective is drawn.
		/// </summary>
		private void WriteBalanceMIDI(DocumentEditor wordEditor)
		{		    
		    // The test uses Items.Count, but only CheckedItems are written, so a list with nothing
		    // checked writes nothing.
		    if(checkedListBoxBalanceMIDI.Items.Count > 0)
		    {			      
                int objectiveIndex;
				GraphAdaptator graphAdaptator;
			    foreach(string item in checkedListBoxBalanceMIDI.CheckedItems)
			    {
			        // The objective is found from the text after the separator.
			        objectiveIndex = getObjectiveIndex(item);
					// The one-argument overload maps the prefix to slot 0 or 1 of
					// _balanceTypeList.
					graphAdaptator = getGraphAdaptator(item);
				    wordEditor.SetTextStyle("Titre4");					
				    // The heading always uses the long label, whatever the LongTitle mode chosen
				    // for the drawn title.
				    if(graphAdaptator.FormTitle != null)
				    {					    
					   wordEditor.WriteLn(graphAdaptator.FormTitle+" - "+XmlLabelHandler.GetMsg("objectif")+" : "+((Objective)_project.ObjectiveList[objectiveIndex]).LongLabel);
					   wordEditor.NewLine();
				    }

					((GraphAdaptatorBalance)graphAdaptator).Title =	(((GraphAdaptatorBalance)graphAdaptator).LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)?
						XmlLabelHandler.GetMsg("objectif")+" : "+((Objective)_project.ObjectiveList[objectiveIndex]).LongLabel:
						(((GraphAdaptatorBalance)graphAdaptator).LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)?
						XmlLabelHandler.GetMsg("objectif")+" : "+((Objective)_project.ObjectiveList[objectiveIndex]).ShortLabel: 
						XmlLabelHandler.GetMsg("objectif")+" : "+XmlLabelHandler.GetMsg("ObjectiveO")+objectiveIndex.ToString();
					((GraphAdaptatorBalance)graphAdaptator).WordExportClear();
				    ((GraphAdaptatorBalance)graphAdaptator).WordExportAddIndex(objectiveIndex);				    
				    // Renders with the Title and the single objective index set just above, so
				    // both must be set before this call.
				    graphAdaptator.SendToWord(wordEditor);
					wordEditor.NewLine();
					// Resets the style so the next item, or the next section, starts in block
					// text.
					wordEditor.SetTextStyle("MicmacBlockText");
					if(_handleProgressBar && _progressBar != null)
					   AdvanceProgressBar();
			    }			    
		    }
		}
		
		/// <summary>
		/// Same steps as WriteBalanceMIDI, but for the MMIDI list. getGraphAdaptator picks the
		/// adaptator from the item prefix.
		/// </summary>
		private void WriteBalanceMMIDI(DocumentEditor wordEditor)
		{
		    // Same guard as the MIDI writer: only checked items are written.
		    if(checkedListBoxBalanceMMIDI.Items.Count > 0)
		    {			        		
			    int objectiveIndex;
				GraphAdaptator graphAdaptator;
			    foreach(string item in checkedListBoxBalanceMMIDI.CheckedItems)
			    {			        
			        objectiveIndex = getObjectiveIndex(item);
					// A B3MAO prefix selects slot 1, the Matrix3MAO balance.
					graphAdaptator = getGraphAdaptator(item);
				    wordEditor.SetTextStyle("Titre4");									
				    if(graphAdaptator.FormTitle != null)
				    {					    
					    wordEditor.WriteLn(graphAdaptator.FormTitle+" - "+XmlLabelHandler.GetMsg("objectif")+" : "+((Objective)_project.ObjectiveList[objectiveIndex]).LongLabel);
					    wordEditor.NewLine();
				    }						
					((GraphAdaptatorBalance)graphAdaptator).Title =	(((GraphAdaptatorBalance)graphAdaptator).LongTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)?
						XmlLabelHandler.GetMsg("objectif")+" : "+((Objective)_project.ObjectiveList[objectiveIndex]).LongLabel:
						(((GraphAdaptatorBalance)graphAdaptator).LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)?
						XmlLabelHandler.GetMsg("objectif")+" : "+((Objective)_project.ObjectiveList[objectiveIndex]).ShortLabel: 
						XmlLabelHandler.GetMsg("objectif")+" : "+XmlLabelHandler.GetMsg("ObjectiveO")+objectiveIndex.ToString();
					((GraphAdaptatorBalance)graphAdaptator).WordExportClear();
				    ((GraphAdaptatorBalance)graphAdaptator).WordExportAddIndex(objectiveIndex);				    
					// As in the MIDI writer, Title and the export index must be set before this
					// call.
					graphAdaptator.SendToWord(wordEditor);
					wordEditor.NewLine();
					wordEditor.SetTextStyle("MicmacBlockText");	
					if(_handleProgressBar && _progressBar != null)
					   AdvanceProgressBar();
			    }			    
		    }
		}
		
		/// <summary>
		/// The indices follow InitDataListToCheck: 0 is the actor list, 1 actor details, 2 the
		/// objective list and 3 objective details. Indices 4 and 5 write nothing here. Progress
		/// advances once per checked index, even when the section is skipped.
		/// </summary>
		private void WriteData(DocumentEditor wordEditor)
		{
		    // Nothing is written when no data item is checked.
		    if(checkedListBoxData.CheckedItems.Count > 0)
		    {
		        // CheckedIndices are visited in ascending order, so sections appear as actors,
		        // actor details, objectives, then objective details.
		        foreach(int idx in checkedListBoxData.CheckedIndices)
		        {
		            // Advanced for every checked index, including 4 and 5, which write nothing
		            // here.
		            if(_handleProgressBar && _progressBar != null)
                            AdvanceProgressBar();
		            //Voir si actorList est non vide
			        if(idx == 0 && _project.ActorList.Count != 0)
			        {
				        // Reached only for index 0 with at least one actor; otherwise the actor
				        // list is skipped silently.
				        wordEditor.SetTextStyle("MicmacHeading1");
				        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.ActorPresentation"));
				        wordEditor.SetTextStyle("MicmacHeading2");
				        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.ActorList"));
				        wordEditor.SetTextStyle("MicmacBlockText");
				        _project.ActorsListExportToWord(wordEditor);
			        }
			        // vérifier si actorList possède des descriptions
			        if(idx==1)
			        {				        
				        // A details section is written only if at least one actor has a
				        // description, strengths, weaknesses or goals. The continue skips to the
				        // next checked index.
				        bool enablecontinue = true;
				        //Verifier si aucune descritpion de la liste des acteurs existe
				        foreach(Actor actor in _project.ActorList)
			            {								        
				            // A null or empty Description does not count as a description.
				            if(actor.Description != null && actor.Description != "")
				            {
					            enablecontinue = false;
				            }
				            if(actor.StrengthList.Count!=0)
				            {
					            enablecontinue = false;
				            }
				            if(actor.WeaknessList.Count!=0)
				            {
					            enablecontinue = false;
				            }
				            if(actor.GoalObjList.Count!=0)
				            {
					            enablecontinue = false;
				            }
				            if(!enablecontinue)
					            break;
			            }
				        // No actor had any details, so index 1 writes nothing and the loop moves
				        // on.
				        if(enablecontinue)
					        continue;
				        wordEditor.SetTextStyle("MicmacHeading2");
				        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.ActorDescription"));
				        // The last argument is false in every detailed export in this dialog.
				        _project.ActorsListDetailedExportToWord(wordEditor,"MicmacHeading4","MicmacTextHeading3", false);			
			        }
			        // vérifier si objectiveList possède des données
			        if(idx == 2 && _project.ObjectiveList.Count != 0)
			        {
				        // Reached only for index 2 with at least one objective.
				        wordEditor.SetTextStyle("MicmacHeading1");
				        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.ObjPresentation"));
				        wordEditor.SetTextStyle("MicmacHeading2");
				        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.ObjList"));
				        wordEditor.SetTextStyle("textetitre3");
				        _project.ObjectiveListExportToWord(wordEditor);
			        }
			        // vérifier si objectiveList possède des descriptions
			        if(idx==3 && _project.ObjectiveList.Count != 0)
			        {			            
				        // Objectives count as described when either Description or Topic is
				        // non-empty.
				        bool enablecontinue = true;
				        //Verifier si aucune description de la liste des objectifs existe
				        foreach(Objective objective in _project.ObjectiveList)
			            {					        
				            // A null or empty Description is ignored, as for actors.
				            if(objective.Description != null && objective.Description != "")
				            {
					            enablecontinue = false;
				            }
				            if(objective.Topic != null && objective.Topic != "")
				            {
					            enablecontinue = false;
				            }
				            if(!enablecontinue)
					            break;
			            }
				        // No objective had a Description or Topic, so nothing is written for index
				        // 3.
				        if(enablecontinue)
					        continue;
				        // The details come under a level-2 heading, without a new level-1 heading.
				        wordEditor.SetTextStyle("MicmacHeading2");
				        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.ObjDescription"));
				        _project.ObjectiveListDetailedExportToWord(wordEditor, "MicmacHeading4", "MicmacTextHeading3", false);			
			        }
		        }
			}
		}
		
		/// <summary>
		/// With no users at all, only the progress bar advances for indices 0 and 1, and nothing is
		/// written. The section heading appears when either user entry is among the selected
		/// labels.
		/// </summary>
		private void WriteUser(DocumentEditor wordEditor)
		{
		    if(checkedListBoxUser.CheckedItems.Count > 0 && _project.UserList.Count == 0)
		    {
				// Only indices 0 and 1 step the bar here; index 2 is counted by WriteSynthese.
				foreach(int idx in checkedListBoxUser.CheckedIndices)
		        {
			    	if(idx == 0 || idx == 1)
						if(_handleProgressBar && _progressBar != null)
                            AdvanceProgressBar();
			    }
				return;
		    }

			// These keys are GetMsg texts, while the list holds _labelHashTable texts, so the
			// heading appears only when both give the same string.
			if(IsSelectedData(XmlLabelHandler.GetMsg("DialogGenerate.UserList")) || IsSelectedData(XmlLabelHandler.GetMsg("DialogGenerate.UserDetails")))
			{		            
				wordEditor.SetTextStyle("MicmacHeading1");
		        wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.UserPresentation"));		            
			}				
			// Index 2, the synthesis, is left to WriteSynthese.
			foreach(int idx in checkedListBoxUser.CheckedIndices)
		    {
			    //Voir si userList est non vide
			    if(idx == 0)
			    {
				    // Advanced before writing, once for the list section.
				    if(_handleProgressBar && _progressBar != null)
                        AdvanceProgressBar();
				    wordEditor.SetTextStyle("MicmacHeading2");
				    wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.UserList"));
				    wordEditor.SetTextStyle("MicmacBlockText");
				    _project.UsersListExportToWord(wordEditor);
			    }
			    // vérifier si userList possède des descriptions
			    if(idx==1)
			    {
				    // Advanced before the emptiness test, so it counts even when nothing is
				    // written.
				    if(_handleProgressBar && _progressBar != null)
                        AdvanceProgressBar();
				    // A details section is written only if at least one user has any contact or
				    // role field filled.
				    bool enablecontinue = true;
				    //Verifier si aucune descritpion de la liste des utilisateurs existe
				    foreach(User user in _project.UserList)
			        {
				        // A null or empty field does not count; any single filled field is enough.
				        if(user.Adress != null && user.Adress != "")
				        {
					        enablecontinue = false;
				        }
				        if(user.Comment != null && user.Comment != "")
				        {
					        enablecontinue = false;
				        }
				        if(user.Email != null && user.Email != "")
				        {
					        enablecontinue = false;
				        }
				        if(user.Profession != null && user.Profession != "")
				        {
					        enablecontinue = false;
				        }
				        if(user.Role != null && user.Role != "")
				        {
					        enablecontinue = false;
				        }
				        if(user.Telephone != null && user.Telephone != "")
				        {
					        enablecontinue = false;
				        }
				        if(!enablecontinue)
				        {
					        break;
				        }
			        }
				    // Written only when the loop found at least one user with a filled field.
				    if(!enablecontinue)
				    {
					    wordEditor.SetTextStyle("MicmacHeading2");
					    wordEditor.WriteLn(XmlLabelHandler.GetMsg("DialogGenerate.UserDescription"));
					    _project.UsersListDetailedExportToWord(wordEditor,"MicmacHeading4","MicmacTextHeading3", false);					
				    }
			    }
		    }
		}
		
		/// <summary>
		/// Index 2 of the user list is the synthesis. It is written only when the project abstract
		/// is non-empty. Progress advances whenever any user item is checked.
		/// </summary>
		private void WriteSynthese(DocumentEditor wordEditor)
		{
		    // Any checked user item, even without index 2, makes one progress step here.
		    if(checkedListBoxUser.CheckedItems.Count > 0)
		    {
		        if(_handleProgressBar && _progressBar != null)
                    AdvanceProgressBar();
		        // Index 2 is the third item, listBoxSynthesis, added last by InitUserListToCheck.
		        if(checkedListBoxUser.CheckedIndices.Contains(2))      		
		        if(_project.Abstract != null && _project.Abstract != "")
			    {
				    wordEditor.SetTextStyle("MicmacHeading1");
				    // The heading reuses the list label text for the synthesis item.
				    wordEditor.WriteLn(_labelHashTable["listBoxSynthesis"].ToString());
				    wordEditor.SetTextStyle("MicmacBlockText");
				    wordEditor.WriteLn(_project.Abstract);
			    }
            }
		}

		/// <summary>
		/// Reports this window's closure to the project under its full type name.
		/// </summary>
		private void DialogGenerate_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{  
            _project.WndClose(this.GetType().ToString());
        }		

		/// <summary>
		/// A cancelled font dialog leaves _fontPlan unchanged.
		/// </summary>
		private void buttonFontPlan_Click(object sender, System.EventArgs e)
		{
			if( fontDialog.ShowDialog() == DialogResult.OK)
				_fontPlan = fontDialog.Font;		
		}
		
		/// <summary>
		/// buttonOK has no DialogResult, so the dialog stays open until ValidateGeneration closes
		/// it; after a cancelled save it stays open.
		/// </summary>
		protected void buttonOK_Click(object sender, System.EventArgs e)
		{			
			ValidateGeneration();
		}

		/// <summary>
		/// buttonCancel also carries DialogResult.Cancel; Close covers the case where the form is
		/// not shown modally.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{   
			this.Close();
		}

		/// <summary>
		/// The sub-boxes are set through Checked rather than clicked, so their Click handlers do
		/// not run. The items are set directly instead. For example, unchecking the master unchecks
		/// every item and enables every list and box again.
		/// </summary>
		private void checkBoxEverything_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckAllInListBox(checkedListBoxData, checkBoxData, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxUser, checkBoxUser, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxResult, checkBoxResult, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxPlan, checkBoxPlan, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxPlancv, checkBoxPlancv, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxPlandv, checkBoxPlandv, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxGraph, checkBoxGraph, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxGraphcv, checkBoxGraphcv, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxGraphdv, checkBoxGraphdv, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxBalanceMIDI, checkBoxBalanceMIDI, checkBoxEverything.Checked);
			CheckAllInListBox(checkedListBoxBalanceMMIDI, checkBoxBalanceMMIDI, checkBoxEverything.Checked);
		}

		/// <summary>
		/// Checking locks both the list and its box, so individual choices cannot be changed while
		/// the complete report is selected.
		/// </summary>
		private void CheckAllInListBox(CheckedListBox checkedListBox, CheckBox checkBox, bool check)
		{
			// Sets each item explicitly; an empty list only has its enabled state changed.
			for(int i = 0; i < checkedListBox.Items.Count; i++)
				checkedListBox.SetItemChecked(i, check);
			checkedListBox.Enabled = !check;
			// The box is set through Checked, which does not raise its Click handler.
			checkBox.Checked = check;
			checkBox.Enabled = !check;	
		}

		/// <summary>
		/// Keeps the "select all" box in step after a click. It is checked only when every item is
		/// checked, which also holds for an empty list, since 0 equals 0.
		/// </summary>
		private void checkedListBoxData_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Example: with 4 of 6 items checked the box is cleared; once all 6 are checked it is
			// set.
			checkBoxData.Checked = numItemChecked(checkedListBoxData) == checkedListBoxData.Items.Count;
		}

		/// <summary>
		/// Counts through GetItemChecked, so indeterminate items also count.
		/// </summary>
		private int numItemChecked(CheckedListBox checkedListBox)
		{
			int n = 0;
			// Walks every item, so the cost grows with the list length.
			for(int i = 0; i < checkedListBox.Items.Count; i++)
			{
				if(checkedListBox.GetItemChecked(i))
					n++;
			}			
			return n;
		}

		/// <summary>
		/// Applies the box's new state to every item. The MouseUp handlers do the reverse sync.
		/// </summary>
		private void checkBoxData_Click(object sender, System.EventArgs e)
		{
			// Click is raised after the box has toggled, so Checked already holds the new state.
			for(int i = 0; i < checkedListBoxData.Items.Count; i++)
				checkedListBoxData.SetItemChecked(i, checkBoxData.Checked);
		}

		private void checkBoxUser_Click(object sender, System.EventArgs e)
		{
			// Same as for the data list, over the three user items.
			for(int i = 0; i < checkedListBoxUser.Items.Count; i++)
				checkedListBoxUser.SetItemChecked(i, checkBoxUser.Checked);
		}

		private void checkedListBoxUser_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With three items, the box is set only when all three are checked.
			checkBoxUser.Checked = numItemChecked(checkedListBoxUser) == checkedListBoxUser.Items.Count;
		}

		private void checkBoxResult_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to all twenty result items.
			for(int i = 0; i < checkedListBoxResult.Items.Count; i++)
				checkedListBoxResult.SetItemChecked(i, checkBoxResult.Checked);			
		}

		private void checkedListBoxResult_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set only when all twenty result items are checked.
			checkBoxResult.Checked = numItemChecked(checkedListBoxResult) == checkedListBoxResult.Items.Count;
		}

		private void checkBoxPlan_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to the four general plans.
			for(int i = 0; i < checkedListBoxPlan.Items.Count; i++)
				checkedListBoxPlan.SetItemChecked(i, checkBoxPlan.Checked);			
		}

		private void checkedListBoxPlan_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set only when all four general plans are checked.
			checkBoxPlan.Checked = numItemChecked(checkedListBoxPlan) == checkedListBoxPlan.Items.Count;
		}

		private void checkBoxPlandv_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to the three dv plans.
			for(int i = 0; i < checkedListBoxPlandv.Items.Count; i++)
				checkedListBoxPlandv.SetItemChecked(i, checkBoxPlandv.Checked);			
		}

		private void checkedListBoxPlandv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set only when all three dv plans are checked.
			checkBoxPlandv.Checked = numItemChecked(checkedListBoxPlandv) == checkedListBoxPlandv.Items.Count;
		}

		private void checkBoxPlancv_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to the three cv plans.
			for(int i = 0; i < checkedListBoxPlancv.Items.Count; i++)
				checkedListBoxPlancv.SetItemChecked(i, checkBoxPlancv.Checked);			
		}

		private void checkedListBoxPlancv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set only when all three cv plans are checked.
			checkBoxPlancv.Checked = numItemChecked(checkedListBoxPlancv) == checkedListBoxPlancv.Items.Count;
		}

		private void checkBoxGraphdv_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to the three dv graphs.
			for(int i = 0; i < checkedListBoxGraphdv.Items.Count; i++)
				checkedListBoxGraphdv.SetItemChecked(i, checkBoxGraphdv.Checked);			
		}

		private void checkedListBoxGraphdv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set only when all three dv graphs are checked.
			checkBoxGraphdv.Checked = numItemChecked(checkedListBoxGraphdv) == checkedListBoxGraphdv.Items.Count;
		}

		private void checkBoxGraphcv_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to the three cv graphs.
			for(int i = 0; i < checkedListBoxGraphcv.Items.Count; i++)
				checkedListBoxGraphcv.SetItemChecked(i, checkBoxGraphcv.Checked);			
		}

		private void checkedListBoxGraphcv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set only when all three cv graphs are checked.
			checkBoxGraphcv.Checked = numItemChecked(checkedListBoxGraphcv) == checkedListBoxGraphcv.Items.Count;
		}

		private void checkBoxBalanceMIDI_Click(object sender, System.EventArgs e)
		{
			// Applies the box's state to one item per objective; with no objectives there is
			// nothing to set.
			for(int i = 0; i < checkedListBoxBalanceMIDI.Items.Count; i++)
				checkedListBoxBalanceMIDI.SetItemChecked(i, checkBoxBalanceMIDI.Checked);			
		}

		private void checkedListBoxBalanceMIDI_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With an empty balance list the counts are 0 and 0, so the box becomes checked.
			checkBoxBalanceMIDI.Checked = numItemChecked(checkedListBoxBalanceMIDI) == checkedListBoxBalanceMIDI.Items.Count;
		}	
		
		private void checkBoxBalanceMMIDI_Click(object sender, System.EventArgs e)
		{
			for(int i = 0; i < checkedListBoxBalanceMMIDI.Items.Count; i++)
				checkedListBoxBalanceMMIDI.SetItemChecked(i, checkBoxBalanceMMIDI.Checked);			
		}

		private void checkedListBoxBalanceMMIDI_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// With one item per objective, five objectives need five checked items for the box to
			// be set.
			checkBoxBalanceMMIDI.Checked = numItemChecked(checkedListBoxBalanceMMIDI) == checkedListBoxBalanceMMIDI.Items.Count;
		}				
		#region Button configuration Events

		/// <summary>
		/// The last adaptator named Balance supplies the starting settings. If none exists, GA is
		/// null and the cast throws. On OK its settings are copied to every balance adaptator, so
		/// both balance kinds render alike.
		/// </summary>
		private void buttonConfBalance_Click(object sender, System.EventArgs e)
		{
			GraphAdaptator GA = null;
			// The loop does not break, so a later Balance adaptator replaces an earlier one.
			foreach(GraphAdaptator iGA in _project.getGraphAdaptatorList())
			{
				if(iGA.Name == XmlLabelHandler.GetMsg("Balance"))
				{
					GA = iGA;
				}
			}
			// The dialog gets GA's MatrixType and the Balance message as its kind.
			DialogRepresentationSelection dialog = new DialogRepresentationSelection(GA.MatrixType, _project, XmlLabelHandler.GetMsg("Balance"));
			// The dialog starts from GA's current anti-aliasing, title mode and font.
			dialog.SetBalanceOptions(((GraphAdaptatorBalance)GA).AntiAliasing, ((GraphAdaptatorBalance)GA).LongTitle, ((GraphAdaptatorBalance)GA).Font);
			// The representation choice and the objective controls are disabled, leaving only the
			// balance display options.
			dialog.RepresentationBoxEnabled = false;	
		    dialog.LabelObjectif.Enabled = false;
		    dialog.ComboBoxObjective.Enabled = false;
			// Nothing is copied unless the user confirms with OK.
			if(dialog.ShowDialog() == DialogResult.OK) 
			{				
				// GA also matches this test and receives its own values again; every other Balance
				// adaptator takes GA's three settings.
				foreach(GraphAdaptator iGA in _project.getGraphAdaptatorList())
				{
					if(iGA.Name == XmlLabelHandler.GetMsg("Balance"))
					{
						((GraphAdaptatorBalance)iGA).AntiAliasing = ((GraphAdaptatorBalance)GA).AntiAliasing;
						((GraphAdaptatorBalance)iGA).LongTitle = ((GraphAdaptatorBalance)GA).LongTitle;
						((GraphAdaptatorBalance)iGA).Font = ((GraphAdaptatorBalance)GA).Font;
					}
				}
			}
		}	
		
		/// <summary>
		/// The options shown come from static GraphAdaptatorGraph settings. GA is used only for its
		/// MatrixType and throws if no Graph adaptator exists.
		/// </summary>
		private void buttonConfGraph_Click(object sender, System.EventArgs e)
		{
			GraphAdaptator GA = null;
			foreach(GraphAdaptator iGA in _project.getGraphAdaptatorList())
			{
				if(iGA.Name == XmlLabelHandler.GetMsg("Graph"))
				{
					GA = iGA;
				}
			}
			// GA is null when no adaptator is named Graph, and reading its MatrixType then throws.
			DialogRepresentationSelection dialog = new DialogRepresentationSelection(GA.MatrixType, _project, XmlLabelHandler.GetMsg("Graph"));
			// The dialog is seeded from static GraphAdaptatorGraph properties, shared by all graph
			// adaptators rather than read from GA.
			dialog.SetGraphOptions(GraphAdaptatorGraph.HighQuality, GraphAdaptatorGraph.LongTitle, GraphAdaptatorGraph.ShowLabelBorder, GraphAdaptatorGraph.ShowArcValue, GraphAdaptatorGraph.ShowShadows, GraphAdaptatorGraph.Font);
			dialog.RepresentationBoxEnabled = false;	
            // The dialog result is not read here.
            dialog.ShowDialog();
		}
		
		/// <summary>
		/// Same pattern for maps, using the static GraphAdaptatorPlan settings.
		/// </summary>
		private void buttonConfPlan_Click(object sender, System.EventArgs e)
		{
			GraphAdaptator GA = null;
			foreach(GraphAdaptator iGA in _project.getGraphAdaptatorList())
			{
				if(iGA.Name == XmlLabelHandler.GetMsg("Map"))
				{
					GA = iGA;
				}
			}
			// GA supplies only the MatrixType; the map options come from the static
			// GraphAdaptatorPlan properties.
			DialogRepresentationSelection dialog = new DialogRepresentationSelection(GA.MatrixType, _project, XmlLabelHandler.GetMsg("Map"));
			dialog.SetPlanOptions(GraphAdaptatorPlan.HighQuality, GraphAdaptatorPlan.LongTitle, GraphAdaptatorPlan.ShowGrid, GraphAdaptatorPlan.ShowLabelBorder, GraphAdaptatorPlan.ShowLinks, GraphAdaptatorPlan.ShowPlanBounds, GraphAdaptatorPlan.ShowShadows, GraphAdaptatorPlan.Font);
			dialog.RepresentationBoxEnabled = false;	
			// As for graphs, the result of the dialog is not read.
			dialog.ShowDialog();
		}
		
		/// <summary>
		/// Same pattern for histograms, using the static GraphAdaptatorHisto settings.
		/// </summary>
		private void buttonConfHisto_Click(object sender, System.EventArgs e)
		{
			GraphAdaptator GA = null;
			foreach(GraphAdaptator iGA in _project.getGraphAdaptatorList())
			{
				if(iGA.Name == XmlLabelHandler.GetMsg("Histo"))
				{
					GA = iGA;
				}
			}
			// GA supplies only the MatrixType; the histogram options come from the static
			// GraphAdaptatorHisto properties.
			DialogRepresentationSelection dialog = new DialogRepresentationSelection(GA.MatrixType, _project, XmlLabelHandler.GetMsg("Histo"));
			dialog.SetHistoOptions(GraphAdaptatorHisto.ShowGrid, GraphAdaptatorHisto.ShowLabels, GraphAdaptatorHisto.LongTitle, GraphAdaptatorHisto.Font);
			dialog.RepresentationBoxEnabled = false;	
			dialog.ShowDialog();
		}
		/// <summary>
		/// Same pattern for matrices, using the static GraphAdaptatorDataGrid settings.
		/// </summary>
		private void buttonConfMatrix_Click(object sender, System.EventArgs e)
		{
			GraphAdaptator GA = null;
			foreach(GraphAdaptator iGA in _project.getGraphAdaptatorList())
			{
				if(iGA.Name == XmlLabelHandler.GetMsg("Matrix"))
				{
					GA = iGA;
				}
			}
			// GA is the last adaptator named Matrix; only its MatrixType is passed on.
			DialogRepresentationSelection dialog = new DialogRepresentationSelection(GA.MatrixType, _project, XmlLabelHandler.GetMsg("Matrix"));
			// Column and row title modes are passed separately, with the alternating, legend and
			// font settings.
			dialog.SetMatrixOptions(GraphAdaptatorDataGrid.Alternating, GraphAdaptatorDataGrid.LongTitleColumn, GraphAdaptatorDataGrid.LongTitleRow, GraphAdaptatorDataGrid.ShowLegend, GraphAdaptatorDataGrid.Font);
			dialog.RepresentationBoxEnabled = false;	
			dialog.ShowDialog();
		}
		#endregion

		/// <summary>
		/// Tells the project this window is gone, so it can be opened again.
		/// </summary>
		private void DialogGenerate_Closed(object sender, System.EventArgs e)
		{
			// Uses the same full type name key as the label lookup in the constructors.
			_project.WndClose(this.GetType().ToString());		
		}

        private void checkedListBoxGraph_MouseUp(object sender, MouseEventArgs e)
        {
            // With two items, the box is set only when both are checked.
            checkBoxGraph.Checked = numItemChecked(checkedListBoxGraph) == checkedListBoxGraph.Items.Count;
        }

        private void checkBoxGraph_Click(object sender, EventArgs e)
        {
                // Applies the box's state to both items of the general graph list.
                for (int i = 0; i < checkedListBoxGraph.Items.Count; i++)
                    checkedListBoxGraph.SetItemChecked(i, checkBoxGraph.Checked);
        }
}
}
