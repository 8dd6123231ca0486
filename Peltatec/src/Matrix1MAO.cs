/*
 * Turns Matrix2MAO into a sign matrix, so each cell is 1, -1 or 0; for example, a row 3, -2, 0
 * becomes 1, -1, 0.
 */
namespace Peltatec
{
    public class Matrix1MAO : MatrixMAO
    {
        public Matrix1MAO(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbObjectives, type)
        {
            // Each update of this matrix cascades to these four matrices.
            AddOberver(MatrixType.Matrix1CAA);
            AddOberver(MatrixType.Matrix1COO);
            AddOberver(MatrixType.Matrix1DAA);
            AddOberver(MatrixType.Matrix1DOO);
        }

        public override void compute()
        {
            Matrix2MAO temp = (Matrix2MAO)Parent.Provide(MatrixType.Matrix2MAO);
            Fill(temp.Sign());
        }
    }
}
