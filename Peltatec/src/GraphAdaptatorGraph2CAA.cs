/*
 * Draws the actor graph for the 2CAA matrix, using the five CAA caption lines and a localized
 * window title. At draw time it builds actor labels from the shared LongTitle setting, hooks the
 * layout form's property and click delegates to the project, and passes the labels and the matrix
 * provided for Matrix2CAA to drawGraph. The label array has one entry per actor.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows.Forms;


namespace Peltatec
{
	public class GraphAdaptatorGraph2CAA : GraphAdaptatorGraph

    {
        public GraphAdaptatorGraph2CAA(string name, string description, MatrixType matrixType, Project project, string[] caption)
            : base(name, description, matrixType, project, caption)
        {
            _formTitle = XmlLabelHandler.GetMsg("graph2CAA");
            this.Caption = new String[] {XmlLabelHandler.GetMsg("legendCAA1"), 
                                            XmlLabelHandler.GetMsg("legendCAA2"), 
                                            XmlLabelHandler.GetMsg("legendCAA3"),
                                            XmlLabelHandler.GetMsg("legendCAA4"),
                                            XmlLabelHandler.GetMsg("legendCAA5")};
        }
        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            FormGraphLayout graph = formGraph as FormGraphLayout;

            // Titre des acteurs selon le mode d'affichage
            string[] actorTitle = new string[project.ActorList.Count];
            // In number mode, labels are the ActorA message plus the zero-based position, for
            // example 0 and 1 for the first two actors. Any other mode except short uses the long
            // label.
            for (int i = 0; i < actorTitle.Length; i++)
            {
                if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.numberRepresentation)
                    actorTitle[i] = XmlLabelHandler.GetMsg("ActorA") + i.ToString();
                else if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                    actorTitle[i] = ((Actor)project.ActorList[i]).ShortLabel;
                else
                    actorTitle[i] = ((Actor)project.ActorList[i]).LongLabel;
            }
            InterfaceHelp.DynamicHelp(graph, XmlLabelHandler.GetMsg("GraphCAA.Help"));
            // Set before drawing, so property and label-click events from the drawn graph reach
            // the project's handlers.
            graph.PropertyDelegate = new FormGraphLayout.GraphPropertyDelegate(project.PropertyButton);
            graph.ClicStringDelegate = new FormGraphLayout.GraphClicStringDelegate(project.AFCClick);
            graph.drawGraph(actorTitle, project.Provide(MatrixType.Matrix2CAA));
        }
	}
}
