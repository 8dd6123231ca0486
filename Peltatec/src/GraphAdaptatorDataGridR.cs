/*
 * Shows the project's R matrix in a read-only grid, with values formatted to two decimal places.
 * Rows are labelled with the actors, and the single column is labelled by an Actor named "Ri"
 * whose other constructor arguments are null.
 */
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorDataGridR : GraphAdaptatorDataGrid
    {
        public GraphAdaptatorDataGridR(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend) 
        {
            ReadOnly = true;
            _formTitle = XmlLabelHandler.GetMsg("matriceR");
            FloatFormat = "0.00";
            this.Legend = XmlLabelHandler.GetMsg("legendR");
        }
        protected override void computeAndDrawGraph(FormGraph formGraph) 
        {
            // The one-element list supplies the single column header. The same localized text
            // serves as both the column description and the dynamic help.
            ElementList ElementListActorR = new ElementList();
            Element e = new Actor("Ri", XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid.R"), null, null, null, null);
            ElementListActorR.Add(e);
            InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid.R"));
            (formGraph as FormGraphDataGrid).drawGraph(project.Provide(_matrixType), project.ActorList, ElementListActorR, 0,0);
        }
    }
}
