using System;

namespace Peltatec
{
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>
    public abstract class ComputedScalar : ScalarDefault, Computed, Observer
    {

        /// <summary>
        /// L'ensemble des observer de cette classe.
        /// </summary>
        ObserverList _observerList;

        /// <summary>
        /// Permet de calculer la liste suivant un algorithme.
        /// </summary>
        public abstract void compute();
        /// <summary>
        /// Constructeur avec hauteur et largeur prédéfinies (matrice de taille 1). Les éléments suivants sont analogues.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>
        public ComputedScalar(Project parent, int height, int width, MatrixType type)
            : base(parent, 1, 1, type)
        {
            // The list holds matrix types, not instances; each one is resolved through
            // Parent.Provide each time the observers are notified.
            _observerList = new ObserverList();
        }

        /// <summary>
        /// Recalcule les matrices observant ce vecteur.
        /// </summary>
        private void inspectObervers()
        {
            // Every registered type must resolve to an object that implements Observer, otherwise
            // this cast throws. Observers update in the order they were registered.
            foreach (MatrixType type in _observerList)
                ((Observer)(Parent.Provide(type))).update();
        }

        /// <summary>
        /// Ajoute un observer.
        /// </summary>
        /// <param name="type"></param>
        public void AddOberver(MatrixType type)
        {
            // Duplicates are not filtered out, so adding a type twice makes it update twice on
            // every notification.
            _observerList.Add(type);
        }
        /// <summary>
        /// Supprime un observer.
        /// </summary>
        /// <param name="index"></param>

        public void RemoveOberver(int index)
        {
            _observerList.RemoveAt(index);
        }

        /// <summary>
        /// Met à jour cet instance.
        /// </summary>
        public void update()
        {
            // This computes first, so observers read the fresh value. Notification then runs
            // recursively down the chain, so registrations that form a cycle would recurse without
            // end.
            compute();
            inspectObervers();
        }
        /// <summary>
        /// Gere les types
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>

        public int ArgumentType(int index)
        {
            // Contient le même type que la matrice observé.
            return 0;
        }
    }

    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>

    public class ScalarDegConvDiv : ComputedScalar
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public ScalarDegConvDiv(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, 1, 1, type)
        {
        }

        /// <summary>
        /// Dépend de nb objectifs 
        /// </summary>
        public override void compute()
        {
            VectorConvDiv convergence, divergence;
            // The C types put the convergence vector in the numerator. The D types swap the two
            // sources, so the same formula gives the divergence share instead.
            switch (Type)
            {
                case MatrixType.Scalar1C:
                    convergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector1Ci);
                    divergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector1Di);
                    break;
                case MatrixType.Scalar2C:
                    convergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector2Ci);
                    divergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector2Di);
                    break;
                case MatrixType.Scalar3C:
                    convergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector3Ci);
                    divergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector3Di);
                    break;
                case MatrixType.Scalar1D:
                    convergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector1Di);
                    divergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector1Ci);
                    break;
                case MatrixType.Scalar2D:
                    convergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector2Di);
                    divergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector2Ci);
                    break;
                case MatrixType.Scalar3D:
                    convergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector3Di);
                    divergence = (VectorConvDiv)Parent.Provide(MatrixType.Vector3Ci);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for VectorConvDiv Computation.\n");
            }

            // This is the share of the first vector's total, as a percentage. For example, sums of
            // 3 and 1 give 3 / 4 * 100 = 75.
            Value = ((convergence.Sum()) / (convergence.Sum() + divergence.Sum())) * 100;
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>

    public class ScalarH : ComputedScalar
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public ScalarH(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, 1, 1, type)
        {
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            VectorI I = (VectorI)Parent.Provide(MatrixType.VectorI);
            VectorD D = (VectorD)Parent.Provide(MatrixType.VectorD);
            ScalarS Hs = (ScalarS)Parent.Provide(MatrixType.ScalarS);

            MatrixDefault abs_fill = new VectorDefault(I.Height); //Le vecteur qui va recevoir les valeurs absolues de I-D
            /*---------------------------------------------------*/
            /*      Calcul de H selon sa formule		         */
            /*---------------------------------------------------*/
            float H = 0;
            // I = I-D 
            abs_fill = (abs_fill.Fill(I - D)).Absolute_Value();


            // This sums |I - D| over all actors.
            for (int i = 0; i < abs_fill.Height; i++)
            {
                H = H + abs_fill[i, 0];
            }

            // The total gap is scaled against twice S. For example, I - D = [2, -1] and S = 6 give
            // 3 * 100 / 12 = 25.
            Value = (H * 100 / (2.0f * Hs.Value));
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>

    public class ScalarS : ComputedScalar
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public ScalarS(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, 1, 1, type)
        {
            // VectorR and ScalarH both read S, so they must be recomputed whenever it changes.
            AddOberver(MatrixType.VectorR);
            AddOberver(MatrixType.ScalarH);
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            VectorI I = (VectorI)Parent.Provide(MatrixType.VectorI);

            // S is the total of the influence vector I.
            Value = I.Sum();
        }
    }
}
