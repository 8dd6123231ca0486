using System;
using System.Linq;
namespace Peltatec
{
	/// <summary>
	/// Shows the BN actor-by-actor matrix with an added column holding each row's sum.
	/// </summary>
	public class GraphAdaptatorDataGridBN : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGridBN(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matriceBN");
			string[] array = new string[5];
			array[0] = XmlLabelHandler.GetMsg("legendBN1");
			array[1] = "\r\n";
			array[2] = XmlLabelHandler.GetMsg("legendBN2");
			array[3] = "\r\n";
			array[4] = XmlLabelHandler.GetMsg("legendBN3");
			this.Legend = string.Concat(array);
			this.FloatDisplay = false;
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			MatrixDefault matrixDefault2 = new MatrixDefault(matrixDefault.Height, matrixDefault.Width + 1);
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					matrixDefault2[i, j] = matrixDefault[i, j];
				}
			}
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				float num = 0f;
				for (int j = 0; j < matrixDefault.Width; j++)
				{
					// A signed sum is used here, unlike the absolute sums in the MAO views.
					num += matrixDefault2[i, j];
				}
				// Sums are taken before the diagonal is masked, so diagonal values are still
				// included.
				matrixDefault2[i, matrixDefault.Width] = num;
			}
			for (int i = 0; i < matrixDefault.Height; i++)
			{
				// float.MaxValue blanks the diagonal cells after summing, because an actor paired
				// with itself has no displayed value.
				matrixDefault2[i, i] = 3.40282347E+38f;
			}
			ElementList elementList = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				elementList.Add(this.project.ActorList[i]);
			}
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridBN.Sum"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridBN.SumRows")));
			matrixDefault2.Type = global::Peltatec.MatrixType.MatrixBN;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("MatrixBN"));
			((FormGraphDataGrid)formGraph).drawGraph(matrixDefault2, this.project.ActorList, elementList, 0, 1);
		}
	}
}
