using System;
using System.Linq;
namespace Peltatec
{
	/// <summary>
	/// Read-only view of the 1MAO matrix (actors by objectives), with three summary rows and one
	/// summary column added.
	/// </summary>
	public class GraphAdaptatorDataGrid1MAO : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGrid1MAO(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matrice1MAO");
			this.ReadOnly = true;
			this.FloatDisplay = false;
			string[] array = new string[5];
			array[0] = XmlLabelHandler.GetMsg("legend1MAO1");
			array[1] = "\r\n";
			array[2] = XmlLabelHandler.GetMsg("legend1MAO2");
			array[3] = "\r\n";
			array[4] = XmlLabelHandler.GetMsg("legend1MAO3");
			this.Legend = string.Concat(array);
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
			// Three extra rows hold per-objective counts and one extra column holds the per-actor
			// total, so the shape is (actors + 3) by (objectives + 1).
			MatrixDefault matrixDefault2 = new MatrixDefault(matrixDefault.Height + 3, matrixDefault.Width + 1);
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
					// Absolute values are summed, so opposing positions add to the actor's total
					// instead of cancelling. For example, a row of 1, -1, 0 gives 2.
					num += System.Math.Abs(matrixDefault2[i, j]);
				}
				matrixDefault2[i, matrixDefault.Width] = num;
			}
			for (int i = 0; i < matrixDefault.Width; i++)
			{
				float num2 = 0f;
				float num3 = 0f;
				float num4 = 0f;
				for (int j = 0; j < matrixDefault.Height; j++)
				{
					if (matrixDefault2[j, i] > 0f)
					{
						num2 += 1f;
						num4 += 1f;
					}
					else if (matrixDefault2[j, i] < 0f)
					{
						// Disagreements are counted downward, so this row is zero or negative.
						// Three opposing actors give -3.
						num3 -= 1f;
						// Zero cells count as neither agreement nor disagreement, so this total is
						// the number of non-zero positions.
						num4 += 1f;
					}
				}
				matrixDefault2[matrixDefault.Height, i] = num2;
				matrixDefault2[matrixDefault.Height + 1, i] = num3;
				matrixDefault2[matrixDefault.Height + 2, i] = num4;
			}
			// float.MaxValue marks the corner cells where the extra rows meet the extra column and
			// no value is defined.
			matrixDefault2[matrixDefault.Height, matrixDefault.Width] = 3.40282347E+38f;
			matrixDefault2[matrixDefault.Height + 1, matrixDefault.Width] = 3.40282347E+38f;
			matrixDefault2[matrixDefault.Height + 2, matrixDefault.Width] = 3.40282347E+38f;
			ElementList elementList = new ElementList();
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				elementList.Add(this.project.ActorList[i]);
			}
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbAgree")));
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbDisagree")));
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbPos"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.NbPos")));
			ElementList elementList2 = new ElementList();
			for (int k = 0; k < this.project.ObjectiveList.Count; k++)
			{
				elementList2.Add(this.project.ObjectiveList[k]);
			}
			elementList2.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.Sum"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridMAO.Sum")));
			matrixDefault2.Type = global::Peltatec.MatrixType.Matrix1MAO;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix1MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(matrixDefault2, elementList, elementList2, 3, 1);
		}
	}
}
