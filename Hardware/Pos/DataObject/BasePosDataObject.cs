/*
 * Base request data for POS devices, holding the amount as a string.
 */
namespace Hardware.Pos.DataObject
{
    internal class BasePosDataObject
    {
        public string Amount { get; set; }
    }
}
