/*
 * Opens the on-screen keyboard or calculator when a session sends exactly "keyboard" or
 * "calculator"; other messages are ignored without reply.
 */
using WebSocketSharp;
using WebSocketSharp.Server;

namespace UI.Tools.WebSocket.Channels
{
    class ToolsChannel : WebSocketBehavior
    {
        protected override void OnMessage(MessageEventArgs e)
        {
            if (e.Data == "keyboard")
            {
                Utility.OpenOnScreenKeyboard();
            }
            else if (e.Data == "calculator")
            {
                Utility.OpenCalculator();
            }
        }
    }
}
