/*
 * Carries out one scale command for one brand: the constructor stores brand, command and optional
 * data, and GetResult dispatches Sadr commands to static helpers that forward to the shared
 * SadrScalePosDevice. The static helpers use the _SadScalePos field, which GetResult sets before
 * any helper runs, so calling them directly first finds it unset.
 */
using System;
using BussinessEntity.Constants;

namespace Hardware.ScalePos
{
    internal sealed class ScaleHandler
    {

        private BussinessEntity.Constants.ScaleBrandTypes _type;
        private BussinessEntity.Constants.Command _command;

        /// <summary>
        /// Static, so every handler shares the same reference to the device instance.
        /// </summary>
        private static SadrScalePosDevice _SadScalePos;

        private object _ExtraData;

        public ScaleHandler(BussinessEntity.Constants.ScaleBrandTypes type, BussinessEntity.Constants.Command command, object data = null)
        {
            _type = type;
            _command = command;
            _ExtraData = data;
        }

        /// <summary>
        /// Returns null for any brand other than Sadr or an unhandled command, so callers
        /// must handle null.
        /// </summary>
        public object GetResult()
        {
            if (_type == ScaleBrandTypes.Sadr)
            {
                _SadScalePos = SadrScalePosDevice.GetInstance();
                switch (_command)
                {
                    case Command.GetWeight:
                        return SadrGetWeight();
                    case Command.Connect:

                        // Connect needs the port name as extra data; its ToString result is passed
                        // on, so any object whose text is a port name works.
                        if (_ExtraData == null)
                        {
                            return "Port Name Required";
                        }

                        return SadrConnectScale(_ExtraData.ToString());
                    case Command.Disconnect:
                        return SadrDisconnectScale();

                    case Command.SetZero:
                        return SadrSetZeroScale();
                }
            }

            return null;
        }

        public static bool SadrConnectScale(string portname)
        {
            try
            {
                _SadScalePos.Connect(portname);

                // True whenever Connect returns, and Connect catches its own exceptions.
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static object SadrDisconnectScale()
        {
            return _SadScalePos.Disconnect();
        }

        public static object SadrSetZeroScale()
        {
            return _SadScalePos.SetZero();
        }

        public static string SadrGetWeight()
        {
            return _SadScalePos.GetWeight();
        }
    }
}
