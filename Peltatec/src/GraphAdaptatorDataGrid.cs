/*
 * Shows one matrix in a single FormGraphDataGrid window and exports it to the clipboard or a
 * document, splitting large grids into parts that fit a page. AutoNbClipBoardParts measures header
 * and cell sizes against WordPageWidth and WordPageHeight to get a count of column blocks by row
 * blocks. AutoSettings(part) then narrows the form's visible row and column range to one part, so
 * the part count must be worked out before parts are sent. Export methods build a hidden,
 * maximized form when none is linked and close it afterwards; an open window is reused and left
 * open. Several display settings are static and therefore shared by every data-grid adaptator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WordDocumentEditor;


namespace Peltatec
{
    public class GraphAdaptatorDataGrid : GraphAdaptator
    {
        /// <summary>
        /// Static, so shared by all instances. Each constructor call resets these four values, so
        /// creating any data-grid adaptator restores their defaults for all of them.
        /// </summary>
        protected static DialogRepresentationSelection.RepresentationType _longTitleColumn;
        protected static DialogRepresentationSelection.RepresentationType _longTitleRow;
        protected static bool _alternating;
        protected bool _readOnly;
        protected bool _floatDisplay;
        /// <summary>
        /// Default display format for floating-point cells.
        /// </summary>
        protected string _floatFormat = "0.0";
        protected static bool _showLegend;
        protected string _legend = "";
        protected int _nbColsPerPart;       // how many cols of _maxCol per part
        protected int _nbRowsPerPart;       // how many rows of _maxRow per part
        protected int _nbColClipboardPart;  // how many cols of part in page
        protected int _nbRowClipboardPart;  // how many rows of part in page    
        /// <summary>
        /// Taken from the form's LastCol and LastRow in AutoNbClipBoardParts, and used to clamp
        /// each part's range.
        /// </summary>
        protected int _maxCol;              // max col
        protected int _maxRow;              // max row
        protected static Font _font;
        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        protected bool _confDataGridChanged;

        public GraphAdaptatorDataGrid(string name, string description, MatrixType matrixType,
            Project project, string legend)
            : base(name, description, matrixType, project)
        {
            _alternating = true;
            _showLegend = true;
            _longTitleRow = DialogRepresentationSelection.RepresentationType.shortRepresentation;
            _longTitleColumn = DialogRepresentationSelection.RepresentationType.shortRepresentation;
            _readOnly = false;
            _floatDisplay = true;
            _legend = legend;
        }

        /// <summary>
        /// Draws nothing here; subclasses fill the grid.
        /// </summary>
        protected override void computeAndDrawGraph(FormGraph formGraphDataGrid)
        {
            
        }

        /// <summary>
        /// Measures the part count for both drawing zones and returns true when the zone from
        /// GetDrawingZoneInPixels(true) needs fewer parts. For example, 2 parts against 4 returns
        /// true. The page size and part fields from the second measurement remain set afterwards.
        /// </summary>
        public override bool BetterInLandscape(DocumentEditor wordEditor) 
        {
            Size wordSize = wordEditor.GetDrawingZoneInPixels(true);
            WordPageWidth = wordSize.Width;
            WordPageHeight = wordSize.Height;

            AutoNbClipBoardParts();

            int nbClipboardParts1 = NbClipboardParts;

            wordSize = wordEditor.GetDrawingZoneInPixels(false);
            WordPageWidth = wordSize.Width;
            WordPageHeight = wordSize.Height;

            AutoNbClipBoardParts();

            int nbClipboardParts2 = NbClipboardParts;

            return nbClipboardParts2 > nbClipboardParts1;
        }

        /// <summary>
        /// Reuses the linked form, so each adaptator has at most one grid window. Otherwise it
        /// creates and shows a new window with the legend shown or hidden according to the shared
        /// setting.
        /// </summary>
        public override FormGraph FormGraphObject()
        {
            if (_lnkGraph != null)
            {
                return _lnkGraph;
            }
            _lnkGraph = new FormGraphDataGrid(project, this, _formTitle, _legend,ShowLegend);
            _lnkGraph.MdiParent = project.ParentForm;
            _lnkGraph.Show();
            return _lnkGraph;
        }

        /// <summary>
        /// Opens the window if none exists, and then redraws it.
        /// </summary>
        public override void adaptData()
        {
            computeAndDrawGraph(FormGraphObject());
        }

        /// <summary>
        /// Public entry point to the protected draw for callers outside the class hierarchy.
        /// </summary>
        public void compAndDraw(FormGraph formGraphDataGrid)
        {
            computeAndDrawGraph(formGraphDataGrid);
        }

        /// <summary>
        /// send the data grid to the clipboard
        /// </summary>
        public override void ConstructFormAndPasteEmfToClipBoard()
        {
            // Remembers whether a window was already open, so that only a temporary form is closed
            // afterwards.
            FormGraph formGB = _lnkGraph;

            // The temporary form is never shown, has its legend off and is maximized before
            // drawing.
            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphDataGrid(project, this, _formTitle, _legend, false);
                _lnkGraph.WindowState = FormWindowState.Maximized;
                computeAndDrawGraph(_lnkGraph);
            }
            _lnkGraph.SendToClipboard();
            if (formGB == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }

        /// <summary>
        /// send the data grid to the clipboard n splited parts
        /// </summary>
        public override void ConstructFormAndPasteEmfToClipBoard(int part)
        {
            FormGraph formGB = _lnkGraph;

            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphDataGrid(project, this, _formTitle, _legend, false);
                _lnkGraph.WindowState = FormWindowState.Maximized;
                computeAndDrawGraph(_lnkGraph);
            }

            // Needs AutoNbClipBoardParts to have run first. While _nbColClipboardPart is still 0,
            // the index arithmetic in AutoSettings divides by zero and throws.
            AutoSettings(part);

            _lnkGraph.SendToClipboard();

            // After the final part, LastCol and LastRow are set to -1 on the form.
            if (part == _nbClipboardParts)
            {
                ((FormGraphDataGrid)_lnkGraph).LastCol = -1;
                ((FormGraphDataGrid)_lnkGraph).LastRow = -1;
            }
            

            if (formGB == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }

        /// <summary>
        /// Parts are numbered from 1 and run across column blocks first: column block = (part-1) %
        /// _nbColClipboardPart, row block = (part-1) / _nbColClipboardPart. For example, with 2
        /// column blocks, 5 columns and 10 rows per part, maxCol 8 and maxRow 25, part 3 covers
        /// columns 0–5 and rows 10–20, and part 4 covers columns 5–8 after clamping. Does nothing
        /// when no form is linked.
        /// </summary>
        public void AutoSettings(int part)
        {
            if (_lnkGraph != null)
            {
                if (_nbColClipboardPart == 1)
                {                    
                    ((FormGraphDataGrid)_lnkGraph).FirstCol = 0;
                    ((FormGraphDataGrid)_lnkGraph).LastCol = _nbColsPerPart;
                }
                else
                {                    
                    ((FormGraphDataGrid)_lnkGraph).FirstCol = _nbColsPerPart * ((part -1) % _nbColClipboardPart);
                    ((FormGraphDataGrid)_lnkGraph).LastCol = _nbColsPerPart * (((part - 1) % _nbColClipboardPart) + 1);
                }
                // The last block may be narrower. Clamping keeps LastCol within the column count.
                if (((FormGraphDataGrid)_lnkGraph).LastCol > _maxCol)
                {
                    ((FormGraphDataGrid)_lnkGraph).LastCol = _maxCol;
                }

                ((FormGraphDataGrid)_lnkGraph).FirstRow = _nbRowsPerPart * ((part-1) / _nbColClipboardPart);
                ((FormGraphDataGrid)_lnkGraph).LastRow = _nbRowsPerPart * (((part - 1) / _nbColClipboardPart) + 1);
                // The same clamping applied to rows.
                if (((FormGraphDataGrid)_lnkGraph).LastRow > _maxRow)
                {                    
                    ((FormGraphDataGrid)_lnkGraph).LastRow = _maxRow;
                }                
            }
        }
        
        /// <summary>
        /// Works out how many parts the grid needs, using an existing window or a hidden temporary
        /// form that it closes afterwards.
        /// </summary>
        public override void AutoNbClipBoardParts()
        {            
            FormGraph formGB = _lnkGraph;

            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphDataGrid(project, this, _formTitle, _legend, false);
                _lnkGraph.WindowState = FormWindowState.Maximized;
                computeAndDrawGraph(_lnkGraph);
            }

            SizeF rowHeaderGDISize = ((FormGraphDataGrid)_lnkGraph).RowHeaderGDISize;
            SizeF colHeaderGDISize = ((FormGraphDataGrid)_lnkGraph).ColHeaderGDISize;
            SizeF cellGDISize = ((FormGraphDataGrid)_lnkGraph).CellGDISize;

            // Headers repeat in every part, so only the remaining width and height hold cells.
            float width = WordPageWidth - rowHeaderGDISize.Width;
            float height = WordPageHeight - colHeaderGDISize.Height;

            // The grid's full extent comes from the form's current range after drawing.
            _maxRow = ((FormGraphDataGrid)_lnkGraph).LastRow;
            _maxCol = ((FormGraphDataGrid)_lnkGraph).LastCol;
            
            // For example, a page width of 600 with a 100-wide row header leaves 500. With 20
            // columns of width 60, 1200 / 500 = 2.4, which floors to 2, plus 1 gives 3 column
            // blocks.
            _nbColClipboardPart = Convert.ToInt32(Math.Floor((cellGDISize.Width * _maxCol) / width) + 1);

            _nbRowClipboardPart = Convert.ToInt32(Math.Floor((cellGDISize.Height * _maxRow) / height) + 1);

            // These guards only raise a count of exactly 0 to 1.
            if (_nbColClipboardPart == 0) { _nbColClipboardPart++; }

            if (_nbRowClipboardPart == 0) { _nbRowClipboardPart++; }

            // Rounds up, so blocks are as even as possible. For example, 20 columns in 3 blocks
            // give (19 / 3) + 1 = 7 columns per part.
            _nbColsPerPart = ((_maxCol - 1) / _nbColClipboardPart) + 1;
            _nbRowsPerPart = ((_maxRow - 1) / _nbRowClipboardPart) + 1;

            // The total number of parts, numbered as AutoSettings expects.
            _nbClipboardParts = _nbColClipboardPart * _nbRowClipboardPart;

            if (formGB == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }


        /// <summary>
        /// Sends the whole grid at once, using the same temporary-form pattern as the clipboard
        /// export.
        /// </summary>
        public override void SendToWord(DocumentEditor wordEditor)
        {
            FormGraph formGB = _lnkGraph;

            if (_lnkGraph == null)
            {
                _lnkGraph = new FormGraphDataGrid(project, this, _formTitle, _legend, false);
                _lnkGraph.WindowState = FormWindowState.Maximized;
                computeAndDrawGraph(_lnkGraph);
            }

            _lnkGraph.SendToWord(wordEditor);
                       
            if (formGB == null)
            {
                _lnkGraph.Close();
                _lnkGraph = null;
            }
        }
        
        #region Accessors

        /// <summary>
        /// Legend is per instance, while the static accessors below change the setting for every
        /// data-grid adaptator.
        /// </summary>
        public string Legend { get { return _legend; } set { _legend = value; } }
        public static DialogRepresentationSelection.RepresentationType LongTitleRow { get { return _longTitleRow; } set { _longTitleRow = value; } }
        public static DialogRepresentationSelection.RepresentationType LongTitleColumn { get { return _longTitleColumn; } set { _longTitleColumn = value; } }
        public static bool ShowLegend { get { return _showLegend; } set { _showLegend = value; } }
        public static bool Alternating { get { return _alternating; } set { _alternating = value; } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; } }
        public bool FloatDisplay { get { return _floatDisplay; } set { _floatDisplay = value; } }
        public static Font Font { get { return _font; } set { _font = value; } }
        public string FloatFormat { get { return _floatFormat; } set { _floatFormat = value; } }
        public bool ConfDataGridChanged { set { _confDataGridChanged = value; } get { return _confDataGridChanged; } } 

        #endregion Accessors
    }
}
