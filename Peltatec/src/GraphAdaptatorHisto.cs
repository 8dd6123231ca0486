/*
 * Base class for adaptors that draw histograms in a FormGraphHisto window. Display options are
 * static fields shared by every instance, and each constructor resets them to their defaults.
 * FormGraphObject lazily creates and caches the form in _lnkGraph. adaptData draws into it, and
 * the clipboard and Word exports create a temporary form when none is open, then close it
 * afterwards. Subclasses override computeAndDrawGraph, and the base version draws nothing.
 */
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
using WordDocumentEditor;


namespace Peltatec
{
    public class GraphAdaptatorHisto : GraphAdaptator
    {
        /// <summary>
        /// _longTitle is not set by the constructor, so it keeps its last assigned value, or the
        /// enum default if none was set. The other options are reset whenever an instance is
        /// created.
        /// </summary>
        protected static DialogRepresentationSelection.RepresentationType _longTitle;
        protected static bool _showLabels;
        protected static bool _showShadows;
        protected static bool _showGradients;
        protected static bool _showGrid;
        protected static bool _highQualityRendering;
        protected static Font _font;

        public GraphAdaptatorHisto(string name, string description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            _showLabels = true;
            _showShadows = true;
            _showGradients = true;
            _showGrid = true;
            _highQualityRendering = true;
            _font = new System.Drawing.Font("Arial", 8);
        }

        public override FormGraph FormGraphObject()
        {
            // The cached form is reused when present. A new form gets the shared font, and it is
            // either docked and shown in the MDI parent or minimized, depending on _showWindow.
            if (_lnkGraph != null) return _lnkGraph;
            _lnkGraph = new FormGraphHisto(project, this, _formTitle);
            (_lnkGraph as FormGraphHisto).GDIFont = _font;
            if (_showWindow == true)
            {
                _lnkGraph.MdiParent = project.ParentForm;
                _lnkGraph.Show();
            }
            else
            {
                _lnkGraph.WindowState = FormWindowState.Minimized;
            }

            return _lnkGraph;
        }

        public override void adaptData()
        {
            computeAndDrawGraph(FormGraphObject());
        }
        public override void ConstructFormAndPasteEmfToClipBoard()
        {
            // Saving the old reference lets the method close only a form that it created itself. A
            // form that was already open is redrawn and left open.
            FormGraph formGraph = _lnkGraph;
            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphHisto(project, this, _formTitle);
                // A temporary form is shrunk to two thirds of its size using integer division, so
                // 900 by 600 becomes 600 by 400.
                _lnkGraph.Size = new Size(_lnkGraph.Width * 2 / 3, _lnkGraph.Height * 2 / 3);
            }
            computeAndDrawGraph(_lnkGraph);
            _lnkGraph.SendToClipboard();
            if (formGraph == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }
        public override void ConstructFormAndPasteEmfToClipBoard(int part)
        {

            // Unlike the overload without a part, an existing form is not redrawn here. Only a
            // newly created form is drawn before AutoSettings and the clipboard copy.
            FormGraph formGraph = _lnkGraph;
            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphHisto(project, this, _formTitle);
                _lnkGraph.Size = new Size(_lnkGraph.Width * 2 / 3, _lnkGraph.Height * 2 / 3);
                computeAndDrawGraph(_lnkGraph);
            }
            AutoSettings(part);
            _lnkGraph.SendToClipboard();
            if (formGraph == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }
        public void AutoSettings(int part)
        {

        }
        public override void AutoNbClipBoardParts()
        {

        }
        public override void SendToWord(DocumentEditor wordEditor)
        {
            // _showWindow is cleared during the export so that FormGraphObject creates a minimized
            // form that is not docked in the MDI parent. The original flag is restored at the end.
            // The graph is redrawn whether or not the form already existed, and a temporary form
            // is closed afterwards.
            FormGraph formGraph = _lnkGraph;
            bool showWindows = _showWindow;
            _showWindow = false;
            if (_lnkGraph == null)
            {
                FormGraphObject();
            }
            computeAndDrawGraph(_lnkGraph);
            _lnkGraph.SendToWord(wordEditor);
            if (formGraph == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
            _showWindow = showWindows;
        }
        protected override void computeAndDrawGraph(FormGraph formGraphDataGrid) { }
        public static DialogRepresentationSelection.RepresentationType LongTitle
        {
            get { return _longTitle; }
            set { _longTitle = value; }
        }
        public static bool ShowLabels
        {
            get { return _showLabels; }
            set { _showLabels = value; }
        }
        public static bool ShowShadows
        {
            get { return _showShadows; }
            set { _showShadows = value; }
        }
        public static bool ShowGradients
        {
            get { return _showGradients; }
            set { _showGradients = value; }
        }
        public static bool ShowGrid
        {
            get { return _showGrid; }
            set { _showGrid = value; }
        }
        public static bool HighQualityRendering
        {
            get { return _highQualityRendering; }
            set { _highQualityRendering = value; }
        }

        public static Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
    }
}
