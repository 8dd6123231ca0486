/*
 * Gathers the vectors Vector1EQ, Vector2EQ and Vector3EQ into one read-only table with a row per
 * actor and one column per vector. The columns are titled by three message keys, and the table is
 * drawn with nothing appended.
 */
using System;
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGridAmbivalenceActors : GraphAdaptatorDataGrid
	{
		public GraphAdaptatorDataGridAmbivalenceActors(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("matriceAmb");
			this.Legend = XmlLabelHandler.GetMsg("legendAmb");
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			ElementList elementList = new ElementList();
			// The column titles follow the order in which the vectors are placed into columns 0, 1
			// and 2.
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAmbivalenceActors.Eq1"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAmbivalenceActors.Eq1")));
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAmbivalenceActors.Eq2"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAmbivalenceActors.Eq2")));
			elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAmbivalenceActors.Eq3"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAmbivalenceActors.Eq3")));
			// Each vector must hold at least as many entries as there are actors, because entry i
			// of each vector fills row i.
			MatrixDefault matrixDefault = new MatrixDefault(this.project.ActorList.Count, 3);
			VectorDefault eq1 = (VectorDefault)this.project.Provide(MatrixType.Vector1EQ);
			VectorDefault eq2 = (VectorDefault)this.project.Provide(MatrixType.Vector2EQ);
			VectorDefault eq3 = (VectorDefault)this.project.Provide(MatrixType.Vector3EQ);
			for (int i = 0; i < this.project.ActorList.Count; i++)
			{
				matrixDefault[i, 0] = eq1[i];
				matrixDefault[i, 1] = eq2[i];
				matrixDefault[i, 2] = eq3[i];
			}
			// The combined matrix is tagged with the Vector1EQ type, the same type as its first
			// source column.
			matrixDefault.Type = MatrixType.Vector1EQ;
			InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("AmbivalenceActors"));
			((FormGraphDataGrid)formGraph).drawGraph(matrixDefault, this.project.ActorList, elementList, 0, 0);
		}
	}
}
