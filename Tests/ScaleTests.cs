/*
 * Tests the scale through the /Scale WebSocket channel and also directly through DeviceProvider's
 * single instance, against the scale on /dev/ttyUSB-scale. The test sets the pan's load by writing
 * grams into the file named by SCALE_PAN. Each test that weighs first calls
 * ZeroTheEmptyPanAndLoad1250Grams, so the reading is 1250 whatever zero an earlier test left. The
 * channel answers its text commands connect, getweight, setzero, stopweight and disconnect with
 * strings such as "True" or "OK", or with a stream of weights.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using BussinessEntity.Constants;
using Hardware;
using UI.Tools.WebSocket.Channels;
using Xunit;

namespace Tests
{
    public class ScaleTests
    {
        internal const string Port = "/dev/ttyUSB-scale";

        /// <summary>
        /// The server's factory sets this on each new session, so after Reconnect it holds the
        /// newest page's channel.
        /// </summary>
        private static ScaleChannel _channel;

        private static Channel OpenScale()
        {
            return Channel.Open("/Scale", () => _channel = new ScaleChannel(ScaleBrandTypes.Sadr, Port));
        }

        /// <summary>
        /// Whether the page's weight thread has ended, as it must once it has said its last word.
        /// </summary>
        private static bool WeightThreadEnds()
        {
            // Reads the private _MessageThread by reflection. Join waits at most 5 seconds and
            // returns false if the thread still runs, so the assertion fails instead of hanging.
            var thread = (Thread)typeof(ScaleChannel).GetField("_MessageThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_channel);
            return thread.Join(5000);
        }

        /// <summary>
        /// Puts the scale as each test expects to find it, whatever zero an earlier test set.
        /// </summary>
        internal static void ZeroTheEmptyPanAndLoad1250Grams()
        {
            var pan = Environment.GetEnvironmentVariable("SCALE_PAN");
            var scale = DeviceProvider.GetInstance();
            // Zero is set while the pan holds 0 grams, so once 1250 is written the scale reads
            // 1250 − 0 = 1250. Connect must come before SetZero, and Disconnect frees the port for
            // the channel.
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
                // Until skips the other streamed weights, and the two expected messages may come
                // in either order.
                scale.Until("Thread Started", "1250");

                scale.Send("setzero");
                // Setting zero with 1250 grams on the pan makes the stream read 1250 − 1250 = 0.
                scale.Until("OK", "0");

                scale.Send("stopweight");
                scale.Until("OK", "Thread Stopped");
                Assert.True(WeightThreadEnds());
                // The test expects stopweight to also leave the scale disconnected, so a second
                // disconnect is refused.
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

                // The page closes mid-stream without stopweight; the new page's connect must still
                // answer "True".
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
                // Before connect, the weight thread still starts, says "Not Connected" and must
                // end by itself.
                scale.Until("Thread Started", "Not Connected");
                Assert.True(WeightThreadEnds());

                Assert.Equal("True", scale.Ask("connect"));
                Assert.Equal("OK", scale.Ask("disconnect"));
                Assert.Equal("Scale is not connected", scale.Ask("disconnect"));
            }
        }

        [Fact]
        public void ConnectWithoutAPortNameIsRefusedAndKeepsToItsOwnHandler()
        {
            // Without a port name, Connect is refused with this text.
            Assert.Equal("Port Name Required",
                         DeviceProvider.GetInstance().Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Connect));

            var connect = new Hardware.ScalePos.ScaleHandler(ScaleBrandTypes.Sadr, Command.Connect, Port);
            // A second handler with no port must not disturb the first: connect still gives true,
            // and the test expects the later Disconnect without a port to answer "OK".
            new Hardware.ScalePos.ScaleHandler(ScaleBrandTypes.Sadr, Command.Connect);
            Assert.Equal(true, connect.GetResult());
            Assert.Equal("OK", DeviceProvider.GetInstance().Communicate_ScalePos(ScaleBrandTypes.Sadr, Command.Disconnect));
        }
    }
}
