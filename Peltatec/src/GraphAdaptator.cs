/*
 * Base class for adaptators that turn a project's matrix data into a FormGraph window, a clipboard
 * image or document-editor content. Subclasses supply form creation, data adaptation and drawing.
 * By default, clipboard export is one part and portrait is preferred. The linked form in _lnkGraph
 * is the shared state: Opened reports whether it is set, and update redraws only while it is set.
 * SetFormGraphNull or the LnkGraph setter unlink the form, after which update does nothing.
 */
using System.Windows.Forms;

using WordDocumentEditor;

namespace Peltatec
{
    /// <summary>
    /// An abstract class to control the calling of methods
    /// </summary>
    public abstract class GraphAdaptator : Observer
    {        
        #region Attributs
            protected string _name;
            protected string _formTitle;
            protected string _description;
            protected MatrixType _matrixType;
            /// <summary>
            /// Project from which subclasses fetch matrices, actor lists and objective lists on
            /// every draw.
            /// </summary>
            protected Project project;
            /// <summary>
            /// Form currently tied to this adaptator, or null when none is open. Opened and update
            /// both depend on it.
            /// </summary>
            protected FormGraph _lnkGraph;        
            /// <summary>
            /// Page drawing area used by subclasses to work out how many clipboard parts a grid
            /// needs. The data-grid adaptator fills it from the document editor.
            /// </summary>
            protected float _wordPageWidth;
            protected float _wordPageHeight;
            protected int _nbClipboardParts = 1;
            /// <summary>
            /// how many rows or cols per part printed in a word document. -1 if auto computed by the program
            /// </summary>
            protected int _howManyPerPart = -1;
            /// <summary>
            /// show the window if clipboard is not used(special case of solving)
            /// </summary>
            protected bool _showWindow = true;
        #endregion Attributs

        #region Builders
            public GraphAdaptator(string name, string description, MatrixType matrixType, Project proj)
            {
                _name = name;
                _description = description;
                project = proj;
                _matrixType = matrixType;
            }
        #endregion Builders

        #region Methods
            public abstract FormGraph FormGraphObject();
            public abstract void ConstructFormAndPasteEmfToClipBoard();
            /// <summary>
            /// The default ignores the part number and sends the whole graph as a single clipboard
            /// image.
            /// </summary>
            public virtual void ConstructFormAndPasteEmfToClipBoard(int n)
            {
                ConstructFormAndPasteEmfToClipBoard();
            }

            /// <summary>
            /// The default always gives one part, whatever the page size.
            /// </summary>
            public virtual void AutoNbClipBoardParts()
            {
                _nbClipboardParts = 1;
            }

            public abstract void adaptData();
            public virtual void SendToWord(DocumentEditor wordEditor)
            {
            }

            /// <summary>
            /// The default never prefers landscape. Subclasses compare part counts to decide.
            /// </summary>
            public virtual bool BetterInLandscape(DocumentEditor wordEditor)
            {
                return false;
            }

            protected abstract void computeAndDrawGraph(FormGraph formGraph);

            /// <summary>
            /// After this call, Opened is false and update skips adaptData until a form is linked
            /// again.
            /// </summary>
            public void SetFormGraphNull()
            {
                _lnkGraph = null;
            }

            /// <summary>
            /// No-op while no form is linked, so changed data is not pushed to closed graphs.
            /// </summary>
            public void update()
            {
                if (_lnkGraph != null)
                {
                    adaptData();
                }
            }          
        #endregion Methods

        #region Accesors
            public bool Opened { get { return _lnkGraph != null; } }
            public string Name { get { return _name; } }
            public string Description { get { return _description; } }
            public MatrixType MatrixType { get { return _matrixType; } }
            public Project Project { get { return project; } }
            public string FormTitle { get { return _formTitle; } }
            /// <summary>
            /// Values below 1, such as 0 or -3, are stored as 1, so the part count stays at least
            /// 1.
            /// </summary>
            public virtual int NbClipboardParts { set { if (value < 1) _nbClipboardParts = 1; else _nbClipboardParts = value; } get { return _nbClipboardParts; } }

            public virtual float WordPageWidth { set { _wordPageWidth = value; } get { return _wordPageWidth; } }
            public virtual float WordPageHeight { set { _wordPageHeight = value; } get { return _wordPageHeight; } }
            public bool ShowWindow { set { _showWindow = value; } get { return _showWindow; } }
            public FormGraph LnkGraph { set { _lnkGraph = value; } get { return _lnkGraph; } }
        #endregion Accesors
    }
}
