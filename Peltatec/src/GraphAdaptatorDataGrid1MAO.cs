/*
 * Builds a read-only grid from the project's matrix for this adaptor's type, with rows titled by
 * actors and columns by objectives. computeAndDrawGraph copies the source into a matrix one column
 * wider and three rows taller. It fills the extra column with each row's sum of absolute values
 * and the three extra rows with per-column sign counts, puts float.MaxValue in the three corner
 * cells, and passes the result with its titles to FormGraphDataGrid.drawGraph.
 */
using System;
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGrid1MAO : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid1MAO(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice1MAO");
			this.ReadOnly = true;
			this.FloatDisplay = false;
			this.Legend = XmlLabelHandler.GetMsg("legend1MAO1") + "\r\n" + XmlLabelHandler.GetMsg("legend1MAO2") + "\r\n" + XmlLabelHandler.GetMsg("legend1MAO3");
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 3, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrix[i, j] = matrixDefault[i, j];
				}
			}
			// Absolute values are summed per row so opposite signs do not cancel: a row [2, -1, 0]
			// gives 3.
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				float total = 0f;
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					total += System.Math.Abs(matrix[i, j]);
				}
				matrix[i, matrixDefault.Width] = total;
			}
			// Each column is scanned over the original rows only, and zero cells are skipped.
			// Column [2, -1, 0, 3] gives agree 2, disagree -1 and positions 3, because disagree
			// counts downward.
			for (int i = 0; i < matrixDefault.Width; i++)
			{
				float agree = 0f;
				float disagree = 0f;
				float positions = 0f;
				for (int j = 0; j < matrixDefault.Height; j++)
				{
					if (matrix[j, i] > 0f)
					{
						agree += 1f;
						positions += 1f;
					}
					else if (matrix[j, i] < 0f)
					{
						disagree -= 1f;
						positions += 1f;
					}
				}
				matrix[matrixDefault.Height, i] = agree;
				matrix[matrixDefault.Height + 1, i] = disagree;
				matrix[matrixDefault.Height + 2, i] = positions;
			}
			// The three cells where the count rows meet the sum column get float.MaxValue instead
			// of a computed number.
			matrix[matrixDefault.Height, matrixDefault.Width] = float.MaxValue;
			matrix[matrixDefault.Height + 1, matrixDefault.Width] = float.MaxValue;
			matrix[matrixDefault.Height + 2, matrixDefault.Width] = float.MaxValue;
			ElementList rowTitles = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				rowTitles.Add(this.project.ActorList[i]);
			}
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree")));
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree")));
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbPos"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbPos")));
			ElementList columnTitles = new ElementList();
			for (int k = 0; k < this.project.ObjectiveList.Count; k++)
			{
				columnTitles.Add(this.project.ObjectiveList[k]);
			}
			columnTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.Sum"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.Sum")));
			// The matrix is retyped as Matrix1MAO before drawing. The two trailing numbers given
			// to drawGraph equal the three rows and one column appended here.
			matrix.Type = MatrixType.Matrix1MAO;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix1MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(matrix, rowTitles, columnTitles, 3, 1);
		}
	}
}
