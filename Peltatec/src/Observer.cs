namespace Peltatec
{
    /// <summary>
    /// Interface permettant l'observation d'un élément.
    /// </summary>
    public interface Observer
    {
        /// <summary>
        /// Mise à jour de l'instance par un algorithme.
        /// </summary>
        void update();
    }
}
