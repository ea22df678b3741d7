/*
 * Pairs a model with its view, both set only once at construction.
 */
namespace Ralvavik.Calibration.Main
{
    internal class Triad<M, V>
    {
        public M Model { get; private set; }
        public V View { get; private set; }

        public Triad(M model, V view)
        {
            this.Model = model;
            this.View = view;
        }
    }
}
