/*
 * Request data for PardakhtNovin POS devices; adds nothing beyond the inherited amount.
 */
namespace Hardware.Pos.DataObject.PardakhtNovin
{
    internal class PardakhtNovinRequestDataObject: Hardware.Pos.DataObject.BasePosDataObject
    {
        public PardakhtNovinRequestDataObject()
        {

        }
    }
}
