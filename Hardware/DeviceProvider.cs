/*
 * Gives callers one shared entry point to hardware: each scale request is passed to a new
 * ScaleHandler built from the brand, command and optional data, and its result is returned
 * unchanged.
 */
using BussinessEntity.Constants;

namespace Hardware
{
    /// <summary> 
    /// 
    /// Will instantiate a class to handle the selected device work
    /// 
    /// </summary>

    public sealed class DeviceProvider
    {

        private static DeviceProvider _instance;

        private DeviceProvider()
        {

        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards.
        /// </summary>
        public static DeviceProvider GetInstance()
        {
            if (_instance == null)
            {
                _instance = new DeviceProvider();
            }

            return _instance;
        }


        public void Communicate_Pos(PosBrandType type, object dataObject)
        {



        }

        public object Communicate_ScalePos(ScaleBrandTypes type, Command command, object dataObject = null)
        {
            ScalePos.ScaleHandler scaleHandler = new ScalePos.ScaleHandler(type, command, dataObject);

            return scaleHandler.GetResult();
        }



    }
}
