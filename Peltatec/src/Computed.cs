namespace Peltatec
{
    /// <summary>
    /// Interface pour les éléments calculables.
    /// </summary>
    public interface Computed
    {
        /// <summary>
        /// Methode permettant le calcul de l'élement par un algorithme.
        /// </summary>
        void compute();
    }

}
