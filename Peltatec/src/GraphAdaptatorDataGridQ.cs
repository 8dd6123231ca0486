/*
 * Shows the project's Q matrix in a read-only grid. Rows are labelled with the project's actors,
 * and the single column is labelled with one element named "Qi". Before drawing, the same help
 * message that is used for that column is attached to the form.
 */
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorDataGridQ : GraphAdaptatorDataGrid
    {
        public GraphAdaptatorDataGridQ(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend) 
        {
            _formTitle = XmlLabelHandler.GetMsg("matriceQ");
            this.Legend = XmlLabelHandler.GetMsg("legendQ");
            this.ReadOnly = true;
        }
        protected override void computeAndDrawGraph(FormGraph formGraph) 
        {
            // The column list holds exactly one element, so the drawn matrix is expected to have a
            // single column.
            ElementList ElementListActorC = new ElementList();
            Element e = new Element("Qi", XmlLabelHandler.GetMsg("GraphAdaptatorBalanceMA.Help"));
            ElementListActorC.Add(e);
            InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("GraphAdaptatorBalanceMA.Help"));
            (formGraph as FormGraphDataGrid).drawGraph(project.Provide(_matrixType), project.ActorList, ElementListActorC, 0,0);
        }
    }
}
