/*
 * Holds the square actor-by-actor input matrix. compute does nothing, so update only notifies
 * MatrixMA and MatrixMIDI. addActor grows both dimensions to keep the matrix square, with the new
 * row and column at 0.
 */
namespace Peltatec
{
    public class MatrixMID : MatrixComputed
    {
        public MatrixMID(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbActors, type)
        {
           
            AddOberver(MatrixType.MatrixMA);
            AddOberver(MatrixType.MatrixMIDI);
        }

        public void addActor(string longlabel, string shortlabel, string description)
        {
            addCol();
            addRow();
        }

        public void deleteActor(int nbObjective)
        {
        }

        public override void compute()
        {

        }
        
        public override object Clone()
        {
            // Height fills both size arguments because the base constructor makes this matrix
            // square from the first one.
            MatrixMID x = new MatrixMID(_parent, Height, Width, MatrixType.MatrixMID);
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
