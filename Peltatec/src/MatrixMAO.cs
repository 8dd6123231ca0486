/*
 * Shared base for the actor-by-objective matrices. Adding an actor appends a zero row and adding
 * an objective appends a zero column. Deleting removes the row or column at the given index and
 * shifts the later ones down.
 */
namespace Peltatec
{
    public abstract class MatrixMAO : MatrixComputed
    {
        public MatrixMAO(Project parent, int NbActors, int NbObjectives, MatrixType type) :
            base(parent, NbActors, NbObjectives, type)
        { }

        public void addActor(string longlabel, string shortlabel, string description)
        {
            addRow();
        }

        public void addObjective(string longlabel, string shortlabel, string description)
        {
            addCol();
        }

        public void deleteObjective(int nbObjective)
        {
            delCol(nbObjective);
        }

        public void deleteActor(int nbActor)
        {
            delRow(nbActor);
        }
    }
}
