/*
 * Holds one set of data-grid display settings in static fields behind static properties, so every
 * caller reads and writes the same values. The class is abstract and has only static members, so
 * it is used without an instance. InitConf passes only the stored legend to a data-grid adaptator.
 * These fields are separate from the same-named static fields in GraphAdaptatorDataGrid, so
 * setting a value here does not change the value there.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Peltatec
{
    abstract class ConfDataGrid
    {  
        #region Attributs
            private static Font _font;
            private static string _legend;
            private static DialogRepresentationSelection.RepresentationType _longTitleRow;
            private static DialogRepresentationSelection.RepresentationType _longTitleColumn;
            private static bool _showLegend;
            private static bool _alternating;
            private static bool _readOnly;
            private static bool _floatDisplay;
            private static string _floatFormat;
        #endregion Attributs
    
        #region Methods
            /// <summary>
            /// Copies only Legend into the adaptator. The other settings here are not applied. If
            /// Legend was never set, the adaptator receives null.
            /// </summary>
            public static void InitConf(GraphAdaptatorDataGrid adaptatorDataGrid) 
            {
                adaptatorDataGrid.Legend = _legend;
            }

            public static void SetConfData()
            {
            }

            public static void RefreshOpenDataGrids()
            {                
            }

        #endregion Methods

        #region Accessors
            /// <summary>
            /// Each accessor reads or writes the shared static field directly, with no check and no
            /// notification to open grids.
            /// </summary>
            public static string Legend { get { return _legend; } set { _legend = value; } }
            public static DialogRepresentationSelection.RepresentationType LongTitleRow { get { return _longTitleRow; } set { _longTitleRow = value; } }
            public static DialogRepresentationSelection.RepresentationType LongTitleColumn { get { return _longTitleColumn; } set { _longTitleColumn = value; } }
            public static bool ShowLegend { get { return _showLegend; } set { _showLegend = value; } }
            public static bool Alternating { get { return _alternating; } set { _alternating = value; } }
            public static bool ReadOnly { set { _readOnly = value; } get { return _readOnly; } }
            public static bool FloatDisplay { set { _floatDisplay = value; } get { return _floatDisplay; } }
            public static Font Font { get { return _font; } set { _font = value; } }
            public static string FloatFormat { get { return _floatFormat; } set { _floatFormat = value; } }
        #endregion Accessors
    }
}
