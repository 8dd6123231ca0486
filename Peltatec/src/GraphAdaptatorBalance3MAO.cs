/*
 * Draws one balance graph per objective from the Matrix3MAO matrix: column nobj gives one value
 * per matrix row, and actor names label the values. The objective index is the _formMap key whose
 * form is the one being drawn. For a form not in the map, such as the temporary clipboard form, it
 * stays 0. Actor labels and the subtitle follow the shared _longTitle mode: long, short or a
 * generated numbered label. Help text and the click and property delegates are attached, and then
 * the graph is drawn.
 */
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorBalance3MAO : GraphAdaptatorBalance
    {
        /// <summary>
        /// ctor
        /// </summary>
        public GraphAdaptatorBalance3MAO(string name, string description, MatrixType matrixType, Project project)
            : base(name, description, matrixType, project)
        {
            // The window title comes from the message table, and each draw copies it onto the
            // form.
            _formTitle = XmlLabelHandler.GetMsg("balance3MAO");
        }

        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            int i;
            // ValuesSet receives labels sized by ActorList.Count and values sized by M3MAO.Height.
            int nbActors = project.ActorList.Count;
            int nobj = 0;
            string[] stringsActors = new string[nbActors];
            FormGraphBalance fml = (FormGraphBalance)formGraph;
            
            //
            // get matrix objectives*actor
            Matrix3MAO M3MAO = (Matrix3MAO)project.Provide(MatrixType.Matrix3MAO);

            //
            // get vector objective
            VectorDefault V = new VectorDefault(M3MAO.Height);

            //
            // get num of row
            foreach (int key in _formMap.Keys)
            {
                // Reference comparison picks the objective this form shows. For example, a form
                // stored under key 2 draws column 2.
                if (_formMap.ContainsKey(key) && (((FormGraphBalance)_formMap[key]) == formGraph))
                {
                    nobj = key;
                    break;
                }
            }

            // Get objectif list
            if (_objective != null) _objective = null;
            // Rebuilt on every draw so the Objectives accessor reflects the project's current
            // objective list.
            _objective = new string[project.ObjectiveList.Count];

            i = 0;
            foreach (Objective o in project.ObjectiveList)
            {
                _objective[i++] = o.LongLabel;
            }

            //test du type
            for (i = 0; i < nbActors; i++)
            {
                // For example, in the generated mode actor i = 2 is labelled with the "ActorA"
                // message followed by "2", using the zero-based index.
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
                // Copies column nobj of the matrix, one entry per row.
                for (i = 0; i < V.Height; i++)
                    V[i] = M3MAO[i, nobj];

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

            InterfaceHelp.DynamicHelp(fml, XmlLabelHandler.GetMsg("bal3MAO"));
            // Delegates are reassigned on every draw, so the temporary form used for export also
            // gets them.
            fml.ClicStringDelegate = new FormGraphBalance.BalanceClicStringDelegate(project.BalanceClick);
            fml.PropertyAdvanceDelegate = new FormGraphBalance.BalancePropertyAdvanceDelegate(project.PropertyButton);
            fml.Text = _formTitle;
            fml.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
            // Drawn last, after labels, values, subtitle and title have all been set on the form.
            fml.drawGraph();
        }
    }
}
