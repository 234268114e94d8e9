using System;
using System.IO;
using BussinessEntity.Constants;
using Hardware;
using UI.Tools.WebSocket.Channels;
using Xunit;

namespace Tests
{
    public class ScaleTests
    {
        internal const string Port = "/dev/ttyUSB-scale";

        private static Channel OpenScale()
        {
            return Channel.Open("/Scale", () => new ScaleChannel(ScaleBrandTypes.Sedor, Port));
        }

        /// <summary>
        /// Puts the scale as each test expects to find it, whatever zero an earlier test set.
        /// </summary>
        internal static void ZeroTheEmptyPanAndLoad1250Grams()
        {
            var pan = Environment.GetEnvironmentVariable("SCALE_PAN");
            var scale = DeviceProvider.GetInstance();
            File.WriteAllText(pan, "0");
            scale.Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Connect, Port);
            scale.Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.SetZero, Port);
            scale.Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Disconnect, Port);
            File.WriteAllText(pan, "1250");
        }

        [Fact]
        public void GetWeightStreamsThePansLoadAndSetZeroZeroesIt()
        {
            ZeroTheEmptyPanAndLoad1250Grams();
            using (var scale = OpenScale())
            {
                Assert.Equal("True", scale.Ask("connect"));
                scale.Send("getweight");
                scale.Until("Thread Started", "1250");

                scale.Send("setzero");
                scale.Until("OK", "0");

                scale.Send("stopweight");
                scale.Until("OK", "Thread Stopped");
                Assert.Equal("Scale is not connected", scale.Ask("disconnect"));
            }
        }

        [Fact]
        public void ClosingThePageMidStreamLeavesTheScaleToTheNextPage()
        {
            ZeroTheEmptyPanAndLoad1250Grams();
            using (var scale = OpenScale())
            {
                Assert.Equal("True", scale.Ask("connect"));
                scale.Send("getweight");
                scale.Until("Thread Started", "1250");

                scale.Reconnect();
                Assert.Equal("True", scale.Ask("connect"));
                scale.Send("getweight");
                scale.Until("Thread Started", "1250");

                scale.Send("stopweight");
                scale.Until("OK", "Thread Stopped");
            }
        }

        [Fact]
        public void GetWeightBeforeConnectAndDisconnectTwiceAreRefused()
        {
            using (var scale = OpenScale())
            {
                scale.Send("getweight");
                scale.Until("Thread Started", "Not Connected");

                Assert.Equal("True", scale.Ask("connect"));
                Assert.Equal("OK", scale.Ask("disconnect"));
                Assert.Equal("Scale is not connected", scale.Ask("disconnect"));
            }
        }

        [Fact]
        public void ConnectWithoutAPortNameIsRefused()
        {
            Assert.Equal("Port Name Required",
                         DeviceProvider.GetInstance().Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Connect));
        }
    }
}
