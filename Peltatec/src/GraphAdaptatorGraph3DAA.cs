/*
 * Draws the actor graph for the 3DAA matrix. The constructor sets a localized title and the five
 * DAA caption lines. Each call to computeAndDrawGraph builds one label per actor according to the
 * shared LongTitle mode, points the form's property and label-click delegates at the project, and
 * draws the labels with the matrix the project provides for Matrix3DAA.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows.Forms;

namespace Peltatec
{
	public class GraphAdaptatorGraph3DAA : GraphAdaptatorGraph
	{
		public GraphAdaptatorGraph3DAA(string name, string description, MatrixType matrixType, Project project, string [] caption)
			: base(name, description, matrixType, project, caption)
		{
			_formTitle = XmlLabelHandler.GetMsg("graph3DAA");
			this.Caption =  new String[] {XmlLabelHandler.GetMsg("legendDAA1"), 
                                            XmlLabelHandler.GetMsg("legendDAA2"), 
                                            XmlLabelHandler.GetMsg("legendDAA3"),
                                            XmlLabelHandler.GetMsg("legendDAA4"),
                                            XmlLabelHandler.GetMsg("legendDAA5")};
		}

        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            FormGraphLayout graph = formGraph as FormGraphLayout;

            // Titre des acteurs selon le mode d'affichage
            string[] actorTitle = new string[project.ActorList.Count];
            // In number mode, labels are the ActorA message plus the zero-based index, starting at
            // 0. Modes other than number and short use the actor's long label.
            for (int i = 0; i < actorTitle.Length; i++)
            {
                if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.numberRepresentation)
                    actorTitle[i] = XmlLabelHandler.GetMsg("ActorA") + i.ToString();
                else if (GraphAdaptatorGraph.LongTitle == DialogRepresentationSelection.RepresentationType.shortRepresentation)
                    actorTitle[i] = ((Actor)project.ActorList[i]).ShortLabel;
                else
                    actorTitle[i] = ((Actor)project.ActorList[i]).LongLabel;
            }

            InterfaceHelp.DynamicHelp(graph, XmlLabelHandler.GetMsg("GraphDAA.Help"));
            // The delegates are attached ahead of drawGraph, so clicks on the drawn graph go to
            // the project's handlers.
            graph.PropertyDelegate = new FormGraphLayout.GraphPropertyDelegate(project.PropertyButton);
            graph.ClicStringDelegate = new FormGraphLayout.GraphClicStringDelegate(project.AFCClick);
            graph.drawGraph(actorTitle, project.Provide(MatrixType.Matrix3DAA));
        }
	}
}
