/*
 * Weights each actor row of Matrix2MAO by that actor's entry in VectorRStar. It builds a diagonal
 * matrix from the vector, multiplies it by Matrix2MAO and copies the product in with Fill.
 */
using System;

namespace Peltatec
{
    public class Matrix3MAO : MatrixMAO
    {
        public Matrix3MAO(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbObjectives, type)
        {
            AddOberver(MatrixType.Matrix3CAA);
            AddOberver(MatrixType.Matrix3COO);
            AddOberver(MatrixType.Matrix3DAA);
            AddOberver(MatrixType.Matrix3DOO);
        }

        public override void compute()
        {
            Matrix2MAO temp = (Matrix2MAO)Parent.Provide(MatrixType.Matrix2MAO);
            VectorRStar vecr = (VectorRStar)Parent.Provide(MatrixType.VectorRStar);

            MatrixDefault diag = new MatrixDefault(Parent.ActorList.Count, Parent.ActorList.Count);
            // The Diag setter needs the vector length to equal the actor count and sets every
            // off-diagonal cell to 0. For example, weights 2 and 0.5 turn rows 1,-2 and 4,6 into
            // 2,-4 and 2,3.
            diag.Diag = (VectorDefault)vecr;

            Fill((diag * (MatrixDefault)temp));
        }
    }
}
