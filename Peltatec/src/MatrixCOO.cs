/*
 * Builds a symmetric objective-by-objective matrix by applying the MatrixCAA rule to columns. For
 * two distinct objectives it sums, over every actor whose entries for both are nonzero with equal
 * sign, half the sum of their absolute values. The MAO source is chosen by type, any other type
 * throws in compute, and no observers are registered.
 */
using System;

namespace Peltatec
{
    public class MatrixCOO : MatrixComputed
    {
        public MatrixCOO(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbObjectives, NbObjectives, type)
        {
        }

        public override void compute()
        {
            MatrixMAO DominanceMatrix;
            switch (Type)
            {
                case MatrixType.Matrix1COO:
                    DominanceMatrix = (Matrix1MAO)Parent.Provide(MatrixType.Matrix1MAO);
                    break;
                case MatrixType.Matrix2COO:
                    DominanceMatrix = (Matrix2MAO)Parent.Provide(MatrixType.Matrix2MAO);
                    break;
                case MatrixType.Matrix3COO:
                    DominanceMatrix = (Matrix3MAO)Parent.Provide(MatrixType.Matrix3MAO);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for COO Computation.\n");
            }
            MatrixDefault AbsoluteDominanceMatrix = DominanceMatrix.Absolute_Value();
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
                        for (int k = 0; k < DominanceMatrix.Height; k++)
                        {
                            // Columns 2,-1 and 3,1 over two actors agree only on the first actor,
                            // which gives 0.5*(2+3) = 2.5; the second actor's opposite signs add
                            // nothing.
                            this[i, j] += (DominanceMatrix[k, i] * DominanceMatrix[k, j] > 0 ?
                                0.5f * (AbsoluteDominanceMatrix[k, i] + AbsoluteDominanceMatrix[k, j]) : 0);
                        }
                    }
                }
            }
        }
    }
}
