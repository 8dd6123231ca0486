/*
 * Builds a read-only summary of the Matrix2MAO matrix, which is always read by that fixed type
 * rather than by this adaptor's _matrixType. computeAndDrawGraph copies it into a matrix one
 * column wider and three rows taller and adds each row's sum of absolute values as the last
 * column. For each column it adds the sum of positive cells, the sum of negative cells and their
 * difference, then marks the three corner cells with float.MaxValue and draws the result retyped
 * as Matrix2MAOR.
 */
using System;
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGrid2MAOR : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid2MAOR(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice2MAO");
			this.Legend = XmlLabelHandler.GetMsg("legend2MAO1") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO2") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO3") + "\r\n"
				+ XmlLabelHandler.GetMsg("legend2MAO4") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO5") + "\r\n" + XmlLabelHandler.GetMsg("legend2MAO6") + "\r\n";
			this.FloatDisplay = false;
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(MatrixType.Matrix2MAO);
			MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 3, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrix[i, j] = matrixDefault[i, j];
				}
			}
			// Absolute values are summed so that opposite signs add up: [2, -1, 0] gives 3.
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				float total = 0f;
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					total += System.Math.Abs(matrix[i, j]);
				}
				matrix[i, matrixDefault.Width] = total;
			}
			// Only the original rows are scanned. Column [2, -1, 0, 3] yields positive 5 and
			// negative -1, and the third row gets 5 - (-1) = 6, the column's sum of absolute
			// values.
			for (int i = 0; i < matrixDefault.Width; i++)
			{
				float positive = 0f;
				float negative = 0f;
				for (int j = 0; j < matrixDefault.Height; j++)
				{
					if (matrix[j, i] > 0f)
					{
						positive += matrix[j, i];
					}
					else if (matrix[j, i] < 0f)
					{
						negative += matrix[j, i];
					}
				}
				matrix[matrixDefault.Height, i] = positive;
				matrix[matrixDefault.Height + 1, i] = negative;
				matrix[matrixDefault.Height + 2, i] = positive - negative;
			}
			matrix[matrixDefault.Height, matrixDefault.Width] = float.MaxValue;
			matrix[matrixDefault.Height + 1, matrixDefault.Width] = float.MaxValue;
			matrix[matrixDefault.Height + 2, matrixDefault.Width] = float.MaxValue;
			// Rows are titled by actors plus the same three message keys used by the 1MAO grid,
			// and columns by objectives plus one sum title.
			ElementList rowTitles = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				rowTitles.Add(this.project.ActorList[i]);
			}
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree")));
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree")));
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbPos"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbPos")));
			ElementList columnTitles = new ElementList();
			for (int j = 0; j < this.project.ObjectiveList.Count; j++)
			{
				columnTitles.Add(this.project.ObjectiveList[j]);
			}
			columnTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.Sum"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.Sum")));
			matrix.Type = MatrixType.Matrix2MAOR;
			// Help uses the Matrix2MAO key. The trailing drawGraph numbers equal the three
			// appended rows and one appended column.
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix2MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(matrix, rowTitles, columnTitles, 3, 1);
		}
	}
}
