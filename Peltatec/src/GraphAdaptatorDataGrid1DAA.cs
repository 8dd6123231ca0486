/*
 * Shows the matrix provided for _matrixType as a read-only grid with an extra bottom row filled
 * from the Vector1Di vector. Integer display is set in the constructor. Each draw copies the
 * matrix into a new one with one more row, writes the vector into that row by column, and labels
 * the rows with the actors plus one summary label. The columns are labelled with the actors.
 */
using System;

using System.Windows.Forms;

namespace Peltatec
{
    public class GraphAdaptatorDataGrid1DAA : GraphAdaptatorDataGrid
    {
        /// <summary>
        /// ctor
        /// </summary>
        public GraphAdaptatorDataGrid1DAA(string name, string description, MatrixType matrixType, Project project, string legend)
            : base(name, description, matrixType, project, legend)
        {
            _formTitle = XmlLabelHandler.GetMsg("matrice1DAA");
            // Replaces the legend passed to the constructor.
            Legend = XmlLabelHandler.GetMsg("DAALegend");
            FloatDisplay = false;
            ReadOnly = true;
        }

        protected override void computeAndDrawGraph(FormGraph formGraph)
        {
            MatrixDefault matrixDefault = project.Provide(_matrixType);
            // One row taller than the source. For example, a 5×5 matrix becomes 6×5.
            MatrixDefault matrix = new MatrixDefault(matrixDefault.Height + 1, matrixDefault.Width);

            int row, col;

            for (row = 0; row < matrixDefault.Height; row++)
            {
                for (col = 0; col < matrixDefault.Width; col++)
                {
                    matrix[row, col] = matrixDefault[row, col];
                }
            }
            VectorDefault vector = (VectorDefault)project.Provide(MatrixType.Vector1Di);
            for (row = 0; row < vector.Height; row++)
            {
                // Entry j of the vector goes to the added row at column j, so the vector must not
                // be longer than the matrix is wide.
                matrix[matrixDefault.Height, row] = vector[row];
            }

            ElementList elementList = new ElementList();
            for (int i = 0; i < project.ActorList.Count; i++)
            {
                elementList.Add(project.ActorList[i]);
            }
            // Label for the added bottom row, used for both label forms.
            elementList.Add(new Element(XmlLabelHandler.GetMsg("GraphAdaptatorDataGridDAA.Text"),
                XmlLabelHandler.GetMsg("GraphAdaptatorDataGridDAA.Text")));
            // The grid type is fixed here, whatever type the source matrix had.
            matrix.Type = MatrixType.Matrix1DAA;
            InterfaceHelp.DynamicHelp(formGraph, XmlLabelHandler.GetMsg("Matrix1DAA"));
            ((FormGraphDataGrid)formGraph).drawGraph(matrix, elementList, project.ActorList, 1, 0);
        }
    }
}
