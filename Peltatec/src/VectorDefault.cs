using System;

namespace Peltatec
{
    /// <summary>
    /// Classe représentant un vecteur (matrice de largeur 1).
    /// </summary>
    public class VectorDefault : MatrixDefault
    {
        /// <summary>
        /// Constructeur d'un vecteur.
        /// </summary>
        /// <param name="height">Taille du vecteur.</param>
        public VectorDefault(int height)
            : base(height, 1)
        {
        }
        /// <summary>
        /// Constructeur d'un vecteur de type type ayant pour parant le projet "parent".
        /// </summary>
        /// <param name="parent">Le projet parent</param>
        /// <param name="height">Taille du vecteur.</param>
        /// <param name="width">Largeur 1</param> comme tous les vecteurs.
        /// <param name="type">Type de la matrice.</param>
        public VectorDefault(Project parent, int height, int width, MatrixType type)
            : base(parent, height, 1, type)
        {
        }


        /// <summary>
        /// Le clone du vecteur courrant.
        /// </summary>
        /// <returns>Un clone du vecteur.</returns>
        public VectorDefault Clone()
        {
            //On crée un vecteur de même type et de même contenu.
            VectorDefault newvector = new VectorDefault(this.Height);
            // The new vector takes this vector's Data and matrix type, so it reports the same
            // contents and kind as the source.
            newvector.Data = this.Data;
            newvector._matrixType = _matrixType;
            return newvector;
        }

        /// <summary>
        /// Accesseur au vecteur pour lire et modifier le vecteur.
        /// </summary>
        /// <param name="i">indice d'entrée.</param>
        /// <returns>La composante du vecteur pour i.</returns>
        public float this[int i]
        {
            get
            {
                if (i < 0 || i > this.Height)
                    throw (new IndexOutOfRangeException());
                else
                    return this[i, 0];
            }
            set
            {
                if (i < 0 || i > this.Height)
                    throw (new IndexOutOfRangeException());
                else
                    this[i, 0] = value;
            }
        }

        /// <summary>
        /// Détermination de la valeur maximale d'un vecteur. 
        /// </summary>
        /// <param name="vector">le vecteur.</param>
        ///<returns>La valeur maximale contenue dans le vecteur.</returns>
        public float max_value()
        {
            // The search is seeded with element 0, so the vector needs at least one component.
            float max_value = this[0];
            for (int i = 0; i < Height; i++)
            {
                if (this[i] > max_value)
                    max_value = this[i];
            }
            return max_value;
        }

        /// <summary>
        /// Détermination de la valeur minimale d'un vecteur. 
        /// </summary>
        /// <param name="vector">le vecteur.</param>
        ///<returns>La valeur minimale contenue dans le vecteur.</returns>
        public float min_value()
        {
            // As with max_value, element 0 seeds the search, so the vector must not be empty.
            float min_value = this[0];
            for (int i = 0; i < Height; i++)
            {
                if (this[i] < min_value)
                    min_value = this[i];
            }
            return min_value;
        }

        /// <summary>
        /// Remplis le vecteur à partir des termes diagonaux de la matrice carré.
        /// </summary>
        /// <param name="matrix">la matrice.</param>
        /// <returns>Le vecteur courant rempli(l'objet this).</returns>
        public VectorDefault FillDiag(MatrixDefault matrix)
        {
            // A diagonal exists only for a square matrix, and its length must match this vector's
            // height.
            if (matrix.Width != matrix.Height) throw new Exception("Error in FillDiag computation: Matrix isn't sqare.\n");
            if (matrix.Width != Height) throw new Exception("Error in FillDiag computation: Vector dimension isn't compatible .\n");
            for (int i = 0; i < this.Height; i++)
                this[i] = matrix[i, i];

            // This returns the vector itself, so the fill can be chained or cast in an expression.
            return this;
        }

        /// <summary>
        /// Somme des composantes(unique) du vecteur.
        /// </summary>
        /// <returns>La somme des composantes.</returns>
        public float Sum()
        {
            // A transposed column of ones (1 x n) times this vector (n x 1) gives a 1 x 1 result.
            // For example, [1, 2, 3] gives 6.
            return (~MatrixDefault.UnitMatrix(this.Height, 1) * this)[0, 0];
        }

        /// <summary>
        /// Remplace les composantes de la matrice par leur valeur absolue.
        /// </summary>
        /// <returns>La matrice dont les valeurs sont en absolue.</returns>
        public VectorDefault Absolute_Value()
        {
            for (int i = 0; i < this.Height; i++)
                for (int j = 0; j < this.Width; j++)
                {
                    // This works in place and returns this, so the original values are lost.
                    this[i, j] = (this[i, j] >= 0) ? this[i, j] : -this[i, j];
                }
            return this;
        }
    }
}
