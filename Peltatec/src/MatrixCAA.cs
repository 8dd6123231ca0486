/*
 * Builds a symmetric actor-by-actor matrix from one of the three MAO matrices, chosen by this
 * matrix's type. For each pair of distinct actors it adds, over every objective where both have
 * nonzero entries of the same sign, the mean of their absolute values. The diagonal is set to 0.
 * The constructor also picks the two vectors notified after each update, and both the constructor
 * and compute throw for any other type.
 */
using System;

namespace Peltatec
{
    public class MatrixCAA : MatrixComputed
    {
        public MatrixCAA(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbActors, type)
        {
            // Type is already set by the base constructor, so it can select the observer pair
            // here.
            switch (Type)
            {
                case MatrixType.Matrix1CAA:
                    AddOberver(MatrixType.Vector1EQ);
                    AddOberver(MatrixType.Vector1Ci);
                    break;
                case MatrixType.Matrix2CAA:
                    AddOberver(MatrixType.Vector2EQ);
                    AddOberver(MatrixType.Vector2Ci);
                    break;
                case MatrixType.Matrix3CAA:
                    AddOberver(MatrixType.Vector3EQ);
                    AddOberver(MatrixType.Vector3Ci);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for CAA Computation.\n");
            }
        }
        public override void compute()
        {
            MatrixMAO DominanceMatrix;
            switch (Type)
            {
                case MatrixType.Matrix1CAA:
                    DominanceMatrix = (Matrix1MAO)Parent.Provide(MatrixType.Matrix1MAO);
                    break;
                case MatrixType.Matrix2CAA:
                    DominanceMatrix = (Matrix2MAO)Parent.Provide(MatrixType.Matrix2MAO);
                    break;
                case MatrixType.Matrix3CAA:
                    DominanceMatrix = (Matrix3MAO)Parent.Provide(MatrixType.Matrix3MAO);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for CAA Computation.\n");
            }
            MatrixDefault AbsoluteDominanceMatrix = DominanceMatrix.Absolute_Value();
            for (int i = 0; i < Height; i++)
            {
                for (int j = 0; j < Height; j++)
                {
                    if (i == j)
                    {
                        this[i, i] = 0;
                    }
                    else
                    {
                        this[i, j] = 0;
                        for (int k = 0; k < DominanceMatrix.Width; k++)
                        {
                            // A positive product means both entries are nonzero with the same
                            // sign. Rows 2,-1,0 and 3,1,2 agree only on the first objective, which
                            // gives 0.5*(2+3) = 2.5.
                            this[i, j] += (DominanceMatrix[i, k] * DominanceMatrix[j, k] > 0 ?
                                0.5f * (AbsoluteDominanceMatrix[i, k] + AbsoluteDominanceMatrix[j, k]) : 0);
                        }
                    }
                }
            }
        }
    }
}
