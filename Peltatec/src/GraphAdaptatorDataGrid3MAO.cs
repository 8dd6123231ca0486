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
			MatrixDefault matrixDefault = this.project.Provide(this._matrixType);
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
						num2 += matrixDefault2[j, i];
						// This total adds the magnitudes of both signs. For example, a column of
						// 4, -2 gives 4, -2 and 6.
						num4 += matrixDefault2[j, i];
					}
					else if (matrixDefault2[j, i] < 0f)
					{
						num3 += matrixDefault2[j, i];
						num4 -= matrixDefault2[j, i];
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
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.DegreeMob"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.DegreeMob")));
			ElementList elementList2 = new ElementList();
			for (int k = 0; k < this.project.ObjectiveList.Count; k++)
			{
				elementList2.Add(this.project.ObjectiveList[k]);
			}
			elementList2.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.Mob"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGrid3MAO.Mob")));
			matrixDefault2.Type = global::Peltatec.MatrixType.Matrix3MAO;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix3MAO"));
			((FormGraphDataGrid)formGraph).drawGraph(matrixDefault2, elementList, elementList2, 3, 1);
		}
	}
}
