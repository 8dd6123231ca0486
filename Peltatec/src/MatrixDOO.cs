/*
 * Applies the MatrixDAA rule to the columns of the chosen MAO matrix, giving a symmetric
 * objective-by-objective matrix. For two distinct objectives it sums, over every actor whose
 * entries for them have opposite signs, half the sum of their absolute values. The source is
 * chosen by type, any other type throws in compute, and no observers are registered.
 */
using System;

namespace Peltatec
{
    public class MatrixDOO : MatrixComputed
    {
        public MatrixDOO(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbObjectives, NbObjectives, type)
        {
        }

        public override void compute()
        {
            MatrixMAO DifferenceMatrix;
            switch (Type)
            {
                case MatrixType.Matrix1DOO:
                    DifferenceMatrix = (Matrix1MAO)Parent.Provide(MatrixType.Matrix1MAO);
                    break;
                case MatrixType.Matrix2DOO:
                    DifferenceMatrix = (Matrix2MAO)Parent.Provide(MatrixType.Matrix2MAO);
                    break;
                case MatrixType.Matrix3DOO:
                    DifferenceMatrix = (Matrix3MAO)Parent.Provide(MatrixType.Matrix3MAO);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for DOO Computation.\n");
            }
            MatrixDefault AbsoluteDifferenceMatrix = DifferenceMatrix.Absolute_Value();
            for (int i = 0; i < Width; i++)
            {
                for (int j = 0; j < Width; j++)
                {
                    if (i == j)
                    {
                        this[i, i] = 0;
                    }
                    else
                    {
                        this[i, j] = 0;
                        for (int k = 0; k < DifferenceMatrix.Height; k++)
                        {
                            // Columns 2,-1 and 3,1 over two actors clash only on the second actor,
                            // which gives 0.5*(1+1) = 1; a zero entry never produces a negative
                            // product.
                            this[i, j] += (DifferenceMatrix[k, i] * DifferenceMatrix[k, j] < 0 ?
                                0.5f * (AbsoluteDifferenceMatrix[k, i] + AbsoluteDifferenceMatrix[k, j]) : 0);
                        }
                    }


                }
            }

        }
    }
}
