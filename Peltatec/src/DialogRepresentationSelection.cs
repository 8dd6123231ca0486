/*
 * Lets the user choose how a project's matrix data is drawn and set display options for that
 * drawing, then writes those options back into the adaptor classes that render it. Construction
 * builds the controls, loads localized captions and title-combo items, and then takes one of two
 * routes. The matrix-type route lists every adaptor for that matrix type and loads their saved
 * options. The adaptor route reads only the options of the adaptor it is given. The five option
 * panels share one spot on the form, and the panel shown is picked by comparing the representation
 * name with localized messages. On OK, ApplyChanges resolves the adaptor, SelectDrawing dispatches
 * on the text in textBoxRepresentation, and the Draw methods write the options, most of them
 * static members of the adaptor classes, before re-adapting every open window of that kind.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace Peltatec
{
	/// <summary>
	/// Représente la boite de dialogue permettant de choisir tel ou tel mode de représentation graphique.
	/// </summary>
	public class DialogRepresentationSelection : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxMatrix;
		private System.Windows.Forms.ComboBox comboBoxChooseAdaptator;
		private System.Windows.Forms.TextBox textBoxComment;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Per-kind fonts that the font buttons edit and the Draw methods write back. Each starts
		/// at 8-point Times New Roman and is replaced when an adaptor's font is loaded.
		/// </summary>
		private Font _planFont=new Font("Times New Roman",8);
		private Font _histoFont=new Font("Times New Roman",8);
		private Font _matrixFont=new Font("Times New Roman",8);
		private Font _graphFont=new Font("Times New Roman",8);
		private Font _balanceFont=new Font("Times New Roman",8);
		/// <summary>
		/// Il s'agit du type de matrice associée à l'affichage graphique.
		/// </summary>
		private MatrixType _matrixType;
		/// <summary>
		/// Référence vers l'objet associé au matrice.
		/// </summary>
		private Project _project;
		/// <summary>
		/// Liste de adaptateurs permettant de lier la structure des données à leurs diverses représentations graphiques.
		/// </summary>
		private GraphAdaptatorList _adaptatorList;
		/// <summary>
		/// Localized captions keyed by control name. GetLabels replaces this empty table with the
		/// one for this form's type.
		/// </summary>
		private Hashtable _labelHashTable = new Hashtable();
		private System.ComponentModel.Container components=null;
		private System.Windows.Forms.GroupBox groupBoxRepresentation;
		private System.Windows.Forms.CheckBox checkBoxInterlaced;
		private System.Windows.Forms.Label labelIntituléRow;
		private System.Windows.Forms.ComboBox comboBoxTitleRow;
		private System.Windows.Forms.ComboBox comboBoxTitleColumn;
		private System.Windows.Forms.Label labelIntituléColumn;
		private System.Windows.Forms.GroupBox groupBoxBalance;
		private System.Windows.Forms.ComboBox comboBoxLongTitle;
		private System.Windows.Forms.Label labelTitleLong;
		private System.Windows.Forms.CheckBox checkBoxAntiAliasing;
		private System.Windows.Forms.ComboBox comboBoxObjectives;
		private System.Windows.Forms.Label labelObjectif;
		private System.Windows.Forms.GroupBox groupBoxHisto;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxPlan;
		private System.Windows.Forms.CheckBox checkBoxGrid;
		private System.Windows.Forms.CheckBox checkBoxHistoGrille;
		private System.Windows.Forms.CheckBox checkBoxHistoLinks;
		private System.Windows.Forms.CheckBox checkBoxHistoAliasing;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxHisto;
		private System.Windows.Forms.ComboBox comboBoxLibeléLong;
		private System.Windows.Forms.CheckBox checkBoxAnticren;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxRepresentation;
		private System.Windows.Forms.CheckBox checkBoxPlanBounds;
		private System.Windows.Forms.CheckBox checkBoxShadows;
		private System.Windows.Forms.CheckBox checkBoxLabelBorder;
		private System.Windows.Forms.Button buttonPlanFont;
		private System.Windows.Forms.FontDialog fontDialog;
		/// <summary>
		/// Set only by the adaptor constructors. When it is true, DrawBalance changes an existing
		/// objective instead of adding one.
		/// </summary>
		private bool _formExists;
		private System.Windows.Forms.CheckBox checkBoxShowLegend;
		private System.Windows.Forms.Button buttonBalanceFont;
		private System.Windows.Forms.Button buttonMatrixFont;
		private System.Windows.Forms.Button buttonHistoFont;
		/// <summary>
		/// The adaptor type name with the namespace and the shared prefix stripped, for example
		/// Histo. InitInterface tests it with StartsWith.
		/// </summary>
		private string _type;
		/// <summary>
		/// Written only by the BalanceObjectiveIndex setter, and passed as the first argument to
		/// ObjectiveChange.
		/// </summary>
		private int _objectiveIndex;
		/// <summary>
		/// The adaptor given to the adaptor constructors. It stays null on the matrix-type route,
		/// where ApplyChanges looks the adaptor up by name instead.
		/// </summary>
		private GraphAdaptator _adaptator;
		private System.Windows.Forms.GroupBox groupBoxGraphes;
		private System.Windows.Forms.Button buttonFontGraph;
		private System.Windows.Forms.CheckBox checkBoxShadowsGraph;
		private System.Windows.Forms.CheckBox checkBoxBorderGraph;
		private System.Windows.Forms.CheckBox checkBoxAnticrenGraph;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxLibelleLongGraph;
		private System.Windows.Forms.CheckBox checkBoxGraphWeights;
		private System.Windows.Forms.ComboBox comboBoxGraphPercent;
		private System.Windows.Forms.CheckBox checkBoxPlanCut;
		private System.Windows.Forms.Label labelPercent;
		/// <summary>
		/// When true, the drawing comes from textBoxRepresentation or _adaptator rather than from
		/// the combo index. Every public constructor sets it except the matrix-type-and-project
		/// one.
		/// </summary>
		private bool _directAccess;

		/// <summary>
		/// Title display modes. The Draw methods map the longLabel message to the first value and
		/// shortLabel to the second, and any other combo text falls through to
		/// numberRepresentation.
		/// </summary>
		public enum RepresentationType {longRepresentation, shortRepresentation, numberRepresentation};

		/// <summary>
		/// Constructor.
		/// </summary>
		private DialogRepresentationSelection()
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent because it writes to the controls it creates. It
			// must also precede the public constructors' item selection, because it is what fills
			// the title combos.
			GetLabels();

			// Reads the "this" caption key. A missing key yields null, and calling ToString on it
			// throws.
			InterfaceHelp.DynamicHelp(this,_labelHashTable["this"].ToString());
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="matrixType">Type de la matrice.</param>
		/// <param name="project">Référence vers le projet associé à la matrice.</param>
		public DialogRepresentationSelection(MatrixType matrixType, Project project) : this()
		{
			// Vector matrix types lose the Numero choice for columns. The item exists only because
			// GetLabels ran in the chained constructor.
			if( matrixType == MatrixType.Vector1EQ || 
				matrixType == MatrixType.VectorQStar|| matrixType == MatrixType.VectorRStar	)
			{
				comboBoxTitleColumn.Items.Remove(XmlLabelHandler.GetMsg("Numero"));
			}
			_matrixType			= matrixType;
			_project			= project;

			// Relies on _project and _matrixType being set just above.
			fillComboBoxAdptators();

			// With a single representation available, the read-only text box replaces the combo.
			// An empty adaptor list keeps the combo visible and empty.
			if(comboBoxChooseAdaptator.Items.Count == 1) // si il y aucune autre représentation possible on met en readOnly le combobox
			{
				comboBoxChooseAdaptator.Visible = false;
				textBoxRepresentation.Visible	= true;
				textBoxRepresentation.Text		= comboBoxChooseAdaptator.Items[0].ToString();
				// Keeps the combo text and index on the sole adaptor so that index-based lookups
				// in ApplyChanges and AdaptData reach it.
				comboBoxChooseAdaptator.Text	= textBoxRepresentation.Text;
				comboBoxChooseAdaptator.SelectedIndex			= 0;
			}
			else
			{
				// With several adaptors the user picks in the combo, and its SelectedIndexChanged
				// handler fills the text box, description and panel.
				textBoxRepresentation.Visible = false;
				comboBoxChooseAdaptator.Visible = true;
			}
			// valeurs par défaut
			comboBoxLongTitle.SelectedIndex				= comboBoxLongTitle.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel"));
			// Every title combo starts on the short label. IndexOf gives -1, which clears the
			// selection, if the item is absent. SetAllOptions below may overwrite these values.
			comboBoxTitleColumn.SelectedIndex			= comboBoxTitleColumn.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel"));
			comboBoxTitleRow.SelectedIndex				= comboBoxTitleRow.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel"));
			comboBoxLibeléLong.SelectedIndex			= comboBoxLibeléLong.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel"));
			comboBoxLibelleLongGraph.SelectedIndex		= comboBoxLibelleLongGraph.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel"));

			// Uses the name in the text box. On the multi-adaptor route that name was written by
			// the SelectedIndexChanged event that fired when fillComboBoxAdptators selected index
			// 0.
			InitsTheGoodFonts(this.textBoxRepresentation.Text);
			// Loads the saved options of every adaptor for this matrix type into all panels, not
			// just the visible one, so switching representation in the combo shows their values.
			SetAllOptions();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="matrixType">Type de la matrice.</param>
		/// <param name="project">Référence vers le projet associé à la matrice.</param>
		/// <param name="representationType">Type de la représentation.</param>
		public DialogRepresentationSelection(MatrixType matrixType, Project project, string representationType):this(matrixType,project)
		{
			// Runs after the matrix-type constructor has filled combos and options. It then fixes
			// the representation to a given name and hides the chooser.
			_directAccess						= true;

			textBoxRepresentation.Visible		= true;
			comboBoxChooseAdaptator.Visible		= false;
			textBoxRepresentation.Text			= representationType;

			// The panel is chosen by equality with the localized names, so a name matching none
			// hides every panel. The description is only replaced when an adaptor of that exact
			// name exists.
			ShowTheGoodInterface(textBoxRepresentation.Text);
			ShowTheGoodDescription(textBoxRepresentation.Text);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="adaptator">Référence vers l'adaptateur.</param>
		public DialogRepresentationSelection(GraphAdaptator adaptator):this()
		{
			// The full type name, such as Peltatec.GraphAdaptatorHisto. Its last dot marks the end
			// of the namespace.
			_type = adaptator.GetType().ToString();
			int commaIndex = _type.LastIndexOf('.');

			// These flags send ApplyChanges to _adaptator and make DrawBalance call
			// ObjectiveChange rather than ObjectiveAdd.
			_formExists			= true;
			_directAccess		= true;
			_adaptator			= adaptator;
			
			try
			{
				// Skips the dot and the 14 characters of "GraphAdaptator" that every adaptor type
				// name shares. For example, "Peltatec.GraphAdaptatorHisto" gives "Histo", which
				// InitInterface then matches with StartsWith.
				_type = _type.Substring(commaIndex+15,(_type.Length - commaIndex -15));

			}
			catch
			{
				//ce cas ne devrait pas se produire!!
			}
			// Fills the visible panel from _adaptator and the static options of its class, and
			// sets the text box that SelectDrawing later tests.
			InitInterface();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="adaptator">Référence vers l'adaptateur.</param>
		/// <param name="project">Référence vers le projet associé à la matrice.</param>
		public DialogRepresentationSelection(GraphAdaptator adaptator,Project project):this()
		{
			// Same as the one-argument adaptor constructor, plus _project, which the Draw methods
			// walk to refresh open windows.
			_type = adaptator.GetType().ToString();
			int commaIndex = _type.LastIndexOf('.');

			_formExists			= true;
			_directAccess		= true;
			_adaptator			= adaptator;
			_project			= project;

			try
			{
				// Strips the namespace and the "GraphAdaptator" prefix (1 + 14 = 15 characters).
				// For example, "Peltatec.GraphAdaptatorPlan" gives "Plan". If the type name is
				// shorter, Substring throws, and the catch leaves _type as the full name, so no
				// option panel matches.
				_type = _type.Substring(commaIndex+15,(_type.Length - commaIndex -15));

			}
			catch
			{
				//ce cas ne devrait pas se produire!!
			}
			// Reads options only from the adaptor and its class, so _matrixType plays no part on
			// this route.
			InitInterface();
		}

        // METIER 3

        #region internationalisation

        private void GetLabels()
        {
            // The table is keyed by this form's full type name. Every key read below must exist,
            // or ToString on the null that Hashtable returns will throw.
            _labelHashTable = XmlLabelHandler.GetClassHashTable(this.GetType().ToString());

            this.Text = this._labelHashTable["this"].ToString();

            this.groupBoxRepresentation.Text = this._labelHashTable["groupBoxRepresentation"].ToString();
            this.labelComment.Text = this._labelHashTable["labelComment"].ToString();

            // Matrix
            this.groupBoxMatrix.Text = this._labelHashTable["groupBoxMatrix"].ToString();
            this.labelIntituléRow.Text = this._labelHashTable["labelIntituléRow"].ToString();
            this.labelIntituléColumn.Text = this._labelHashTable["labelIntituléColumn"].ToString();
            // This key is buttonFontMatrix, which is not the same as the control name
            // buttonMatrixFont.
            this.buttonMatrixFont.Text = this._labelHashTable["buttonFontMatrix"].ToString();
            this.checkBoxShowLegend.Text = this._labelHashTable["checkBoxShowLegend"].ToString();
            this.checkBoxInterlaced.Text = this._labelHashTable["checkBoxInterlaced"].ToString();

            // Histo
            this.groupBoxHisto.Text = this._labelHashTable["groupBoxHisto"].ToString();
            this.checkBoxHistoLinks.Text = this._labelHashTable["checkBoxHistoLinks"].ToString();
            this.checkBoxHistoGrille.Text = this._labelHashTable["checkBoxHistoGrille"].ToString();
            this.checkBoxHistoAliasing.Text = this._labelHashTable["checkBoxHistoAliasing"].ToString();
            this.buttonHistoFont.Text = this._labelHashTable["buttonHistoFont"].ToString();
            this.label3.Text = this._labelHashTable["label3"].ToString();

            // Balance
            this.groupBoxBalance.Text = this._labelHashTable["groupBoxBalance"].ToString();
            this.labelTitleLong.Text = this._labelHashTable["labelTitleLong"].ToString();
            this.buttonBalanceFont.Text = this._labelHashTable["buttonBalanceFont"].ToString();
            this.labelObjectif.Text = this._labelHashTable["labelObjectif"].ToString();
            this.checkBoxAntiAliasing.Text = this._labelHashTable["checkBoxAntiAliasing"].ToString();

            // Plan
            this.groupBoxPlan.Text = this._labelHashTable["groupBoxPlan"].ToString();
            this.label1.Text = this._labelHashTable["label1"].ToString();
            this.buttonPlanFont.Text = this._labelHashTable["buttonPlanFont"].ToString();
            this.checkBoxShadows.Text = this._labelHashTable["checkBoxShadows"].ToString();
            this.checkBoxGrid.Text = this._labelHashTable["checkBoxGrid"].ToString();
            this.checkBoxAnticren.Text = this._labelHashTable["checkBoxAnticren"].ToString();
            this.checkBoxLabelBorder.Text = this._labelHashTable["checkBoxLabelBorder"].ToString();
            this.checkBoxPlanBounds.Text = this._labelHashTable["checkBoxPlanBounds"].ToString();
            this.checkBoxPlanCut.Text = this._labelHashTable["checkBoxPlanCut"].ToString();

            //Graph
            this.groupBoxGraphes.Text = this._labelHashTable["groupBoxGraphes"].ToString();
            this.label2.Text = this._labelHashTable["label2"].ToString();
            this.buttonFontGraph.Text = this._labelHashTable["buttonFontGraph"].ToString();
            this.checkBoxAnticrenGraph.Text = this._labelHashTable["checkBoxAnticrenGraph"].ToString();
            this.checkBoxShadowsGraph.Text = this._labelHashTable["checkBoxShadowsGraph"].ToString();
            this.checkBoxBorderGraph.Text = this._labelHashTable["checkBoxBorderGraph"].ToString();
            this.checkBoxGraphWeights.Text = this._labelHashTable["checkBoxGraphWeights"].ToString();
            this.labelPercent.Text = this._labelHashTable["labelPercent"].ToString();
               
            // buttons
            this.buttonOk.Text = this._labelHashTable["buttonOK"].ToString();
            this.buttonCancel.Text = this._labelHashTable["buttonCancel"].ToString();

            //comboBox
            SetComboBoxLabels();
        }

        /// <summary>
        /// Each title combo receives the same three localized items in the order long, short,
        /// Numero. Later code finds items by text through IndexOf or Text, so the order only
        /// affects what the user sees.
        /// </summary>
        private void SetComboBoxLabels()
        {
            // matrix
            this.comboBoxTitleColumn.Items.AddRange(new Object[] {
            XmlLabelHandler.GetMsg("longLabel"),
            XmlLabelHandler.GetMsg("shortLabel"),
            XmlLabelHandler.GetMsg("Numero")});

            this.comboBoxTitleRow.Items.AddRange(new Object[] {
            XmlLabelHandler.GetMsg("longLabel"),
            XmlLabelHandler.GetMsg("shortLabel"),
            XmlLabelHandler.GetMsg("Numero")});

            // balance
            this.comboBoxLongTitle.Items.AddRange(new Object[] {
            XmlLabelHandler.GetMsg("longLabel"),
            XmlLabelHandler.GetMsg("shortLabel"),
            XmlLabelHandler.GetMsg("Numero")});

            // histo
            this.comboBoxHisto.Items.AddRange(new Object[] {
            XmlLabelHandler.GetMsg("longLabel"),
            XmlLabelHandler.GetMsg("shortLabel"),
            XmlLabelHandler.GetMsg("Numero")});

            // carto
            this.comboBoxLibeléLong.Items.AddRange(new Object[] {
            XmlLabelHandler.GetMsg("longLabel"),
            XmlLabelHandler.GetMsg("shortLabel"),
            XmlLabelHandler.GetMsg("Numero")});

            // graphe
            this.comboBoxLibelleLongGraph.Items.AddRange(new Object[] {
            XmlLabelHandler.GetMsg("longLabel"),
            XmlLabelHandler.GetMsg("shortLabel"),
            XmlLabelHandler.GetMsg("Numero")});
        }
        #endregion



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so the field keeps its null
				// initializer and only the base disposal does work.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Copies the stored options of each adaptor for _matrixType into its panel through the
		/// Set*Options methods. The as-casts pick the kind, and an adaptor matching no kind is
		/// skipped. Matrix, plan, graph and histogram values come from static members, so every
		/// adaptor of those kinds gives the same values. Balance values come from the instance, so
		/// when several balance adaptors exist, the last one in the list decides the panel.
		/// </summary>
		public void SetAllOptions()
		{
			foreach (GraphAdaptator theAdaptator in _project.getGraphAdaptatorList(_matrixType))
			{
				GraphAdaptatorDataGrid	theDataAdaptator	= theAdaptator as GraphAdaptatorDataGrid;
				GraphAdaptatorBalance	balanceAdaptator	= theAdaptator as GraphAdaptatorBalance;
				GraphAdaptatorHisto		histoAdaptator		= theAdaptator as GraphAdaptatorHisto;
				GraphAdaptatorPlan		adaptatorPlan		= theAdaptator as GraphAdaptatorPlan;
				GraphAdaptatorGraph		adaptatorGraph		= theAdaptator as GraphAdaptatorGraph;

				if (theDataAdaptator != null)
				{
					SetMatrixOptions(GraphAdaptatorDataGrid.Alternating,GraphAdaptatorDataGrid.LongTitleColumn,GraphAdaptatorDataGrid.LongTitleRow,GraphAdaptatorDataGrid.ShowLegend,GraphAdaptatorDataGrid.Font);
				}
				if (adaptatorPlan != null)
				{
					// UseCut is read from this adaptor instance, while the other plan options are
					// shared class-wide.
					SetPlanOptions(GraphAdaptatorPlan.HighQuality,GraphAdaptatorPlan.LongTitle,GraphAdaptatorPlan.ShowGrid,GraphAdaptatorPlan.ShowLabelBorder,adaptatorPlan.UseCut,GraphAdaptatorPlan.ShowPlanBounds,GraphAdaptatorPlan.ShowShadows,GraphAdaptatorPlan.Font);
				}
				if (adaptatorGraph != null)
				{
					SetGraphOptions(GraphAdaptatorGraph.HighQuality,GraphAdaptatorGraph.LongTitle,GraphAdaptatorGraph.ShowLabelBorder,GraphAdaptatorGraph.ShowShadows,GraphAdaptatorGraph.ShowArcValue,GraphAdaptatorGraph.Font);
				}
				if (balanceAdaptator != null)
				{
					SetBalanceOptions(balanceAdaptator.AntiAliasing,balanceAdaptator.LongTitle,balanceAdaptator.Font);
				}
				if (histoAdaptator != null)
				{
					SetHistoOptions(GraphAdaptatorHisto.ShowGrid,GraphAdaptatorHisto.ShowLabels,GraphAdaptatorHisto.LongTitle,GraphAdaptatorHisto.Font);
				}	
				
			}

		}
		/// <summary>
		/// Maps longRepresentation to the longLabel text, shortRepresentation to shortLabel, and
		/// anything else to Numero. It assigns Text, unlike SetHistoOptions, which assigns
		/// SelectedIndex.
		/// </summary>
		public void SetMatrixOptions(bool alternating,RepresentationType longTitleColumn,RepresentationType longTitleRow , bool showLegend, Font font)
		{
			this.checkBoxInterlaced.Checked				= alternating;
			this.comboBoxTitleColumn.Text				= (longTitleColumn == RepresentationType.longRepresentation)? XmlLabelHandler.GetMsg("longLabel") : 
															 (longTitleColumn == RepresentationType.shortRepresentation)? XmlLabelHandler.GetMsg("shortLabel"): XmlLabelHandler.GetMsg("Numero");
			this.comboBoxTitleRow.Text					= (longTitleRow == RepresentationType.longRepresentation)? XmlLabelHandler.GetMsg("longLabel") : 
															(longTitleRow == RepresentationType.shortRepresentation)? XmlLabelHandler.GetMsg("shortLabel") : XmlLabelHandler.GetMsg("Numero");
			checkBoxShowLegend.Checked					= showLegend;
			// The font is only stored here. DrawMatrix writes it back to GraphAdaptatorDataGrid
			// when OK is pressed.
			_matrixFont									= font;
		}
		/// <summary>
		/// Fills the balance panel. The objective combo is not touched, because its items come from
		/// the project or the adaptor.
		/// </summary>
		public void SetBalanceOptions(bool antiAliasing,RepresentationType longTitle, Font font)
		{
			this.checkBoxAntiAliasing.Checked			= antiAliasing;
			this.comboBoxLongTitle.Text					=	(longTitle == RepresentationType.longRepresentation)? XmlLabelHandler.GetMsg("longLabel") :
															(longTitle == RepresentationType.shortRepresentation)? XmlLabelHandler.GetMsg("shortLabel"):XmlLabelHandler.GetMsg("Numero");
			_balanceFont								= font;
		}
		/// <summary>
		/// The parameter order must match the caller: antiAliasing drives the high-quality
		/// checkbox, and cut sits between label border and plan bounds.
		/// </summary>
		public void SetPlanOptions(bool antiAliasing,RepresentationType longTitle,bool showGrid, bool showLabelBorder, bool cut, bool showPlanBounds,bool showShadows,Font font)
		{
			this.checkBoxAnticren.Checked				= antiAliasing;
			this.comboBoxLibeléLong.Text				= (longTitle==RepresentationType.longRepresentation)? XmlLabelHandler.GetMsg("longLabel") :
														  (longTitle == RepresentationType.shortRepresentation)? XmlLabelHandler.GetMsg("shortLabel") :XmlLabelHandler.GetMsg("Numero");
			this.checkBoxGrid.Checked					= showGrid;
			this.checkBoxLabelBorder.Checked			= showLabelBorder;
			this.checkBoxPlanBounds.Checked				= showPlanBounds;
			this.checkBoxShadows.Checked				= showShadows;
			this.checkBoxPlanCut.Checked				= cut;
			_planFont									= font;
		}
		/// <summary>
		/// displayWeights drives the arc-weight checkbox. The percent combo is not set here, so it
		/// keeps its designer text of 100% on this route.
		/// </summary>
		public void SetGraphOptions(bool antiAliasing,RepresentationType longTitle,bool showLabelBorder, bool showShadows, bool displayWeights, Font font)
		{
			this.checkBoxAnticrenGraph.Checked			= antiAliasing;
			this.comboBoxLibelleLongGraph.Text			=	(longTitle==RepresentationType.longRepresentation)? XmlLabelHandler.GetMsg("longLabel") :
															(longTitle == RepresentationType.shortRepresentation)? XmlLabelHandler.GetMsg("shortLabel") :XmlLabelHandler.GetMsg("Numero");
			this.checkBoxBorderGraph.Checked			= showLabelBorder;
			this.checkBoxShadowsGraph.Checked			= showShadows;
			this.checkBoxGraphWeights.Checked			= displayWeights;
			_graphFont									= font;
		}
		/// <summary>
		/// Selects by index, so a title text missing from comboBoxHisto gives -1 and clears the
		/// selection. checkBoxHistoAliasing is left in its current state.
		/// </summary>
		public void SetHistoOptions(bool showGrid,bool showLabels,RepresentationType longTitle, Font font)
		{
			this.checkBoxHistoGrille.Checked			= showGrid;
			this.checkBoxHistoLinks.Checked				= showLabels;
			this.comboBoxHisto.SelectedIndex			=	(longTitle == RepresentationType.longRepresentation)? comboBoxHisto.Items.IndexOf(XmlLabelHandler.GetMsg("longLabel")) :
															(longTitle == RepresentationType.shortRepresentation)? comboBoxHisto.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel")) : comboBoxHisto.Items.IndexOf(XmlLabelHandler.GetMsg("Numero")) ;
			_histoFont									= font;
		}
		
		/// <summary>
		/// Adapte l'affichage des données.
		/// </summary>
		public void AdaptData()
		{
			// Resolves the adaptor like ApplyChanges but without _adaptator. It uses the combo
			// index when the user chose from the list, and otherwise a prefix match on the text
			// box name.
			GraphAdaptator adaptator;
			if (!this._directAccess)
			{
				adaptator = _adaptatorList[comboBoxChooseAdaptator.SelectedIndex];
			}
			else
			{
				adaptator = this.GetAdaptatorFromName(textBoxRepresentation.Text);
			}
			adaptator.adaptData();

			string name = adaptator.GetType().ToString();
			// Balance adaptors are skipped here. For every other kind, Activate is called on the
			// object returned by FormGraphObject.
			if (!adaptator.GetType().ToString().StartsWith("Peltatec.GraphAdaptatorBalance"))
			{
				adaptator.FormGraphObject().Activate();
			}
		}

		/// <summary>
		/// Remplit les combobox de la fenêtre avec les données récupérées dans 
		/// la liste des adaptateurs.
		/// </summary>
		private void fillComboBoxAdptators()
		{
			//On récupère l'objet contenant la liste des adaptateurs pour un type de matrice donné
			//Chaque adaptateur correspond à une représentation graphique associée à un problème de décision.
			_adaptatorList	= this._project.getGraphAdaptatorList(_matrixType);
				
			// Items are adaptor names in list order, so a combo index is also an index into
			// _adaptatorList. ApplyChanges, AdaptData and the SelectedIndexChanged handler all
			// depend on this.
			foreach( GraphAdaptator graphAdaptator in _adaptatorList )
			{
				comboBoxChooseAdaptator.Items.Add( graphAdaptator.Name );
			}

			if (this.comboBoxChooseAdaptator.Items.Count >0)
			{
				// Changing the index from -1 to 0 raises SelectedIndexChanged, which fills the
				// text box, description and panel for the first adaptor.
				comboBoxChooseAdaptator.SelectedIndex	= 0 ;
				comboBoxChooseAdaptator.ValueMember		= _adaptatorList[0].Name;
				textBoxComment.Text						= _adaptatorList[0].Description;
			}

            // METIER 4
            // Remplit le combobox de la fenêtre avec les données du projet

            foreach (Element objective in _project.ObjectiveList)
            {
				// Items are long labels in ObjectiveList order, so on this route SelectedIndex is
				// the objective's position in the project list, as passed to ObjectiveAdd.
				this.comboBoxObjectives.Items.Add(objective.LongLabel);
            }

            if (comboBoxObjectives.Items.Count > 0)
            {
                this.comboBoxObjectives.SelectedIndex	= 0;
                this.comboBoxObjectives.ValueMember		= comboBoxObjectives.Items[0].ToString();
            }

        }

		/// <summary>
		/// Affiche le commentaire associé au type de représentation courant.
		/// </summary>
		/// <param name="drawingType">Nature de la représentation graphique courante.</param>
		private void ShowTheGoodDescription(string drawingType)
		{
			// Scans the whole list without stopping. With duplicate names the last match's
			// description wins, and no match leaves the current text unchanged.
			foreach (GraphAdaptator theAdaptator in _adaptatorList)
			{
				if( theAdaptator.Name == drawingType )
				{
					this.textBoxComment.Text	= theAdaptator.Description;
				}
			}
		}

		/// <summary>
		/// Initialise la police de caractère en fonction du type de représentation.
		/// </summary>
		/// <param name="drawingType">Type de la représentation à mettre à jour.</param>
		private void InitsTheGoodFonts( string drawingType )
		{
			// Only the adaptor whose name equals drawingType is considered, and its kind is then
			// told apart by comparing the same name with the localized messages. Graph returns at
			// once. Matrix sets nothing here, so _matrixFont changes only through SetAllOptions or
			// its button.
			foreach (GraphAdaptator theAdaptator in _adaptatorList)
			{
				if( theAdaptator.Name == drawingType )
				{
					if (drawingType == XmlLabelHandler.GetMsg("Graph"))
					{_graphFont			= GraphAdaptatorGraph.Font;return;}
					if (drawingType == XmlLabelHandler.GetMsg("Matrix"))
					{/*Pas de police spécifique pour le moment.*/}
					if (drawingType == XmlLabelHandler.GetMsg("Balance"))
					{_balanceFont		= ((GraphAdaptatorBalance)theAdaptator).Font;}
					if (drawingType == XmlLabelHandler.GetMsg("Histo"))
					{_histoFont			= GraphAdaptatorHisto.Font;}
					if (drawingType == XmlLabelHandler.GetMsg("Map"))
					{_planFont			= GraphAdaptatorPlan.Font;}
				}
			}			
		}


		/// <summary>
		/// Affiche l'interface graphique correspondante au type de représentation courant.
		/// </summary>
		/// <param name="drawingType">Type de la représentation courante.</param>
		private void ShowTheGoodInterface( string drawingType )
		{
					
			// Each panel's visibility is a single comparison, so no panel shows when the name
			// matches none of the five messages. The panels overlap at the same location, so only
			// one should be true at a time.
			this.groupBoxGraphes.Visible	=	drawingType==XmlLabelHandler.GetMsg("Graph");
			this.groupBoxMatrix.Visible		=	drawingType==XmlLabelHandler.GetMsg("Matrix");
			this.groupBoxBalance.Visible	=	drawingType==XmlLabelHandler.GetMsg("Balance");
			this.groupBoxHisto.Visible		=	drawingType==XmlLabelHandler.GetMsg("Histo");
			this.groupBoxPlan.Visible		=	drawingType==XmlLabelHandler.GetMsg("Map");
		}

		/// <summary>
		/// Initialisation de l'interface pour le cas où la fenêtre de dialogue est
		/// appelée depuis une autre fenêtre pour modifier les options de représentation graphique.
		/// </summary>
		private void InitInterface()
		{
			// Only the adaptor constructors call this. The chooser combo is hidden, and the
			// read-only text box keeps its designer visibility.
			comboBoxChooseAdaptator.Visible = false;
			textBoxComment.Text				= this._adaptator.Description;

			// Initialisation de l'interface pour les fenêtres de type histogramme
			if (this._type.StartsWith("Histo"))
			{
				GraphAdaptatorHisto myAdaptator	= (GraphAdaptatorHisto)this._adaptator;

				// Histogram options are static on GraphAdaptatorHisto, so the panel shows the
				// setting shared by all histograms rather than one window's.
				checkBoxHistoLinks.Checked		= global::Peltatec.GraphAdaptatorHisto.ShowLabels;
				checkBoxHistoAliasing.Checked	= global::Peltatec.GraphAdaptatorHisto.HighQualityRendering;
				checkBoxHistoGrille.Checked		= global::Peltatec.GraphAdaptatorHisto.ShowGrid;
				this.comboBoxHisto.SelectedIndex= global::Peltatec.GraphAdaptatorHisto.LongTitle==DialogRepresentationSelection.RepresentationType.longRepresentation ? 
												 comboBoxHisto.Items.IndexOf(XmlLabelHandler.GetMsg("longLabel"))
												 : global::Peltatec.GraphAdaptatorHisto.LongTitle==DialogRepresentationSelection.RepresentationType.shortRepresentation ? 
												 comboBoxHisto.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel")) 
												 : comboBoxHisto.Items.IndexOf(XmlLabelHandler.GetMsg("Numero"));
				_histoFont						= global::Peltatec.GraphAdaptatorHisto.Font;

				// SelectDrawing later compares this text with the Histo message, so it must be the
				// localized name, not _type.
				this.textBoxRepresentation.Text	= XmlLabelHandler.GetMsg("Histo");
			}

			else if( this._type.StartsWith("Graph"))
			{
				GraphAdaptatorGraph myAdaptator	= (GraphAdaptatorGraph)this._adaptator;

				checkBoxAnticrenGraph.Checked	= global::Peltatec.GraphAdaptatorGraph.HighQuality;
				checkBoxShadowsGraph.Checked	= global::Peltatec.GraphAdaptatorGraph.ShowShadows;
				checkBoxBorderGraph.Checked		= global::Peltatec.GraphAdaptatorGraph.ShowLabelBorder;
				checkBoxGraphWeights.Checked	= global::Peltatec.GraphAdaptatorGraph.ShowArcValue;
				comboBoxLibelleLongGraph.SelectedIndex	= global::Peltatec.GraphAdaptatorGraph.LongTitle==DialogRepresentationSelection.RepresentationType.longRepresentation ? 
															comboBoxLibelleLongGraph.Items.IndexOf(XmlLabelHandler.GetMsg("longLabel"))
															: global::Peltatec.GraphAdaptatorGraph.LongTitle==DialogRepresentationSelection.RepresentationType.shortRepresentation ? 
															comboBoxLibelleLongGraph.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel"))
															: comboBoxLibelleLongGraph.Items.IndexOf(XmlLabelHandler.GetMsg("Numero"));
				this._graphFont					= global::Peltatec.GraphAdaptatorGraph.Font;

				// The adaptor's percent, for example 50, becomes "50%" and is appended even if the
				// designer list already holds it. IndexOf then selects the first equal item.
				string s = myAdaptator.Percent.ToString() + "%";
				this.comboBoxGraphPercent.Items.Add(s);
				this.comboBoxGraphPercent.SelectedIndex	= this.comboBoxGraphPercent.Items.IndexOf(s);

				this.textBoxRepresentation.Text	= XmlLabelHandler.GetMsg("Graph");
			}

			else if( this._type.StartsWith("Plan"))
			{
				GraphAdaptatorPlan myAdaptator	= (GraphAdaptatorPlan)this._adaptator;

				checkBoxAnticren.Checked		= global::Peltatec.GraphAdaptatorPlan.HighQuality;
				checkBoxLabelBorder.Checked		= global::Peltatec.GraphAdaptatorPlan.ShowLabelBorder;
				checkBoxGrid.Checked			= global::Peltatec.GraphAdaptatorPlan.ShowGrid;
				checkBoxPlanBounds.Checked		= global::Peltatec.GraphAdaptatorPlan.ShowPlanBounds;
				this.checkBoxShadows.Checked	= global::Peltatec.GraphAdaptatorPlan.ShowShadows;
				this.comboBoxLibeléLong.SelectedIndex = global::Peltatec.GraphAdaptatorPlan.LongTitle==DialogRepresentationSelection.RepresentationType.longRepresentation ? 
														 comboBoxLibeléLong.Items.IndexOf(XmlLabelHandler.GetMsg("longLabel")) 
														 : global::Peltatec.GraphAdaptatorPlan.LongTitle==DialogRepresentationSelection.RepresentationType.shortRepresentation ? 
														 comboBoxLibeléLong.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel")) 
														 : comboBoxLibeléLong.Items.IndexOf(XmlLabelHandler.GetMsg("Numero"));
				_planFont						= global::Peltatec.GraphAdaptatorPlan.Font;
				// UseCut is per adaptor, unlike the shared plan options above.
				checkBoxPlanCut.Checked			= myAdaptator.UseCut;

				this.textBoxRepresentation.Text	= XmlLabelHandler.GetMsg("Map");
			}

			else if( this._type.StartsWith("Balance"))
			{
				GraphAdaptatorBalance myAdaptator	= (GraphAdaptatorBalance)this._adaptator;
				
				// Balance options live on the adaptor instance, unlike the other kinds.
				this.checkBoxAntiAliasing.Checked	= myAdaptator.AntiAliasing;

				// The objective combo is filled from the adaptor's own objective strings through
				// the ComboBoxObjective property. No item is selected here; BalanceObjectiveIndex
				// can select one.
				foreach (string objective in myAdaptator.Objectives)
				{
					ComboBoxObjective.Items.Add(objective);
				}

				this.comboBoxLongTitle.SelectedIndex = myAdaptator.LongTitle==DialogRepresentationSelection.RepresentationType.longRepresentation ? 
													  comboBoxLongTitle.Items.IndexOf(XmlLabelHandler.GetMsg("longLabel"))
													  : myAdaptator.LongTitle==DialogRepresentationSelection.RepresentationType.shortRepresentation ? 
													   comboBoxLongTitle.Items.IndexOf(XmlLabelHandler.GetMsg("shortLabel")) 
													   : comboBoxLongTitle.Items.IndexOf(XmlLabelHandler.GetMsg("Numero"));
				_balanceFont					= myAdaptator.Font;

				this.textBoxRepresentation.Text	= XmlLabelHandler.GetMsg("Balance");
			}

			// met invisible tous les panels qui ne sont pas concernés
			this.groupBoxHisto.Visible		= _type.StartsWith("Histo");
			// Panel choice here follows _type, not the localized text. Because DataGrid has no
			// branch above, a matrix adaptor shows its panel with the designer defaults.
			this.groupBoxGraphes.Visible	= _type.StartsWith("Graph");
			this.groupBoxBalance.Visible	= _type.StartsWith("Balance");
			this.groupBoxPlan.Visible		= _type.StartsWith("Plan");
			this.groupBoxMatrix.Visible		= _type.StartsWith("DataGrid");
		}

		/// <summary>
		/// Applique le choix de l'utilisateur et dessine la représentation graphique choisie.
		/// </summary>
		private void ApplyChanges()
		{
			// represente graphiquement les données:
			if(!this._directAccess)
			{
				// Indexes _adaptatorList with the combo position, which matches item order as
				// filled by fillComboBoxAdptators.
				SelectDrawing( _adaptatorList[ comboBoxChooseAdaptator.SelectedIndex ] );
				
			}
			// on se remet automatiquement dans l'interface qui avait appelé la boite de dialogue
			else 
			{
				// The name-based constructor leaves _adaptator null, so the adaptor is found by
				// name. The adaptor constructors supply their own.
				if( this._adaptator == null)
					SelectDrawing(GetAdaptatorFromName(this.textBoxRepresentation.Text));
				else
					SelectDrawing(this._adaptator);
			}
		}

		/// <summary>
		/// Dessine la représentation graphique "matrice".
		/// </summary>
		/// <param name="adapter">Référence vers l'adaptateur.</param>
		private void DrawMatrix(GraphAdaptator adapter)
		{
			// Writes the matrix panel into the static GraphAdaptatorDataGrid options, turning each
			// combo text back into a RepresentationType.
			GraphAdaptatorDataGrid.Alternating			= this.checkBoxInterlaced.Checked;
			global::Peltatec.GraphAdaptatorDataGrid.LongTitleColumn	= this.comboBoxTitleColumn.Text == XmlLabelHandler.GetMsg("longLabel")? 
															  global::Peltatec.DialogRepresentationSelection.RepresentationType.longRepresentation : 
															  comboBoxTitleColumn.Text == XmlLabelHandler.GetMsg("shortLabel")? 
															  global::Peltatec.DialogRepresentationSelection.RepresentationType.shortRepresentation : 
															  global::Peltatec.DialogRepresentationSelection.RepresentationType.numberRepresentation;
			global::Peltatec.GraphAdaptatorDataGrid.LongTitleRow	= this.comboBoxTitleRow.Text == XmlLabelHandler.GetMsg("longLabel")?
														  global::Peltatec.DialogRepresentationSelection.RepresentationType.longRepresentation : 
														  comboBoxTitleRow.Text == XmlLabelHandler.GetMsg("shortLabel")? 
														  global::Peltatec.DialogRepresentationSelection.RepresentationType.shortRepresentation : 
														  global::Peltatec.DialogRepresentationSelection.RepresentationType.numberRepresentation;
			GraphAdaptatorDataGrid.ShowLegend			= this.checkBoxShowLegend.Checked;
			global::Peltatec.GraphAdaptatorDataGrid.Font			= this._matrixFont;

			// Uses the parameterless getGraphAdaptatorList rather than the list for _matrixType.
			GraphAdaptatorList list						=this._project.getGraphAdaptatorList();
			foreach (GraphAdaptator adaptator in list)
			{
				GraphAdaptatorDataGrid adaptatorGrid = adaptator as GraphAdaptatorDataGrid;
				// Adaptors with no window (LnkGraph null), or whose window is not a
				// FormGraphDataGrid, are skipped. Each remaining one is re-adapted so its open
				// window takes the new options.
				if (adaptatorGrid != null && adaptatorGrid.LnkGraph != null)
				{
					FormGraphDataGrid frmGrid = adaptatorGrid.LnkGraph as FormGraphDataGrid;
					if (frmGrid != null)
					{
						adaptatorGrid.adaptData();
					}
				}
			}
		}

		/// <summary>
		/// Dessine la représentation graphique "balance".
		/// </summary>
		/// <param name="balanceAdaptator">Référence vers l'adaptateur.</param>
		private void DrawBalance(global::Peltatec.GraphAdaptatorBalance balanceAdaptator)
		{
			// Options go to this one adaptor instance, and no other balance window is refreshed
			// here.
			balanceAdaptator.AntiAliasing = this.checkBoxAntiAliasing.Checked ;
			balanceAdaptator.LongTitle	= this.comboBoxLongTitle.Text == XmlLabelHandler.GetMsg("longLabel")? 
										  global::Peltatec.DialogRepresentationSelection.RepresentationType.longRepresentation : 
										  comboBoxLongTitle.Text == XmlLabelHandler.GetMsg("shortLabel")? 
										  global::Peltatec.DialogRepresentationSelection.RepresentationType.shortRepresentation : 
										  global::Peltatec.DialogRepresentationSelection.RepresentationType.numberRepresentation;
			balanceAdaptator.Font		= this._balanceFont;
			
			// A new balance (_formExists false) gets the selected objective added, unless the
			// combo is disabled. An existing one calls ObjectiveChange with _objectiveIndex and
			// the current selection.
			if (!this._formExists)
			{
				if(comboBoxObjectives.Enabled == true)
					balanceAdaptator.ObjectiveAdd(this.comboBoxObjectives.SelectedIndex);
			}
			else
				balanceAdaptator.ObjectiveChange(this._objectiveIndex,this.comboBoxObjectives.SelectedIndex);
		}

		/// <summary>
		/// Dessine la représentation graphique "plan stratégique".
		/// </summary>
		/// <param name="adaptatorPlan">Référence de l'adaptator.</param>
		private void DrawPlan(global::Peltatec.GraphAdaptatorPlan adaptatorPlan)
		{
			// Plan options except UseCut are static, so they apply to every plan at once. That is
			// why the loop below refreshes each open FormGraphPlan.
			GraphAdaptatorPlan.HighQuality		= this.checkBoxAnticren.Checked;
			global::Peltatec.GraphAdaptatorPlan.LongTitle	= this.comboBoxLibeléLong.Text == XmlLabelHandler.GetMsg("longLabel")? global::Peltatec.DialogRepresentationSelection.RepresentationType.longRepresentation : comboBoxLibeléLong.Text == XmlLabelHandler.GetMsg("shortLabel")? global::Peltatec.DialogRepresentationSelection.RepresentationType.shortRepresentation : global::Peltatec.DialogRepresentationSelection.RepresentationType.numberRepresentation;
			GraphAdaptatorPlan.ShowLabelBorder	= this.checkBoxLabelBorder.Checked;
			GraphAdaptatorPlan.ShowGrid			= this.checkBoxGrid.Checked;
			GraphAdaptatorPlan.ShowPlanBounds	= this.checkBoxPlanBounds.Checked;
			GraphAdaptatorPlan.ShowShadows		= this.checkBoxShadows.Checked;
			// UseCut goes only to the adaptor passed in.
			adaptatorPlan.UseCut				= this.checkBoxPlanCut.Checked;
			GraphAdaptatorPlan.Font				= this._planFont;

			GraphAdaptatorList list				= this._project.getGraphAdaptatorList();
			foreach (GraphAdaptator adaptator in list)
			{
				GraphAdaptatorPlan adaptatorGrid = adaptator as GraphAdaptatorPlan;
				if (adaptatorGrid != null && adaptatorGrid.LnkGraph != null)
				{
					FormGraphPlan frmPlan = adaptatorGrid.LnkGraph as FormGraphPlan;
					if (frmPlan != null)
					{
						adaptatorGrid.adaptData();
					}
				}
			}	
		}

		/// <summary>
		/// Dessine la représentation graphique "histogramme".
		/// </summary>
		/// <param name="adaptatorHisto">Référence vers l'adaptateur.</param>
		private void DrawHisto(GraphAdaptatorHisto adaptatorHisto)
		{
			// Histogram options are all static. The loop below re-adapts every histogram adaptor
			// that has an open FormGraphHisto.
			GraphAdaptatorHisto.ShowGrid				= this.checkBoxHistoGrille.Checked;
			GraphAdaptatorHisto.ShowLabels				= this.checkBoxHistoLinks.Checked;
			GraphAdaptatorHisto.HighQualityRendering	= this.checkBoxHistoAliasing.Checked;
			global::Peltatec.GraphAdaptatorHisto.LongTitle		= this.comboBoxHisto.Text == XmlLabelHandler.GetMsg("longLabel")? global::Peltatec.DialogRepresentationSelection.RepresentationType.longRepresentation : comboBoxHisto.Text == XmlLabelHandler.GetMsg("shortLabel")? global::Peltatec.DialogRepresentationSelection.RepresentationType.shortRepresentation : global::Peltatec.DialogRepresentationSelection.RepresentationType.numberRepresentation;
			GraphAdaptatorHisto.Font					= this._histoFont;

			GraphAdaptatorList list						=this._project.getGraphAdaptatorList();
			foreach (GraphAdaptator adaptator in list)
			{
				GraphAdaptatorHisto adaptatorHistogram	= adaptator as GraphAdaptatorHisto;
				if (adaptatorHistogram != null && adaptatorHistogram.LnkGraph != null)
				{
					FormGraphHisto frmHistogram = adaptatorHistogram.LnkGraph as FormGraphHisto;
					if (frmHistogram != null)
					{
						adaptatorHistogram.adaptData();
					}
				}
			}	

		}

		/// <summary>
		/// Dessine la représentation graphique "graphe".
		/// </summary>
		/// <param name="adaptatorGraph">Référence vers l'adaptateur.</param>
		private void DrawGraph(GraphAdaptatorGraph adaptatorGraph)
		{
			global::Peltatec.GraphAdaptatorGraph.HighQuality		= checkBoxAnticrenGraph.Checked ;
			global::Peltatec.GraphAdaptatorGraph.LongTitle		= this.comboBoxLibelleLongGraph.Text == XmlLabelHandler.GetMsg("longLabel")? global::Peltatec.DialogRepresentationSelection.RepresentationType.longRepresentation : comboBoxLibelleLongGraph.Text == XmlLabelHandler.GetMsg("shortLabel")? global::Peltatec.DialogRepresentationSelection.RepresentationType.shortRepresentation : global::Peltatec.DialogRepresentationSelection.RepresentationType.numberRepresentation;
			global::Peltatec.GraphAdaptatorGraph.ShowLabelBorder	= checkBoxBorderGraph.Checked;
			global::Peltatec.GraphAdaptatorGraph.ShowShadows		= checkBoxShadowsGraph.Checked;
			global::Peltatec.GraphAdaptatorGraph.Font				= this._graphFont;
			global::Peltatec.GraphAdaptatorGraph.ShowArcValue		= checkBoxGraphWeights.Checked;
			// Drops the last character and parses the rest, so "80%" gives 80. A parse failure
			// throws after the static options above are already written, and buttonOk_Click shows
			// the message.
			adaptatorGraph.Percent						= int.Parse(this.comboBoxGraphPercent.Text.Substring(0, this.comboBoxGraphPercent.Text.Length-1));

			GraphAdaptatorList list						= this._project.getGraphAdaptatorList();
			foreach (GraphAdaptator adaptator in list)
			{
				// Only adaptors whose LnkGraph is a FormGraphLayout are re-adapted. The percent
				// set above belongs to the passed adaptor alone.
				GraphAdaptatorGraph adaptatorGrid = adaptator as GraphAdaptatorGraph;
				if (adaptatorGrid != null && adaptatorGrid.LnkGraph != null)
				{
					FormGraphLayout frmGraph = adaptatorGrid.LnkGraph as FormGraphLayout;
					if (frmGraph != null)
					{
						adaptatorGrid.adaptData();
					}
				}
			}
		}

		/// <summary>
		/// Récupère un adaptateur à partir de son nom.
		/// </summary>
		/// <param name="name">Nom de l'adaptateur recherché.</param>
		/// <returns>L'adaptateur  s'il exite.</returns>
		private GraphAdaptator GetAdaptatorFromName(string name)
		{
			// Returns the first adaptor in list order whose name starts with the given name, so
			// "Plan" would also match an adaptor named "Plan 2". No match throws a plain
			// Exception, which buttonOk_Click displays.
			foreach (GraphAdaptator adaptator in this._adaptatorList)
			{
				if( (adaptator.Name.Length >= name.Length) && (adaptator.Name.Substring(0,name.Length) == name))
					return adaptator;
			}
			throw new System.Exception();
		}

		/// <summary>
		/// Méthode principale de dessin des représentations graphiques.
		/// </summary>
		/// <param name="adaptator">Référence vers l'adaptateur courant.</param>
		private void SelectDrawing(GraphAdaptator adaptator)
		{
			// Dispatch follows the localized text in textBoxRepresentation, not the adaptor's
			// type. The casts throw InvalidCastException if text and adaptor kind disagree, and
			// text matching none of the five does nothing.
			if( this.textBoxRepresentation.Text == XmlLabelHandler.GetMsg("Matrix"))
				DrawMatrix(adaptator);
			if( this.textBoxRepresentation.Text == XmlLabelHandler.GetMsg("Balance"))
				DrawBalance((GraphAdaptatorBalance) adaptator);
			if( this.textBoxRepresentation.Text == XmlLabelHandler.GetMsg("Map"))
				DrawPlan((GraphAdaptatorPlan)adaptator);
			if( this.textBoxRepresentation.Text == XmlLabelHandler.GetMsg("Histo"))
				DrawHisto((GraphAdaptatorHisto)adaptator);
			if( this.textBoxRepresentation.Text == XmlLabelHandler.GetMsg("Graph"))
				DrawGraph((GraphAdaptatorGraph)adaptator);
		}
		#endregion


		#region INTERFACE EVENT
		/// <summary>
		/// Méthode appelée lors d'un clic sur le bouton OK.
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from ApplyChanges, such as a failed percent parse or name lookup,
				// skips Close and is shown in a message box instead of propagating.
				this.DialogResult				= DialogResult.OK;
				this.ApplyChanges();
				Close();
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Méthode appelée pour sortir de la boite de dialogue.
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written back; options reach the adaptors only through ApplyChanges.
			Close();
		}
		/// <summary>
		/// Méthode appelée suite à la modification du type de représentation dans le
		/// combobox de la fenêtre.
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void comboBoxChooseAdaptator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Index -1 means the selection was cleared, so there is no adaptor to show.
				if (this.comboBoxChooseAdaptator.SelectedIndex != -1)
				{
					// Layout stays suspended while the text, description and panel change, then
					// resumes once, and Refresh repaints.
					this.SuspendLayout();
					// The text box mirrors the chosen name so that SelectDrawing, AdaptData and
					// InitsTheGoodFonts can work from the text alone.
					this.comboBoxChooseAdaptator.Text	= this._adaptatorList[this.comboBoxChooseAdaptator.SelectedIndex].Name;
					this.textBoxRepresentation.Text		= this.comboBoxChooseAdaptator.Text;
					this.textBoxComment.Text			= this._adaptatorList[this.comboBoxChooseAdaptator.SelectedIndex].Description;
					ShowTheGoodInterface(this.comboBoxChooseAdaptator.Text);
					this.ResumeLayout();
					this.Refresh();
				}
			}
			catch(Exception exception)
			{
				MessageBox.Show("" + exception.Message);
			}
		}

		/// <summary>
		/// Méthode appelée suite à la sélection du type de police de caractère à utiliser pour les représentations graphique de type "Carte";
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonPlanFont_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the current plan font and replaces it only on OK. The new font
			// reaches GraphAdaptatorPlan only when this form's OK runs DrawPlan. FontDialog limits
			// sizes to 5–30 points.
			this.fontDialog.Font			= this._planFont;
			if (this.fontDialog.ShowDialog()== DialogResult.OK)
			{
				this._planFont				= this.fontDialog.Font;
			}
		}

		/// <summary>
		/// Méthode appelée suite à la sélection du type de police de caractère à utiliser pour les représentations graphique de type "Graphe";
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonFontGraph_Click(object sender, System.EventArgs e)
		{
			// Same pattern for the graph font, applied by DrawGraph.
			this.fontDialog.Font			= this._graphFont;
			if (this.fontDialog.ShowDialog()== DialogResult.OK)
			{
				this._graphFont				= this.fontDialog.Font;
			}
		}

		/// <summary>
		/// Méthode appelée suite à la sélection du type de police de caractère à utiliser pour les représentations graphique de type "Histogramme";
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonHistoFont_Click(object sender, System.EventArgs e)
		{
			// Same pattern for the histogram font, applied by DrawHisto.
			this.fontDialog.Font			= this._histoFont;
			if (this.fontDialog.ShowDialog()== DialogResult.OK)
			{
				this._histoFont				= this.fontDialog.Font;
			}
		}

		/// <summary>
		/// Méthode appelée suite à la sélection du type de police de caractère à utiliser pour les représentations graphique de type "Balance";
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonBalanceFont_Click(object sender, System.EventArgs e)
		{
			// Same pattern for the balance font, which DrawBalance sets on the single adaptor.
			this.fontDialog.Font			= this._balanceFont;
			if (this.fontDialog.ShowDialog()== DialogResult.OK)
			{
				this._balanceFont				= this.fontDialog.Font;
			}
		}

		/// <summary>
		/// Méthode appelée suite à la sélection du type de police de caractère à utiliser pour les représentations graphique de type "Matrice";
		/// </summary>
		/// <param name="sender">Objet source de l'événement.</param>
		/// <param name="e">Evénément.</param>
		private void buttonMatrixFont_Click(object sender, System.EventArgs e)
		{
			// Same pattern for the matrix font, applied by DrawMatrix to GraphAdaptatorDataGrid.
			this.fontDialog.Font			= this._matrixFont;
			if (this.fontDialog.ShowDialog()== DialogResult.OK)
			{
				this._matrixFont				= this.fontDialog.Font;
			}
		}
		#endregion
		#region  INTERFACE
		/// <summary>
		/// Designer layout. All five option panels sit at (8,192) with size 360×104, so the
		/// visibility code must show only one, and the read-only text box and chooser combo overlap
		/// at (16,24). Captions set here are replaced by GetLabels. The percent combo offers fixed
		/// steps but remains editable, and comboBoxGraphPercent_KeyDown checks typed values.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DialogRepresentationSelection));
			this.groupBoxRepresentation = new System.Windows.Forms.GroupBox();
			this.labelComment = new System.Windows.Forms.Label();
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.comboBoxChooseAdaptator = new System.Windows.Forms.ComboBox();
			this.textBoxRepresentation = new System.Windows.Forms.TextBox();
			this.groupBoxMatrix = new System.Windows.Forms.GroupBox();
			this.buttonMatrixFont = new System.Windows.Forms.Button();
			this.checkBoxShowLegend = new System.Windows.Forms.CheckBox();
			this.labelIntituléColumn = new System.Windows.Forms.Label();
			this.comboBoxTitleColumn = new System.Windows.Forms.ComboBox();
			this.checkBoxInterlaced = new System.Windows.Forms.CheckBox();
			this.labelIntituléRow = new System.Windows.Forms.Label();
			this.comboBoxTitleRow = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxBalance = new System.Windows.Forms.GroupBox();
			this.buttonBalanceFont = new System.Windows.Forms.Button();
			this.comboBoxObjectives = new System.Windows.Forms.ComboBox();
			this.checkBoxAntiAliasing = new System.Windows.Forms.CheckBox();
			this.labelTitleLong = new System.Windows.Forms.Label();
			this.comboBoxLongTitle = new System.Windows.Forms.ComboBox();
			this.labelObjectif = new System.Windows.Forms.Label();
			this.groupBoxHisto = new System.Windows.Forms.GroupBox();
			this.buttonHistoFont = new System.Windows.Forms.Button();
			this.checkBoxHistoGrille = new System.Windows.Forms.CheckBox();
			this.checkBoxHistoLinks = new System.Windows.Forms.CheckBox();
			this.checkBoxHistoAliasing = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxHisto = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxPlan = new System.Windows.Forms.GroupBox();
			this.checkBoxPlanCut = new System.Windows.Forms.CheckBox();
			this.buttonPlanFont = new System.Windows.Forms.Button();
			this.checkBoxGrid = new System.Windows.Forms.CheckBox();
			this.checkBoxShadows = new System.Windows.Forms.CheckBox();
			this.checkBoxLabelBorder = new System.Windows.Forms.CheckBox();
			this.checkBoxAnticren = new System.Windows.Forms.CheckBox();
			this.comboBoxLibeléLong = new System.Windows.Forms.ComboBox();
			this.checkBoxPlanBounds = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.groupBoxGraphes = new System.Windows.Forms.GroupBox();
			this.comboBoxGraphPercent = new System.Windows.Forms.ComboBox();
			this.checkBoxGraphWeights = new System.Windows.Forms.CheckBox();
			this.buttonFontGraph = new System.Windows.Forms.Button();
			this.checkBoxShadowsGraph = new System.Windows.Forms.CheckBox();
			this.checkBoxBorderGraph = new System.Windows.Forms.CheckBox();
			this.checkBoxAnticrenGraph = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxLibelleLongGraph = new System.Windows.Forms.ComboBox();
			this.labelPercent = new System.Windows.Forms.Label();
			this.groupBoxRepresentation.SuspendLayout();
			this.groupBoxMatrix.SuspendLayout();
			this.groupBoxBalance.SuspendLayout();
			this.groupBoxHisto.SuspendLayout();
			this.groupBoxPlan.SuspendLayout();
			this.groupBoxGraphes.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxRepresentation
			// 
			this.groupBoxRepresentation.Controls.AddRange(new System.Windows.Forms.Control[] {
																								 this.labelComment,
																								 this.textBoxComment,
																								 this.comboBoxChooseAdaptator,
																								 this.textBoxRepresentation});
			this.groupBoxRepresentation.Location = new System.Drawing.Point(8, 8);
			this.groupBoxRepresentation.Name = "groupBoxRepresentation";
			this.groupBoxRepresentation.Size = new System.Drawing.Size(360, 176);
			this.groupBoxRepresentation.TabIndex = 0;
			this.groupBoxRepresentation.TabStop = false;
			this.groupBoxRepresentation.Text = "Représentation";
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point(16, 56);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(64, 16);
			this.labelComment.TabIndex = 2;
			this.labelComment.Text = "Description";
			// 
			// textBoxComment
			// 
			this.textBoxComment.Location = new System.Drawing.Point(16, 72);
			this.textBoxComment.Multiline = true;
			this.textBoxComment.Name = "textBoxComment";
			this.textBoxComment.Size = new System.Drawing.Size(328, 88);
			this.textBoxComment.TabIndex = 1;
			this.textBoxComment.Text = "";
			// 
			// comboBoxChooseAdaptator
			// 
			this.comboBoxChooseAdaptator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxChooseAdaptator.Location = new System.Drawing.Point(16, 24);
			this.comboBoxChooseAdaptator.Name = "comboBoxChooseAdaptator";
			this.comboBoxChooseAdaptator.Size = new System.Drawing.Size(328, 21);
			this.comboBoxChooseAdaptator.TabIndex = 0;
			this.comboBoxChooseAdaptator.Tag = "";
			this.comboBoxChooseAdaptator.SelectedIndexChanged += new System.EventHandler(this.comboBoxChooseAdaptator_SelectedIndexChanged);
			// 
			// textBoxRepresentation
			// 
			this.textBoxRepresentation.Location = new System.Drawing.Point(16, 24);
			this.textBoxRepresentation.Name = "textBoxRepresentation";
			this.textBoxRepresentation.ReadOnly = true;
			this.textBoxRepresentation.Size = new System.Drawing.Size(328, 20);
			this.textBoxRepresentation.TabIndex = 0;
			this.textBoxRepresentation.Text = "";
			// 
			// groupBoxMatrix
			// 
			this.groupBoxMatrix.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.buttonMatrixFont,
																						 this.checkBoxShowLegend,
																						 this.labelIntituléColumn,
																						 this.comboBoxTitleColumn,
																						 this.checkBoxInterlaced,
																						 this.labelIntituléRow,
																						 this.comboBoxTitleRow});
			this.groupBoxMatrix.Location = new System.Drawing.Point(8, 192);
			this.groupBoxMatrix.Name = "groupBoxMatrix";
			this.groupBoxMatrix.Size = new System.Drawing.Size(360, 104);
			this.groupBoxMatrix.TabIndex = 1;
			this.groupBoxMatrix.TabStop = false;
			this.groupBoxMatrix.Text = "Personnalisation de la matrice";
			// 
			// buttonMatrixFont
			// 
			this.buttonMatrixFont.Location = new System.Drawing.Point(184, 16);
			this.buttonMatrixFont.Name = "buttonMatrixFont";
			this.buttonMatrixFont.Size = new System.Drawing.Size(169, 25);
			this.buttonMatrixFont.TabIndex = 13;
			this.buttonMatrixFont.Text = "Choix de la police de caractère";
			this.buttonMatrixFont.Click += new System.EventHandler(this.buttonMatrixFont_Click);
			// 
			// checkBoxShowLegend
			// 
			this.checkBoxShowLegend.Checked = true;
			this.checkBoxShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShowLegend.Location = new System.Drawing.Point(224, 48);
			this.checkBoxShowLegend.Name = "checkBoxShowLegend";
			this.checkBoxShowLegend.Size = new System.Drawing.Size(120, 24);
			this.checkBoxShowLegend.TabIndex = 7;
			this.checkBoxShowLegend.Text = "Afficher la légende";
			// 
			// labelIntituléColumn
			// 
			this.labelIntituléColumn.Location = new System.Drawing.Point(16, 64);
			this.labelIntituléColumn.Name = "labelIntituléColumn";
			this.labelIntituléColumn.Size = new System.Drawing.Size(64, 16);
			this.labelIntituléColumn.TabIndex = 6;
			this.labelIntituléColumn.Text = "Colonnes :";
			// 
			// comboBoxTitleColumn
			// 
			this.comboBoxTitleColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTitleColumn.Location = new System.Drawing.Point(80, 64);
			this.comboBoxTitleColumn.Name = "comboBoxTitleColumn";
			this.comboBoxTitleColumn.Size = new System.Drawing.Size(96, 21);
			this.comboBoxTitleColumn.TabIndex = 5;
			// 
			// checkBoxInterlaced
			// 
			this.checkBoxInterlaced.Checked = true;
			this.checkBoxInterlaced.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxInterlaced.Location = new System.Drawing.Point(224, 72);
			this.checkBoxInterlaced.Name = "checkBoxInterlaced";
			this.checkBoxInterlaced.Size = new System.Drawing.Size(128, 24);
			this.checkBoxInterlaced.TabIndex = 4;
			this.checkBoxInterlaced.Text = "Contraster les lignes";
			// 
			// labelIntituléRow
			// 
			this.labelIntituléRow.Location = new System.Drawing.Point(16, 16);
			this.labelIntituléRow.Name = "labelIntituléRow";
			this.labelIntituléRow.Size = new System.Drawing.Size(56, 16);
			this.labelIntituléRow.TabIndex = 3;
			this.labelIntituléRow.Text = "Lignes :";
			// 
			// comboBoxTitleRow
			// 
			this.comboBoxTitleRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTitleRow.Location = new System.Drawing.Point(80, 16);
			this.comboBoxTitleRow.Name = "comboBoxTitleRow";
			this.comboBoxTitleRow.Size = new System.Drawing.Size(96, 21);
			this.comboBoxTitleRow.TabIndex = 2;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(200, 304);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(288, 304);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// groupBoxBalance
			// 
			this.groupBoxBalance.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.buttonBalanceFont,
																						  this.comboBoxObjectives,
																						  this.checkBoxAntiAliasing,
																						  this.labelTitleLong,
																						  this.comboBoxLongTitle,
																						  this.labelObjectif});
			this.groupBoxBalance.Location = new System.Drawing.Point(8, 192);
			this.groupBoxBalance.Name = "groupBoxBalance";
			this.groupBoxBalance.Size = new System.Drawing.Size(360, 104);
			this.groupBoxBalance.TabIndex = 1;
			this.groupBoxBalance.TabStop = false;
			this.groupBoxBalance.Text = "Personnalisation de la Balance";
			// 
			// buttonBalanceFont
			// 
			this.buttonBalanceFont.Location = new System.Drawing.Point(176, 24);
			this.buttonBalanceFont.Name = "buttonBalanceFont";
			this.buttonBalanceFont.Size = new System.Drawing.Size(169, 25);
			this.buttonBalanceFont.TabIndex = 12;
			this.buttonBalanceFont.Text = "Choix de la police de caractère";
			this.buttonBalanceFont.Click += new System.EventHandler(this.buttonBalanceFont_Click);
			// 
			// comboBoxObjectives
			// 
			this.comboBoxObjectives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxObjectives.Location = new System.Drawing.Point(72, 64);
			this.comboBoxObjectives.Name = "comboBoxObjectives";
			this.comboBoxObjectives.Size = new System.Drawing.Size(152, 21);
			this.comboBoxObjectives.TabIndex = 10;
			// 
			// checkBoxAntiAliasing
			// 
			this.checkBoxAntiAliasing.Checked = true;
			this.checkBoxAntiAliasing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAntiAliasing.Location = new System.Drawing.Point(240, 64);
			this.checkBoxAntiAliasing.Name = "checkBoxAntiAliasing";
			this.checkBoxAntiAliasing.TabIndex = 9;
			this.checkBoxAntiAliasing.Text = "Anticrélenage";
			// 
			// labelTitleLong
			// 
			this.labelTitleLong.Location = new System.Drawing.Point(16, 24);
			this.labelTitleLong.Name = "labelTitleLong";
			this.labelTitleLong.Size = new System.Drawing.Size(48, 16);
			this.labelTitleLong.TabIndex = 8;
			this.labelTitleLong.Text = "Lignes :";
			// 
			// comboBoxLongTitle
			// 
			this.comboBoxLongTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLongTitle.Location = new System.Drawing.Point(72, 24);
			this.comboBoxLongTitle.Name = "comboBoxLongTitle";
			this.comboBoxLongTitle.Size = new System.Drawing.Size(88, 21);
			this.comboBoxLongTitle.TabIndex = 7;
			// 
			// labelObjectif
			// 
			this.labelObjectif.Location = new System.Drawing.Point(16, 64);
			this.labelObjectif.Name = "labelObjectif";
			this.labelObjectif.Size = new System.Drawing.Size(48, 16);
			this.labelObjectif.TabIndex = 11;
			this.labelObjectif.Text = "Objectif :";
			// 
			// groupBoxHisto
			// 
			this.groupBoxHisto.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.buttonHistoFont,
																						this.checkBoxHistoGrille,
																						this.checkBoxHistoLinks,
																						this.checkBoxHistoAliasing,
																						this.label3,
																						this.comboBoxHisto});
			this.groupBoxHisto.Location = new System.Drawing.Point(8, 192);
			this.groupBoxHisto.Name = "groupBoxHisto";
			this.groupBoxHisto.Size = new System.Drawing.Size(360, 104);
			this.groupBoxHisto.TabIndex = 1;
			this.groupBoxHisto.TabStop = false;
			this.groupBoxHisto.Text = "Personnalisation de l\'Histogramme";
			// 
			// buttonHistoFont
			// 
			this.buttonHistoFont.Location = new System.Drawing.Point(184, 24);
			this.buttonHistoFont.Name = "buttonHistoFont";
			this.buttonHistoFont.Size = new System.Drawing.Size(169, 25);
			this.buttonHistoFont.TabIndex = 16;
			this.buttonHistoFont.Text = "Choix de la police de caractère";
			this.buttonHistoFont.Click += new System.EventHandler(this.buttonHistoFont_Click);
			// 
			// checkBoxHistoGrille
			// 
			this.checkBoxHistoGrille.Checked = true;
			this.checkBoxHistoGrille.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHistoGrille.Location = new System.Drawing.Point(16, 48);
			this.checkBoxHistoGrille.Name = "checkBoxHistoGrille";
			this.checkBoxHistoGrille.Size = new System.Drawing.Size(104, 16);
			this.checkBoxHistoGrille.TabIndex = 3;
			this.checkBoxHistoGrille.Text = "Afficher la grille";
			// 
			// checkBoxHistoLinks
			// 
			this.checkBoxHistoLinks.Checked = true;
			this.checkBoxHistoLinks.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHistoLinks.Location = new System.Drawing.Point(16, 24);
			this.checkBoxHistoLinks.Name = "checkBoxHistoLinks";
			this.checkBoxHistoLinks.Size = new System.Drawing.Size(136, 16);
			this.checkBoxHistoLinks.TabIndex = 2;
			this.checkBoxHistoLinks.Text = "Afficher les étiquettes";
			// 
			// checkBoxHistoAliasing
			// 
			this.checkBoxHistoAliasing.Checked = true;
			this.checkBoxHistoAliasing.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHistoAliasing.Location = new System.Drawing.Point(16, 72);
			this.checkBoxHistoAliasing.Name = "checkBoxHistoAliasing";
			this.checkBoxHistoAliasing.TabIndex = 1;
			this.checkBoxHistoAliasing.Text = "Anticrélenage";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(184, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 15;
			this.label3.Text = "Lignes :";
			// 
			// comboBoxHisto
			// 
			this.comboBoxHisto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHisto.Location = new System.Drawing.Point(240, 72);
			this.comboBoxHisto.Name = "comboBoxHisto";
			this.comboBoxHisto.Size = new System.Drawing.Size(96, 21);
			this.comboBoxHisto.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Lignes :";
			// 
			// groupBoxPlan
			// 
			this.groupBoxPlan.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.checkBoxPlanCut,
																					   this.buttonPlanFont,
																					   this.checkBoxGrid,
																					   this.checkBoxShadows,
																					   this.checkBoxLabelBorder,
																					   this.checkBoxAnticren,
																					   this.label1,
																					   this.comboBoxLibeléLong,
																					   this.checkBoxPlanBounds});
			this.groupBoxPlan.Location = new System.Drawing.Point(8, 192);
			this.groupBoxPlan.Name = "groupBoxPlan";
			this.groupBoxPlan.Size = new System.Drawing.Size(360, 104);
			this.groupBoxPlan.TabIndex = 1;
			this.groupBoxPlan.TabStop = false;
			this.groupBoxPlan.Text = "Personnalisation du Plan";
			// 
			// checkBoxPlanCut
			// 
			this.checkBoxPlanCut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxPlanCut.Location = new System.Drawing.Point(240, 81);
			this.checkBoxPlanCut.Name = "checkBoxPlanCut";
			this.checkBoxPlanCut.Size = new System.Drawing.Size(108, 16);
			this.checkBoxPlanCut.TabIndex = 8;
			this.checkBoxPlanCut.Text = "Découpage";
			// 
			// buttonPlanFont
			// 
			this.buttonPlanFont.Location = new System.Drawing.Point(179, 18);
			this.buttonPlanFont.Name = "buttonPlanFont";
			this.buttonPlanFont.Size = new System.Drawing.Size(169, 25);
			this.buttonPlanFont.TabIndex = 1;
			this.buttonPlanFont.Text = "Choix de la police de caractère";
			this.buttonPlanFont.Click += new System.EventHandler(this.buttonPlanFont_Click);
			// 
			// checkBoxGrid
			// 
			this.checkBoxGrid.Checked = true;
			this.checkBoxGrid.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxGrid.Location = new System.Drawing.Point(128, 56);
			this.checkBoxGrid.Name = "checkBoxGrid";
			this.checkBoxGrid.Size = new System.Drawing.Size(104, 16);
			this.checkBoxGrid.TabIndex = 3;
			this.checkBoxGrid.Text = "Afficher la grille";
			// 
			// checkBoxShadows
			// 
			this.checkBoxShadows.Checked = true;
			this.checkBoxShadows.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShadows.Location = new System.Drawing.Point(8, 56);
			this.checkBoxShadows.Name = "checkBoxShadows";
			this.checkBoxShadows.Size = new System.Drawing.Size(128, 16);
			this.checkBoxShadows.TabIndex = 2;
			this.checkBoxShadows.Text = "Afficher les ombres";
			// 
			// checkBoxLabelBorder
			// 
			this.checkBoxLabelBorder.Checked = true;
			this.checkBoxLabelBorder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxLabelBorder.Location = new System.Drawing.Point(8, 79);
			this.checkBoxLabelBorder.Name = "checkBoxLabelBorder";
			this.checkBoxLabelBorder.Size = new System.Drawing.Size(112, 16);
			this.checkBoxLabelBorder.TabIndex = 7;
			this.checkBoxLabelBorder.Text = "Intitulés encadrés";
			// 
			// checkBoxAnticren
			// 
			this.checkBoxAnticren.Checked = true;
			this.checkBoxAnticren.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAnticren.Location = new System.Drawing.Point(240, 56);
			this.checkBoxAnticren.Name = "checkBoxAnticren";
			this.checkBoxAnticren.Size = new System.Drawing.Size(104, 16);
			this.checkBoxAnticren.TabIndex = 4;
			this.checkBoxAnticren.Text = "Haute qualité";
			// 
			// comboBoxLibeléLong
			// 
			this.comboBoxLibeléLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLibeléLong.Location = new System.Drawing.Point(58, 20);
			this.comboBoxLibeléLong.Name = "comboBoxLibeléLong";
			this.comboBoxLibeléLong.Size = new System.Drawing.Size(96, 21);
			this.comboBoxLibeléLong.TabIndex = 0;
			// 
			// checkBoxPlanBounds
			// 
			this.checkBoxPlanBounds.Checked = true;
			this.checkBoxPlanBounds.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPlanBounds.Location = new System.Drawing.Point(128, 80);
			this.checkBoxPlanBounds.Name = "checkBoxPlanBounds";
			this.checkBoxPlanBounds.Size = new System.Drawing.Size(120, 16);
			this.checkBoxPlanBounds.TabIndex = 6;
			this.checkBoxPlanBounds.Text = "Afficher les bords";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
			this.label4.Location = new System.Drawing.Point(8, 328);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "© Lab-Example-PELTATEC";
			// 
			// fontDialog
			// 
			this.fontDialog.MaxSize = 30;
			this.fontDialog.MinSize = 5;
			// 
			// groupBoxGraphes
			// 
			this.groupBoxGraphes.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.comboBoxGraphPercent,
																						  this.checkBoxGraphWeights,
																						  this.buttonFontGraph,
																						  this.checkBoxShadowsGraph,
																						  this.checkBoxBorderGraph,
																						  this.checkBoxAnticrenGraph,
																						  this.label2,
																						  this.comboBoxLibelleLongGraph,
																						  this.labelPercent});
			this.groupBoxGraphes.Location = new System.Drawing.Point(8, 192);
			this.groupBoxGraphes.Name = "groupBoxGraphes";
			this.groupBoxGraphes.Size = new System.Drawing.Size(360, 104);
			this.groupBoxGraphes.TabIndex = 8;
			this.groupBoxGraphes.TabStop = false;
			this.groupBoxGraphes.Text = "Personnalisation du Graphe";
			// 
			// comboBoxGraphPercent
			// 
			this.comboBoxGraphPercent.Items.AddRange(new object[] {
																	  "100%",
																	  "95%",
																	  "80%",
																	  "50%",
																	  "25%",
																	  "10%",
																	  "5%",
																	  "0%"});
			this.comboBoxGraphPercent.Location = new System.Drawing.Point(272, 72);
			this.comboBoxGraphPercent.Name = "comboBoxGraphPercent";
			this.comboBoxGraphPercent.Size = new System.Drawing.Size(72, 21);
			this.comboBoxGraphPercent.TabIndex = 10;
			this.comboBoxGraphPercent.Text = "100%";
			this.comboBoxGraphPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxGraphPercent_KeyDown);
			// 
			// checkBoxGraphWeights
			// 
			this.checkBoxGraphWeights.Location = new System.Drawing.Point(128, 80);
			this.checkBoxGraphWeights.Name = "checkBoxGraphWeights";
			this.checkBoxGraphWeights.Size = new System.Drawing.Size(128, 16);
			this.checkBoxGraphWeights.TabIndex = 8;
			this.checkBoxGraphWeights.Text = "Poids des arcs";
			// 
			// buttonFontGraph
			// 
			this.buttonFontGraph.Location = new System.Drawing.Point(179, 18);
			this.buttonFontGraph.Name = "buttonFontGraph";
			this.buttonFontGraph.Size = new System.Drawing.Size(169, 30);
			this.buttonFontGraph.TabIndex = 1;
			this.buttonFontGraph.Text = "Choix de la police de caractère";
			this.buttonFontGraph.Click += new System.EventHandler(this.buttonFontGraph_Click);
			// 
			// checkBoxShadowsGraph
			// 
			this.checkBoxShadowsGraph.Checked = true;
			this.checkBoxShadowsGraph.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxShadowsGraph.Location = new System.Drawing.Point(128, 56);
			this.checkBoxShadowsGraph.Name = "checkBoxShadowsGraph";
			this.checkBoxShadowsGraph.Size = new System.Drawing.Size(128, 16);
			this.checkBoxShadowsGraph.TabIndex = 2;
			this.checkBoxShadowsGraph.Text = "Afficher les ombres";
			// 
			// checkBoxBorderGraph
			// 
			this.checkBoxBorderGraph.Checked = true;
			this.checkBoxBorderGraph.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxBorderGraph.Location = new System.Drawing.Point(16, 80);
			this.checkBoxBorderGraph.Name = "checkBoxBorderGraph";
			this.checkBoxBorderGraph.Size = new System.Drawing.Size(112, 16);
			this.checkBoxBorderGraph.TabIndex = 7;
			this.checkBoxBorderGraph.Text = "Intitulés encadrés";
			// 
			// checkBoxAnticrenGraph
			// 
			this.checkBoxAnticrenGraph.Checked = true;
			this.checkBoxAnticrenGraph.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAnticrenGraph.Location = new System.Drawing.Point(16, 56);
			this.checkBoxAnticrenGraph.Name = "checkBoxAnticrenGraph";
			this.checkBoxAnticrenGraph.Size = new System.Drawing.Size(104, 16);
			this.checkBoxAnticrenGraph.TabIndex = 4;
			this.checkBoxAnticrenGraph.Text = "Anticrélenage";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Lignes :";
			// 
			// comboBoxLibelleLongGraph
			// 
			this.comboBoxLibelleLongGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLibelleLongGraph.Location = new System.Drawing.Point(64, 24);
			this.comboBoxLibelleLongGraph.Name = "comboBoxLibelleLongGraph";
			this.comboBoxLibelleLongGraph.Size = new System.Drawing.Size(104, 21);
			this.comboBoxLibelleLongGraph.TabIndex = 0;
			// 
			// labelPercent
			// 
			this.labelPercent.Location = new System.Drawing.Point(272, 48);
			this.labelPercent.Name = "labelPercent";
			this.labelPercent.Size = new System.Drawing.Size(80, 23);
			this.labelPercent.TabIndex = 9;
			this.labelPercent.Text = "Pourcentage :";
			this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DialogRepresentationSelection
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(378, 336);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label4,
																		  this.buttonCancel,
																		  this.buttonOk,
																		  this.groupBoxRepresentation,
																		  this.groupBoxGraphes,
																		  this.groupBoxPlan,
																		  this.groupBoxMatrix,
																		  this.groupBoxHisto,
																		  this.groupBoxBalance});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(384, 368);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(384, 368);
			this.Name = "DialogRepresentationSelection";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Choix de la représentation des données";
			this.groupBoxRepresentation.ResumeLayout(false);
			this.groupBoxMatrix.ResumeLayout(false);
			this.groupBoxBalance.ResumeLayout(false);
			this.groupBoxHisto.ResumeLayout(false);
			this.groupBoxPlan.ResumeLayout(false);
			this.groupBoxGraphes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void comboBoxGraphPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Acts only on Enter (key value 13), so text typed without pressing Enter is not
			// checked here.
			if(e.KeyValue == 13)
			{
				try
				{
					string p = this.comboBoxGraphPercent.Text;
					p = p.Replace("%","");
					// The text with every % removed must parse as an int, so "60" or "60%" pass.
					// On failure the catch shows the localized error and resets the text to 100%.
					int i = int.Parse(p);
					// Appends % only when the last character is not already %, so "60" becomes
					// "60%" and "60%" is left unchanged.
					if (this.comboBoxGraphPercent.Text [this.comboBoxGraphPercent.Text.Length-1]!= '%')
					{
						this.comboBoxGraphPercent.Text += '%';
					}
				}
				catch
				{
					MessageBox.Show(XmlLabelHandler.GetMsg("ErreurPercentGraph"), XmlLabelHandler.GetMsg("Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
					this.comboBoxGraphPercent.Text= "100%";
				}
			}
		}
		#region PROPRIETIES

		public bool RepresentationBoxEnabled
		{
			get {return groupBoxRepresentation.Enabled;}
			// Disabling the chooser group also clears the description. Re-enabling it does not
			// restore the text.
			set {
				groupBoxRepresentation.Enabled = value;
				if (!value)
				{
					this.textBoxComment.Text	= "";
				}
			}
		}
		public Label LabelObjectif
		{
			// Exposed so callers can relabel or replace the objective label of the balance panel.
			get { return labelObjectif;}
			set { labelObjectif = value;}
		}
		public ComboBox ComboBoxObjective
		{
			// InitInterface fills the objective items through this property. Replacing the combo
			// swaps the field but does not move it into the form's controls.
			get { return comboBoxObjectives;}
			set { comboBoxObjectives = value;}
		}
		/// <summary>
		/// Balance Objective Index
		/// </summary>
		public int BalanceObjectiveIndex
		{
			get
			{
				// The getter reads the live selection, while the value stored by the setter stays
				// fixed for DrawBalance, even after the user picks another objective.
				return comboBoxObjectives.SelectedIndex;
			}
			set
			{
				this._objectiveIndex = value;
				// The index is stored before selecting. An index outside the combo's items makes
				// SelectedIndex throw ArgumentOutOfRangeException after _objectiveIndex has
				// already changed.
				comboBoxObjectives.SelectedIndex = value;
			}
		}
		#endregion
	}
}
