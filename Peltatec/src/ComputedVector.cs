using System;

namespace Peltatec
{
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>
    public abstract class ComputedVector : VectorDefault, Computed, Observer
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
        public ComputedVector(Project parent, int height, int width, MatrixType type)
            : base(parent, height, 1, type)
        {
            // As for scalars, observers are stored as matrix types and resolved when they are
            // notified.
            _observerList = new ObserverList();
        }

        /// <summary>
        /// Recalcule les matrices observant ce vecteur.
        /// </summary>
        private void inspectObervers()
        {
            // Each type must resolve to an Observer, otherwise the cast throws.
            foreach (MatrixType type in _observerList)
                ((Observer)(Parent.Provide(type))).update();
        }

        /// <summary>
        /// Ajoute un observer.
        /// </summary>
        /// <param name="type"></param>
        public void AddOberver(MatrixType type)
        {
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
            // Compute comes before notification so that dependents read the updated values. The
            // notification chain is recursive.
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
    public class VectorConvDiv : ComputedVector
    {

        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>
        public VectorConvDiv(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
            // Each rank's C and D scalars both read the C and the D vector of that rank. That is
            // why either vector registers both scalars.
            switch (Type)
            {
                case MatrixType.Vector1Ci:
                case MatrixType.Vector1Di:
                    AddOberver(MatrixType.Scalar1D);
                    AddOberver(MatrixType.Scalar1C);
                    break;
                case MatrixType.Vector2Ci:
                case MatrixType.Vector2Di:
                    AddOberver(MatrixType.Scalar2C);
                    AddOberver(MatrixType.Scalar2D);
                    break;
                case MatrixType.Vector3Ci:
                case MatrixType.Vector3Di:
                    AddOberver(MatrixType.Scalar3C);
                    AddOberver(MatrixType.Scalar3D);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Dépend de nb objectifs (doit connaître le type de la matrice, sinon erreur).
        /// </summary>
        public override void compute()
        {
            MatrixComputed a;
            switch (Type)
            {
                case MatrixType.Vector1Ci:
                    a = (MatrixCAA)Parent.Provide(MatrixType.Matrix1CAA);
                    break;
                case MatrixType.Vector2Ci:
                    a = (MatrixCAA)Parent.Provide(MatrixType.Matrix2CAA);
                    break;
                case MatrixType.Vector3Ci:
                    a = (MatrixCAA)Parent.Provide(MatrixType.Matrix3CAA);
                    break;
                case MatrixType.Vector1Di:
                    a = (MatrixDAA)Parent.Provide(MatrixType.Matrix1DAA);
                    break;
                case MatrixType.Vector2Di:
                    a = (MatrixDAA)Parent.Provide(MatrixType.Matrix2DAA);
                    break;
                case MatrixType.Vector3Di:
                    a = (MatrixDAA)Parent.Provide(MatrixType.Matrix3DAA);
                    break;
                default:
                    throw new Exception("Bad Matrice Type for VectorConvDiv Computation.\n");
            }
            // Multiplying by a column of ones gives the row sums of the selected matrix. For
            // example, the row [1, 2, 0] gives 3. The height is the number of actors, so the
            // matrix must have that many columns.
            Fill((MatrixDefault)a * MatrixDefault.UnitMatrix(Height, 1));

        }
    }
    /// <summary>
    /// Ammélioration des objectifs.
    /// </summary>
    public class VectorD : ComputedVector
    {

        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorD(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
            // R and H both read D, so they are refreshed when it changes.
            AddOberver(MatrixType.VectorR);
            AddOberver(MatrixType.ScalarH);
        }
        /// <summary>
        /// Ne dépend pas directement nb objectifs
        /// </summary>
        public override void compute()
        {
            MatrixMIDI MIDI = (MatrixMIDI)Parent.Provide(MatrixType.MatrixMIDI);

            FillDiag(~MIDI * (1.0f - MatrixDefault.IdentityMatrix(Height)));
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>
    public class VectorDMAX : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorDMAX(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
            // Q reads DMAX, so it is recomputed after DMAX changes.
            AddOberver(MatrixType.VectorQ);
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            MatrixMA MA = (MatrixMA)Parent.Provide(MatrixType.MatrixMA);
            // This mirrors IMAX, but uses the transposed MA.
            FillDiag(~MA * (1.0f - MatrixDefault.IdentityMatrix(Height)));
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>
    public class VectorEQ : ComputedVector
    {

        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorEQ(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
        }

        /// <summary>
        /// Dépend de nb objectifs (doit connaître le type de la matrice, sinon erreur).
        /// </summary>

        public override void compute()
        {
            // If a DivideByZeroException is thrown, it is swallowed and the vector keeps its
            // previous values.
            try
            {
                MatrixCAA CAA;
                MatrixDAA DAA;
                //ON TESTE SI LE TYPE EST CORRECT, SINON ON LANCE UNE EXCEPTION
                switch (Type)
                {
                    // Each rank pairs the CAA and DAA matrices of the same rank. Any other type
                    // throws, and that exception is not caught here.
                    case MatrixType.Vector1EQ:
                        CAA = (MatrixCAA)Parent.Provide(MatrixType.Matrix1CAA);
                        DAA = (MatrixDAA)Parent.Provide(MatrixType.Matrix1DAA);
                        break;
                    case MatrixType.Vector2EQ:
                        CAA = (MatrixCAA)Parent.Provide(MatrixType.Matrix2CAA);
                        DAA = (MatrixDAA)Parent.Provide(MatrixType.Matrix2DAA);
                        break;
                    case MatrixType.Vector3EQ:
                        CAA = (MatrixCAA)Parent.Provide(MatrixType.Matrix3CAA);
                        DAA = (MatrixDAA)Parent.Provide(MatrixType.Matrix3DAA);
                        break;
                    default:
                        throw new Exception("Bad Matrice Type for VectorEQ Computation.\n");
                }
                /*------------------------------------------------------------------------*/
                /* On lui met ses valeurs									              */
                /*------------------------------------------------------------------------*/
                //|caa-daa|
                MatrixDefault fabs_A_MOINS_B = (CAA.Absolute_Value() - DAA.Absolute_Value()).Absolute_Value() *
                                MatrixDefault.UnitMatrix(Height, 1);
                //caa+daa
                MatrixDefault fA_PLUS_B = (CAA.Absolute_Value() + DAA.Absolute_Value()) *
                               MatrixDefault.UnitMatrix(Height, 1);
                /*-------------------------------------------------------------*/
                /*   EQ(a,b) = 1-(|a-b|/(a+b))    avec 0 <= EQ(a,b) <=1        */                    /*-------------------------------------------------------------*/
                Fill(1 - (fabs_A_MOINS_B / fA_PLUS_B));
            }
            catch (System.DivideByZeroException)
            {
            }
        }
    }


    /// <summary>
    /// Influence des acteurs.
    /// </summary>

    public class VectorI : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorI(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {

            AddOberver(MatrixType.VectorR);
            AddOberver(MatrixType.ScalarS);
            AddOberver(MatrixType.ScalarH);
        }
        /// <summary>
        /// Dépend pas de nb objectifs.
        /// </summary>
        public override void compute()
        {
            MatrixMIDI MIDI = (MatrixMIDI)Parent.Provide(MatrixType.MatrixMIDI);
            // The diagonal is taken from MIDI times (1 minus identity), with MIDI not transposed.
            FillDiag(MIDI * (1.0f - MatrixDefault.IdentityMatrix(Height)));
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>

    public class VectorIMAX : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorIMAX(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
            // Q reads IMAX, so it is recomputed after IMAX changes.
            AddOberver(MatrixType.VectorQ);
        }

        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            MatrixMA MA = (MatrixMA)Parent.Provide(MatrixType.MatrixMA);
            FillDiag(MA * (1.0f - MatrixDefault.IdentityMatrix(Height)));
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>

    public class VectorQ : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorQ(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
            // Q* is the normalised form of Q, so it follows every change to Q.
            AddOberver(MatrixType.VectorQStar);
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            VectorDefault I = (VectorDefault)Parent.Provide(MatrixType.VectorIMAX);
            VectorDefault D = (VectorDefault)Parent.Provide(MatrixType.VectorDMAX);


            try
            {
                // Qi = Ii / sum(I) * Ii / (Ii + Di). For example, I = [2, 2] and D = [2, 0] give Q
                // = [0.25, 0.5].
                MatrixDefault sum = (MatrixDefault)I + (MatrixDefault)D;
                float sum_I = I.Sum();  //Optimisation du calcul
                for (int i = 0; i < I.Height; i++)
                {
                    this[i] = 0;
                    // A component whose denominator is zero stays 0 instead of dividing.
                    if ((sum[i, 0] != 0) && (sum_I != 0))
                        this[i] = I[i] / sum_I * (I[i] / sum[i, 0]);
                }
            }
            catch
            {
                // Protection généralisée contre les exceptions d'opération mathématique
                for (int i = 0; i < I.Height; i++) this[i] = 0; // En cas d'erreur on remplit avec des 0
            }
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>
    public class VectorQStar : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorQStar(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            VectorQ q = (VectorQ)Parent.Provide(MatrixType.VectorQ);
            float sum = q.Sum();
            // If every component of q is zero, Q* is set to all zeros instead of dividing by zero.
            if (sum == 0) // CAS DE DENOMINATEUR NULLE
            {
                for (int i = 0; i < q.Height; i++)
                    this[i] = 0;
            }
            else
            {
                // Components are rescaled so that they sum to Height. For example, q = [0.25, 0.5]
                // gives 2 * [1/3, 2/3], which is about [0.667, 1.333].
                Fill((float)Height * (q / sum));
            }
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>
    public class VectorR : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorR(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {

            AddOberver(MatrixType.VectorRStar);
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
            MatrixMIDI MIDI = (MatrixMIDI)Parent.Provide(MatrixType.MatrixMIDI);
            VectorI I = (VectorI)Parent.Provide(MatrixType.VectorI);
            VectorD D = (VectorD)Parent.Provide(MatrixType.VectorD);
            ScalarS Hs = (ScalarS)Parent.Provide(MatrixType.ScalarS);

            try
            {
                // If S is zero, this throws on purpose, so that the catch below sets every
                // component to 0.
                if (Hs.Value == 0)
                    throw (new DivideByZeroException());

                MatrixDefault dif = (MatrixDefault)I - (MatrixDefault)FillDiag(MIDI);

                // Each component of dif is scaled by the total influence S.
                MatrixDefault first = dif / Hs.Value;

                MatrixDefault sum = (MatrixDefault)I + (MatrixDefault)D;

                for (int i = 0; i < D.Height; i++)
                {
                    this[i] = first[i, 0];
                    // When Ii + Di is zero, the unweighted value from first is kept.
                    if (sum[i, 0] != 0)
                        this[i] = first[i, 0] * I[i] / sum[i, 0];
                }
            }
            catch
            {
                // Protection généralisée contre les exceptions d'opération mathématique
                for (int i = 0; i < D.Height; i++) this[i] = 0; // En cas d'erreur on remplit avec des 0
            }
        }
    }
    /// <summary>
    /// Classe calculée selon des algorithmes choisis.
    /// </summary>

    public class VectorRStar : ComputedVector
    {
        /// <summary>
        /// Constructeur suivant les paramètres principaux du projet et le type de la matrice.
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="type">Le type de la matrice</param>
        /// <param name="nbActors">Nombre d'acteur</param>
        /// <param name="nbObjectives">Nombre d'objectifs</param>

        public VectorRStar(Project parent, int NbActors, int NbObjectives, MatrixType type)
            : base(parent, NbActors, 1, type)
        {
            AddOberver(MatrixType.Matrix3MAO);
        }
        /// <summary>
        /// Dépend de nb objectifs.
        /// </summary>
        public override void compute()
        {
           
            try
            {
                VectorR R = (VectorR)Parent.Provide(MatrixType.VectorR);
                float sum_R = R.Sum();
                // A zero sum of R gives all zeros instead of dividing by zero.
                if (sum_R == 0)
                {
                    // CAS DE DENOMINATEUR NULLE
                    for (int i = 0; i < R.Height; i++) this[i] = 0;
                }
                else
                {
                    // As for Q*, R is rescaled so that its components sum to Height.
                    MatrixDefault r = (MatrixDefault)R / sum_R;
                    Fill((float)Height * (r));
                }
            }
            catch
            {
                //Protection généralisée contre les exceptions de type mathématique
            }
        }
    }
}
