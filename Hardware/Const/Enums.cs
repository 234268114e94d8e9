/*
 * Lists the scale brands, the commands sent to a scale, and the one POS terminal brand.
 */
namespace BussinessEntity.Constants
{
    public enum ScaleBrandTypes
    {
        Sadr,
        Mahak,
    }

    public enum Command
    {
        Connect,
        Disconnect,
        GetWeight,
        SetZero,
        CheckConnectivity,
    }

    public enum PosBrandType
    {
        PardakhtNovin,
    }
}
