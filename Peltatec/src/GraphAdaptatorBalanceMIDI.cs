/*
 * Draws one balance graph per objective directly from Matrix2MAO: column nobj gives one value per
 * matrix row, and actor names label the values. The objective index is the _formMap key whose form
 * is being drawn, and it falls back to 0 for a form not in the map, such as the temporary
 * clipboard form. Actor labels and the subtitle follow the shared _longTitle mode: long, short or
 * generated numbered labels. Help text and the click and property delegates are attached before
 * drawing.
 */
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorBalanceMIDI : GraphAdaptatorBalance
    {
        /// <summary>
        /// ctor
        /// </summary>
        public GraphAdaptatorBalanceMIDI(string name, string description, MatrixType matrixType,
            Project project)
            : base(name, description, matrixType, project)
        {
            // The window title comes from the message table, and each draw copies it onto the
            // form.
            _formTitle = XmlLabelHandler.GetMsg("balanceMIDI");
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

            //
            // get vector objective
            VectorDefault V = new VectorDefault(M2MAO.Height);

            //
            // get num of row
            foreach (int key in _formMap.Keys)
            {
                // The form's map key is the objective it shows. For example, a form under key 1
                // reads column 1.
                if (_formMap.ContainsKey(key) && (((FormGraphBalance)_formMap[key]) == formGraph))
                {
                    nobj = key;
                    break;
                }
            }

            // Get objectif list
            if (_objective != null) _objective = null;
            // Rebuilt on every draw from long labels, so Objectives always matches the current
            // project.
            _objective = new string[project.ObjectiveList.Count];

            i=0;
            foreach (Objective o in project.ObjectiveList)
            {
                _objective[i++] = o.LongLabel;
            }

            //test du type
            for (i = 0; i < nbActors; i++)
            {
                // The generated mode labels actor i with the "ActorA" message plus i, counting
                // from zero.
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
                // Unweighted copy of column nobj, unlike the MA variant, which multiplies by a
                // reference vector.
                for (i = 0; i < V.Height; i++)
                    V[i] = M2MAO[i,nobj];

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

            InterfaceHelp.DynamicHelp(fml, XmlLabelHandler.GetMsg("bal2MAO"));
            // Delegates are reassigned on every draw, including draws on temporary export forms.
            fml.ClicStringDelegate = new FormGraphBalance.BalanceClicStringDelegate(project.BalanceClick);
            fml.PropertyAdvanceDelegate = new FormGraphBalance.BalancePropertyAdvanceDelegate(project.PropertyButton);
            fml.Text = _formTitle;
            fml.Copyright = "© WELVETEC-QUANENIX-PELTATEC";
            // Drawn last, once labels, values, subtitle and title are in place.
            fml.drawGraph();
        }
    }
}
