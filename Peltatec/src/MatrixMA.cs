/*
 * Combines direct and two-step values of MatrixMID. Cell i,j is the larger of MID[i,j] and the
 * best k of min(MID[i,k], MID[k,j]), with that best value floored at 0 because maxth starts there.
 * The diagonal is forced to 0.
 */
namespace Peltatec
{
    public class MatrixMA : MatrixComputed
    {
        public MatrixMA(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbActors, type)
        {
            AddOberver(MatrixType.VectorDMAX);
            AddOberver(MatrixType.VectorIMAX);
        }

        public override void compute()
        {
            MatrixMID MIDMatrix = (MatrixMID)Parent.Provide(MatrixType.MatrixMID);

            for (int i = 0; i < MIDMatrix.Height; i++)
            {
                for (int j = 0; j < MIDMatrix.Width; j++)
                {
                    float maxth = 0, minth = 0;
                    for (int k = 0; k < MIDMatrix.Height; k++)
                    {
                        // With MID[0,1]=1, MID[1,2]=3 and MID[0,2]=0, going through actor 1 gives
                        // min(1,3)=1, so cell 0,2 becomes 1.
                        minth = (MIDMatrix[i, k] < MIDMatrix[k, j]) ? MIDMatrix[i, k] : MIDMatrix[k, j];
                        maxth = (maxth > minth) ? maxth : minth;
                    }
                    this[i,j] = (MIDMatrix[i,j] > maxth)? MIDMatrix[i,j] : maxth;
                }
                // Set after the row is finished, so the diagonal is 0 whatever the loop computed
                // for it.
                this[i,i] = 0;
            }
        }
    }
}
