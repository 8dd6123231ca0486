using System;

namespace Peltatec
{
    /// <summary>
    /// Classe représentant une matrice de taille 1.
    /// </summary>
    public class ScalarDefault : MatrixDefault
    {

        /// <summary>
        /// Initialisation par défaut.
        /// </summary>
        public ScalarDefault()
            : base(1, 1)
        {
        }

        /// <summary>
        /// Initialisation d'une matrice de taille 1 ayant le type "type" et ayant pour parent le projet "parent"
        /// </summary>
        /// <param name="parent">Projet parent.</param>
        /// <param name="type">Type de la matrice.</param>
        /// <param name="height">Hauteur 1</param> comme tous les scalaires.
        /// <param name="width">Largeur 1</param> comme tous les scalaires.
        
        public ScalarDefault(Project parent, int height, int width, MatrixType type)
            : base(parent, 1, 1, type)
        {
        }
        
        /// <summary>
        /// The single cell [0, 0] holds the scalar, and derived scalars write their results into
        /// it.
        /// </summary>
        public float Value
        {
            get
            {
                return this[0, 0];
            }
            set
            {
                this[0, 0] = value;
            }
        }
    }
}
