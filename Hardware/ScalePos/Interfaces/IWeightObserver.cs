/*
 * Receives weight updates as strings from a subject that calls Update.
 */
namespace Hardware.ScalePos.Interfaces
{
    internal interface IWeightObserver
    {
        void Update(string weight);
    }
}
