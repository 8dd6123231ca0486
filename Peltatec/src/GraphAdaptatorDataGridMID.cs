/*
 * Shows the project's MID matrix in an editable data grid, with the actor list used for both rows
 * and columns. The constructor sets the window title, turns off floating display and builds a
 * six-line legend. computeAndDrawGraph attaches dynamic help to the form and then draws the matrix
 * returned by the project for this adaptor's matrix type.
 */
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorDataGridMID : GraphAdaptatorDataGrid
    {
        public GraphAdaptatorDataGridMID(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend) 
        {
            _formTitle = XmlLabelHandler.GetMsg("matriceMID");
            FloatDisplay = false;
            // The legend is six localized messages joined with CRLF, so each message shows on its
            // own line.
            this.Legend = XmlLabelHandler.GetMsg("legendMID1")+"\r\n"+XmlLabelHandler.GetMsg("legendMID2")+"\r\n"+XmlLabelHandler.GetMsg("legendMID3")+
                "\r\n"+XmlLabelHandler.GetMsg("legendMID4")+"\r\n"+XmlLabelHandler.GetMsg("legendMID5")+"\r\n"+XmlLabelHandler.GetMsg("legendMID6");
       }
        protected override void computeAndDrawGraph(FormGraph formGraph) 
        {
            InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("MatrixMID"));
            (formGraph as FormGraphDataGrid).drawGraph(project.Provide(_matrixType), project.ActorList, project.ActorList, 0,0);
        }
    }
}
