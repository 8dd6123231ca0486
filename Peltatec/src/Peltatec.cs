/*
 * Runs the main window of a multiple-document desktop program that edits one project of actors,
 * objectives and matrices, and shows results computed from them. Main first shows a splash screen
 * chosen by the static _language field, then starts the form. The constructor resolves the data
 * file paths for that language, loads the label and message XML into XmlLabelHandler's tables, and
 * sets every menu, tool tip and navigation tree text from them. Menu items, toolbar buttons and
 * tree double-clicks all lead to a small set of methods that act on the single project field, and
 * most result views go through DialogRepresentationSelection or project.getGraphAdaptatorList.
 * InactivateMenu and ActivateMenu switch the menus between the no-project and open-project states.
 * Simulation mode keeps snapshot fields that buttonEscapeSimulation_Click restores.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Peltatec
{
	/// <summary>
	/// The form is an MDI container (IsMdiContainer is set in InitializeComponent), so the actor,
	/// objective, user and test forms opened by the handlers below are given this form as MdiParent
	/// and live inside it.
	/// </summary>
	public class Peltatec : System.Windows.Forms.Form
	{
		#region Attributs

		/// <summary>
		/// Designer container that owns the main menu and the image list, because both are built
		/// with it. Dispose releases it, and with it those components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The one open project, or null when none is open. Most handlers dereference it without a
		/// null check. While it is null, InactivateMenu disables the menu entries, toolbar buttons
		/// and tree that lead to those handlers.
		/// </summary>
		private Project project;
		/// <summary>
		/// _helpFile through _xsdFile are per-language file paths that SetLanguageProperties writes
		/// once in the constructor. They stay null if _language matches none of its cases.
		/// </summary>
		private string _helpFile;
		private string _msgFile;
		private string _labelFile;
		/// <summary>
		/// Within this class, the report, template and schema paths are read only through the
		/// public properties near the end, for use by other code.
		/// </summary>
		private string _reportFile;
		private string _templateFile;
		private string _xsdFile;

		#region Splash Screen Fields
		/// <summary>
		/// These splash fields are static because Main fills them and builds the splash screen
		/// before any instance of the form exists.
		/// </summary>
		private static string _startBitmap;
		private static string _textScreen;
		private static string _textLink;
		private static string _linkPdf;
		
		#endregion

		#region variable de sauvegarde en vue de la simulation
		/// <summary>
		/// Snapshot fields for simulation mode. menuItemSimulation_Click writes them just before
		/// the simulation dialog opens, and buttonEscapeSimulation_Click reads them back to restore
		/// the project. The lists and matrices are clones, so later edits to the project do not
		/// change them.
		/// </summary>
		private ElementList _actorsListSauv;
		private ElementList _objectivesListSauv;
		private Matrix2MAO _MAOSauv;
		private MatrixMID _MIDSauv;
		/// <summary>
		/// The project's changed flag as it was before the simulation. It is restored on escape so
		/// that edits made during the simulation do not leave the project marked as changed.
		/// </summary>
		private bool _hasChangedSauv;
		/// <summary>
		/// The file name before the simulation. It may be an empty string for a project that was
		/// never saved. On escape it is compared with the current file name to decide whether the
		/// earlier file must be reloaded.
		/// </summary>
		private string _filenameSauv;
        #endregion

		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ToolBarButton toolBarButtonSeparator3;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		/// <summary>
		/// The FileOk handler of this dialog, saveFileDialog_FileOk, writes the project while the
		/// dialog is still open, before ShowDialog returns to FileSaveProjectAs.
		/// </summary>
		public System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// Starts disabled and is enabled by ActivateMenu. Its nodes are built in GetLabels, and a
		/// double-click is dispatched by the selected node's text in HandleTreeViewClick.
		/// </summary>
		private System.Windows.Forms.TreeView treeViewNavigation;
		private System.Windows.Forms.HelpProvider helpProvider;
		/// <summary>
		/// Shown only in simulation mode. Its Visible property also serves as the simulation-mode
		/// flag that FileSaveProject and FileSaveProjectAs read, so hiding it elsewhere also ends
		/// that mode for saving.
		/// </summary>
		private System.Windows.Forms.Button buttonEscapeSimulation;
		/// <summary>
		/// Each button's Tag is set in the designer to its own field name, and toolBar_ButtonClick
		/// switches on that Tag string.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton toolBarButtonFileNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonFileOpen;
		private System.Windows.Forms.ToolBarButton toolBarButtonFilePrint;
		private System.Windows.Forms.ToolBarButton toolBarButtonFileSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonSeparator1;
		private System.Windows.Forms.ToolBarButton toolBarButtonDataActors;
		private System.Windows.Forms.ToolBarButton toolBarButtonDataObjective;
		private System.Windows.Forms.ToolBarButton toolBarButtonDataMatrixAA;
		private System.Windows.Forms.ToolBarButton toolBarButtonDataMatrixAO;
		private System.Windows.Forms.ToolBarButton toolBarButtonHelp;
		private System.Windows.Forms.MenuItem menuItemFileOpen;
		private System.Windows.Forms.MenuItem menuItemFileClose;
		private System.Windows.Forms.MenuItem menuItemFileSave;
		private System.Windows.Forms.MenuItem menuItemFileSaveAs;
		private System.Windows.Forms.MenuItem menuItemFilePrint;
		private System.Windows.Forms.MenuItem menuItemFileQuit;
		private System.Windows.Forms.MenuItem menuItemEdition;
		private System.Windows.Forms.MenuItem menuItemFileCut;
		private System.Windows.Forms.MenuItem menuItemFileCopy;
		private System.Windows.Forms.MenuItem menuItemFilePaste;
		private System.Windows.Forms.MenuItem menuItemFileSelectAll;
		private System.Windows.Forms.MenuItem menuItemData;
		private System.Windows.Forms.MenuItem menuItemDataActor;
		private System.Windows.Forms.MenuItem menuItemDataObjective;
		private System.Windows.Forms.MenuItem menuItemDataMatrixAA;
		private System.Windows.Forms.MenuItem menuItemDataMatrixAO;
		
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemFileNew;
		private System.Windows.Forms.MenuItem menuItemWindows;
		private System.Windows.Forms.MenuItem menuItemWindowsCascade;
		private System.Windows.Forms.MenuItem menuItemWindowsReduce;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.MenuItem menuItemAboutAbout;
		private System.Windows.Forms.MenuItem menuItemWindowsCourant1;
		private System.Windows.Forms.MenuItem menuItemFileDelete;
		private System.Windows.Forms.MenuItem menuItemView;
		private System.Windows.Forms.MenuItem menuItemViewTools;
		private System.Windows.Forms.MenuItem menuItemViewState;
		private System.Windows.Forms.MenuItem menuItemViewTree;
		private System.Windows.Forms.MenuItem menuItemDataProjectName;
		private System.Windows.Forms.MenuItem menuItemDataActorList;
		private System.Windows.Forms.MenuItem menuItemDataObjectiveNew;
		private System.Windows.Forms.MenuItem menuItemDataObjectiveList;
		private System.Windows.Forms.MenuItem menuItemFileSeparator2;
		private System.Windows.Forms.MenuItem menuItemEditionSeparator1;
		private System.Windows.Forms.MenuItem menuItemResult;
		private System.Windows.Forms.MenuItem menuItemResultInfluence;
		private System.Windows.Forms.MenuItem menuItemResultInfluenceMIDI;
		private System.Windows.Forms.MenuItem menuItemResultInfluencePlan;
		private System.Windows.Forms.MenuItem menuItemResultInfluenceRelationMIDI;
		private System.Windows.Forms.MenuItem menuItemResultInfluenceBN;
		private System.Windows.Forms.MenuItem menuItemResultInfluenceMa;
		private System.Windows.Forms.MenuItem menuItemResultInfluenceRelationMA;
		private System.Windows.Forms.MenuItem menuItemResultMatrixAO;
		private System.Windows.Forms.MenuItem menuItemResultMatrix1MAO;
		private System.Windows.Forms.MenuItem menuItemResultMatrix3MAO;
		private System.Windows.Forms.MenuItem menuItemResultDiverge;
		private System.Windows.Forms.MenuItem menuItemResultDiverge1DAA;
		private System.Windows.Forms.MenuItem menuItemResultDiverge2DAA;
		private System.Windows.Forms.MenuItem menuItemResultDiverge3DAA;
		private System.Windows.Forms.MenuItem menuItemResultConverge;
		private System.Windows.Forms.MenuItem menuItemResultConverge1CAA;
		private System.Windows.Forms.MenuItem menuItemResultConverge2CAA;
		private System.Windows.Forms.MenuItem menuItemResultConverge3CAA;
		private System.Windows.Forms.MenuItem menuItemResultAmbivalencence;
		private System.Windows.Forms.MenuItem menuItemResultObjectivePlanDistance;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemHelpAbout;
		private System.Windows.Forms.MenuItem menuItemHelpHelp;
		private System.Windows.Forms.MenuItem menuItemFollow;
		private System.Windows.Forms.MenuItem menuItemResultSeparator;
		private System.Windows.Forms.MenuItem menuItemResultInfluenceSeparator1;
		private System.Windows.Forms.MenuItem menuItemDataSeparator;
		private System.Windows.Forms.MenuItem menuItemMosaiqueHorizontale;
		private System.Windows.Forms.MenuItem menuItemMosaiqueVerticale;
		private System.Windows.Forms.MenuItem menuItemAffichage;
		private System.Windows.Forms.MenuItem menuItemSuivi;
		private System.Windows.Forms.MenuItem menuItemNewAtelier;
		private System.Windows.Forms.MenuItem menuItemUsersList;
		private System.Windows.Forms.MenuItem menuItemDataActorNew;
		private System.Windows.Forms.MenuItem menuItem2;
		
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItemGenerateReport;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItemSynthese;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemResult2MAO;
		private System.Windows.Forms.MenuItem menuItemSimulation;
		private System.Windows.Forms.MenuItem menuItemTestActors;
		private System.Windows.Forms.MenuItem menuItemTestObjectives;
		private System.Windows.Forms.MenuItem menuItemNetActors;
		private System.Windows.Forms.MenuItem menuItem6;

		/// <summary>
		/// Starts empty and is replaced in GetLabels by this class's table from XmlLabelHandler.
		/// HandleTreeViewClick compares node texts against the same table, so both always see the
		/// same labels.
		/// </summary>
		private Hashtable _labelHashTable = new Hashtable();

		/// <summary>
		/// Shown alone in the status bar when no file is open. After a load or a save it is
		/// appended to the file path.
		/// </summary>
		private string _copyright = "© WELVETEC-QUANENIX-PELTATEC";
		#endregion

		/// <summary>
		/// The order matters here. SetLanguageProperties must run first because it fills in the
		/// file paths that the help provider and the loaders read. LoadXmlLabel must run before
		/// GetLabels, because GetLabels reads the tables that LoadXmlLabel fills.
		/// </summary>
		public Peltatec()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Picks the data files from the static _language field. If that field matches no case,
			// every path stays null.
			SetLanguageProperties();
			// The form starts with no project, so only New and Open are usable.
			InactivateMenu();
			//spécification du fichier d'aide
			helpProvider.HelpNamespace = _helpFile;
			// Turns on F1 help for the form itself. The designer has already done this for the
			// toolbar and the tree.
			helpProvider.SetShowHelp(this,true);
			// Stores the same provider in InterfaceHelp, so code outside this form can attach help
			// to its own controls.
			InterfaceHelp.HelpP = helpProvider;
			this.Text="Peltatec";
			// FileOpenProject sets the same start directory again before each dialog, so this only
			// covers other uses of the dialog.
			this.openFileDialog.InitialDirectory = Application.StartupPath ;
			//Pour lire le fichier de libellé et le fichiers de messages
			LoadXmlLabel();
			// GetLabels also calls XmlLabelHandler.GetMsg for the matrix entries, so the message
			// file must be loaded before it as well.
			LoadXmlMsg();
			GetLabels();
		}

		/// <summary>
		/// Every path is Application.StartupPath plus a language folder and a file name, joined
		/// with backslashes. For example, with "English" the message file becomes StartupPath +
		/// "\data_en\peltatec_msg_en.xml", and with "French" it becomes StartupPath +
		/// "\data\peltatec_msg.xml".
		/// </summary>
		private void SetLanguageProperties()
		{
			// Exact, case-sensitive string match on the static field, so "english" in lower case
			// falls to the default case.
			switch(_language)
			{
				case "French":
					_helpFile			=	Application.StartupPath+"\\data\\peltatec-help.chm";
					_msgFile            =   Application.StartupPath+"\\data\\peltatec_msg.xml";
					_labelFile			=	Application.StartupPath+"\\data\\peltatec_label.xml";
					_reportFile			=	Application.StartupPath+"\\data\\peltatec_report.xml";
					_templateFile       =   Application.StartupPath+"\\data\\peltatec.dotm";
					_xsdFile			=	Application.StartupPath+"\\data\\peltatec.xsd";
					break;

				case "English":
					_helpFile			=	Application.StartupPath+"\\data_en\\peltatec-help_en.chm";
					_msgFile            =   Application.StartupPath+"\\data_en\\peltatec_msg_en.xml";
					_labelFile			=	Application.StartupPath+"\\data_en\\peltatec_label_en.xml";
					_reportFile			=	Application.StartupPath+"\\data_en\\peltatec_report_en.xml";
					_templateFile       =   Application.StartupPath+"\\data_en\\peltatec_en.dotm";
					_xsdFile			=	Application.StartupPath+"\\data_en\\peltatec.xsd";
					break;
				case "Spanish":
					_helpFile			=	Application.StartupPath+"\\data_es\\peltatec-help.chm";
					_msgFile            =   Application.StartupPath+"\\data_es\\peltatec_msg.xml";
					_labelFile			=	Application.StartupPath+"\\data_es\\peltatec_label.xml";
					_reportFile			=	Application.StartupPath+"\\data_es\\peltatec_report.xml";
					_templateFile       =   Application.StartupPath+"\\data_es\\peltatec_es.dotm";
					_xsdFile			=	Application.StartupPath+"\\data_es\\peltatec.xsd";
					break;

				case "Portuguese":
					_helpFile			=	Application.StartupPath+"\\data_pt\\peltatec-help.chm";
					_msgFile            =   Application.StartupPath+"\\data_pt\\peltatec_msg.xml";
					_labelFile			=	Application.StartupPath+"\\data_pt\\peltatec_label.xml";
					_reportFile			=	Application.StartupPath+"\\data_pt\\peltatec_report.xml";
					_templateFile       =   Application.StartupPath+"\\data_pt\\peltatec.dotm";
					_xsdFile			=	Application.StartupPath+"\\data_pt\\peltatec.xsd";
					break;
				// Leaves all six paths null. The constructor still passes them on to the help
				// provider and the XML loaders.
				default:
					break;
			}
		}

		/// <summary>
		/// Sets every menu, tool tip and tree node text from the label tables. A missing key gives
		/// null, and calling ToString on it throws, so the label file must hold every key used
		/// here.
		/// </summary>
		private void GetLabels()
		{
			// The key is the full type name, namespace included, as given by GetType().ToString().
			// The label file's class entry must carry exactly that name, and renaming the class or
			// its namespace changes the key.
			_labelHashTable			= XmlLabelHandler.GetClassHashTable(this.GetType().ToString());
			menuItemFile.Text		= _labelHashTable["menuItemFile"].ToString();
			menuItemFileNew.Text	= _labelHashTable["menuItemFileNew"].ToString();
			menuItemFileOpen.Text	= _labelHashTable["menuItemFileOpen"].ToString();
			menuItemFileClose.Text	= _labelHashTable["menuItemFileClose"].ToString();
			menuItemFileSave.Text	= _labelHashTable["menuItemFileSave"].ToString();
			menuItemFileSaveAs.Text	= _labelHashTable["menuItemFileSaveAs"].ToString();
			menuItemGenerateReport.Text	= _labelHashTable["menuItemGenerateReport"].ToString();
			menuItemFilePrint.Text	= _labelHashTable["menuItemFilePrint"].ToString();
			menuItemSimulation.Text	= _labelHashTable["menuItemSimulation"].ToString();
			menuItemFileQuit.Text	= _labelHashTable["menuItemFileQuit"].ToString();
			menuItemEdition.Text	= _labelHashTable["menuItemEdition"].ToString();
			menuItem3.Text			= _labelHashTable["menuItem3"].ToString();
			menuItemFileCut.Text	= _labelHashTable["menuItemFileCut"].ToString();
			menuItemFileCopy.Text	= _labelHashTable["menuItemFileCopy"].ToString();
			menuItemFilePaste.Text	= _labelHashTable["menuItemFilePaste"].ToString();
			menuItemFileDelete.Text	= _labelHashTable["menuItemFileDelete"].ToString();
			menuItemFileSelectAll.Text	= _labelHashTable["menuItemFileSelectAll"].ToString();
			menuItemView.Text		= _labelHashTable["menuItemView"].ToString();
			menuItemViewTools.Text  = _labelHashTable["menuItemViewTools"].ToString();
			menuItemViewState.Text	= _labelHashTable["menuItemViewState"].ToString();
			menuItemViewTree.Text	= _labelHashTable["menuItemViewTree"].ToString();
			menuItemData.Text		= _labelHashTable["menuItemData"].ToString();
			menuItemDataProjectName.Text	= _labelHashTable["menuItemDataProjectName"].ToString();
			menuItemDataActor.Text			= _labelHashTable["menuItemDataActor"].ToString();
			menuItemDataActorNew.Text		= _labelHashTable["menuItemDataActorNew"].ToString();
			menuItemDataActorList.Text		= _labelHashTable["menuItemDataActorList"].ToString();
			// Both automatic-creation items, under Actors and under Objectives, read the same
			// "menuItemTest" key, so they always show the same text.
			menuItemTestActors.Text			= _labelHashTable["menuItemTest"].ToString();
			menuItemDataObjective.Text		= _labelHashTable["menuItemDataObjective"].ToString();
			menuItemDataObjectiveNew.Text	= _labelHashTable["menuItemDataObjectiveNew"].ToString();
			menuItemDataObjectiveList.Text	= _labelHashTable["menuItemDataObjectiveList"].ToString();
			menuItemTestObjectives.Text			= _labelHashTable["menuItemTest"].ToString();
			// The matrix entries take their text from the message file and not from the label
			// table. HandleTreeViewClick compares tree node texts with the same GetMsg keys, so
			// the menu, the toolbar and the tree must all use these keys together.
			menuItemDataMatrixAA.Text		= XmlLabelHandler.GetMsg("matriceMID");
			menuItemDataMatrixAO.Text		= XmlLabelHandler.GetMsg("matrice2MAO");
			menuItemResult.Text		        = _labelHashTable["menuItemResult"].ToString();
			menuItemResultInfluence.Text    = _labelHashTable["menuItemResultInfluence"].ToString();
			menuItemResultInfluenceMIDI.Text	= XmlLabelHandler.GetMsg("matriceMIDI");
			menuItemResultInfluencePlan.Text	= XmlLabelHandler.GetMsg("planMID");
			menuItemResultInfluenceRelationMIDI.Text	= _labelHashTable["menuItemResultInfluenceRelationMIDI"].ToString();
			menuItemResultInfluenceBN.Text	    = XmlLabelHandler.GetMsg("matriceBN");
			menuItemResultInfluenceMa.Text	    = XmlLabelHandler.GetMsg("matriceMMIDI");
			menuItemResultInfluenceRelationMA.Text  = _labelHashTable["menuItemResultInfluenceRelationMA"].ToString();
			menuItemResultMatrixAO.Text		        = _labelHashTable["menuItemResultMatrixAO"].ToString();
			menuItemResultMatrix1MAO.Text			= _labelHashTable["menuItemResultMatrix1MAO"].ToString();
			menuItemResult2MAO.Text					= _labelHashTable["menuItemResult2MAO"].ToString();
			menuItemResultMatrix3MAO.Text			= _labelHashTable["menuItemResultMatrix3MAO"].ToString();
			menuItemResultDiverge.Text				= _labelHashTable["menuItemResultDiverge"].ToString();
			menuItemResultDiverge1DAA.Text			= _labelHashTable["menuItemResultDiverge1DAA"].ToString();
			menuItemResultDiverge2DAA.Text			= _labelHashTable["menuItemResultDiverge2DAA"].ToString();
			menuItemResultDiverge3DAA.Text			= _labelHashTable["menuItemResultDiverge3DAA"].ToString();
			menuItemResultConverge.Text				= _labelHashTable["menuItemResultConverge"].ToString();
			menuItemResultConverge1CAA.Text			= _labelHashTable["menuItemResultConverge1CAA"].ToString();
			menuItemResultConverge2CAA.Text			= _labelHashTable["menuItemResultConverge2CAA"].ToString();
			menuItemResultConverge3CAA.Text			= _labelHashTable["menuItemResultConverge3CAA"].ToString();
			menuItemResultAmbivalencence.Text		= _labelHashTable["menuItemResultAmbivalencence"].ToString();
			menuItemResultObjectivePlanDistance.Text= _labelHashTable["menuItemResultObjectivePlanDistance"].ToString();
			menuItemNetActors.Text					= _labelHashTable["menuItemNetActors"].ToString();
			menuItemFollow.Text		                = _labelHashTable["menuItemFollow"].ToString();
			menuItemNewAtelier.Text	                = _labelHashTable["menuItemNewAtelier"].ToString();
			menuItemUsersList.Text	                = _labelHashTable["menuItemUsersList"].ToString();
			menuItemSynthese.Text	                = _labelHashTable["menuItemSynthese"].ToString();
			menuItemWindows.Text		            = _labelHashTable["menuItemWindows"].ToString();
			menuItemWindowsCascade.Text		        = _labelHashTable["menuItemWindowsCascade"].ToString();
			menuItemMosaiqueHorizontale.Text		= _labelHashTable["menuItemMosaiqueHorizontale"].ToString();
			menuItemMosaiqueVerticale.Text		    = _labelHashTable["menuItemMosaiqueVerticale"].ToString();
			menuItemWindowsReduce.Text	            = _labelHashTable["menuItemWindowsReduce"].ToString();
			menuItemHelpHelp.Text			        = _labelHashTable["menuItemHelpHelp"].ToString();
			menuItemHelpAbout.Text			        = _labelHashTable["menuItemHelpAbout"].ToString();
			// The escape button is hidden until simulation mode starts, but its text is set here
			// along with the menus.
			buttonEscapeSimulation.Text				= _labelHashTable["buttonEscapeSimulation"].ToString();
			menuItemMosaiqueVerticale.Text		    = _labelHashTable["menuItemMosaiqueVerticale"].ToString();

			// Tool tips reuse the keys of the matching menu items, so a toolbar button and its
			// menu entry always show the same wording.
			toolBarButtonFileNew.ToolTipText		=_labelHashTable["menuItemFileNew"].ToString();
			toolBarButtonFileOpen.ToolTipText		=_labelHashTable["menuItemFileOpen"].ToString();
			toolBarButtonFilePrint.ToolTipText		=_labelHashTable["menuItemFilePrint"].ToString();
			toolBarButtonFileSave.ToolTipText		=_labelHashTable["menuItemFileSave"].ToString();
			toolBarButtonDataMatrixAA.ToolTipText   =XmlLabelHandler.GetMsg("matriceMID");
			toolBarButtonDataMatrixAO.ToolTipText   =XmlLabelHandler.GetMsg("matrice2MAO");
			toolBarButtonDataActors.ToolTipText     =_labelHashTable["menuItemDataActorList"].ToString();
			toolBarButtonDataObjective.ToolTipText  =_labelHashTable["menuItemDataObjectiveList"].ToString();
			toolBarButtonHelp.ToolTipText			=_labelHashTable["menuItemHelpHelp"].ToString();

			// The empty nodes with image 25 act only as spacers between groups. Node 1 must stay
			// the help node, because Peltatec_Load selects Nodes[1]. HandleTreeViewClick finds nodes
			// by their display text, so these labels must stay distinct from one another. Labels
			// such as "plan", "graphe", "vecteur" and "histo" repeat, and they are told apart only
			// through their parent.
			this.treeViewNavigation.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				new System.Windows.Forms.TreeNode("", 25, 25),
				new System.Windows.Forms.TreeNode(_labelHashTable["treeViewHelp"].ToString(),12,12),
				new System.Windows.Forms.TreeNode("", 25, 25),
				new System.Windows.Forms.TreeNode(_labelHashTable["treeViewUser"].ToString(), 13, 13),
				new System.Windows.Forms.TreeNode("", 25, 25),
				new System.Windows.Forms.TreeNode(_labelHashTable["treeViewData"].ToString(), 5, 5, new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode(_labelHashTable["menuItemDataActor"].ToString(),5,5),
					new System.Windows.Forms.TreeNode(_labelHashTable["menuItemDataObjective"].ToString(), 5, 5),
					new System.Windows.Forms.TreeNode(XmlLabelHandler.GetMsg("matriceMID"), 18, 18),
					new System.Windows.Forms.TreeNode(XmlLabelHandler.GetMsg("matrice2MAO"), 18, 18)}),
				new System.Windows.Forms.TreeNode("", 25, 25),
				new System.Windows.Forms.TreeNode(_labelHashTable["treeViewResult"].ToString(), 23, 23, new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMID"].ToString(), new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode(_labelHashTable["menuItemResultInfluence"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(XmlLabelHandler.GetMsg("matriceMIDI"),18,18),
							new System.Windows.Forms.TreeNode(XmlLabelHandler.GetMsg("planMID"),15,15),
							new System.Windows.Forms.TreeNode(_labelHashTable["menuItemResultInfluenceRelationMIDI"].ToString(),new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["vecteur"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["histo"].ToString(),17,17)}),
							new System.Windows.Forms.TreeNode(XmlLabelHandler.GetMsg("matriceBN"),18,18)}),
						new System.Windows.Forms.TreeNode(_labelHashTable["menuItemResultInfluenceMMIDI"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(XmlLabelHandler.GetMsg("matriceMMIDI"),18,18),
							new System.Windows.Forms.TreeNode(_labelHashTable["menuItemResultInfluenceRelationMA"].ToString(),new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["vecteur"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["histo"].ToString(),17,17)})})}),
					new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMAO"].ToString(),new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode(_labelHashTable["treeViewPos1"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMat1"].ToString(),18,18),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewConv1"].ToString(), new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMatConv1"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
								new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)}),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewDiv1"].ToString(), new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMatDiv1"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
								new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)})}),
						new System.Windows.Forms.TreeNode(_labelHashTable["treeViewPos2"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMat2"].ToString(),18,18),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewHisto2"].ToString(),17,17),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewBalance2"].ToString(),14,14),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewConv2"].ToString(),new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMatConv2"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
								new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)}),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewDiv2"].ToString(),new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMatDiv2"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
								new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)})}),
						new System.Windows.Forms.TreeNode(_labelHashTable["treeViewPos3"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMat3"].ToString(),18,18),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewHisto3"].ToString(),17,17),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewBalance3"].ToString(),14,14),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewConv3"].ToString(),new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMatConv3"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
								new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)}),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewDiv3"].ToString(),new System.Windows.Forms.TreeNode[] {
								new System.Windows.Forms.TreeNode(_labelHashTable["treeViewMatDiv3"].ToString(),18,18),
								new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
								new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)}),
							new System.Windows.Forms.TreeNode(_labelHashTable["treeViewPlanAFC"].ToString(),15,15)}),
						new System.Windows.Forms.TreeNode(_labelHashTable["menuItemResultAmbivalencence"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(_labelHashTable["matrice"].ToString(),18,18),
							new System.Windows.Forms.TreeNode(_labelHashTable["histo"].ToString(),17,17)}),
						new System.Windows.Forms.TreeNode(_labelHashTable["menuItemResultObjectivePlanDistance"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
							new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)}),
						new System.Windows.Forms.TreeNode(_labelHashTable["menuItemNetActors"].ToString(), new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode(_labelHashTable["plan"].ToString(),15,15),
							new System.Windows.Forms.TreeNode(_labelHashTable["graphe"].ToString(),19,19)})})}),
				new System.Windows.Forms.TreeNode("", 25, 25),
				new System.Windows.Forms.TreeNode(_labelHashTable["menuItemSynthese"].ToString(), 5, 5),
				new System.Windows.Forms.TreeNode("", 25, 25),
				new System.Windows.Forms.TreeNode(_labelHashTable["treeViewEdit"].ToString(), 22, 22)});
		}

		/// <summary>
		/// Standard form disposal. The designer container is released only when disposing is true,
		/// that is, on an explicit Dispose and not during finalization.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Peltatec));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemFileNew = new System.Windows.Forms.MenuItem();
            this.menuItemFileOpen = new System.Windows.Forms.MenuItem();
            this.menuItemFileClose = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemFileSave = new System.Windows.Forms.MenuItem();
            this.menuItemFileSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItemFileSeparator2 = new System.Windows.Forms.MenuItem();
            this.menuItemGenerateReport = new System.Windows.Forms.MenuItem();
            this.menuItemFilePrint = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemSimulation = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemFileQuit = new System.Windows.Forms.MenuItem();
            this.menuItemEdition = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemFileCut = new System.Windows.Forms.MenuItem();
            this.menuItemFileCopy = new System.Windows.Forms.MenuItem();
            this.menuItemFilePaste = new System.Windows.Forms.MenuItem();
            this.menuItemFileDelete = new System.Windows.Forms.MenuItem();
            this.menuItemEditionSeparator1 = new System.Windows.Forms.MenuItem();
            this.menuItemFileSelectAll = new System.Windows.Forms.MenuItem();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemViewTools = new System.Windows.Forms.MenuItem();
            this.menuItemViewState = new System.Windows.Forms.MenuItem();
            this.menuItemViewTree = new System.Windows.Forms.MenuItem();
            this.menuItemData = new System.Windows.Forms.MenuItem();
            this.menuItemDataProjectName = new System.Windows.Forms.MenuItem();
            this.menuItemDataActor = new System.Windows.Forms.MenuItem();
            this.menuItemDataActorNew = new System.Windows.Forms.MenuItem();
            this.menuItemDataActorList = new System.Windows.Forms.MenuItem();
            this.menuItemTestActors = new System.Windows.Forms.MenuItem();
            this.menuItemDataObjective = new System.Windows.Forms.MenuItem();
            this.menuItemDataObjectiveNew = new System.Windows.Forms.MenuItem();
            this.menuItemDataObjectiveList = new System.Windows.Forms.MenuItem();
            this.menuItemTestObjectives = new System.Windows.Forms.MenuItem();
            this.menuItemDataSeparator = new System.Windows.Forms.MenuItem();
            this.menuItemDataMatrixAA = new System.Windows.Forms.MenuItem();
            this.menuItemDataMatrixAO = new System.Windows.Forms.MenuItem();
            this.menuItemResult = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluence = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluenceMIDI = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluencePlan = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluenceRelationMIDI = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluenceBN = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluenceSeparator1 = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluenceMa = new System.Windows.Forms.MenuItem();
            this.menuItemResultInfluenceRelationMA = new System.Windows.Forms.MenuItem();
            this.menuItemResultSeparator = new System.Windows.Forms.MenuItem();
            this.menuItemResultMatrixAO = new System.Windows.Forms.MenuItem();
            this.menuItemResultMatrix1MAO = new System.Windows.Forms.MenuItem();
            this.menuItemResult2MAO = new System.Windows.Forms.MenuItem();
            this.menuItemResultMatrix3MAO = new System.Windows.Forms.MenuItem();
            this.menuItemResultDiverge = new System.Windows.Forms.MenuItem();
            this.menuItemResultDiverge1DAA = new System.Windows.Forms.MenuItem();
            this.menuItemResultDiverge2DAA = new System.Windows.Forms.MenuItem();
            this.menuItemResultDiverge3DAA = new System.Windows.Forms.MenuItem();
            this.menuItemResultConverge = new System.Windows.Forms.MenuItem();
            this.menuItemResultConverge1CAA = new System.Windows.Forms.MenuItem();
            this.menuItemResultConverge2CAA = new System.Windows.Forms.MenuItem();
            this.menuItemResultConverge3CAA = new System.Windows.Forms.MenuItem();
            this.menuItemResultAmbivalencence = new System.Windows.Forms.MenuItem();
            this.menuItemResultObjectivePlanDistance = new System.Windows.Forms.MenuItem();
            this.menuItemNetActors = new System.Windows.Forms.MenuItem();
            this.menuItemFollow = new System.Windows.Forms.MenuItem();
            this.menuItemNewAtelier = new System.Windows.Forms.MenuItem();
            this.menuItemUsersList = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemSynthese = new System.Windows.Forms.MenuItem();
            this.menuItemWindows = new System.Windows.Forms.MenuItem();
            this.menuItemWindowsCascade = new System.Windows.Forms.MenuItem();
            this.menuItemMosaiqueHorizontale = new System.Windows.Forms.MenuItem();
            this.menuItemMosaiqueVerticale = new System.Windows.Forms.MenuItem();
            this.menuItemWindowsReduce = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
            this.menuItemAffichage = new System.Windows.Forms.MenuItem();
            this.menuItemSuivi = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemAboutAbout = new System.Windows.Forms.MenuItem();
            this.menuItemWindowsCourant1 = new System.Windows.Forms.MenuItem();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.toolBarButtonFileNew = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonFileOpen = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonFilePrint = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonFileSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDataActors = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDataObjective = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDataMatrixAA = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonDataMatrixAO = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButtonHelp = new System.Windows.Forms.ToolBarButton();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.treeViewNavigation = new System.Windows.Forms.TreeView();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonEscapeSimulation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemEdition,
            this.menuItemView,
            this.menuItemData,
            this.menuItemResult,
            this.menuItemFollow,
            this.menuItemWindows,
            this.menuItemHelp});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFileNew,
            this.menuItemFileOpen,
            this.menuItemFileClose,
            this.menuItem4,
            this.menuItemFileSave,
            this.menuItemFileSaveAs,
            this.menuItemFileSeparator2,
            this.menuItemGenerateReport,
            this.menuItemFilePrint,
            this.menuItem1,
            this.menuItemSimulation,
            this.menuItem6,
            this.menuItemFileQuit});
            this.menuItemFile.Text = "&Fichier";
            // 
            // menuItemFileNew
            // 
            this.menuItemFileNew.Index = 0;
            this.menuItemFileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.menuItemFileNew.Text = "&Nouveau ...";
            this.menuItemFileNew.Click += new System.EventHandler(this.menuItemFileNew_Click);
            // 
            // menuItemFileOpen
            // 
            this.menuItemFileOpen.Index = 1;
            this.menuItemFileOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItemFileOpen.Text = "&Ouvrir ...";
            this.menuItemFileOpen.Click += new System.EventHandler(this.menuItemFileOpen_Click);
            // 
            // menuItemFileClose
            // 
            this.menuItemFileClose.Index = 2;
            this.menuItemFileClose.Text = "&Fermer";
            this.menuItemFileClose.Click += new System.EventHandler(this.menuItemFileClose_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "-";
            // 
            // menuItemFileSave
            // 
            this.menuItemFileSave.Index = 4;
            this.menuItemFileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.menuItemFileSave.Text = "&Enregistrer";
            this.menuItemFileSave.Click += new System.EventHandler(this.menuItemFileSave_Click);
            // 
            // menuItemFileSaveAs
            // 
            this.menuItemFileSaveAs.Index = 5;
            this.menuItemFileSaveAs.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            this.menuItemFileSaveAs.Text = "Enregistrer &sous...";
            this.menuItemFileSaveAs.Click += new System.EventHandler(this.menuItemFileSaveAs_Click);
            // 
            // menuItemFileSeparator2
            // 
            this.menuItemFileSeparator2.Index = 6;
            this.menuItemFileSeparator2.Text = "-";
            // 
            // menuItemGenerateReport
            // 
            this.menuItemGenerateReport.Index = 7;
            this.menuItemGenerateReport.Text = "Editer un rapport...";
            this.menuItemGenerateReport.Click += new System.EventHandler(this.menuItemGenerateReport_Click);
            // 
            // menuItemFilePrint
            // 
            this.menuItemFilePrint.Index = 8;
            this.menuItemFilePrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.menuItemFilePrint.Text = "&Imprimer...";
            this.menuItemFilePrint.Click += new System.EventHandler(this.menuItemFilePrint_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 9;
            this.menuItem1.Text = "-";
            // 
            // menuItemSimulation
            // 
            this.menuItemSimulation.Index = 10;
            this.menuItemSimulation.Text = "Faire une simulation...";
            this.menuItemSimulation.Click += new System.EventHandler(this.menuItemSimulation_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 11;
            this.menuItem6.Text = "-";
            // 
            // menuItemFileQuit
            // 
            this.menuItemFileQuit.Index = 12;
            this.menuItemFileQuit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menuItemFileQuit.Text = "&Quitter";
            this.menuItemFileQuit.Click += new System.EventHandler(this.menuItemFileQuit_Click);
            // 
            // menuItemEdition
            // 
            this.menuItemEdition.Index = 1;
            this.menuItemEdition.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuItemFileCut,
            this.menuItemFileCopy,
            this.menuItemFilePaste,
            this.menuItemFileDelete,
            this.menuItemEditionSeparator1,
            this.menuItemFileSelectAll});
            this.menuItemEdition.Text = "&Edition";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "&Annuler";
            // 
            // menuItemFileCut
            // 
            this.menuItemFileCut.Index = 1;
            this.menuItemFileCut.Text = "Co&uper";
            this.menuItemFileCut.Click += new System.EventHandler(this.menuItemFileCut_Click);
            // 
            // menuItemFileCopy
            // 
            this.menuItemFileCopy.Index = 2;
            this.menuItemFileCopy.Text = "&Copier";
            this.menuItemFileCopy.Click += new System.EventHandler(this.menuItemFileCopy_Click);
            // 
            // menuItemFilePaste
            // 
            this.menuItemFilePaste.Index = 3;
            this.menuItemFilePaste.Text = "Co&ller";
            this.menuItemFilePaste.Click += new System.EventHandler(this.menuItemFilePaste_Click);
            // 
            // menuItemFileDelete
            // 
            this.menuItemFileDelete.Index = 4;
            this.menuItemFileDelete.Text = "&Supprimer";
            this.menuItemFileDelete.Click += new System.EventHandler(this.menuItemFileDel_Click);
            // 
            // menuItemEditionSeparator1
            // 
            this.menuItemEditionSeparator1.Index = 5;
            this.menuItemEditionSeparator1.Text = "-";
            // 
            // menuItemFileSelectAll
            // 
            this.menuItemFileSelectAll.Index = 6;
            this.menuItemFileSelectAll.Text = "Sélectionner &tout";
            this.menuItemFileSelectAll.Click += new System.EventHandler(this.menuItemFileSelectAll_Click);
            // 
            // menuItemView
            // 
            this.menuItemView.Index = 2;
            this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemViewTools,
            this.menuItemViewState,
            this.menuItemViewTree});
            this.menuItemView.Text = "&Affichage";
            // 
            // menuItemViewTools
            // 
            this.menuItemViewTools.Checked = true;
            this.menuItemViewTools.Index = 0;
            this.menuItemViewTools.Text = "Barre d\'outils";
            this.menuItemViewTools.Click += new System.EventHandler(this.menuItemViewTools_Click);
            // 
            // menuItemViewState
            // 
            this.menuItemViewState.Checked = true;
            this.menuItemViewState.Index = 1;
            this.menuItemViewState.Text = "Barre d\'état";
            this.menuItemViewState.Click += new System.EventHandler(this.menuItemViewState_Click);
            // 
            // menuItemViewTree
            // 
            this.menuItemViewTree.Checked = true;
            this.menuItemViewTree.Index = 2;
            this.menuItemViewTree.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.menuItemViewTree.Text = "Arborescence de navigation";
            this.menuItemViewTree.Click += new System.EventHandler(this.menuItemViewTree_Click);
            // 
            // menuItemData
            // 
            this.menuItemData.Index = 3;
            this.menuItemData.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemDataProjectName,
            this.menuItemDataActor,
            this.menuItemDataObjective,
            this.menuItemDataSeparator,
            this.menuItemDataMatrixAA,
            this.menuItemDataMatrixAO});
            this.menuItemData.Text = "&Données";
            // 
            // menuItemDataProjectName
            // 
            this.menuItemDataProjectName.Index = 0;
            this.menuItemDataProjectName.Text = "&Nom du projet";
            this.menuItemDataProjectName.Click += new System.EventHandler(this.menuItemDataProjectName_Click);
            // 
            // menuItemDataActor
            // 
            this.menuItemDataActor.Index = 1;
            this.menuItemDataActor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemDataActorNew,
            this.menuItemDataActorList,
            this.menuItemTestActors});
            this.menuItemDataActor.Text = "&Acteurs";
            // 
            // menuItemDataActorNew
            // 
            this.menuItemDataActorNew.Index = 0;
            this.menuItemDataActorNew.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftT;
            this.menuItemDataActorNew.Text = "Ajouter un acteur";
            this.menuItemDataActorNew.Click += new System.EventHandler(this.menuItemDataActorNew_Click);
            // 
            // menuItemDataActorList
            // 
            this.menuItemDataActorList.Index = 1;
            this.menuItemDataActorList.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.menuItemDataActorList.Text = "Liste des acteurs";
            this.menuItemDataActorList.Click += new System.EventHandler(this.menuItemDataActorList_Click);
            // 
            // menuItemTestActors
            // 
            this.menuItemTestActors.Index = 2;
            this.menuItemTestActors.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
            this.menuItemTestActors.Text = "Création automatique";
            this.menuItemTestActors.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItemDataObjective
            // 
            this.menuItemDataObjective.Index = 2;
            this.menuItemDataObjective.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemDataObjectiveNew,
            this.menuItemDataObjectiveList,
            this.menuItemTestObjectives});
            this.menuItemDataObjective.Text = "&Objectifs";
            // 
            // menuItemDataObjectiveNew
            // 
            this.menuItemDataObjectiveNew.Index = 0;
            this.menuItemDataObjectiveNew.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
            this.menuItemDataObjectiveNew.Text = "Ajouter un objectif";
            this.menuItemDataObjectiveNew.Click += new System.EventHandler(this.menuItemDataObjectiveNew_Click);
            // 
            // menuItemDataObjectiveList
            // 
            this.menuItemDataObjectiveList.Index = 1;
            this.menuItemDataObjectiveList.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            this.menuItemDataObjectiveList.Text = "Liste des objectifs";
            this.menuItemDataObjectiveList.Click += new System.EventHandler(this.menuItemDataObjectiveList_Click);
            // 
            // menuItemTestObjectives
            // 
            this.menuItemTestObjectives.Index = 2;
            this.menuItemTestObjectives.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftQ;
            this.menuItemTestObjectives.Text = "Création automatique";
            this.menuItemTestObjectives.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItemDataSeparator
            // 
            this.menuItemDataSeparator.Index = 3;
            this.menuItemDataSeparator.Text = "-";
            // 
            // menuItemDataMatrixAA
            // 
            this.menuItemDataMatrixAA.Index = 4;
            this.menuItemDataMatrixAA.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            this.menuItemDataMatrixAA.Text = "&Matrice des Influences Directes (MID)";
            this.menuItemDataMatrixAA.Click += new System.EventHandler(this.menuItemDataMatrixAA_Click);
            // 
            // menuItemDataMatrixAO
            // 
            this.menuItemDataMatrixAO.Index = 5;
            this.menuItemDataMatrixAO.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
            this.menuItemDataMatrixAO.Text = "Ma&trice Acteurs Objectifs (2MAO)";
            this.menuItemDataMatrixAO.Click += new System.EventHandler(this.menuItemDataMatrixAO_Click);
            // 
            // menuItemResult
            // 
            this.menuItemResult.Index = 4;
            this.menuItemResult.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemResultInfluence,
            this.menuItemResultSeparator,
            this.menuItemResultMatrixAO,
            this.menuItemResultDiverge,
            this.menuItemResultConverge,
            this.menuItemResultAmbivalencence,
            this.menuItemResultObjectivePlanDistance,
            this.menuItemNetActors});
            this.menuItemResult.Text = "&Résultats";
            // 
            // menuItemResultInfluence
            // 
            this.menuItemResultInfluence.Index = 0;
            this.menuItemResultInfluence.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemResultInfluenceMIDI,
            this.menuItemResultInfluencePlan,
            this.menuItemResultInfluenceRelationMIDI,
            this.menuItemResultInfluenceBN,
            this.menuItemResultInfluenceSeparator1,
            this.menuItemResultInfluenceMa,
            this.menuItemResultInfluenceRelationMA});
            this.menuItemResultInfluence.Text = "Influences directes et indirectes";
            // 
            // menuItemResultInfluenceMIDI
            // 
            this.menuItemResultInfluenceMIDI.Index = 0;
            this.menuItemResultInfluenceMIDI.Text = "Matrice  des Influences Directes et Indirectes (MIDI)";
            this.menuItemResultInfluenceMIDI.Click += new System.EventHandler(this.menuItemResultInfluenceMIDI_Click);
            // 
            // menuItemResultInfluencePlan
            // 
            this.menuItemResultInfluencePlan.Index = 1;
            this.menuItemResultInfluencePlan.Text = "Plan d\'influence dépendance";
            this.menuItemResultInfluencePlan.Click += new System.EventHandler(this.menuItemResultInfluencePlan_Click);
            // 
            // menuItemResultInfluenceRelationMIDI
            // 
            this.menuItemResultInfluenceRelationMIDI.Index = 2;
            this.menuItemResultInfluenceRelationMIDI.Text = "Rapports de force MIDI";
            this.menuItemResultInfluenceRelationMIDI.Click += new System.EventHandler(this.menuItemResultInfluenceRelationMIDI_Click);
            // 
            // menuItemResultInfluenceBN
            // 
            this.menuItemResultInfluenceBN.Index = 3;
            this.menuItemResultInfluenceBN.Text = "Balance nette des influences";
            this.menuItemResultInfluenceBN.Click += new System.EventHandler(this.menuItemResultInfluenceBN_Click);
            // 
            // menuItemResultInfluenceSeparator1
            // 
            this.menuItemResultInfluenceSeparator1.Index = 4;
            this.menuItemResultInfluenceSeparator1.Text = "-";
            // 
            // menuItemResultInfluenceMa
            // 
            this.menuItemResultInfluenceMa.Index = 5;
            this.menuItemResultInfluenceMa.Text = "Matrice des  Max. d\'Influences Directes et Indirectes (MMIDI)";
            this.menuItemResultInfluenceMa.Click += new System.EventHandler(this.menuItemResultInfluenceMa_Click);
            // 
            // menuItemResultInfluenceRelationMA
            // 
            this.menuItemResultInfluenceRelationMA.Index = 6;
            this.menuItemResultInfluenceRelationMA.Text = "Rapports de force MMIDI";
            this.menuItemResultInfluenceRelationMA.Click += new System.EventHandler(this.menuItemResultInfluenceRelationMA_Click);
            // 
            // menuItemResultSeparator
            // 
            this.menuItemResultSeparator.Index = 1;
            this.menuItemResultSeparator.Text = "-";
            // 
            // menuItemResultMatrixAO
            // 
            this.menuItemResultMatrixAO.Index = 2;
            this.menuItemResultMatrixAO.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemResultMatrix1MAO,
            this.menuItemResult2MAO,
            this.menuItemResultMatrix3MAO});
            this.menuItemResultMatrixAO.Text = "Relations acteurs objectifs";
            // 
            // menuItemResultMatrix1MAO
            // 
            this.menuItemResultMatrix1MAO.Index = 0;
            this.menuItemResultMatrix1MAO.Text = "Relation d\'ordre 1";
            this.menuItemResultMatrix1MAO.Click += new System.EventHandler(this.menuItemResultMatrix1MAO_Click);
            // 
            // menuItemResult2MAO
            // 
            this.menuItemResult2MAO.Index = 1;
            this.menuItemResult2MAO.Text = "Relation d\'ordre 2";
            this.menuItemResult2MAO.Click += new System.EventHandler(this.menuItemResult2MAO_Click);
            // 
            // menuItemResultMatrix3MAO
            // 
            this.menuItemResultMatrix3MAO.Index = 2;
            this.menuItemResultMatrix3MAO.Text = "Relation d\'ordre 3";
            this.menuItemResultMatrix3MAO.Click += new System.EventHandler(this.menuItemResultMatrix3MAO_Click);
            // 
            // menuItemResultDiverge
            // 
            this.menuItemResultDiverge.Index = 3;
            this.menuItemResultDiverge.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemResultDiverge1DAA,
            this.menuItemResultDiverge2DAA,
            this.menuItemResultDiverge3DAA});
            this.menuItemResultDiverge.Text = "Divergence d’objectifs entre acteurs";
            // 
            // menuItemResultDiverge1DAA
            // 
            this.menuItemResultDiverge1DAA.Index = 0;
            this.menuItemResultDiverge1DAA.Text = "Divergence d\'ordre 1";
            this.menuItemResultDiverge1DAA.Click += new System.EventHandler(this.menuItemResultDiverge1DAA_Click);
            // 
            // menuItemResultDiverge2DAA
            // 
            this.menuItemResultDiverge2DAA.Index = 1;
            this.menuItemResultDiverge2DAA.Text = "Divergence d\'ordre 2";
            this.menuItemResultDiverge2DAA.Click += new System.EventHandler(this.menuItemResultDiverge2DAA_Click);
            // 
            // menuItemResultDiverge3DAA
            // 
            this.menuItemResultDiverge3DAA.Index = 2;
            this.menuItemResultDiverge3DAA.Text = "Divergence d\'ordre 3";
            this.menuItemResultDiverge3DAA.Click += new System.EventHandler(this.menuItemResultDiverge3DAA_Click);
            // 
            // menuItemResultConverge
            // 
            this.menuItemResultConverge.Index = 4;
            this.menuItemResultConverge.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemResultConverge1CAA,
            this.menuItemResultConverge2CAA,
            this.menuItemResultConverge3CAA});
            this.menuItemResultConverge.Text = "Convergence d’objectifs entre acteurs";
            // 
            // menuItemResultConverge1CAA
            // 
            this.menuItemResultConverge1CAA.Index = 0;
            this.menuItemResultConverge1CAA.Text = "Convergence d\'ordre 1";
            this.menuItemResultConverge1CAA.Click += new System.EventHandler(this.menuItemResultConverge1CAA_Click);
            // 
            // menuItemResultConverge2CAA
            // 
            this.menuItemResultConverge2CAA.Index = 1;
            this.menuItemResultConverge2CAA.Text = "Convergence d\'ordre 2";
            this.menuItemResultConverge2CAA.Click += new System.EventHandler(this.menuItemResultConverge2CAA_Click);
            // 
            // menuItemResultConverge3CAA
            // 
            this.menuItemResultConverge3CAA.Index = 2;
            this.menuItemResultConverge3CAA.Text = "Convergence d\'ordre 3";
            this.menuItemResultConverge3CAA.Click += new System.EventHandler(this.menuItemResultConverge3CAA_Click);
            // 
            // menuItemResultAmbivalencence
            // 
            this.menuItemResultAmbivalencence.Index = 5;
            this.menuItemResultAmbivalencence.Text = "Ambivalence des acteurs";
            this.menuItemResultAmbivalencence.Click += new System.EventHandler(this.menuItemResultAmbivalencence_Click);
            // 
            // menuItemResultObjectivePlanDistance
            // 
            this.menuItemResultObjectivePlanDistance.Index = 6;
            this.menuItemResultObjectivePlanDistance.Text = "Distances nettes entre objectifs";
            this.menuItemResultObjectivePlanDistance.Click += new System.EventHandler(this.menuItemResultObjectivePlanDistance_Click);
            // 
            // menuItemNetActors
            // 
            this.menuItemNetActors.Index = 7;
            this.menuItemNetActors.Text = "Distances nettes entre acteurs";
            this.menuItemNetActors.Click += new System.EventHandler(this.menuItemNetActors_Click);
            // 
            // menuItemFollow
            // 
            this.menuItemFollow.Index = 5;
            this.menuItemFollow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNewAtelier,
            this.menuItemUsersList,
            this.menuItem2,
            this.menuItemSynthese});
            this.menuItemFollow.Text = "&Suivi Atelier";
            // 
            // menuItemNewAtelier
            // 
            this.menuItemNewAtelier.Index = 0;
            this.menuItemNewAtelier.Text = "Ajouter un participant";
            this.menuItemNewAtelier.Click += new System.EventHandler(this.menuItemNewAtelier_Click);
            // 
            // menuItemUsersList
            // 
            this.menuItemUsersList.Index = 1;
            this.menuItemUsersList.Text = "Liste des participants";
            this.menuItemUsersList.Click += new System.EventHandler(this.menuItemUsersList_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // menuItemSynthese
            // 
            this.menuItemSynthese.Index = 3;
            this.menuItemSynthese.Text = "Synthèse générale";
            this.menuItemSynthese.Click += new System.EventHandler(this.menuItemSynthese_Click);
            // 
            // menuItemWindows
            // 
            this.menuItemWindows.Index = 6;
            this.menuItemWindows.MdiList = true;
            this.menuItemWindows.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemWindowsCascade,
            this.menuItemMosaiqueHorizontale,
            this.menuItemMosaiqueVerticale,
            this.menuItemWindowsReduce});
            this.menuItemWindows.Text = "&Fenêtre";
            // 
            // menuItemWindowsCascade
            // 
            this.menuItemWindowsCascade.Index = 0;
            this.menuItemWindowsCascade.Text = "&Cascade";
            this.menuItemWindowsCascade.Click += new System.EventHandler(this.menuItemWindowsCascade_Click);
            // 
            // menuItemMosaiqueHorizontale
            // 
            this.menuItemMosaiqueHorizontale.Index = 1;
            this.menuItemMosaiqueHorizontale.Text = "Mosaique &horizontale";
            this.menuItemMosaiqueHorizontale.Click += new System.EventHandler(this.menuItemMosaiqueHorizontale_Click);
            // 
            // menuItemMosaiqueVerticale
            // 
            this.menuItemMosaiqueVerticale.Index = 2;
            this.menuItemMosaiqueVerticale.Text = "Mosaïques &verticale";
            this.menuItemMosaiqueVerticale.Click += new System.EventHandler(this.menuItemMosaiqueVerticale_Click);
            // 
            // menuItemWindowsReduce
            // 
            this.menuItemWindowsReduce.Index = 3;
            this.menuItemWindowsReduce.Text = "&Tout réduire";
            this.menuItemWindowsReduce.Click += new System.EventHandler(this.menuItemWindowsReduce_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 7;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHelpHelp,
            this.menuItemHelpAbout});
            this.menuItemHelp.Text = "?";
            // 
            // menuItemHelpHelp
            // 
            this.menuItemHelpHelp.Index = 0;
            this.menuItemHelpHelp.Text = "Aide sur Peltatec";
            this.menuItemHelpHelp.Click += new System.EventHandler(this.menuItemHelpHelp_Click);
            // 
            // menuItemHelpAbout
            // 
            this.menuItemHelpAbout.Index = 1;
            this.menuItemHelpAbout.Text = "A propos de Peltatec";
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
            // 
            // menuItemAffichage
            // 
            this.menuItemAffichage.Index = -1;
            this.menuItemAffichage.Text = "";
            // 
            // menuItemSuivi
            // 
            this.menuItemSuivi.Index = -1;
            this.menuItemSuivi.Text = "";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = -1;
            this.menuItemAbout.Text = "";
            // 
            // menuItemAboutAbout
            // 
            this.menuItemAboutAbout.Index = -1;
            this.menuItemAboutAbout.Text = "";
            // 
            // menuItemWindowsCourant1
            // 
            this.menuItemWindowsCourant1.Index = -1;
            this.menuItemWindowsCourant1.Text = "";
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 431);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(632, 22);
            this.statusBar.TabIndex = 0;
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButtonFileNew,
            this.toolBarButtonFileOpen,
            this.toolBarButtonFilePrint,
            this.toolBarButtonFileSave,
            this.toolBarButtonSeparator1,
            this.toolBarButtonDataActors,
            this.toolBarButtonDataObjective,
            this.toolBarButtonDataMatrixAA,
            this.toolBarButtonDataMatrixAO,
            this.toolBarButtonSeparator3,
            this.toolBarButtonHelp});
            this.toolBar.DropDownArrows = true;
            this.helpProvider.SetHelpNavigator(this.toolBar, System.Windows.Forms.HelpNavigator.Topic);
            this.toolBar.ImageList = this.imageListToolBar;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.helpProvider.SetShowHelp(this.toolBar, true);
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(632, 28);
            this.toolBar.TabIndex = 1;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // toolBarButtonFileNew
            // 
            this.toolBarButtonFileNew.ImageIndex = 0;
            this.toolBarButtonFileNew.Name = "toolBarButtonFileNew";
            this.toolBarButtonFileNew.Tag = "toolBarButtonFileNew";
            this.toolBarButtonFileNew.ToolTipText = "Nouveau...";
            // 
            // toolBarButtonFileOpen
            // 
            this.toolBarButtonFileOpen.ImageIndex = 1;
            this.toolBarButtonFileOpen.Name = "toolBarButtonFileOpen";
            this.toolBarButtonFileOpen.Tag = "toolBarButtonFileOpen";
            this.toolBarButtonFileOpen.ToolTipText = "Ouvrir...";
            // 
            // toolBarButtonFilePrint
            // 
            this.toolBarButtonFilePrint.ImageIndex = 4;
            this.toolBarButtonFilePrint.Name = "toolBarButtonFilePrint";
            this.toolBarButtonFilePrint.Tag = "toolBarButtonFilePrint";
            this.toolBarButtonFilePrint.ToolTipText = "Imprimer...";
            // 
            // toolBarButtonFileSave
            // 
            this.toolBarButtonFileSave.ImageIndex = 2;
            this.toolBarButtonFileSave.Name = "toolBarButtonFileSave";
            this.toolBarButtonFileSave.Tag = "toolBarButtonFileSave";
            this.toolBarButtonFileSave.ToolTipText = "Enregistrer";
            // 
            // toolBarButtonSeparator1
            // 
            this.toolBarButtonSeparator1.Name = "toolBarButtonSeparator1";
            this.toolBarButtonSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarButtonSeparator1.Tag = "toolBarButtonSeparator1";
            // 
            // toolBarButtonDataActors
            // 
            this.toolBarButtonDataActors.ImageIndex = 5;
            this.toolBarButtonDataActors.Name = "toolBarButtonDataActors";
            this.toolBarButtonDataActors.Tag = "toolBarButtonDataActors";
            this.toolBarButtonDataActors.ToolTipText = "Liste des acteurs";
            // 
            // toolBarButtonDataObjective
            // 
            this.toolBarButtonDataObjective.ImageIndex = 5;
            this.toolBarButtonDataObjective.Name = "toolBarButtonDataObjective";
            this.toolBarButtonDataObjective.Tag = "toolBarButtonDataObjective";
            this.toolBarButtonDataObjective.ToolTipText = "Liste des objectifs";
            // 
            // toolBarButtonDataMatrixAA
            // 
            this.toolBarButtonDataMatrixAA.ImageIndex = 18;
            this.toolBarButtonDataMatrixAA.Name = "toolBarButtonDataMatrixAA";
            this.toolBarButtonDataMatrixAA.Tag = "toolBarButtonDataMatrixAA";
            this.toolBarButtonDataMatrixAA.ToolTipText = "Matrice MID";
            // 
            // toolBarButtonDataMatrixAO
            // 
            this.toolBarButtonDataMatrixAO.ImageIndex = 18;
            this.toolBarButtonDataMatrixAO.Name = "toolBarButtonDataMatrixAO";
            this.toolBarButtonDataMatrixAO.Tag = "toolBarButtonDataMatrixAO";
            this.toolBarButtonDataMatrixAO.ToolTipText = "Matrice 2MAO";
            // 
            // toolBarButtonSeparator3
            // 
            this.toolBarButtonSeparator3.Name = "toolBarButtonSeparator3";
            this.toolBarButtonSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarButtonSeparator3.Tag = "toolBarButtonSeparator3";
            // 
            // toolBarButtonHelp
            // 
            this.toolBarButtonHelp.ImageIndex = 12;
            this.toolBarButtonHelp.Name = "toolBarButtonHelp";
            this.toolBarButtonHelp.Tag = "toolBarButtonHelp";
            this.toolBarButtonHelp.ToolTipText = "Aide";
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeViewNavigation
            // 
            this.treeViewNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeViewNavigation.Enabled = false;
            this.treeViewNavigation.FullRowSelect = true;
            this.helpProvider.SetHelpKeyword(this.treeViewNavigation, "");
            this.helpProvider.SetHelpNavigator(this.treeViewNavigation, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.helpProvider.SetHelpString(this.treeViewNavigation, "");
            this.treeViewNavigation.HideSelection = false;
            this.treeViewNavigation.ImageIndex = 11;
            this.treeViewNavigation.ImageList = this.imageListToolBar;
            this.treeViewNavigation.Location = new System.Drawing.Point(0, 28);
            this.treeViewNavigation.Name = "treeViewNavigation";
            this.treeViewNavigation.SelectedImageIndex = 11;
            this.helpProvider.SetShowHelp(this.treeViewNavigation, true);
            this.treeViewNavigation.Size = new System.Drawing.Size(272, 403);
            this.treeViewNavigation.TabIndex = 3;
            this.treeViewNavigation.DoubleClick += new System.EventHandler(this.treeViewNavigation_DoubleClick);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "C:\\Documents and Settings\\Administrator\\My Documents\\Visual Studio Projects\\" +
                "PELTATEC\\bin\\Debug\\peltatec-help.chm";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(272, 28);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 403);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "Fichiers Peltatec|*.xml";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // buttonEscapeSimulation
            // 
            this.buttonEscapeSimulation.Location = new System.Drawing.Point(240, 4);
            this.buttonEscapeSimulation.Name = "buttonEscapeSimulation";
            this.buttonEscapeSimulation.Size = new System.Drawing.Size(184, 22);
            this.buttonEscapeSimulation.TabIndex = 7;
            this.buttonEscapeSimulation.Text = "Sortir de la simulation";
            this.buttonEscapeSimulation.Click += new System.EventHandler(this.buttonEscapeSimulation_Click);
            // 
            // Peltatec
            // 
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.buttonEscapeSimulation);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeViewNavigation);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.statusBar);
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Find);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "Peltatec";
            this.helpProvider.SetShowHelp(this, true);
            this.Text = " ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Peltatec_Closing);
            this.Load += new System.EventHandler(this.Peltatec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Any failure while building the splash screen is shown to the user, and the main
			// window still starts afterwards.
			try
			{
				// The splash paths follow the same folder scheme as SetLanguageProperties but are
				// chosen here on their own. Adding a language means adding a branch here as well
				// as a case there.
				if(_language=="French")
				{
					_textScreen	=   "Accès au logiciel Peltatec";
					_textLink	=   "Pour en savoir plus sur la méthode";
					_linkPdf = Application.StartupPath+"\\data\\manuelDunod.pdf";
					_startBitmap=   Application.StartupPath+"\\data\\startscreen.jpg";
				}
				else if (_language=="English")
				{
					_textScreen	=   "Access to the software Peltatec";
					_textLink	=   "To learn more about the method";
					_linkPdf = Application.StartupPath+"\\data_en\\guide.pdf";
					_startBitmap=   Application.StartupPath+"\\data_en\\startscreen_en.jpg";
				}
				else if (_language=="Spanish")
				{
					_textScreen	=   "Accès au logiciel Peltatec";
					_textLink	=   "Pour en savoir plus sur la méthode";
					_linkPdf = Application.StartupPath+"\\data_es\\guide.pdf";
					_startBitmap=   Application.StartupPath+"\\data_es\\startscreen.jpg";
				}
				else if (_language=="Portuguese")
				{
					_textScreen	=   "Accès au logiciel Peltatec";
					_textLink	=   "Pour en savoir plus sur la méthode";
					_linkPdf = Application.StartupPath+"\\data_pt\\guide.pdf";
					_startBitmap=   Application.StartupPath+"\\data_pt\\startscreen.jpg";
				}

				// If _language matches no branch above, _startBitmap stays null, this constructor
				// throws, and the catch handles it.
				System.Drawing.Bitmap bmp = new Bitmap(_startBitmap.Replace('\\', System.IO.Path.DirectorySeparatorChar));
				// The splash form gets the bitmap, then its button text, PDF path and link text.
				// SetTextButton is called after TextButton is assigned, so the text set above is
				// the one it uses.
				HandleThreadScreen.SplashFormNextButton splashForm = new HandleThreadScreen.SplashFormNextButton(bmp);
				splashForm.TextButton = _textScreen;
				splashForm.LinkPdf = _linkPdf;
				splashForm.SetTextLink(_textLink);
				splashForm.SetTextButton();
				// Modal, so Main waits here until the splash screen is closed, and only then is
				// the main form built.
				splashForm.ShowDialog();
			}
			
			catch(Exception e)
			{
				// Shows the full exception text, stack included, in an error box. Startup then
				// goes on to the main window.
				MessageBox.Show(e.ToString(),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK, MessageBoxIcon.Error); 
			}
		
			// The form's constructor runs here, after the splash screen. It loads labels and
			// messages, and Application.Run keeps the message loop going until the form closes.
			Application.Run(new Peltatec());
		}



		/// <summary>
		/// Loads the message XML into XmlLabelHandler.XmlMsg, which GetMsg reads for the menus,
		/// dialogs and error texts throughout the form.
		/// </summary>
		private void LoadXmlMsg()
		{
			// Only XmlException is caught here. Any other exception type escapes to the
			// constructor and stops the form from being built.
			try
			{
				XmlLabelHandler.XmlMsg.Load(_msgFile);
			}
			catch(XmlException e)
			{
				// Shows only the parser's message, with no caption. The constructor then carries
				// on with whatever XmlMsg holds.
				MessageBox.Show(e.Message);
				return;
			}
		}

		/// <summary>
		/// Reads the label file through XmlLabelHandler.loadXML and fills the global per-class
		/// label table. There is no exception handling here, so a failure stops the constructor
		/// before GetLabels runs.
		/// </summary>
		private void LoadXmlLabel()
		{
            XmlDocument xmlDom = new XmlDocument();
			xmlDom = XmlLabelHandler.loadXML(_labelFile);
			FillGlobalHashTable(xmlDom);
		}
	
		/// <summary>
		/// Builds the global label table from the label file. Each "class" element must have the
		/// class name as its first child and the label list as its second. Hashtable.Add throws if
		/// the same class name appears twice, so every class name in the file must be unique.
		/// </summary>
		private void FillGlobalHashTable(XmlDocument xmlDom)
		{
			XmlNodeList	lstClasses;
			string		className;
			// GetElementsByTagName finds "class" elements at any depth, in document order, so
			// nesting in the file does not matter, but the element name does.
			lstClasses		= xmlDom.GetElementsByTagName("class");
			Hashtable	classLabelHashTable;
			for(int i=0; i<lstClasses.Count; i++)
			{
				// ChildNodes counts every child node, XML comments included, so a comment placed
				// before the name element would be read as the class name. If the first child
				// holds "Peltatec.Peltatec", that text becomes the key GetLabels looks up.
				className				= lstClasses[i].ChildNodes[0].InnerText;
				classLabelHashTable		= FillClassLabelHashTable(lstClasses[i].ChildNodes[1]);
				// The table lives in XmlLabelHandler, so other forms can read their own labels
				// from it by their own type name.
				XmlLabelHandler.AllLabelByClassHashTable.Add(className,classLabelHashTable);
			}
		}

		/// <summary>
		/// Turns one class's label list into a tag-to-text table. In each entry, child 0 is the tag
		/// and child 1 is the text. A repeated tag makes Add throw, and that aborts the loading of
		/// the whole label file.
		/// </summary>
		private Hashtable FillClassLabelHashTable(XmlNode xmlNode)
		{
			Hashtable classLabelHashTable = new Hashtable();
			// Each child of the list node is one label entry. Its own first two children give the
			// tag and the text.
			XmlNodeList	lstLabels	= xmlNode.ChildNodes;
			string		tag;
			string		text;
			for(int i=0 ; i<lstLabels.Count ; i++)
			{
				tag		= lstLabels[i].ChildNodes[0].InnerText;
				text	= lstLabels[i].ChildNodes[1].InnerText;
				// Hashtable keys are compared exactly as strings, so a tag must match the key used
				// in GetLabels character for character, case included.
				classLabelHashTable.Add(tag,text);
			}
			return classLabelHashTable;
		}

		/// <summary>
		/// Selects the help node (index 1) and then shows the tip dialog modally on each start.
		/// </summary>
		private void Peltatec_Load(object sender, System.EventArgs e)
		{
			this.statusBar.Text= _copyright;
			this.Activate();
			// The tree was filled during the constructor, so Nodes[1] exists by the time Load
			// runs. Selecting it gives the tree a starting selection even while it is still
			// disabled.
			treeViewNavigation.SelectedNode =treeViewNavigation.Nodes[1];
			DialogTip tip=new DialogTip();
			// Modal, so the main window accepts no input until the tip dialog is closed.
			tip.ShowDialog();
		}

		/// <summary>
		/// Undoes a simulation. It puts back the saved lists and input matrices, restores the
		/// changed flag and recomputes every derived matrix. It then closes all child windows,
		/// since they show data from the simulation.
		/// </summary>
		private void buttonEscapeSimulation_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The saved clones are assigned directly without being copied again.
				// menuItemSimulation_Click makes fresh clones at the start of each simulation.
				project.ActorList=_actorsListSauv;
				project.ObjectiveList=_objectivesListSauv;
				// The list is cleared before the saved MAO and MID are added back, so no simulated
				// matrix stays in it.
				project.ClearMatrixList();
				project.SetMatrixToList(_MAOSauv);
				project.SetMatrixToList(_MIDSauv);
				// Restored before ComputeAllMAtrix runs, so the project ends up with the changed
				// state it had before the simulation.
				project.HasChanged=_hasChangedSauv;
				// Rebuilds the derived matrices from the restored MID and 2MAO, so the results
				// match the data from before the simulation.
				project.ComputeAllMAtrix();
				//on ferme toutes les fenetres enfants
				for ( int i = this.MdiChildren.Length - 1; i >= 0; i-- )
				{
					// Closing from the last index down keeps the indices valid, because
					// MdiChildren is read again on each pass and shrinks as windows close.
					this.MdiChildren[i].Close();
				}
				// Hides the escape button and enables Simulation and Save again, which ends
				// simulation mode for the save methods too.
				SimulationEnded();
				// If the simulation was saved under another name, this reloads the file that was
				// open before. It does nothing when the project had never been saved.
				if (project.FileName!=this._filenameSauv && this._filenameSauv!=null && this._filenameSauv!="")
					LoadFile(this._filenameSauv);
			}
			catch (Exception ex)
			{
				// Any failure during the restore is shown with the "Erreur2" message. The project
				// may then be only partly restored.
				MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2")+" : "+ex.Message,XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Traite les bontons de la simulation acteur
		/// quand celle ci est terminée
		/// </summary>
		public void SimulationEnded()
		{
			// The reverse of Simulation_OK. FileSaveProjectAs also calls it after a successful
			// save made in simulation mode.
			buttonEscapeSimulation.Visible = false;
			menuItemSimulation.Enabled		= true;
			menuItemFileSave.Enabled			= true;
			toolBarButtonFileSave.Enabled		= true;
		}
		
		#region ToolBar Event Handler
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The separator buttons also have Tags, but no case matches them, so clicking one does
			// nothing.
			switch (e.Button.Tag.ToString())
				{	
					case "toolBarButtonFileNew" : 
						FileNewProject();
						break;
					case "toolBarButtonFileOpen" : 
						FileOpenProject();
						break;
					case "toolBarButtonFilePrint" : 
						// The same action as the Print menu item: it opens the report window in
						// print mode.
						FilePrintCourantWindows(printDialog);
						break;
					case "toolBarButtonFileSave" : 
						FileSaveProject();
						break;
					case "toolBarButtonDataActors" : 
						DataActorList();
						break;
					case "toolBarButtonDataObjective" : 
						DataObjectiveList();
						break;
					case "toolBarButtonDataMatrixAA":
					{
						// Modal selection dialog for the MID matrix. AdaptData runs only when the
						// user confirms with OK.
						DialogRepresentationSelection repFormMatrixAA = new DialogRepresentationSelection(MatrixType.MatrixMID,this.project);
						repFormMatrixAA.ShowDialog();
						if  (repFormMatrixAA.DialogResult==DialogResult.OK)
						{
							repFormMatrixAA.AdaptData();
						}
					}
						break;
					case "toolBarButtonDataMatrixAO":
					{
						DialogRepresentationSelection repFormMatrixAO = new DialogRepresentationSelection(MatrixType.Matrix2MAO,this.project);
						repFormMatrixAO.ShowDialog();
						if (repFormMatrixAO.DialogResult==DialogResult.OK)
						{
							repFormMatrixAO.AdaptData();
						}
					}
						break;
					case "toolBarButtonHelp" : 
						// Opens the help file chosen by SetLanguageProperties, the same file the
						// help provider uses.
						Help.ShowHelp(this,_helpFile);
						break;
				}
		}
		#endregion
		
		#region MenuItemFile Event Handler
		/// <summary>
		/// Writes the project to the chosen file as soon as the dialog confirms a name, and shows
		/// that path in the status bar.
		/// </summary>
		private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try 
			{
				(this).Cursor=System.Windows.Forms.Cursors.WaitCursor;
				// This runs inside the dialog, before ShowDialog returns, so FileSaveProjectAs
				// still sees the dialog open when the file is written.
				project.SaveFile(this.saveFileDialog.FileName);
				this.statusBar.Text = saveFileDialog.FileName +"  - "+ _copyright;
				(this).Cursor=System.Windows.Forms.Cursors.Default;
			}
			catch(Exception weException)
			{
				// e.Cancel is never set, so the dialog closes even when the write fails.
				MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2")+" : "+weException.Message, XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void menuItemFileNew_Click(object sender, System.EventArgs e)
		{
			// FileNewProject sets the field itself on OK and returns the current project on
			// Cancel, so this assignment changes nothing when the user cancels.
			project = FileNewProject();
		}


		private void menuItemFileOpen_Click(object sender, System.EventArgs e)
		{
			FileOpenProject();
		}		

		private void menuItemFileClose_Click(object sender, System.EventArgs e)
		{
			// The title and status bar are reset only when the close really happened. A Cancel at
			// the save prompt leaves everything as it was.
			if(FileCloseCurrentProject())
			{
				treeViewNavigation.CollapseAll();
				this.Text = "Peltatec";
				this.statusBar.Text = _copyright;
			}
		}

		private void menuItemFileSave_Click(object sender, System.EventArgs e)
		{
			FileSaveProject();
		}

		private void menuItemFileSaveAs_Click(object sender, System.EventArgs e)
		{
			FileSaveProjectAs();
		}

		private void menuItemFilePrint_Click(object sender, System.EventArgs e)
		{
            // The third argument true opens the report window in its print mode.
            // menuItemGenerateReport_Click opens the same window without it.
            project.WndOpen(WndType.DialogGenerate, project,true);
		}

		private void menuItemFileQuit_Click(object sender, System.EventArgs e)
		{
			// Close raises the Closing event, so Peltatec_Closing still asks about unsaved
			// changes.
			Close();
		}
		
		private void menuItemGenerateReport_Click(object sender, System.EventArgs e)
		{
			// Opens the report window without the print flag, unlike menuItemFilePrint_Click.
			project.WndOpen(WndType.DialogGenerate, project);
		}

		/// <summary>
		/// Before a simulation starts, it saves clones of the actor and objective lists, the MID
		/// and 2MAO matrices, the changed flag and the file name. buttonEscapeSimulation_Click uses
		/// these copies to put the project back as it was.
		/// </summary>
		private void menuItemSimulation_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clone keeps the snapshot apart from the lists that the simulation will edit.
				_actorsListSauv=project.ActorList.Clone();
				_objectivesListSauv=project.ObjectiveList.Clone();
				// The matrix list is cleared before Provide is called, so the matrices it clones
				// come from the current data.
				project.ClearMatrixList();
				_MIDSauv=(MatrixMID)project.Provide(MatrixType.MatrixMID).Clone();
				_MAOSauv=(Matrix2MAO)project.Provide(MatrixType.Matrix2MAO).Clone();
				_hasChangedSauv=project.HasChanged;
				// May be an empty string for a project that was never saved.
				// buttonEscapeSimulation_Click then skips the reload.
				_filenameSauv=project.FileName;
				// Opens the simulation dialog for the project. Simulation_OK is the public method
				// that switches this form into simulation mode.
				project.WndOpen(WndType.DialogSimulation,project);
			}
			catch (Exception ex)
			{
				MessageBox.Show(XmlLabelHandler.GetMsg("Erreur2")+" : "+ex.Message,XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Traite les bontons de la barre de titre de la fenêtre peltatec
		/// suite au OK de la simulation acteur
		/// </summary>
		public void Simulation_OK()
		{
			//on ferme toutes les fenetres enfants
			for ( int i = this.MdiChildren.Length - 1; i >= 0; i-- )
			{
				// Existing windows show data from before the simulation, so they are closed last
				// to first. This keeps the indices valid as MdiChildren shrinks.
				this.MdiChildren[i].Close();
			}
			// Showing the escape button switches on simulation mode. FileSaveProject then sends
			// every save through Save As, which keeps the original file from being overwritten by
			// simulated data.
			buttonEscapeSimulation.Visible = true;
			menuItemSimulation.Enabled		= false;
			menuItemFileSave.Enabled			= false;
			toolBarButtonFileSave.Enabled		= false;
		}
		
		#endregion

		#region Menu Edition handlers
		/// <summary>
		/// Edit commands are sent as keystrokes, so they act on whichever control has focus.
		/// </summary>
		private void menuItemFileCut_Click(object sender, System.EventArgs e)
		{
			// SendKeys.Send needs a running message loop and sends Ctrl+X to the control that has
			// focus once the menu has closed.
			SendKeys.Send("^x");
		}
		private void menuItemFileCopy_Click(object sender, System.EventArgs e)
		{
			SendKeys.Send("^c");
		}
		private void menuItemFilePaste_Click(object sender, System.EventArgs e)
		{
			SendKeys.Send("^v");
		}
		private void menuItemFileDel_Click(object sender, System.EventArgs e)
		{
			// Sends the Delete key, so what gets deleted depends on the focused control, as it
			// does for the other edit commands.
			SendKeys.Send("{DEL}");
		}
		private void menuItemFileSelectAll_Click(object sender, System.EventArgs e)
		{
			SendKeys.Send("^a");
		}

		#endregion

		#region Menu Affichage handlers
		/// <summary>
		/// Visibility follows the state before the click, and the check mark is flipped afterwards.
		/// The three View toggles all work this way.
		/// </summary>
		private void menuItemViewTools_Click(object sender, System.EventArgs e)
		{
			if( this.menuItemViewTools.Checked )
				toolBar.Visible = false;
			else 
				toolBar.Visible = true;
			// Example: the toolbar is visible and the item is checked. A click hides the toolbar
			// and then clears the check, so the check mark always tracks visibility.
			menuItemViewTools.Checked = !menuItemViewTools.Checked;
		}
		private void menuItemViewState_Click(object sender, System.EventArgs e)
		{
			if( this.menuItemViewState.Checked )
				statusBar.Visible = false;
			else 
				statusBar.Visible = true;
			menuItemViewState.Checked = !menuItemViewState.Checked;

		}
		private void menuItemViewTree_Click(object sender, System.EventArgs e)
		{
			if( this.menuItemViewTree.Checked )
				treeViewNavigation.Visible = false;
			else 
				treeViewNavigation.Visible = true;
			menuItemViewTree.Checked = !menuItemViewTree.Checked;
		}
		#endregion

		#region Menu Data handlers
		private void menuItemDataProjectName_Click(object sender, System.EventArgs e)
		{
			// Opens the rename dialog. The project name and the window title change only on OK.
			DataProjectName();
		}

		private void menuItemDataActorNew_Click(object sender, System.EventArgs e)
		{
			DataNewActor();
		}

		private void menuItemDataActorList_Click(object sender, System.EventArgs e)
		{
			DataActorList();
		}

		private void menuItemDataObjectiveNew_Click(object sender, System.EventArgs e)
		{
			DataObjectiveNew();
		}

		private void menuItemDataObjectiveList_Click(object sender, System.EventArgs e)
		{
			DataObjectiveList();
		}

		private void menuItemDataMatrixAA_Click(object sender, System.EventArgs e)
		{
			// Modal selection dialog for the MID input matrix. AdaptData runs only on OK.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.MatrixMID,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}

		private void menuItemDataMatrixAO_Click(object sender, System.EventArgs e)
		{
			// Unlike the toolbar button for the same matrix, this passes GetMsg("Matrix") as a
			// third argument to the selection dialog.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2MAO,this.project,XmlLabelHandler.GetMsg("Matrix"));
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}
		#endregion

		#region  Handlers Acteurs et Objectifs Tests
		
		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			// Gets both the project and this form. It is shown as a non-modal MDI child, so the
			// user can keep working in other windows.
			FormCreateActorForTest formTest = new  FormCreateActorForTest(project,this);
			formTest.MdiParent = this;
			formTest.Show();
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			// The objective counterpart of menuItem5_Click: the same pattern, and it is reached
			// from the Objectives submenu.
			FormCreateObjectiveForTest formTest = new FormCreateObjectiveForTest(project,this);
			formTest.MdiParent = this;
			formTest.Show();
		}
		#endregion
		#region Menu Result Handlers
		
		private void menuItemHistoMobilisation_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.VectorMobilisationP,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}

		/// <summary>
		/// Every Results handler follows this pattern: a modal DialogRepresentationSelection for
		/// one MatrixType, then AdaptData only on OK. Only the MatrixType differs. The order 2
		/// relation uses Matrix2MAOR, which is the same type HandleTreeViewClick uses for the
		/// matching tree entry.
		/// </summary>
		private void menuItemResult2MAO_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2MAOR,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}
		private void menuItemResultInfluenceMIDI_Click(object sender, System.EventArgs e)
		{
			// The MIDI entry maps to MatrixType.MatrixMIDI, the same type as the tree entry
			// labelled with GetMsg("matriceMIDI").
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.MatrixMIDI,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}

		private void menuItemResultInfluenceRelationMIDI_Click(object sender, System.EventArgs e)
		{
			// MIDI force relations are shown from VectorRStar. In the tree, the "vecteur" and
			// "histo" nodes under the MIDI relation node use the same type.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.VectorRStar,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}

		private void menuItemResultInfluencePlan_Click(object sender, System.EventArgs e)
		{
			// The influence-dependence plan is built from VectorI, the same type the tree's
			// "planMID" entry uses.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.VectorI ,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}
		
		private void menuItemResultInfluenceStability_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.ScalarH,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}		

		private void menuItemResultInfluenceBN_Click(object sender, System.EventArgs e)
		{
			// The net balance of influences uses MatrixBN, the same type as the tree's "matriceBN"
			// entry.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.MatrixBN,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}

		private void menuItemResultInfluenceMa_Click(object sender, System.EventArgs e)
		{
			// The MMIDI menu item maps to MatrixType.MatrixMA, and the tree entry labelled with
			// GetMsg("matriceMMIDI") uses the same type.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.MatrixMA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}

		private void menuItemResultInfluenceRelationMA_Click(object sender, System.EventArgs e)
		{
			// MMIDI force relations are shown from VectorQStar, the counterpart of VectorRStar for
			// MIDI.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.VectorQStar,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}
		}
		
		private void menuItemResultMatrix1MAO_Click(object sender, System.EventArgs e)
		{
			// Orders 1 to 3 of the actor-objective relation map to Matrix1MAO, Matrix2MAOR and
			// Matrix3MAO. Order 2 is handled in menuItemResult2MAO_Click.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix1MAO ,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		}

		private void menuItemResultMatrix3MAO_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix3MAO ,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemResultDiverge1DAA_Click(object sender, System.EventArgs e)
		{
			// Divergence of orders 1 to 3 maps to Matrix1DAA, Matrix2DAA and Matrix3DAA, and the
			// tree's divergence branches use the same types.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix1DAA, this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		}

		private void menuItemResultDiverge2DAA_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2DAA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}
		private void menuItemResultDiverge3DAA_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix3DAA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemResultDivergePlan_Click(object sender, System.EventArgs e)
		{
			// Matrix Test
			MatrixDefault test = new MatrixDefault(8,8) ;
			test[1,0]		= 1119f;
			test[2,0]		= 1777f ;test[2,1] = 817f;
			test[3,0]		= 1486f ;test[3,1] = 577f; test[3,2] = 291f;
			test[4,0]		= 1475f ;test[4,1] = 1159f; test[4,2] =  906f; test[4,3] = 783f;
			test[5,0]		= 1303f ;test[5,1] =  545f; test[5,2] =  489f; test[5,3] = 213f; test[5,4] = 652f;
			test[6,0]		=  646f ;test[6,1] =  736f ;test[6,2] = 1182f;test[6,3] =  897f; test[6,4] = 856f
															           ; test[6,5] =  694f;
			test[7,0]		= 1013f ;test[7,1] =  327f; test[7,2] = 1135f;test[7,3] =  904f; test[7,4] = 1483f;
															           ; test[7,5] =  859f;test[7,6] = 839f;
			// Only the lower triangle is filled in above. This loop zeroes the diagonal and
			// mirrors each value into the upper triangle, so the matrix becomes symmetric. For
			// example, test[0,1] takes the value of test[1,0], which is 1119.
			for(int i=0;i<8;i++)
				for(int j=0;j<8;j++)
				{
					if (i==j) test[i,j] = 0f;
					if (i<j) test[i,j] = test[j,i];
			}

			Element Ath			= new Element("Ath","Athènes");
			Element Ber			= new Element("Ber","Berlin");
			Element DUb			= new Element("DUb","Dublin");
			Element Lon			= new Element("Lon","London");
			Element Madrid		= new Element("Madrid","Madrid");
			Element Paris		= new Element("Paris","Paris");
			Element Rome		= new Element("Rome","Rome ");
			Element Warsaw      = new Element("Warsaw","Warsaw");

			ElementList ListOfCities = new ElementList();
			ListOfCities.Add(Ath);
			ListOfCities.Add(Ber);
			ListOfCities.Add(DUb);
			ListOfCities.Add(Lon);
			ListOfCities.Add(Madrid);
			ListOfCities.Add(Paris);
			ListOfCities.Add(Rome);
			ListOfCities.Add(Warsaw);

			DistanceAnalyse DAnalyse = new DistanceAnalyse(test,false);
			MatrixDefault MR = DAnalyse.AnalyseDistance();

			VectorDefault V = GetVectorCol(MR,0);
			V = GetVectorCol(MR,1);
			MR.Print();

		}

		/// <summary>
		/// Copies column "indice" into a new vector with matrix.Height entries. The index must be
		/// less than the matrix width.
		/// </summary>
		private VectorDefault GetVectorCol(MatrixDefault matrix,int indice)
		{
			// With an 8-row matrix and indice 1, the vector holds matrix[0,1] through matrix[7,1]
			// in row order.
			VectorDefault vector = new VectorDefault(matrix.Height);
			int i;
			for (i=0;i<matrix.Height;i++)
			{
				vector[i]=matrix[i,indice];
			}
			return vector;
		}
		private void menuItemResultConverge1CAA_Click(object sender, System.EventArgs e)
		{
			// Convergence of orders 1 to 3 maps to Matrix1CAA, Matrix2CAA and Matrix3CAA, which
			// mirrors the divergence handlers.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix1CAA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemResultConverge2CAA_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2CAA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemResultConverge3CAA_Click(object sender, System.EventArgs e)
		{
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix3CAA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemResultConvergePlan_Click(object sender, System.EventArgs e)
		{
		
		}
		
		private void menuItemResultAmbivalencence_Click(object sender, System.EventArgs e)
		{
			// Actor ambivalence uses Vector1EQ. In the tree, the "matrice" and "histo" nodes under
			// the ambivalence node use the same type.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Vector1EQ,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemResultObjectivePlanDistance_Click(object sender, System.EventArgs e)
		{
			// Net distances between objectives use Matrix2COO. In the tree, its "plan" is at index
			// 0 and its "graphe" at index 1.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2COO,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		
		}

		private void menuItemNewAtelier_Click(object sender, System.EventArgs e)
		{
			// A non-modal MDI child for adding one workshop participant to the current project.
			DialogUser frm = new DialogUser(project);
			frm.MdiParent = this;
			frm.Show();
		}

		private void menuItemUsersList_Click(object sender, System.EventArgs e)
		{
			// With no user list yet, this opens the list dialog without a project. Otherwise it
			// opens the list frame for the current project.
			if (project.UserList==null)
				project.WndOpen(WndType.DialogUserList,null);
			else
				project.WndOpen(WndType.DialogUserList,project);
		}

		private void menuItemSynthese_Click(object sender, System.EventArgs e)
		{
			// Opens the general summary window. The tree's summary node calls this handler
			// directly.
			project.WndOpen(WndType.DialogGeneralSummary,project);
		}
		#endregion
		
		#region Menu Windows Handler
		private void menuItemWindowsReduce_Click(object sender, System.EventArgs e)
		{
			// MdiChildren returns an array, and this loop minimizes every child in it.
			foreach (Form frm in this.MdiChildren)
				frm.WindowState = FormWindowState.Minimized;
		}

		private void menuItemWindowsCascade_Click(object sender, System.EventArgs e)
		{
			// LayoutMdi arranges the MDI child windows. The Window menu also lists them itself,
			// because MdiList is set in the designer.
			this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
		}

		private void menuItemMosaiqueVerticale_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
		}

		private void menuItemMosaiqueHorizontale_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
		}
		#endregion

		#region Help Menu Handler
		private void menuItemHelpHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the same help file that is used by the toolbar button and by the tree's help
			// node.
			Help.ShowHelp(this,_helpFile);
		}

		private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
		{
			// Modal About dialog. It is not an MDI child, so it blocks the main window until
			// closed.
			DialogAboutPeltatec dialogAbout = new DialogAboutPeltatec();
			dialogAbout.ShowDialog();
		}
		#endregion
		
		#region Handle Tree View click
		private void treeViewNavigation_DoubleClick(object sender, System.EventArgs e)
		{
			GraphAdaptator graphAdaptator=null;
			// Returns null for nodes that act directly (help, users, lists, summary, report), for
			// dialogs the user cancelled, and for nodes that match no label.
			graphAdaptator = HandleTreeViewClick(sender, e);

			if (graphAdaptator != null)
			{
				// The adaptor's data is adapted before its form is activated, so the form is up to
				// date when it comes to the front.
				graphAdaptator.adaptData();
				// Balance adaptors are never activated here. Every other adaptor's form is brought
				// to the front after its data is adapted.
				if (!graphAdaptator.GetType().ToString().StartsWith("Peltatec.GraphAdaptatorBalance"))
					graphAdaptator.FormGraphObject().Activate();
			}					
		}

		/// <summary>
		/// Maps the selected tree node to an action or to a graph adaptor, using only its displayed
		/// text. The branches are tested in order and the first match wins, so a label that equals
		/// an earlier label is handled by the earlier branch. The index into getGraphAdaptatorList
		/// picks the view: [0] is the matrix, [1] the histogram or plan, [2] the graph or balance,
		/// and [3] the plan for Matrix3MAO.
		/// </summary>
		private GraphAdaptator HandleTreeViewClick(object sender, System.EventArgs e)
		{
			GraphAdaptator graphAdaptator=null;
			string keyString;
			// Only the node's text is used. Two nodes with equal text under different parents are
			// told apart further down by looking at their parents.
			keyString = treeViewNavigation.SelectedNode.Text;

			// Opens the help file and returns null, because nothing is assigned to graphAdaptator
			// in this branch.
			if(_labelHashTable["treeViewHelp"].ToString()==keyString)
				Help.ShowHelp(this,_helpFile);
			else if(_labelHashTable["treeViewUser"].ToString()==keyString)
			{
				// Reuses the menu handler, so the tree and the menu open the user list in the same
				// way.
				this.menuItemUsersList_Click(sender, e);
			}
			else if(_labelHashTable["menuItemDataActor"].ToString()==keyString)
			{
				DataActorList();
			}
			else if(_labelHashTable["menuItemDataObjective"].ToString()==keyString)
			{
				DataObjectiveList();
			}
			else if(XmlLabelHandler.GetMsg("matriceMID")==keyString)
			{
				// Index 0 is the matrix view of the MID input matrix, the same data the Data
				// menu's MID entry edits.
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.MatrixMID)[0];
				return graphAdaptator;
			}
			else if(XmlLabelHandler.GetMsg("matrice2MAO")==keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2MAO)[0];
				return graphAdaptator;
				
			}
			else if(XmlLabelHandler.GetMsg("matriceMIDI")==keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.MatrixMIDI)[0];
				return graphAdaptator;
			}
			else if(XmlLabelHandler.GetMsg("planMID")==keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.VectorI)[0];
				return graphAdaptator;
			}
			else if(XmlLabelHandler.GetMsg("matriceBN")== keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.MatrixBN)[0];
				return graphAdaptator;
			}
			else if(XmlLabelHandler.GetMsg("matriceMMIDI")== keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.MatrixMA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMat1"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1MAO)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMatConv1"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1CAA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMatDiv1"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1DAA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMat2"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2MAOR)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewHisto2"].ToString() == keyString)
			{
				// Index 1 of Matrix2MAOR is its histogram. Index 0 is the matrix and index 2 the
				// balance.
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2MAOR)[1];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMatConv2"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2CAA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMatDiv2"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2DAA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMat3"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3MAO)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewHisto3"].ToString() == keyString)
			{
				// Matrix3MAO has four views. Index 1 is the histogram, index 2 the balance and
				// index 3 the factorial plan.
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3MAO)[1];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMatConv3"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3CAA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewMatDiv3"].ToString() == keyString)
			{
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3DAA)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["matrice"].ToString() == keyString)
			{
				// The ambivalence "matrice" node maps to Vector1EQ index 0, the same view as the
				// ambivalence menu item.
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Vector1EQ)[0];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewPlanAFC"].ToString() == keyString)
			{
				// The factorial plan exists only under relations of order 3, and it is the fourth
				// adaptor of Matrix3MAO.
				graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3MAO)[3];
				return graphAdaptator;
			}
			else if(_labelHashTable["vecteur"].ToString() == keyString)
			{
				// "vecteur" appears under several parents, so the grandparent, or for ambivalence
				// the parent, decides which vector is shown. If none matches, null is returned.
				if(treeViewNavigation.SelectedNode.Parent.Parent.Text == _labelHashTable["menuItemResultInfluence"].ToString())
				{
					// A "vecteur" node under the MIDI force-relation node has the MIDI influence
					// node as its grandparent, which selects VectorRStar index 0.
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.VectorRStar)[0];
				}
				else if(treeViewNavigation.SelectedNode.Parent.Parent.Text == _labelHashTable["menuItemResultInfluenceMMIDI"].ToString())
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.VectorQStar)[0];
				}
				else if(treeViewNavigation.SelectedNode.Parent.Text == _labelHashTable["menuItemResultAmbivalencence"].ToString())
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Vector1EQ)[0];
				}
				return graphAdaptator;
			}
			else if(_labelHashTable["histo"].ToString() == keyString)
			{
				// Same disambiguation as for "vecteur", but it takes index 1, the histogram view.
				if(treeViewNavigation.SelectedNode.Parent.Parent.Text == _labelHashTable["menuItemResultInfluence"].ToString())
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.VectorRStar)[1];
				}
				else if(treeViewNavigation.SelectedNode.Parent.Parent.Text == _labelHashTable["menuItemResultInfluenceMMIDI"].ToString())
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.VectorQStar)[1];
				}
				else if(treeViewNavigation.SelectedNode.Parent.Text == _labelHashTable["menuItemResultAmbivalencence"].ToString())
				{
					// The ambivalence "histo" node sits directly under the ambivalence node, whose
					// own parent is the MAO node. Both grandparent tests fail, and this parent
					// test picks Vector1EQ index 1.
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Vector1EQ)[1];
				}
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewBalance2"].ToString() == keyString)
			{
				// The balance view opens only after the selection dialog returns OK. Otherwise
				// null is returned and nothing is shown.
				DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2MAOR,this.project,XmlLabelHandler.GetMsg("Balance"));
				// Modal balance-selection dialog. On OK, the adaptor is returned, and the
				// double-click handler adapts its data but does not activate a balance form.
				if (rep.ShowDialog()==DialogResult.OK)
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2MAOR)[2];
				return graphAdaptator;
			}
			else if(_labelHashTable["treeViewBalance3"].ToString() == keyString)
			{
				DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix3MAO,this.project,XmlLabelHandler.GetMsg("Balance"));
				if (rep.ShowDialog()==DialogResult.OK)
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3MAO)[2];
				return graphAdaptator;
			}
			else if(_labelHashTable["plan"].ToString() == keyString)
			{
				// "plan" appears under many parents, so the parent's text chooses the matrix type.
				// For the two distance entries the plan is at index 0, and for the rest it is at
				// index 1.
				string parentName = treeViewNavigation.SelectedNode.Parent.Text;
				// Example: a "plan" node whose parent is the order 2 convergence node matches the
				// treeViewConv2 test and gets Matrix2CAA index 1.
				if(_labelHashTable["treeViewConv1"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1CAA)[1];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewDiv1"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1DAA)[1];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewConv2"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2CAA)[1];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewDiv2"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2DAA)[1];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewConv3"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3CAA)[1];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewDiv3"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3DAA)[1];
					return graphAdaptator;
				}
				else if (_labelHashTable["menuItemResultObjectivePlanDistance"].ToString()== parentName)
				{
					// Under the objective-distance node, the plan is Matrix2COO index 0, because
					// that type has no matrix view in the list.
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2COO)[0];
					return graphAdaptator;
				}
				else if (_labelHashTable["menuItemNetActors"].ToString()== parentName)
				{
					// Under the net actor-distance node, the plan is Matrix2CAADAA index 0, which
					// mirrors the objective-distance case.
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2CAADAA)[0];
					return graphAdaptator;
				}
				// A "plan" under a parent none of these tests expects gives null, so a
				// double-click on it does nothing.
				return null;
			}
			else if(_labelHashTable["graphe"].ToString() == keyString)
			{
				// For the distance entries the graph is at index 1, and for convergence and
				// divergence it is at index 2.
				string parentName = treeViewNavigation.SelectedNode.Parent.Text;
				// The distance types are tested first. Their graph is at index 1, while
				// convergence and divergence keep theirs at index 2.
				if (_labelHashTable["menuItemResultObjectivePlanDistance"].ToString()== parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2COO)[1];
					return graphAdaptator;
				}
				else if (_labelHashTable["menuItemNetActors"].ToString()== parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2CAADAA)[1];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewConv1"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1CAA)[2];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewConv2"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2CAA)[2];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewConv3"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3CAA)[2];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewDiv1"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix1DAA)[2];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewDiv2"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix2DAA)[2];
					return graphAdaptator;
				}
				else if(_labelHashTable["treeViewDiv3"].ToString() == parentName)
				{
					graphAdaptator = project.getGraphAdaptatorList(MatrixType.Matrix3DAA)[2];
					return graphAdaptator;
				}
				// A "graphe" node under an unexpected parent gives null, so nothing is shown.
				return null;
			}
			else if(_labelHashTable["menuItemSynthese"].ToString() == keyString)
			{
				// Opens the summary window through the menu handler and returns null, because
				// there is no adaptor to activate.
				this.menuItemSynthese_Click(sender, e);
				return null;
			}
			else if(_labelHashTable["treeViewEdit"].ToString() == keyString)
			{
				// Opens the report window and returns null.
				this.menuItemGenerateReport_Click(sender, e);
				return null;
			}
			// Spacer nodes and any other text that matches no label end here, so a double-click on
			// them does nothing.
			return null;
		}
		#endregion

		#region InactivateMenu
		/// <summary>
		/// The state with no project loaded: only New and Open are enabled. The Results menu is
		/// handled apart from this, through ActivateMenuResult and DisableMenuResult.
		/// </summary>
		public void InactivateMenu()
		{
			// The View and Help menus are not touched here, so they stay usable when no project is
			// open.
			menuItemEdition.Enabled= false;

			menuItemAffichage.Enabled=false;
			menuItemData.Enabled=false;
			// The Results menu is disabled here as well. ActivateMenu does not enable it again.
			menuItemResult.Enabled=false;
			menuItemSuivi.Enabled=false;
			menuItemWindows.Enabled=false;
			menuItemFileSave.Enabled=false;
			menuItemFileSaveAs.Enabled=false;
			menuItemGenerateReport.Enabled=false;
			menuItemFilePrint.Enabled=false;
			// menuItemFollow is the workshop-tracking menu shown in the main menu bar, so this is
			// what disables workshop tracking.
			menuItemFollow.Enabled = false;
			// The tree is disabled as a whole, so double-clicks cannot reach HandleTreeViewClick
			// while the project field is null.
			treeViewNavigation.Enabled = false;
			this.menuItemFileClose.Enabled = false;
			// Hiding the escape button also ends simulation mode for the save methods.
			buttonEscapeSimulation.Visible = false;
			menuItemSimulation.Enabled = false;
			toolBarButtonFilePrint.Enabled = false;
			toolBarButtonFileSave.Enabled = false;
			toolBarButtonDataActors.Enabled = false;
			toolBarButtonDataMatrixAA.Enabled = false;
			toolBarButtonDataMatrixAO.Enabled = false;
			toolBarButtonDataObjective.Enabled = false;
			// Only the ways to get a project, New and Open in both the menu and the toolbar, stay
			// enabled.
			menuItemFileNew.Enabled = true;
			menuItemFileOpen.Enabled= true;
			toolBarButtonFileNew.Enabled	= true;
			toolBarButtonFileOpen.Enabled	= true;
		}
		#endregion

		#region ActivateMenu
		/// <summary>
		/// The exact opposite of InactivateMenu, with one exception: this leaves the Results menu
		/// alone.
		/// </summary>
		public void ActivateMenu()
		{
			// Called after a successful New or Open. Every entry that needs a project is enabled,
			// and the Results menu is left as it is.
			menuItemEdition.Enabled=true;
			menuItemAffichage.Enabled=true;
			menuItemData.Enabled=true;
			menuItemSuivi.Enabled=true;
			menuItemWindows.Enabled=true;
			menuItemFileSave.Enabled=true;
			menuItemFileSaveAs.Enabled=true;
			menuItemGenerateReport.Enabled=true;
			menuItemFilePrint.Enabled=true;
			menuItemFollow.Enabled = true;
			treeViewNavigation.Enabled = true;
			this.menuItemFileClose.Enabled = true;
			// Simulation becomes available as soon as a project is open. Simulation_OK disables it
			// again while a simulation is running.
			menuItemSimulation.Enabled = true;
			toolBarButtonFilePrint.Enabled = true;
			toolBarButtonFileSave.Enabled = true;
			toolBarButtonDataActors.Enabled = true;
			toolBarButtonDataMatrixAA.Enabled = true;
			toolBarButtonDataMatrixAO.Enabled = true;
			toolBarButtonDataObjective.Enabled = true;
			// New and Open are disabled while a project is open, so only one project can be loaded
			// at a time.
			menuItemFileNew.Enabled		= false;
			menuItemFileOpen.Enabled	= false;
			toolBarButtonFileNew.Enabled	= false;
			toolBarButtonFileOpen.Enabled	= false;

		}
		#endregion

		#region ActivateMenuResult
		/// <summary>
		/// Enables the whole Results menu. ActivateMenu never does this, so after a project opens,
		/// Results stays disabled until this is called.
		/// </summary>
		public void ActivateMenuResult()
		{
			menuItemResult.Enabled=true;
		}

		#endregion

		#region DisableMenuResult
		/// <summary>
		/// Disables the Results menu again, leaving every other menu as it is.
		/// </summary>
		public void DisableMenuResult()
		{
			menuItemResult.Enabled=false;
		}
		#endregion

		#region File Menu Handler
		/// <summary>
		/// Builds a candidate project and adopts it only if the name dialog returns OK. On Cancel
		/// or an exception, the current project, which may be null, is returned unchanged.
		/// </summary>
		public Project FileNewProject()
		{
			try
			{

				// The candidate project is built with this form as its owner. It replaces the
				// project field only after the user confirms.
				Project testProject=new Project(this);
				DialogProjectName DlgProjectName = new  DialogProjectName(testProject);
				// Modal, with this form as owner. The result is then read from the dialog's Result
				// property.
				DlgProjectName.ShowDialog(this);
				if (DlgProjectName.Result == DialogResult.Cancel)
					return project;
				if (DlgProjectName.Result == DialogResult.OK)
				{
					// While a project is open, New and Open stay disabled, so the user must close
					// the current project first.
					menuItemFileNew.Enabled		= false;	menuItemFileOpen.Enabled	= false;
					// ActivateMenu also disables New and Open, so the two assignments above it are
					// repeated there.
					this.ActivateMenu();
					project=testProject;
					// The typed name becomes the project name and also goes into the window title.
					project.ProjectName = DlgProjectName.InputText;
					this.Text = "Peltatec  -  "+project.ProjectName;
				} 
			}
			catch(Exception)
			{
			}

			// The field is returned, not the local candidate, so callers get the new project on OK
			// and the previous one otherwise.
			return project;

		}

		/// <summary>
		/// The prompt to save changes appears only after a file has been chosen. Cancel at that
		/// prompt leaves the current project open.
		/// </summary>
		public void FileOpenProject()
		{
			// The filter and the start directory are reset before each dialog, so the dialog
			// always opens in the program folder.
			openFileDialog.Filter="Fichiers xml (*.xml)|*.xml";
			openFileDialog.InitialDirectory=Application.StartupPath;
			if ( openFileDialog.ShowDialog() == DialogResult.OK ) 
			{
				try
				{
					if(project!=null && project.HasChanged) 
					{
						DialogResult result = ConfirmationAsk();
						if( result == DialogResult.Yes)
							FileSaveProject();
						else if(result == DialogResult.Cancel)
							return;
					}
					// LoadFile replaces the project only if the new file loads.
					LoadFile(openFileDialog.FileName);
				}
				catch(Exception e)
				{
					// Any exception during the prompt or the load is shown as a file-format error,
					// with the full exception text.
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurFichierFormat")+" : "+e.ToString(),XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			} 
		}

		/// <summary>
		/// Once the user confirms, all child windows are closed and the project is dropped. The
		/// menus then go back to the state they have with no project open.
		/// </summary>
		public bool FileCloseCurrentProject()
		{
			if(AskForQuit())
			{
				// Closed from the last index down, because each Close removes a window from
				// MdiChildren, which is read again on each pass.
				for ( int i = this.MdiChildren.Length - 1; i >= 0; i-- )
				{
					this.MdiChildren[i].Close();
				}
				// Setting the field to null is what marks the no-project state. InactivateMenu
				// then makes sure no enabled entry dereferences it.
				project = null;
				this.InactivateMenu();
				return true;
			}
			return false;
		}
		#endregion

		#region Common File Access Functions
		private DialogResult ConfirmationAsk()
		{
			// A three-way prompt. Callers treat Yes as save, No as discard and Cancel as stop.
			DialogConfirmation dlgConf = new DialogConfirmation(XmlLabelHandler.GetMsg("Record"),
				XmlLabelHandler.GetMsg("Record.ValidateAsk"),_copyright);
			dlgConf.ShowDialog(this);
			// Returns the DialogResult the dialog set when it closed.
			return dlgConf.DialogResult;
		}

		/// <summary>
		/// The new project is built and checked before the current one is replaced. If loading
		/// fails, the open project and its windows are left untouched.
		/// </summary>
		private void LoadFile(string fileName)
		{
			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
			// The Project constructor loads the file itself, and LoadFailed reports whether that
			// worked.
			Project testProject = new Project(fileName,this);
			
		
			if( testProject.LoadFailed)
			{
				this.Cursor=System.Windows.Forms.Cursors.Default;
				return;
			}
			this.ActivateMenu();
			// Closes the old child windows before the switch, since they refer to the previous
			// project. The loop goes backwards by index.
			for ( int i = this.MdiChildren.Length - 1; i >= 0; i-- )
			{
				this.MdiChildren[i].Close();
			}
			// The switch happens only after the old windows are closed and the new project has
			// loaded.
			project = testProject;
			this.ActivateMenu();
			this.statusBar.Text = fileName +"  - "+_copyright;
			this.Text = "Peltatec   -   "+project.ProjectName;
			this.Cursor=System.Windows.Forms.Cursors.Default;
			
		}

		/// <summary>
		/// Returns false only if the user cancels. Yes saves first, and No drops the unsaved
		/// changes.
		/// </summary>
		private bool AskForQuit()
		{
			// A project with no unsaved changes, or no project at all, is closed without asking.
			if(project!=null && project.HasChanged)
			{
				DialogResult result = ConfirmationAsk();
				if ( result == DialogResult.Yes)
				{
					// For an untitled project this goes through Save As. If the user cancels
					// there, FileName stays empty and the check below keeps the project open.
					FileSaveProject();
					// A Save As cancelled or a save that failed keeps the project open
					if (project.FileName=="" || project.HasChanged)
						return false;
				}
				else if(result == DialogResult.Cancel)
					return false;
			}
			// True means the caller may close the project or quit.
			return true;
		}

		/// <summary>
		/// In simulation mode, or for a project that was never saved, this always goes through Save
		/// As. Otherwise it writes to the current file name. Save errors are shown to the user and
		/// not rethrown.
		/// </summary>
		public void FileSaveProject()
		{
			
			// Example: a project loaded from a file has a non-empty FileName, so outside
			// simulation it is saved in place. An untitled project, or any project in simulation
			// mode, goes through Save As.
			if(project.FileName=="" || buttonEscapeSimulation.Visible)
			{
				// The "SimulationMode" reminder is shown before the Save As dialog, so the user
				// knows the original file will not be overwritten.
				if (buttonEscapeSimulation.Visible)
					MessageBox.Show(this,XmlLabelHandler.GetMsg("SimulationMode"),XmlLabelHandler.GetMsg("Remind"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);	
				FileSaveProjectAs();				
				return;
			}	
			try 
			{
                this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
				// Writes to the current file name. The project's changed state is left to
				// SaveFile.
				project.SaveFile(project.FileName);
				this.Cursor=System.Windows.Forms.Cursors.Default;				
			}
			catch(Exception weException)
			{
				// Shows the full exception text, stack included, and leaves the project open.
				MessageBox.Show(weException.ToString(), XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// For an untitled project this only proposes ProjectName + ".xml" and shows the dialog.
		/// The actual write happens in the FileOk handler of the dialog that is passed in.
		/// </summary>
		public void FileSaveProject(SaveFileDialog saveFileDialog)
		{
			// Example: for an untitled project named "Etude", the dialog proposes "Etude.xml". The
			// write then happens in the dialog's own FileOk handler.
			if(project.FileName=="")
			{
				saveFileDialog.FileName = project.ProjectName+".xml";
				// The dialog's result is not checked here. Whether anything is written depends
				// only on the FileOk handler.
				saveFileDialog.ShowDialog();
				return;
			}	
			try 
			{
				// In simulation mode even a titled project goes through Save As.
				if (buttonEscapeSimulation.Visible) FileSaveProjectAs();
				else project.SaveFile(project.FileName);
			}
			catch(Exception weException)
			{
				MessageBox.Show(weException.ToString(),  XmlLabelHandler.GetMsg("Erreur"),MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}
	
		/// <summary>
		/// After a successful Save As, the project takes the new file name and is marked unchanged.
		/// Saving like this also ends simulation mode.
		/// </summary>
		public void FileSaveProjectAs() 
		{
			// On OK, saveFileDialog_FileOk has already written the file once before ShowDialog
			// returns.
			if ( this.saveFileDialog.ShowDialog() == DialogResult.OK ) 
			{
				this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
				// Writes to the chosen path. The changed flag checked next decides whether the
				// project adopts that path.
				this.project.SaveFile(this.saveFileDialog.FileName);
				// A failed save has shown its error and left the project changed; the project then
				// keeps its file name.
				if (project.HasChanged) { this.Cursor=System.Windows.Forms.Cursors.Default; return; }
				// The project takes the new path, so later plain saves go to this file.
				project.FileName=saveFileDialog.FileName;
				project.HasChanged=false;
				this.Cursor=System.Windows.Forms.Cursors.Default;
				// Read through the public property. A Save As made in simulation mode ends
				// simulation mode, so the simulated data becomes the project saved under the new
				// name.
				if (this.ButtonEscapeSimulation.Visible) 
					this.SimulationEnded();
			}
		}

		/// <summary>
		/// Printing opens the report frame with its third argument set to true, which is the same
		/// call the Print menu item makes.
		/// </summary>
		public void FilePrintCourantWindows(PrintDialog printDialog)
		{
			// Opens the report window in print mode, exactly as menuItemFilePrint_Click does.
			project.WndOpen(WndType.DialogGenerate, project,true);
		}

		#endregion

		#region Common Data Handler
		/// <summary>
		/// The project name and the window title change only when the dialog returns OK. Exceptions
		/// are swallowed here.
		/// </summary>
		public void DataProjectName()
		{
			try 
			{
				// Opens the rename dialog on the current project. FileNewProject uses the same
				// dialog on a candidate project.
				DialogProjectName DlgProjectName = new  DialogProjectName(project);
				DlgProjectName.ShowDialog(this);
				// This checks the dialog's DialogResult, while FileNewProject checks the dialog's
				// Result property.
				if ( DlgProjectName.DialogResult == DialogResult.OK)
				{
					this.project.ProjectName = DlgProjectName.InputText;
					this.Text = "Peltatec  -  "+this.project.ProjectName;
				}
			}
			catch(Exception)
			{
			}
		}
		
		public void DataNewActor()
		{
			try
			{
				// A non-modal MDI child for entering one actor. Any exception while opening it is
				// swallowed.
				DialogActor frm = new DialogActor(project);
				frm.MdiParent = this;
				frm.Show();
			}
			catch(Exception)
			{
			}


		}

		public void DataActorList()
		{
			try
			{
				// Opens the actor list through the project's window manager. The toolbar and the
				// tree's Actors node both come here.
				project.WndOpen(WndType.DialogActorList, project);
				
			}
			catch(Exception)
			{
			}

		}

		public void DataObjectiveNew()
		{
			try
			{
				// A non-modal MDI child for entering one objective, with exceptions swallowed as
				// in DataNewActor.
				DialogObjective frm = new DialogObjective(this.project);
				frm.MdiParent = this;
				frm.Show();
			}
			catch(Exception)
			{
			}
		}
		
		public void DataObjectiveList()
		{
			try
			{
				// Opens the objective list. The toolbar and the tree's Objectives node both come
				// here.
				project.WndOpen(WndType.DialogObjectiveList, project);
				
			}
			catch(Exception)
			{
			}

		}
		#endregion

		#region  Public properties

		/// <summary>
		/// The setter changes the path used by Help.ShowHelp. helpProvider.HelpNamespace keeps the
		/// path set in the constructor.
		/// </summary>
		public string HelpFile
		{
			get
			{
				return _helpFile;
			}
			set
			{
				_helpFile = value;
			}
		}
		/// <summary>
		/// The setter only replaces the field. InterfaceHelp.HelpP and the controls already set up
		/// in the designer keep the old provider.
		/// </summary>
		public HelpProvider Hprovider
		{
			get
			{
				return helpProvider;
			}
			set
			{
				helpProvider= value;
			}
		}
		/// <summary>
		/// The language-specific report file path, for use by code outside this form.
		/// </summary>
		public string ReportFile
		{
			get
			{
				return _reportFile;
			}
			set
			{
				_reportFile = value;
			}
		}
		/// <summary>
		/// The language-specific document template path. SetLanguageProperties gives it a
		/// language-specific name for English and Spanish.
		/// </summary>
		public string TemplateFile
		{
			get
			{
				return _templateFile;
			}
			set
			{
				_templateFile = value;
			}
		}
		/// <summary>
		/// The language-specific schema path, for use by code outside this form.
		/// </summary>
		public string XsdFile
		{
			get
			{
				return _xsdFile;
			}
			set
			{
				_xsdFile = value;
			}
		}
		/// <summary>
		/// Gives other code direct access to the New item, for example to change its Enabled state.
		/// Assigning a new item replaces only the field and not the entry in the main menu.
		/// </summary>
		public MenuItem MenuFileNew
		{
			get
			{
				return menuItemFileNew;
			}
			set
			{
				menuItemFileNew = value;
			}
		}
		/// <summary>
		/// The same as MenuFileNew, for the Open item.
		/// </summary>
		public MenuItem MenuFileOpen
		{
			get
			{
				return menuItemFileOpen;
			}
			set
			{
				menuItemFileOpen = value;
			}
		}
		/// <summary>
		/// FileSaveProjectAs reads the simulation-mode flag through this property. Replacing the
		/// button would detach the flag from the control shown on the form.
		/// </summary>
		public Button ButtonEscapeSimulation
		{
			get
			{
				return buttonEscapeSimulation;
			}
			set
			{
				buttonEscapeSimulation = value;
			}
		}
		#endregion		

		/// <summary>
		/// Cancelling the save prompt keeps the application open.
		/// </summary>
		private void Peltatec_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs for every close of the main window, including Quit and the window's close
			// button, so unsaved changes are always offered for saving.
			if(!AskForQuit())
				e.Cancel = true;			
		}

		private void menuItemNetActors_Click(object sender, System.EventArgs e)
		{
			// Net distances between actors use Matrix2CAADAA. The tree's "plan" and "graphe" nodes
			// under this entry use indices 0 and 1.
			DialogRepresentationSelection rep = new DialogRepresentationSelection(MatrixType.Matrix2CAADAA,this.project);
			rep.ShowDialog();
			if (rep.DialogResult == DialogResult.OK)
			{
				rep.AdaptData();
			}		

		}

		#region Private data

		/// <summary>
		/// Sets the language used for the splash screen and for every data file path. It must be
		/// one of the four names handled by SetLanguageProperties and Main.
		/// </summary>
		static  string _language="English";
		#endregion
	}
}
