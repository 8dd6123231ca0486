/*
 * Holds the valued actor-by-objective matrix that other matrices are derived from. It computes
 * nothing itself, and each change to it is passed on to the six matrices registered in its
 * constructor.
 */
namespace Peltatec
{
    public class Matrix2MAO : MatrixMAO
    {
        public Matrix2MAO(Project parent, int NbActors, int NbObjectives, MatrixType type)
            :
            base(parent, NbActors, NbObjectives, type)
        {
            AddOberver(MatrixType.Matrix1MAO);
            AddOberver(MatrixType.Matrix3MAO);
            AddOberver(MatrixType.Matrix2CAA);
            AddOberver(MatrixType.Matrix2COO);
            AddOberver(MatrixType.Matrix2DAA);
            AddOberver(MatrixType.Matrix2DOO);
        }

        /// <summary>
        /// The contents are set from outside, so update on this matrix only forwards the change to
        /// its observers.
        /// </summary>
        public override void compute()
        {
        }

        public override object Clone()
        {
            // The type passed here is overwritten below with this matrix's own type. The new
            // instance also registers the same observers through its constructor.
            Matrix2MAO x = new Matrix2MAO(_parent, Height, Width, MatrixType.MatrixMID);
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    x[i, j] = this[i, j];
                }
            }
            x._matrixType = _matrixType;
            return x;
        }

    }
}
