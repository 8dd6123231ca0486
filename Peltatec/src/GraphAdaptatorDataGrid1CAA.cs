/*
 * Shows the matrix provided for _matrixType as a read-only grid with an extra bottom row filled
 * from the Vector1Ci vector. Integer display is set in the constructor. Each draw copies the
 * matrix into a new one with one more row, writes the vector into that row column by column, and
 * labels the rows with the actors plus one summary label. The columns are labelled with the
 * actors.
 */
using System;

using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorDataGrid1CAA : GraphAdaptatorDataGrid
    {
        /// <summary>
        /// ctor
        /// </summary>
        public GraphAdaptatorDataGrid1CAA(string name, string description, MatrixType matrixType, Project project, string legend)
            : base(name, description, matrixType, project, legend)
        {
            _formTitle = XmlLabelHandler.GetMsg("matrice1CAA");
            // Replaces the legend passed to the constructor.
            Legend = XmlLabelHandler.GetMsg("CAALegend");
            FloatDisplay = false;
            ReadOnly = true;
        }

        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            MatrixDefault matrixDefault = project.Provide(_matrixType);
            // One row taller than the source. For example, a 3×3 matrix becomes 4×3, with rows 0–2
            // copied.
            MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 1, matrixDefault.Width);

            int row, col;

            for (row = 0; row < matrixDefault.Height; row++)
            {
                for (col = 0; col < matrixDefault.Width; col++)
                {
                    matrix[row, col] = matrixDefault[row, col];
                }
            }
            VectorDefault vector = (VectorDefault)project.Provide(MatrixType.Vector1Ci);
            // Vector index j becomes the column, so entry j goes to the new last row, column j.
            // The vector needs no more entries than the matrix has columns.
            for (row = 0; row < vector.Height; row++)
            {
                matrix[matrixDefault.Height, row] = vector[row];
            }

            ElementList elementList = new ElementList();
            for (int i = 0; i < project.ActorList.Count; i++)
            {
                elementList.Add(project.ActorList[i]);
            }
            // Label for the added bottom row, with the same message used for both label forms.
            elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridCAA.Text"),
             XmlLabelHandler.GetMsg("GraphAdaptatorDataGridCAA.Text")));
            // The grid type is fixed here, whatever type the source matrix had.
            matrix.Type = MatrixType.Matrix1CAA;
            InterfaceHelp.DynamicHelp((FormGraphDataGrid)formGraph, XmlLabelHandler.GetMsg("Matrix1CAA"));
            ((FormGraphDataGrid)formGraph).drawGraph(matrix, elementList, project.ActorList, 1, 0);
        }
    }              
}
