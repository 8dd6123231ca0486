/*
 * Builds the antisymmetric difference of MatrixMIDI: cell i,j is MIDI[i,j] minus MIDI[j,i]. MIDI
 * values 5 and 3 give 2 and -2, and the diagonal is always 0.
 */
namespace Peltatec
{
    public class MatrixBN : MatrixComputed
    {
        public MatrixBN(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbActors, type)
        {
        }

        public override void compute()
        {
            MatrixMIDI MIDIMatrix = (MatrixMIDI)Parent.Provide(MatrixType.MatrixMIDI);
            Fill(((MatrixDefault)MIDIMatrix) - ~((MatrixDefault)MIDIMatrix));
        }
    }
}
