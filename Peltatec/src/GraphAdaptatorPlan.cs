using System.Windows.Forms;
using System.Drawing;
using WordDocumentEditor;

namespace Peltatec
{
	/// <summary>
	/// Classe qui permet de réaliser une application d'affichage d'un objet graphique sur une matrice, en l'occurrence il s'agit d'une matrice
	/// de valeurs numériques qu'il faudra transformer pour afficher un graphique 2D. Le principe de l'adaptateur est utilisé pour réaliser cette conversion
	/// </summary>
	public class GraphAdaptatorPlan : GraphAdaptator 
	{
		/// <summary>
		/// Fields marked static are shared by every plan adaptor, so a display option set on one
		/// applies to all of them.
		/// </summary>
		protected string _title;
		protected bool _useCut;
		protected static bool _highQuality;
		protected static bool _showPlanBounds;
		protected static bool _showGrid;
		protected static bool _showLabelBorder;
		protected static bool _showLinks;
		protected static bool _showShadows = true;
		protected static DialogRepresentationSelection.RepresentationType _longTitle;
		protected static System.Drawing.Font _font;
		protected VectorDefault _eigenValues;
		
		/// <summary>
		/// Each new plan adaptor resets all the shared display options, overwriting any value a
		/// user set earlier.
		/// </summary>
		public GraphAdaptatorPlan (string name, string description, MatrixType matrixType, Project project) : base (name, description, matrixType, project)
		{
			_highQuality = true;
			_showPlanBounds = true;
			_showGrid = true;
			_showLabelBorder = true;
			_showLinks = true;
			_showShadows = true;
			_useCut = false;
			_font = new System.Drawing.Font("Arial", 8);
			_longTitle = DialogRepresentationSelection.RepresentationType.shortRepresentation;
		}
		
		/// <summary>
		/// The form is created lazily and then reused, so every call after the first returns the
		/// same window.
		/// </summary>
		public override FormGraph FormGraphObject()
		{
			if (_lnkGraph != null)
				return _lnkGraph;

			_lnkGraph = new FormGraphPlan (project, this, _formTitle, "", "", "© WELVETEC-QUANENIX-PELTATEC");
			((FormGraphPlan)_lnkGraph).GDIFont = _font;

			// A hidden form is minimized rather than attached to the MDI parent, so it can still
			// be drawn and exported.
			if (_showWindow)
			{
				_lnkGraph.MdiParent = project.ParentForm;
				_lnkGraph.Show ();
			}
			else
				_lnkGraph.WindowState = FormWindowState.Minimized;
			
			return _lnkGraph;
		}

		/// <summary>
		/// Méthode virtuelle qui permet l'assemblage des données brutes stockées dans la matrice en des données exploitables par le graphique pour l'affichage.
		/// </summary>
		public override void adaptData()
		{	
			computeAndDrawGraph (FormGraphObject ());
		}
	
		/// <summary>
		/// Left empty: each subclass supplies the actual computation and drawing.
		/// </summary>
		protected override void computeAndDrawGraph (FormGraph formGraphDataGrid)
		{
		}
		
		public static bool HighQuality 
		{
			get { return _highQuality; }
			set { _highQuality = value; }
		}

		public static bool ShowPlanBounds 
		{
			get { return _showPlanBounds; }
			set { _showPlanBounds = value; }
		}

		public static bool ShowGrid 
		{
			get { return _showGrid; }
			set { _showGrid = value; }
		}
		
		public static bool ShowLabelBorder 
		{
			get { return _showLabelBorder; }
			set { _showLabelBorder = value; }
		}
		
		public static bool ShowLinks 
		{
			get { return _showLinks; }
			set { _showLinks = value; }
		}
		
		public static bool ShowShadows 
		{
			get { return _showShadows; }
			set { _showShadows = value; }
		}
		
		public static DialogRepresentationSelection.RepresentationType LongTitle
		{
			get { return _longTitle; }
			set { _longTitle = value; }
		}		
		
		public string Title 
		{
			get { return _title; }
			set { _title = value; }
		}
		
		public static System.Drawing.Font Font 
		{
			get {return _font; }
			set { _font = value; }
		}

		public bool UseCut 
		{
			get { return _useCut; }
			set { _useCut = value; }
		}
	
		/// <summary>
		/// The form is drawn hidden for export. If no form existed before the call, the temporary
		/// one is closed and the cache cleared afterwards, so no window is left behind.
		/// </summary>
		public override void SendToWord (DocumentEditor wordEditor)
		{
			FormGraph tempForm = _lnkGraph;
			bool tempShow = _showWindow;

			// This must be set before FormGraphObject is called, or a new form would be shown to
			// the user.
			_showWindow = false;
			computeAndDrawGraph (FormGraphObject ());
			_lnkGraph.SendToWord (wordEditor);

			if (tempForm == null)
			{
				_lnkGraph.Close ();
				_lnkGraph = null;
			}
			// The caller's visibility setting is restored even when the form already existed.
			_showWindow = tempShow;
		}

		/// <summary>
		/// Méthode qui réalise une copie du graphique, en haute qualité (fichier emf) et de le placer dans le presse papier prêt à être inséré dans un document Windows.
		/// </summary>
		public override void ConstructFormAndPasteEmfToClipBoard ()
		{
			if (_lnkGraph == null)
				_lnkGraph = new FormGraphPlan (project, this, _formTitle, "", "", "© WELVETEC-QUANENIX-PELTATEC");
			
			// Maximizing first gives the largest drawing area for the copied image.
			_lnkGraph.WindowState = FormWindowState.Maximized;
			computeAndDrawGraph (_lnkGraph);
			_lnkGraph.SendToClipboard ();
			_lnkGraph.Close ();
			_lnkGraph = null;
		}

		/// <summary>
		/// Méthode qui permet de récupérer une colonne d'une matrice et de renvoyer le vecteur associé
		/// </summary>
		/// <param name="matrix">Matrice source</param>
		/// <param name="indice">Indice de la colonne récupérée</param>
		/// <returns>Le vecteur correspondant à la colonne</returns>
		protected VectorDefault GetVectorCol (MatrixDefault matrix, int indice)
		{
			VectorDefault columnVector = new VectorDefault (matrix.Height);

			for (int i=0;i<matrix.Height; i++)
				columnVector [i] = matrix [i, indice];

			return columnVector;
		}

		/// <summary>
		/// Méthode qui permet d'inverser le signe des valeurs d'un vecteur
		/// </summary>
		/// <param name="vector">Vecteur initial</param>
		/// <returns>Le vecteur opposé</returns>
		protected VectorDefault GetOppVect (VectorDefault vector)
		{
			for (int i = 0; i < vector.Height; i++)
				vector[i] = -vector[i];				
						
			return vector;			
		}
		
		/// <summary>
		/// Shows the eigenvalue grid for the last computed analysis and keeps whatever eigenvalues
		/// the grid hands back.
		/// </summary>
		protected void ShowVP ()
		{
			GraphAdaptatorDataGridAFCInertie inertie = new GraphAdaptatorDataGridAFCInertie(XmlLabelHandler.GetMsg("Inertie"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Title"), MatrixType.Other, project, XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Title"));
			inertie.EigenValues = _eigenValues;
			inertie.FloatFormat = "0.00";
			inertie.adaptData();
			_eigenValues = inertie.EigenValues;
		}
	}
}
