namespace Peltatec
{
	/// <summary>
	/// Shows the single stability value H, with its title and legend written directly in French.
	/// </summary>
	public class GraphAdaptatorDataGridH : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGridH(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = "Indicateur de stabilité";
			this.Legend = " L'indicateur peut varier de 0% (jeu totalement instable) à 100% (jeu totalement stable)";
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			ElementList elementList = new ElementList();
			Element item = new Element(" H ", " H ");
			ElementList elementList2 = new ElementList();
			Element item2 = new Element(" H ", "Indicateur de stabilité du jeu H");
			elementList.Add(item);
			elementList2.Add(item2);
			((FormGraphDataGrid)formGraph).drawGraph(this.project.Provide(this._matrixType), elementList2, elementList, 0, 0);
		}
	}
}
