namespace BussinessEntity.Constants
{
    /// <summary>
    /// The two parts name one brand in several ways; each alias has the value of the brand it names.
    /// </summary>
    public enum ScaleBrandTypes
    {
        Sadr,
        Sedor = Sadr,
        SadrScalePos = Sadr,
        Mahak,
    }

    /// <summary>
    /// The window's tests and the device handlers name one command in several ways; each alias has
    /// the value of the command it names.
    /// </summary>
    public enum Command
    {
        Connect,
        ConnectDevice = Connect,
        Disconnect,
        DisConnectDevice = Disconnect,
        GetWeight,
        TestGetWeight = GetWeight,
        SetZero,
        SetZeroScale = SetZero,
        CheckConnectivity,
        TestConnect = CheckConnectivity,
    }

    public enum PosBrandType
    {
        PardakhtNovin,
    }
}
