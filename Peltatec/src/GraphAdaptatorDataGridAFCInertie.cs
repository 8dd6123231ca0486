/*
 * Turns the values held in EigenValues into a read-only table with one row per value and three
 * columns: the value, its percentage of the total, and the running percentage. computeAndDrawGraph
 * calls CreateMatrix, which sorts the values in descending order, replaces the stored vector with
 * the sorted one, and fills the columns rounded to two decimals. EigenValues must be assigned
 * before drawing.
 */
using System;
using System.Linq;
namespace Peltatec
{
	public class GraphAdaptatorDataGridAFCInertie : GraphAdaptatorDataGrid
	{
		private VectorDefault _eigenValues;
		public VectorDefault EigenValues
		{
			get
			{
				return this._eigenValues;
			}
			set
			{
				this._eigenValues = value;
			}
		}
		public GraphAdaptatorDataGridAFCInertie(string name, string description, MatrixType matrixType, Project project, string legend) : base(name, description, matrixType, project, legend)
		{
			this._formTitle = XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Title");
			this.ReadOnly = true;
		}
		protected override void computeAndDrawGraph(FormGraph formGraph)
		{
			MatrixDefault matrixDefault = this.CreateMatrix();
			ElementList columnTitles = new ElementList();
			ElementList rowTitles = new ElementList();
			for (int i = 0; i < this._eigenValues.Height; i++)
			{
				rowTitles.Add(new Element((i + 1).ToString(), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.EV") + " " + (i + 1)));
			}
			columnTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.EV"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.EigenValues")));
			columnTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Percent"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Percent")));
			columnTitles.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Cumul"), XmlLabelHandler.GetMsg("GraphAdaptatorDataGridAFCInertie.Cumul")));
			matrixDefault.Type = MatrixType.MatrixAFC;
			((FormGraphDataGrid)formGraph).drawGraph(matrixDefault, rowTitles, columnTitles, 0, 0);
		}
		private MatrixDefault CreateMatrix()
		{
			// The matrix is sized from the vector before sorting, and the sorted vector has the
			// same length.
			MatrixDefault matrixDefault = new MatrixDefault(this._eigenValues.Height, 3);
			this._eigenValues = this.SortEigenValues();
			// total adds the unrounded sorted values. For [0.2, 0.5, 0.3] the rows become
			// 0.5/50/50, 0.3/30/80 and 0.2/20/100. A total of zero makes the percentages infinite
			// or NaN instead of throwing.
			double total = 0.0;
			for (int i = 0; i < this._eigenValues.Height; i++)
			{
				matrixDefault[i, 0] = (float)System.Math.Round(this._eigenValues[i], 2);
				total += this._eigenValues[i];
			}
			for (int i = 0; i < this._eigenValues.Height; i++)
			{
				matrixDefault[i, 1] = (float)System.Math.Round(this.ComputeInertie(this._eigenValues[i], total), 2);
			}
			for (int i = 0; i < this._eigenValues.Height; i++)
			{
				matrixDefault[i, 2] = (float)System.Math.Round(this.ComputeCumul(matrixDefault, i), 2);
			}
			return matrixDefault;
		}
		private float ComputeCumul(MatrixDefault result, int j)
		{
			float cumul = 0f;
			for (int i = 0; i <= j; i++)
			{
				cumul += result[i, 1];
			}
			// The already rounded percentages are summed, so the total can exceed 100. Six equal
			// values give 16.67 each and 100.02 in all, which the cap brings back to 100.
			return System.Math.Min(100f, cumul);
		}
		private VectorDefault SortEigenValues()
		{
			// Selection sort, largest first: each pass takes the largest remaining entry, choosing
			// the first among ties, and overwrites it with -5000 in the source vector so later
			// passes skip it. The vector passed in is consumed.
			VectorDefault sorted = new VectorDefault(this._eigenValues.Height);
			double max = -5000.0;
			int maxIndex = 0;
			for (int i = 0; i < this._eigenValues.Height; i++)
			{
				for (int j = 0; j < this._eigenValues.Height; j++)
				{
					if (max == -5000.0)
					{
						max = this._eigenValues[j];
						maxIndex = j;
					}
					if (max < this._eigenValues[j])
					{
						max = this._eigenValues[j];
						maxIndex = j;
					}
				}
				sorted[i] = this._eigenValues[maxIndex];
				max = -5000.0;
				this._eigenValues[maxIndex] = -5000f;
			}
			return sorted;
		}
		private float GetMax(double[] vector)
		{
			// Returns the largest element as a float, or -5000 when the array is empty or no
			// element exceeds it.
			float max = -5000f;
			for (int i = 0; i < vector.Length; i++)
			{
				if (max < vector[i])
				{
					max = (float)vector[i];
				}
			}
			return max;
		}
		private float ComputeInertie(double eigenValue, double totalValue)
		{
			return (float)(eigenValue / totalValue * 100.0);
		}
	}
}
