/*
 * Base class for adaptors that draw a layout graph in a FormGraphLayout window. It holds display
 * options as static fields, so they are shared by every instance and every subclass.
 * FormGraphObject lazily creates and caches the form in _lnkGraph, adaptData draws into that
 * cached form, and the clipboard and Word exports build a temporary form when none exists.
 * Subclasses override computeAndDrawGraph to supply labels and a matrix. The base version draws
 * nothing.
 */
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using System.Xml.Schema;
using WordDocumentEditor;

namespace Peltatec
{
	public class GraphAdaptatorGraph : GraphAdaptator
	{
        protected string _title;
        protected string[] _caption;

        /// <summary>
        /// These static options belong to the class, not the instance. Each constructor resets all
        /// of them to their defaults, so creating any new graph adaptor discards values set earlier
        /// through the static properties.
        /// </summary>
        protected static bool _highQuality;
        protected static bool _showLabelBorder;
        protected static bool _showShadows;
        protected static bool _showArcValue;
        protected static DialogRepresentationSelection.RepresentationType _longTitle;
        protected static Font _font;

        /// <summary>
        /// _percent is per instance and starts at 100. Nothing else in this class reads it.
        /// </summary>
        protected int _percent = 100;
        public GraphAdaptatorGraph(string name, string description, MatrixType matrixType, Project project, string[] caption) 
			: base(name, description, matrixType, project)
		{
            _highQuality = true;
            _showLabelBorder = true;
            _showShadows = true;
            _showArcValue = true;
            _longTitle = DialogRepresentationSelection.RepresentationType.shortRepresentation;
            _font = new System.Drawing.Font("Arial", 8);
		}
        public GraphAdaptatorGraph(string name, string description, MatrixType matrixType, Project project) 
            : base(name, description, matrixType, project)
        {
            _highQuality = true;
            _showLabelBorder = true;
            _showShadows = true;
            _showArcValue = true;
            _longTitle = DialogRepresentationSelection.RepresentationType.shortRepresentation;
            _font = new System.Drawing.Font("Arial", 8);
        }		

		public override FormGraph FormGraphObject()
		{
            // The cached form is returned as is. Only the first call creates it, applies the
            // shared font and, when _showWindow is true, docks it in the project's MDI parent and
            // shows it.
            if (_lnkGraph != null) return _lnkGraph;
			_lnkGraph = new FormGraphLayout(project, this, _formTitle, "© WELVETEC-QUANENIX-PELTATEC");
            (_lnkGraph as FormGraphLayout).GDIFont = _font;
			if (_showWindow == true)
			{
				_lnkGraph.MdiParent = project.ParentForm;
				_lnkGraph.Show();
			}
			return _lnkGraph;
		}

        public override void adaptData()
		{
			computeAndDrawGraph(FormGraphObject());
		}
        protected override void computeAndDrawGraph(FormGraph formGraph) { }
        /// <summary>
        /// Draws into a maximized form and copies it to the clipboard. It then closes the form and
        /// clears _lnkGraph even when the form was already open before the call, so the next
        /// FormGraphObject call creates a new one.
        /// </summary>
        public override void ConstructFormAndPasteEmfToClipBoard()
        {
            if (_lnkGraph == null)
                _lnkGraph = new FormGraphLayout(project, this, _formTitle, "© WELVETEC-QUANENIX-PELTATEC");
            _lnkGraph.WindowState = FormWindowState.Maximized;
            computeAndDrawGraph(_lnkGraph);
            _lnkGraph.SendToClipboard();
            _lnkGraph.Close();
            _lnkGraph = null;
        }
        public override void SendToWord(DocumentEditor wordEditor)
        {

            // The form is saved before the null check so the method can tell afterwards whether it
            // created a temporary form. A temporary form is closed and cleared after the export,
            // while an already open form is kept and sent without being redrawn.
            FormGraph formGraph = _lnkGraph;
            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphLayout(project, this, _formTitle, "© WELVETEC-QUANENIX-PELTATEC");
                (_lnkGraph as FormGraphLayout).GDIFont = _font;
                computeAndDrawGraph(_lnkGraph);
            }
            _lnkGraph.SendToWord(wordEditor);
            if (formGraph == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }
        /// <summary>
        /// Copies column indice of the matrix into a new vector with one entry per matrix row.
        /// </summary>
        protected VectorDefault GetVectorCol(MatrixDefault matrix, int indice)
        {
            VectorDefault VectorDefault = new VectorDefault(matrix.Height);
            for (int i = 0; i < matrix.Height; i++)
            {
                VectorDefault[i] = matrix[i, indice];
            }
            return VectorDefault;
        }
        /// <summary>
        /// Negates the vector in place and returns the same instance, so the caller's vector is
        /// changed as well.
        /// </summary>
        protected VectorDefault GetOppVect(VectorDefault vector)
        {
            for (int j = 0; j < vector.Height; j++)
            {
                vector[j] = -vector[j];
            }
            return vector;
        }
        public static bool HighQuality
        {
            get { return _highQuality; }
            set { _highQuality = value; }
        }
        public static bool ShowLabelBorder
        {
            get { return _showLabelBorder; }
            set { _showLabelBorder = value; }
        }
        public static bool ShowShadows
        {
            get { return _showShadows; }
            set { _showShadows = value; }
        }
        public int Percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        public static bool ShowArcValue
        {
            get { return _showArcValue; }
            set { _showArcValue = value; }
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
        public static Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
        public string[] Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
	}
}
