/*
 * Copies the provided 3MAO matrix into a larger one, adds a per-actor total column and three
 * per-objective total rows, then passes it to the grid with matching titles. The copy comes first
 * because every total is read back from the enlarged matrix. The row totals here add the values
 * themselves, unlike the 1MAO view, which counts cells. The final drawGraph call is told about the
 * 3 extra rows and 1 extra column.
 */
using System;
namespace Peltatec
{
	/// <summary>
	/// Read-only 3MAO matrix with weighted totals per objective and a total per actor.
	/// </summary>
	public class GraphAdaptatorDataGrid3MAO : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid3MAO(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice3MAO");
			this.Legend = XmlLabelHandler.GetMsg("legend3MAO1") + "\r\n" + XmlLabelHandler.GetMsg("legend3MAO2");
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			// This reads the matrix type given to the constructor, unlike the 2MAOR view, which
			// always reads Matrix2MAO.
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			// For example, 4 actors by 5 objectives gives a 7 by 6 matrix.
			MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 3, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrix[i, j] = matrixDefault[i, j];
				}
			}
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				float total = 0f;
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					// Each actor's total ignores sign, so a row of 3, -2, 0 gives 5.
					total += System.Math.Abs(matrix[i, j]);
				}
				matrix[i, matrixDefault.Width] = total;
			}
			for (int i = 0; i < matrixDefault.Width; i++)
			{
				float positive = 0f;
				float negative = 0f;
				float mobilisation = 0f;
				for (int j = 0; j < matrixDefault.Height; j++)
				{
					// Zero cells fall through both branches and add to none of the three totals.
					if (matrix[j, i] > 0f)
					{
						positive += matrix[j, i];
						// This total adds the magnitudes of both signs. For example, a column of
						// 4, -2 gives 4, -2 and 6.
						mobilisation += matrix[j, i];
					}
					else if (matrix[j, i] < 0f)
					{
						negative += matrix[j, i];
						// Subtracting a negative value adds its magnitude, so this row always
						// equals the positive row minus the negative row.
						mobilisation -= matrix[j, i];
					}
				}
				matrix[matrixDefault.Height, i] = positive;
				matrix[matrixDefault.Height + 1, i] = negative;
				matrix[matrixDefault.Height + 2, i] = mobilisation;
			}
			// float.MaxValue marks the corner cells where the extra rows meet the extra column and
			// no value is defined.
			matrix[matrixDefault.Height, matrixDefault.Width] = float.MaxValue;
			matrix[matrixDefault.Height + 1, matrixDefault.Width] = float.MaxValue;
			matrix[matrixDefault.Height + 2, matrixDefault.Width] = float.MaxValue;
			// Titles follow the actor list, then one label for each extra row, in the same order
			// the totals were written.
			ElementList rowTitles = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				rowTitles.Add(this.project.ActorList[i]);
			}
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree")));
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree")));
			rowTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.DegreeMob"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.DegreeMob")));
			ElementList columnTitles = new ElementList();
			for (int k = 0; k < this.project.ObjectiveList.Count; k++)
			{
				columnTitles.Add(this.project.ObjectiveList[k]);
			}
			// One added column title matches the single per-actor total column.
			columnTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.Mob"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.Mob")));
			matrix.Type = MatrixType.Matrix3MAO;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix3MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(matrix, rowTitles, columnTitles, 3, 1);
		}
	}
}
