/*
 * Shows a read-only grid titled by actors on both axes. computeAndDrawGraph copies the project's
 * matrix for this adaptor's type and appends two rows: one holds the Vector2Ci values, and the
 * other holds the Scalar2C value in its first cell. The appended rows get two extra row titles.
 */
using System;
namespace Peltatec
{
	public class GraphAdaptatorDataGrid2CAA : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid2CAA(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice2CAA");
			this.Legend = XmlLabelHandler.GetMsg("CAALegend");
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 2, matrixDefault.Width);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrix[i, j] = matrixDefault[i, j];
				}
			}
			VectorDefault vectorDefault = (VectorDefault)this.project.Provide(MatrixType.Vector2Ci);
			// The vector's length, not the matrix width, decides how many columns of the appended
			// row are written.
			for (int i = 0; i < vectorDefault.Height; i++)
			{
				matrix[matrixDefault.Height, i] = vectorDefault[i];
			}
			ScalarDefault scalarDefault = (ScalarDefault)this.project.Provide(MatrixType.Scalar2C);
			// Only column 0 of the last row carries the scalar. Columns 1 up to the vector's
			// length get float.MaxValue, so with four entries that row reads [scalar, Max, Max,
			// Max].
			matrix[matrixDefault.Height + 1, 0] = scalarDefault.Value;
			for (int i = 1; i < vectorDefault.Height; i++)
			{
				matrix[matrixDefault.Height + 1, i] = float.MaxValue;
			}
			ElementList elementList = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				elementList.Add(this.project.ActorList[i]);
			}
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridCAA.Text"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridCAA.Text")));
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorCAA.Degree"), XmlLabelHandler.GetMsg("GraphAdaptatorCAA.Degree")));
			matrix.Type = MatrixType.Matrix2CAA;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix2CAA"));
			((FormGraphDataGrid)formGraph).drawGraph(matrix, elementList, this.project.ActorList, 2, 0);
		}
	}
}
