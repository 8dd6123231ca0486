using System;
using System.Linq;
namespace Peltatec
{
	/// <summary>
	/// Shows the MA actor matrix with a DMAX row and an IMAX column added.
	/// </summary>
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
			MatrixDefault matrixDefault2 = new MatrixDefault(matrixDefault.Height + 1, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrixDefault2[i, j] = matrixDefault[i, j];
				}
			}
			VectorDefault vectorDefault = (VectorDefault)this.project.Provide(MatrixType.VectorDMAX);
			for (int i = 0; i < vectorDefault.Height; i++)
			{
				// The DMAX vector fills the extra bottom row, one entry per column.
				matrixDefault2[matrixDefault.Height, i] = vectorDefault[i];
			}
			VectorDefault vectorDefault2 = (VectorDefault)this.project.Provide(MatrixType.VectorIMAX);
			for (int i = 0; i < vectorDefault2.Height; i++)
			{
				// The IMAX vector fills the extra right column, one entry per row.
				matrixDefault2[i, matrixDefault.Width] = vectorDefault2[i];
			}
			// Only the DMAX sum goes in the corner cell. The IMAX total is not computed here.
			float num = vectorDefault.Sum();
			matrixDefault2[matrixDefault.Height, matrixDefault.Width] = num;
			ElementList elementList = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				elementList.Add(this.project.ActorList[i]);
			}
			elementList.Add(new Element("DMAXi", "DMAXi"));
			ElementList elementList2 = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				elementList2.Add(this.project.ActorList[i]);
			}
			elementList2.Add(new Element("IMAXi", "IMAXi"));
			matrixDefault2.Type = global::Peltatec.MatrixType.MatrixMA;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("MatrixMMIDI"));
			((FormGraphDataGrid)formGraph).drawGraph(matrixDefault2, elementList, elementList2, 1, 1);
		}
	}
}
