/*
 * Manages balance graphs, keeping one FormGraphBalance per objective index in _formMap and a
 * separate set of objective indices for document export in _wordExport. adaptData redraws every
 * form in the map. SendToWord hides any forms it has to create, draws and sends each chosen
 * objective, closes the forms it created, and then restores the window flag. Setting LongTitle or
 * Font copies the value to every other balance adaptator in the project list and redraws their
 * forms. The single-image clipboard path uses _lnkGraph as a temporary form, and the split-part
 * clipboard overrides do nothing.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using WordDocumentEditor;

namespace Peltatec
{
    public abstract class GraphAdaptatorBalance : GraphAdaptator
    {
        #region Attributs
            /// <summary>
            /// Only stored and returned here; nothing in this class reads it.
            /// </summary>
            protected string _title;
            /// <summary>
            /// Rebuilt by the subclasses on every draw from the objective long labels, whatever the
            /// label mode.
            /// </summary>
            protected string[] _objective;
            protected bool _antiAliasing = true;
            protected DialogRepresentationSelection.RepresentationType _longTitle =
                DialogRepresentationSelection.RepresentationType.shortRepresentation;
            /// <summary>
            /// the font for all objectives
            /// </summary>
            protected System.Drawing.Font _font = new System.Drawing.Font("Arial",8);
            /// <summary>
            /// hashtable objectiveIndex -> form
            /// null if form not opened
            /// </summary>
            protected Hashtable _formMap = new Hashtable();
            /// <summary>
            /// hashtable objectiveIndex -> objectiveIndex
            /// objective's for Word export
            /// </summary>
            protected Hashtable _wordExport = new Hashtable();
        #endregion Attributs

        #region Constructors
            public GraphAdaptatorBalance(string name, string description, MatrixType matrixType, Project project) 
                : base(name, description, matrixType, project)
            {
            }
        #endregion Constructors

        #region Methods
            /// <summary>
            /// Creates a new form on every call, with no reuse. The form is attached to the
            /// project's parent window and shown only when _showWindow is true; otherwise it stays
            /// hidden for export.
            /// </summary>
            public override FormGraph FormGraphObject()
            {
                FormGraphBalance formGB = new FormGraphBalance(project, this, _formTitle);
                formGB.GDIFont = _font;
                if (_showWindow)
                {
                    formGB.MdiParent = project.ParentForm;
                    formGB.Show();
                    formGB.Activate();
                }
                return formGB;
            }

            /// <summary>
            /// Entries holding null are skipped. Each form is redrawn and then focused, in the
            /// map's enumeration order.
            /// </summary>
            public override void adaptData()
            {
                foreach (FormGraph formGB in _formMap.Values)
                {
                    if (formGB != null)
                    {
                        computeAndDrawGraph(formGB);
                        formGB.Focus();
                    }
                }
            }                      

            /// <summary>
            /// send the balance to the clipboard
            /// </summary>
            public override void ConstructFormAndPasteEmfToClipBoard()
            {                                
                // The temporary form is not added to _formMap, so the subclass draw falls back to
                // objective index 0. The form is closed and unlinked at the end whether or not it
                // was linked beforehand, so Opened is false on return.
                if (_lnkGraph == null)
                {
                    _lnkGraph = new FormGraphBalance(project, this, _formTitle);
                }

                computeAndDrawGraph(_lnkGraph);                
                _lnkGraph.SendToClipboard();              
                _lnkGraph.Close();
                _lnkGraph = null;
            }

            /// <summary>
            /// Balance graphs are never split; one image is sent by the overload without a part
            /// number.
            /// </summary>
            public override void ConstructFormAndPasteEmfToClipBoard(int n)
            {
                // ignored
            }

            /// <summary>
            /// Leaves NbClipboardParts unchanged, 1 unless it was set elsewhere.
            /// </summary>
            public override void AutoNbClipBoardParts()
            {
                // ignored                
            }

            public override void SendToWord(DocumentEditor wordEditor)
            {
                bool formExisted;
                bool oldShowWindow = _showWindow;
                // Forms created by ObjectiveAdd during export read this flag in FormGraphObject
                // and stay hidden.
                _showWindow = false;

                foreach (int idx in _wordExport.Keys)
                {
                    // A Hashtable returns null for a missing key, so an index never opened counts
                    // as not existing.
                    formExisted = _formMap[idx] != null;

                    if (!formExisted)
                    {
                        // Stores a new hidden form under idx, so the draw below finds idx as its
                        // objective index.
                        ObjectiveAdd(idx);
                    }
                    // _lnkGraph is reused as the current form for each exported objective.
                    _lnkGraph = (FormGraph)_formMap[idx];
                    computeAndDrawGraph(_lnkGraph);
                    _lnkGraph.SendToWord(wordEditor);

                    // Only forms created for this export are closed; forms the user already had
                    // open stay open.
                    if (!formExisted)
                    {
                        _lnkGraph.Close();
                    }
                }
                // Restores the caller's flag so later FormGraphObject calls show windows again.
                _showWindow = oldShowWindow;
            }

            /// <summary>
            /// Does nothing when the key already exists, even if it holds null. Otherwise opens a
            /// form and focuses it.
            /// </summary>
            public void ObjectiveAdd(int idx)
            {
                if (!_formMap.ContainsKey(idx))
                {
                    _formMap[idx] = FormGraphObject();
                    ((FormGraph)_formMap[idx]).Focus();
                }
            }

            /// <summary>
            /// Finds the objective by reference and drops its entry. A dialog not in the map is
            /// ignored.
            /// </summary>
            public void DialogRemove(FormGraphBalance dlg)
            {
                int idx = ObjectiveIndex(dlg);
                if (idx != -1)
                {
                    _formMap.Remove(idx);
                }
            }

            /// <summary>
            /// Linear search comparing form references. Returns the first matching key, or -1 when
            /// none matches.
            /// </summary>
            public int ObjectiveIndex(FormGraph dlg)
            {
                IDictionaryEnumerator enu = _formMap.GetEnumerator();
                while (enu.MoveNext())
                {
                    if (enu.Value == dlg) return (int)enu.Key;
                }
                return -1;
            }

            /// <summary>
            /// Moves the form to newIdx, replacing any form already stored there. If oldIdx is
            /// absent, null is stored under newIdx.
            /// </summary>
            public void ObjectiveChange(int oldIdx, int newIdx)
            {
                FormGraph formGB = (FormGraph)_formMap[oldIdx];
                _formMap.Remove(oldIdx);
                _formMap[newIdx] = formGB;
            }

            public void WordExportAddIndex(int idx)
            {
                _wordExport[idx] = idx;
            }

            public void WordExportClear()
            {
                _wordExport.Clear();
            }

        #endregion Methods

        #region Accesors
            public string[] Objectives { get { return _objective; } }
            public bool AntiAliasing { set { _antiAliasing = value; } get { return _antiAliasing; } }
            public string Title { set { _title = value; } get { return _title; } }
            /// <summary>
            /// Pushes the value to every other balance adaptator in the project list and redraws
            /// them. adaptData runs once per entry in that adaptator's map, and each run redraws
            /// all its forms. This adaptator's own forms are not redrawn here.
            /// </summary>
            public DialogRepresentationSelection.RepresentationType LongTitle
            {
                set
                {
                    //
                    // update options box for all adaptator
                    //
                    GraphAdaptatorList ADlist = project.getGraphAdaptatorList();

                    foreach (GraphAdaptator graphAD in ADlist)
                    {
                        GraphAdaptatorBalance graphAB = graphAD as GraphAdaptatorBalance;
                        if (graphAB != null)
                        {
                            if (graphAB != this)
                            {
                                graphAB._longTitle = value;
                                foreach (FormGraphBalance formGB in graphAB._formMap.Values)
                                {
                                    graphAB.adaptData();
                                }
                            }
                        }
                    }
                    //
                    // update the property of the current adatator
                    _longTitle = value; 
                }
                get { return _longTitle; }
            }

            /// <summary>
            /// Like LongTitle, copies the font to the other balance adaptators. A redraw is
            /// triggered for each form whose GDIFont reference differs from the new value. This
            /// adaptator's own forms are not redrawn.
            /// </summary>
            public Font Font
            {
                set
                {
                    //
                    // update options box for all adaptator
                    //
                    GraphAdaptatorList ADlist = project.getGraphAdaptatorList();

                    foreach (GraphAdaptator graphAD in ADlist)
                    {
                        GraphAdaptatorBalance graphAB = graphAD as GraphAdaptatorBalance;
                        if (graphAB != null)
                        {
                            if (graphAB != this)
                            {
                                graphAB._font = value;
                                foreach (FormGraphBalance formGB in graphAB._formMap.Values)
                                {
                                    if (formGB.GDIFont != value)
                                    {
                                        graphAB.adaptData();
                                    }
                                }
                            }
                        }
                    }

                    //
                    // update the property of the current adatator
                    _font = value;
                }
                get { return _font; }
            }
        #endregion Accesors
    }
}
