/*
 * Passes the provided matrix to the grid unchanged, with one row title and one column title and no
 * added rows or columns.
 */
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
			// The single row and column title fit a one-cell matrix, and the trailing 0, 0 tell
			// the grid that no summary rows or columns were added.
			ElementList columnTitles = new ElementList();
			ElementList rowTitles = new ElementList();
			columnTitles.Add(new Element(" H ", " H "));
			rowTitles.Add(new Element(" H ", "Indicateur de stabilité du jeu H"));
			((FormGraphDataGrid)formGraph).drawGraph(this.project.Provide(this._matrixType), rowTitles, columnTitles, 0, 0);
		}
	}
}
