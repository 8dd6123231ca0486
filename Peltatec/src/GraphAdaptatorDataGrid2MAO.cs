using System.Linq;
namespace Peltatec
{
	/// <summary>
	/// Shows the provided 2MAO matrix as it is, with no totals added and the grid left editable.
	/// </summary>
	public class GraphAdaptatorDataGrid2MAO : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid2MAO(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice2MAO");
			string[] array = new string[12];
			array[0] = XmlLabelHandler.GetMsg("legend2MAO1");
			array[1] = "\r\n";
			array[2] = XmlLabelHandler.GetMsg("legend2MAO2");
			array[3] = "\r\n";
			array[4] = XmlLabelHandler.GetMsg("legend2MAO3");
			array[5] = "\r\n";
			array[6] = XmlLabelHandler.GetMsg("legend2MAO4");
			array[7] = "\r\n";
			array[8] = XmlLabelHandler.GetMsg("legend2MAO5");
			array[9] = "\r\n";
			array[10] = XmlLabelHandler.GetMsg("legend2MAO6");
			// The legend ends with a line break, unlike the 1MAO legend.
			array[11] = "\r\n";
			this.Legend = string.Concat(array);
			this.FloatDisplay = false;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix2MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(this.project.Provide(this._matrixType), this.project.ActorList, this.project.ObjectiveList, 0, 0);
		}
	}
}
