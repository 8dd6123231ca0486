/*
 * Draws an actor graph of the difference between the 2CAA and 2DAA matrices, with the five DN
 * caption lines and a localized title. computeAndDrawGraph fetches both matrices from the project
 * and subtracts the 2DAA matrix from the 2CAA matrix. It then builds actor labels from the shared
 * LongTitle mode, routes the form's property and click callbacks to the project, and draws the
 * labels with the difference.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorGraphCAADAA : GraphAdaptatorGraph
			{
        public GraphAdaptatorGraphCAADAA(string name, string description, MatrixType matrixType, Project project, string[] caption)
            : base(name, description, matrixType, project, caption)
			{
            _formTitle = XmlLabelHandler.GetMsg("graphCAADAA");
            this.Caption = new String[] {XmlLabelHandler.GetMsg("legendDN1"), 
                                            XmlLabelHandler.GetMsg("legendDN2"), 
                                            XmlLabelHandler.GetMsg("legendDN3"),
                                            XmlLabelHandler.GetMsg("legendDN4"),
                                            XmlLabelHandler.GetMsg("legendDN5")};
			}
        protected override void computeAndDrawGraph(FormGraph formGraph) 
        {
            MatrixDefault DominationMatrix = project.Provide(MatrixType.Matrix2DAA);
            MatrixDefault ControlMatrix = project.Provide(MatrixType.Matrix2CAA);
            MatrixDefault ApprearanceMatrix = new MatrixDefault(ControlMatrix.Height, ControlMatrix.Width);
            // The subtraction operator produces the matrix that is drawn, and that result replaces
            // the newly allocated matrix. For example, if a cell is 5 in 2CAA and 3 in 2DAA, it
            // becomes 2, and the order of operands matters.
            ApprearanceMatrix = ControlMatrix - DominationMatrix;
            FormGraphLayout graph = formGraph as FormGraphLayout;

            // Titre des acteurs selon le mode d'affichage
            string[] actorTitle = new string[project.ActorList.Count];
            // There is one label per actor. Number mode appends the zero-based index to the ActorA
            // message.
            for (int i = 0; i < actorTitle.Length; i++)
            {
                if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.numberRepresentation)
                    actorTitle[i] = XmlLabelHandler.GetMsg("ActorA") + i.ToString();
                else if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                    actorTitle[i] = ((Actor)project.ActorList[i]).ShortLabel;
                else
                    actorTitle[i] = ((Actor)project.ActorList[i]).LongLabel;
            }
            InterfaceHelp.DynamicHelp(graph, XmlLabelHandler.GetMsg("graphCAADAA"));
            graph.PropertyDelegate = new FormGraphLayout.GraphPropertyDelegate(project.PropertyButton);
            graph.ClicStringDelegate = new FormGraphLayout.GraphClicStringDelegate(project.AFCClick);
            // The difference matrix is drawn instead of a matrix fetched from the project.
            graph.drawGraph(actorTitle, ApprearanceMatrix);
        }
			}
}
