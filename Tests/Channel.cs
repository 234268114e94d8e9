using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using WebSocketSharp;
using WebSocketSharp.Server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One channel served as WebSocketHandler serves it, with a client connected to it.
    /// </summary>
    internal sealed class Channel : IDisposable
    {
        private static int _port = 4100;
        private readonly WebSocketServer _server;
        private readonly string _url;
        private WebSocket _client;
        private BlockingCollection<string> _received;

        private Channel(WebSocketServer server, string path)
        {
            _server = server;
            _server.Start();
            _url = $"ws://127.0.0.1:{server.Port}{path}";
            Reconnect();
        }

        public static Channel Open<T>(string path, Func<T> create) where T : WebSocketBehavior
        {
            var server = new WebSocketServer(IPAddress.Loopback, Interlocked.Increment(ref _port));
            server.AddWebSocketService(path, create);
            return new Channel(server, path);
        }

        /// <summary>
        /// Closes the client, as a page that is closed or reloaded, and connects a new one.
        /// </summary>
        public void Reconnect()
        {
            _client?.Close();
            var received = _received = new BlockingCollection<string>();
            _client = new WebSocket(_url);
            _client.OnMessage += (sender, e) => received.Add(e.Data);
            _client.Connect();
        }

        public void Send(string message) => _client.Send(message);

        public string Next()
        {
            Assert.True(_received.TryTake(out var message, 10000), "no answer");
            return message;
        }

        public string Ask(string message)
        {
            Send(message);
            return Next();
        }

        /// <summary>
        /// Passes over other messages, such as a stream of weights, until each expected one has come.
        /// </summary>
        public void Until(params string[] expected)
        {
            var awaited = new HashSet<string>(expected);
            while (awaited.Count > 0)
            {
                awaited.Remove(Next());
            }
        }

        public void Dispose()
        {
            _client.Close();
            _server.Stop();
        }
    }
}
