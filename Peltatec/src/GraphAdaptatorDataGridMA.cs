/*
 * Builds a read-only grid, titled by actors on both axes, from the project's matrix for this
 * adaptor's type. It adds a last row of VectorDMAX values under the columns, a last column of
 * VectorIMAX values beside the rows, and a corner cell holding the sum of the DMAX values.
 */
using System;
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGridMA : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGridMA(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this.ReadOnly = true;
			this._formTitle = XmlLabelHandler.GetMsg("matriceMMIDI");
			this.FloatDisplay = false;
			this.Legend = XmlLabelHandler.GetMsg("legendMMIDI1") + "\r\n" + XmlLabelHandler.GetMsg("legendMMIDI2");
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 1, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrix[i, j] = matrixDefault[i, j];
				}
			}
			VectorDefault dmax = (VectorDefault)this.project.Provide(MatrixType.VectorDMAX);
			// The DMAX vector runs across columns and the IMAX vector runs down rows. Each
			// vector's own length sets how many cells it fills.
			for (int i = 0; i < dmax.Height; i++)
			{
				matrix[matrixDefault.Height, i] = dmax[i];
			}
			VectorDefault imax = (VectorDefault)this.project.Provide(MatrixType.VectorIMAX);
			for (int i = 0; i < imax.Height; i++)
			{
				matrix[i, matrixDefault.Width] = imax[i];
			}
			// The corner cell is dmax.Sum(): for DMAX values 3, 1 and 2 it is 6.
			matrix[matrixDefault.Height, matrixDefault.Width] = dmax.Sum();
			ElementList rowTitles = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				rowTitles.Add(this.project.ActorList[i]);
			}
			// These two titles are literal strings, not looked up through XmlLabelHandler.
			rowTitles.Add(new Element("DMAXi", "DMAXi"));
			ElementList columnTitles = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				columnTitles.Add(this.project.ActorList[i]);
			}
			columnTitles.Add(new Element("IMAXi", "IMAXi"));
			matrix.Type = MatrixType.MatrixMA;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("MatrixMMIDI"));
			((FormGraphDataGrid)formGraph).drawGraph(matrix, rowTitles, columnTitles, 1, 1);
		}
	}
}
