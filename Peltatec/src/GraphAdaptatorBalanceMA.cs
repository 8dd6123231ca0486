/*
 * Draws one balance graph per objective by multiplying column nobj of Matrix2MAO, row by row, by
 * the vector provided for this adaptator's own _matrixType. Actor names label the values. The
 * objective index is the _formMap key whose form is being drawn, and it falls back to 0 for a form
 * not in the map, such as the temporary clipboard form. Actor labels and the subtitle follow the
 * shared _longTitle mode. Help text and the click and property delegates are attached before the
 * graph is drawn.
 */
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorBalanceMA : GraphAdaptatorBalance
    {
        /// <summary>
        /// ctor
        /// </summary>
        public GraphAdaptatorBalanceMA(string name, string description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            // The window title comes from the message table, and each draw copies it onto the
            // form.
            _formTitle = XmlLabelHandler.GetMsg("balanceMMIDI");
        }

        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            int i;
            int nbActors = project.ActorList.Count;
            int nobj = 0;
            string[] stringsActors = new string[nbActors];
            FormGraphBalance fml = (FormGraphBalance)formGraph;            
            
            //
            // get matrix objectives*actor
            Matrix2MAO M2MAO = (Matrix2MAO)project.Provide(MatrixType.Matrix2MAO);
            // The weighting vector depends on the matrix type given at construction; the cast
            // requires it to be a VectorDefault.
            VectorDefault VReferenceMatrix = (VectorDefault)project.Provide(_matrixType);


            //
            // get vector objective
            VectorDefault V = new VectorDefault(M2MAO.Height);            

            //
            // get num of row
            foreach (int key in _formMap.Keys)
            {
                // Reference comparison finds this form's objective key. nobj stays 0 when the form
                // is not in the map.
                if (_formMap.ContainsKey(key) && (((FormGraphBalance)_formMap[key]) == formGraph))
                {
                    nobj = key;
                    break;
                }
            }

            // Get objectif list
            if (_objective != null) _objective = null;
            // Rebuilt on every draw with long labels, whatever the label mode.
            _objective = new string[project.ObjectiveList.Count];

            i = 0;
            foreach (Objective o in project.ObjectiveList)
            {
                _objective[i++] = o.LongLabel;
            }

            //test du type
            for (i = 0; i < nbActors; i++)
            {
                // In the generated mode, labels are the "ActorA" message plus the zero-based actor
                // index, for example "…0", "…1".
                if (_longTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
                {
                    stringsActors[i] = project.ActorList[i].LongLabel;
                }
                else
                {
                    if (_longTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                    {
                        stringsActors[i] = project.ActorList[i].ShortLabel;
                    }
                    else
                    {
                        stringsActors[i] = XmlLabelHandler.GetMsg("ActorA") + i.ToString();
                    }
                }
            }

            //
            // draw
            if (_objective.Length != 0)
            {
                // Row-wise weighting. For example, M2MAO[0,nobj] = 2 and VReferenceMatrix[0] = 0.5
                // give V[0] = 1. The vector needs at least M2MAO.Height entries.
                for (i = 0; i < V.Height; i++)
                    V[i] = M2MAO[i, nobj] * VReferenceMatrix[i];

                // calcul du subtitle
                if (_longTitle == DialogRepresentationSelection.RepresentationType.longRepresentation)
                {
                    fml.SubTitle = XmlLabelHandler.GetMsg("objectif") + " : " +
                    ((Objective)project.ObjectiveList[nobj]).LongLabel;
                }
                else
                {
                    if (_longTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                    {
                        fml.SubTitle = XmlLabelHandler.GetMsg("objectif") + " : " +
                        ((Objective)project.ObjectiveList[nobj]).ShortLabel;
                    }
                    else
                    {
                        // The numbered mode shows the zero-based objective index.
                        fml.SubTitle = XmlLabelHandler.GetMsg("objectif") + " : " + nobj.ToString();
                    }                    
                }
              
                fml.ValuesSet(stringsActors, V);
            }
            else
                fml.SubTitle = "";

            InterfaceHelp.DynamicHelp(fml, XmlLabelHandler.GetMsg("GraphAdaptatorBalanceMA.Help"));
            // Delegates are reassigned on every draw, so temporary export forms get them as well.
            fml.ClicStringDelegate = new FormGraphBalance.BalanceClicStringDelegate(project.BalanceClick);
            fml.PropertyAdvanceDelegate = new FormGraphBalance.BalancePropertyAdvanceDelegate(project.PropertyButton);
            fml.Text = _formTitle;
            fml.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
            // Drawn only after every property above has been set.
            fml.drawGraph();
        }
    }
}
