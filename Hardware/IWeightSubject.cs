/*
 * Declares attaching, detaching and notifying weight observers, in the observer pattern.
 */
using Hardware.ScalePos.Interfaces;

namespace Hardware
{
    internal interface IWeightSubject
    {
        void Attach(IWeightObserver observer);

        void Detach(IWeightObserver observer);

        void Notify();
    }

}
