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
        private static Channel OpenScale()
        {
            return Channel.Open("/Scale", () => new ScaleChannel(ScaleBrandTypes.Sedor, "/dev/ttyUSB-scale"));
        }

        [Fact]
        public void GetWeightStreamsThePansLoadAndSetZeroZeroesIt()
        {
            File.WriteAllText(Environment.GetEnvironmentVariable("SCALE_PAN"), "1250");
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
