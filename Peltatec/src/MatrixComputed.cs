/*
 * Base for matrices that are recalculated from others. update runs compute, then looks up each
 * registered type through the parent project in registration order and calls its update, so a
 * change cascades down the dependency chain. A matrix reachable by several paths is updated once
 * per path.
 */
namespace Peltatec
{
    public abstract class MatrixComputed : MatrixDefault, Computed, Observer
    {
        public abstract void compute();

        public MatrixComputed(Project parent, int height, int width, MatrixType type)
            :base(parent,height,width,type)
        {
            _observerList = new ObserverList();
        }
        
        public void inspectObervers()
        {
            foreach (MatrixType item in _observerList)
            {
                ((Observer)Parent.Provide(item)).update();
            }
        }

        public void AddOberver(MatrixType type)
        {
            _observerList.Add(type);
        }

        public void RemoveOberver(int index)
        {
            _observerList.RemoveAt(index);
        }

        public void update()
        {
            // compute must run before the observers are notified, so that they read the new
            // values.
            compute();
            inspectObervers();
        }

        private ObserverList _observerList;

    }
}
