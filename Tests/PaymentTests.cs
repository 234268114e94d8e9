/*
 * Drives the payment channel through a WebSocket client. Each test sends an amount as a plain text
 * message and reads the JSON answer's IsSuccessfull flag, and one test also reads its description
 * field. A sale goes to the terminal on the serial port given to PaymentChannel. The declined-sale
 * test also checks that a second sale, sent while one is still running, is refused at once.
 */
using System.Threading;
using Newtonsoft.Json.Linq;
using UI.Tools.WebSocket.Channels;
using Xunit;

namespace Tests
{
    public class PaymentTests
    {
        private static Channel OpenPayment()
        {
            return Channel.Open("/Payment", () => new PaymentChannel("/dev/ttyUSB-pos", "19200"));
        }

        [Fact]
        public void AnAmountWithinTheBalanceIsPaid()
        {
            using (var payment = OpenPayment())
            {
                Assert.True((bool)JObject.Parse(payment.Ask("25000"))["IsSuccessfull"]);
            }
        }

        [Fact]
        public void ASaleThatCannotReachTheTerminalIsAnsweredAsFailed()
        {
            // No terminal answers on this port, so the channel must still send a failed answer; if
            // it sent nothing, Ask would fail the test after 10 seconds.
            using (var payment = Channel.Open("/Payment", () => new PaymentChannel("/dev/ttyUSB-none", "19200")))
            {
                Assert.False((bool)JObject.Parse(payment.Ask("25000"))["IsSuccessfull"]);
            }
        }

        [Fact]
        public void ADeclinedSaleIsExplainedAndASaleWhileOneRunsIsNotAllowed()
        {
            using (var payment = OpenPayment())
            {
                // Both sales are sent without waiting, so "25000" arrives while the "abc" sale is
                // still running. Its NOTALLOWED answer therefore comes first, and the declined
                // answer for "abc", which is not a whole amount, comes after it.
                payment.Send("abc");
                payment.Send("25000");

                var notAllowed = JObject.Parse(payment.Next());
                Assert.False((bool)notAllowed["IsSuccessfull"]);
                Assert.Equal("NOTALLOWED", (string)notAllowed["description"]);

                var declined = JObject.Parse(payment.Next());
                Assert.False((bool)declined["IsSuccessfull"]);
                Assert.Equal("تراکنش نامعتبر است", (string)declined["description"]);

                // The channel allows the next sale just after it has sent the answer.
                Thread.Sleep(200);
                Assert.True((bool)JObject.Parse(payment.Ask("25000"))["IsSuccessfull"]);
            }
        }
    }
}
