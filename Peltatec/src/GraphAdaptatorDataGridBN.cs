/*
 * Shows the project's matrix for this adaptor's type as a read-only grid with rows titled by
 * actors. One extra column holds each row's signed sum. The diagonal is then overwritten with
 * float.MaxValue before the matrix is drawn retyped as MatrixBN.
 */
using System;
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGridBN : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGridBN(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matriceBN");
			this.Legend = XmlLabelHandler.GetMsg("legendBN1") + "\r\n" + XmlLabelHandler.GetMsg("legendBN2") + "\r\n" + XmlLabelHandler.GetMsg("legendBN3");
			this.FloatDisplay = false;
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			MatrixDefault matrix = new MatrixDefault(matrixDefault.Height, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrix[i, j] = matrixDefault[i, j];
				}
			}
			// Signed sum: row [0, 2, -1] gives 1. This runs before the diagonal is overwritten, so
			// each row's original diagonal value is still included. Reversing the two loops would
			// put float.MaxValue into every sum.
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				float sum = 0f;
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					sum += matrix[i, j];
				}
				matrix[i, matrixDefault.Width] = sum;
			}
			// Indexes [i, i] for every row, so the source needs at least as many columns as rows.
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				matrix[i, i] = float.MaxValue;
			}
			ElementList elementList = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				elementList.Add(this.project.ActorList[i]);
			}
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridBN.Sum"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridBN.SumRows")));
			matrix.Type = MatrixType.MatrixBN;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("MatrixBN"));
			((FormGraphDataGrid)formGraph).drawGraph(matrix, this.project.ActorList, elementList, 0, 1);
		}
	}
}
