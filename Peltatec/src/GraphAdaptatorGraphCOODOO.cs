/*
 * Draws a graph of objectives rather than actors, from the difference between the 2COO and 2DOO
 * matrices, with the five DN caption lines and a localized title. computeAndDrawGraph fetches both
 * matrices and subtracts 2DOO from 2COO. It then labels each objective according to the shared
 * LongTitle mode, connects the form's property and click callbacks to the project, and draws the
 * labels with the difference matrix.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorGraphCOODOO : GraphAdaptatorGraph
    {
        public GraphAdaptatorGraphCOODOO(string name, string description, MatrixType matrixType, Project project, string[] caption)
            : base(name, description, matrixType, project, caption)
        {
            _formTitle = XmlLabelHandler.GetMsg("graphCOODOO");
            this.Caption = new String[] {XmlLabelHandler.GetMsg("legendDN1"), 
                                            XmlLabelHandler.GetMsg("legendDN2"), 
                                            XmlLabelHandler.GetMsg("legendDN3"),
                                            XmlLabelHandler.GetMsg("legendDN4"),
                                            XmlLabelHandler.GetMsg("legendDN5")};
        }
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            MatrixDefault DominationMatrix = project.Provide(MatrixType.Matrix2DOO);
            MatrixDefault ControlMatrix = project.Provide(MatrixType.Matrix2COO);
            MatrixDefault ApprearanceMatrix = new MatrixDefault(ControlMatrix.Height, ControlMatrix.Width);
            // The difference is computed cell by cell and replaces the newly allocated matrix. For
            // example, 4 in 2COO minus 1 in 2DOO gives 3, and swapping the operands would change
            // the sign.
            ApprearanceMatrix = ControlMatrix - DominationMatrix;
            FormGraphLayout graph = formGraph as FormGraphLayout;

            // Titre des objectifs selon le mode d'affichage
            string[] objectiveTitle = new string[project.ObjectiveList.Count];
            // The number of labels comes from the objective list, so the matrix should have one
            // row per objective.
            for (int i = 0; i < objectiveTitle.Length; i++)
            {
                // Number mode appends the zero-based index to the ObjectiveO message, so the first
                // objective ends with 0. Modes other than number and short use LongLabel.
                if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.numberRepresentation)
                    objectiveTitle[i] = XmlLabelHandler.GetMsg("ObjectiveO") + i.ToString();
                else if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                    objectiveTitle[i] = ((Objective)project.ObjectiveList[i]).ShortLabel;
                else
                    objectiveTitle[i] = ((Objective)project.ObjectiveList[i]).LongLabel;
            }



            InterfaceHelp.DynamicHelp(graph, XmlLabelHandler.GetMsg("graphCOODOO"));
            graph.PropertyDelegate = new FormGraphLayout.GraphPropertyDelegate(project.PropertyButton);
            graph.ClicStringDelegate = new FormGraphLayout.GraphClicStringDelegate(project.AFCClick);
            // Objective labels, not actor labels, are passed with the difference matrix.
            graph.drawGraph(objectiveTitle, ApprearanceMatrix);
        }
    }
}
