/*
 * Adds to each cell of MatrixMID the sum, over every intermediate actor k, of min(MID[i,k],
 * MID[k,j]); diagonal cells are computed the same way. The source must be square, or compute
 * throws.
 */
using System;

namespace Peltatec
{
    public class MatrixMIDI : MatrixComputed
    {
        public MatrixMIDI(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbActors, type)
        {
            AddOberver(MatrixType.MatrixBN);
            AddOberver(MatrixType.VectorD);
            AddOberver(MatrixType.VectorI);
            AddOberver(MatrixType.VectorR);
        }

        public override void compute()
        {
            MatrixMID MI = (MatrixMID)Parent.Provide(MatrixType.MatrixMID);
            if (MI.Width != MI.Height)
            {
                throw new Exception("Error in MIDIMatrix computation: Matrix isn't sqare.\n");
            }
            for (int i = 0; i < MI.Width; i++)
            {
                for (int j = 0; j < MI.Height; j++)
                {
                    float MinMIDI = 0;
                    for (int k = 0; k < MI.Height; k++)
                    {
                        // For MID rows 0,2 and 1,0, cell 0,0 is 0 + min(0,0) + min(2,1) = 1, and
                        // cell 0,1 is 2 + min(0,2) + min(2,0) = 2.
                        MinMIDI += (MI[i, k] < MI[k, j]) ? MI[i, k] : MI[k, j];
                    }
                    this[i, j] = MinMIDI + MI[i, j];
                }
            }
        }
    }
}
