/*
 * Displays the project's matrix for this adaptor's type unchanged, with actors as rows and
 * objectives as columns and nothing appended. FloatDisplay is turned off, and ReadOnly is left as
 * the base constructor sets it.
 */
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGrid2MAO : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid2MAO(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice2MAO");
			// The six legend messages are joined with CRLF, including one after the last message.
			this.Legend = XmlLabelHandler.GetMsg("legend2MAO1") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO2") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO3") + "\r\n"
				+ XmlLabelHandler.GetMsg("legend2MAO4") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO5") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO6") + "\r\n";
			this.FloatDisplay = false;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix2MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(this.project.Provide(this._matrixType), this.project.ActorList, this.project.ObjectiveList, 0, 0);
		}
	}
}
