/*
 * Builds a symmetric actor-by-actor matrix from one of the three MAO matrices, chosen by this
 * matrix's type. For each pair of distinct actors it adds, over every objective where their
 * entries have strictly opposite signs, the mean of their absolute values. Zero entries never
 * count, and the diagonal is 0. The constructor picks the two vectors notified after each update,
 * and any other type throws in both the constructor and compute.
 */
using System;

namespace Peltatec
{
    public class MatrixDAA : MatrixComputed
    {
        public MatrixDAA(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbActors, type)
        {
            // Type is already set by the base constructor, so it can select the observer pair
            // here.
            switch (Type)
            {
                case MatrixType.Matrix1DAA:
                    AddOberver(MatrixType.Vector1EQ);
                    AddOberver(MatrixType.Vector1Di);
                    break;
                case MatrixType.Matrix2DAA:
                    AddOberver(MatrixType.Vector2EQ);
                    AddOberver(MatrixType.Vector2Di);
                    break;
                case MatrixType.Matrix3DAA:
                    AddOberver(MatrixType.Vector3EQ);
                    AddOberver(MatrixType.Vector3Di);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for DAA Computation.\n");
            }
        }

        public override void compute()
        {
            MatrixMAO DifferenceMatrix;
            switch (Type)
            {
                case MatrixType.Matrix1DAA:
                    DifferenceMatrix = (Matrix1MAO)Parent.Provide(MatrixType.Matrix1MAO);
                    break;
                case MatrixType.Matrix2DAA:
                    DifferenceMatrix = (Matrix2MAO)Parent.Provide(MatrixType.Matrix2MAO);
                    break;
                case MatrixType.Matrix3DAA:
                    DifferenceMatrix = (Matrix3MAO)Parent.Provide(MatrixType.Matrix3MAO);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for DAA Computation.\n");
            }
            MatrixDefault AbsoluteDifferenceMatrix = DifferenceMatrix.Absolute_Value();
            for (int i = 0; i < this.Height; i++)
            {
                for (int j = 0; j < this.Height; j++)
                {
                    if (i == j)
                    {
                        this[i, i] = 0;
                    }
                    else
                    {
                        this[i, j] = 0;
                        for (int k = 0; k < DifferenceMatrix.Width; k++)
                        {
                            // A negative product means strictly opposite signs. Rows 2,-1,0 and
                            // 3,1,2 differ only on the second objective, which gives 0.5*(1+1) =
                            // 1.
                            this[i, j] += (DifferenceMatrix[i, k] * DifferenceMatrix[j, k] < 0 ?
                                0.5f * (AbsoluteDifferenceMatrix[i, k] + AbsoluteDifferenceMatrix[j, k]) : 0);
                        }
                    }
                }
            }
        }
    }
}
