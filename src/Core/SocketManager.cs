/*
 * Connect starts an asynchronous TCP connect. When it succeeds, the connect event is queued and a
 * background thread starts reading frames from that connection. The reader thread never calls game
 * code directly: it queues closures, and Poll runs them on the caller's thread in arrival order.
 * Send frames and writes synchronously on the calling thread. Close drops the client reference
 * before closing it, so late callbacks from an old connection can tell they are stale.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Core.Src.Manager
{
    /// <summary>
    /// The game socket. A frame is a 4-byte big-endian length of what follows, a 2-byte big-endian
    /// command code and the protobuf body. Received frames and the connect event are handled on the
    /// frame loop, when CommandManager polls.
    /// </summary>
    public class SocketManager
    {
        /// <summary>
        /// A single shared instance; CommandManager and the callbacks reach it through this field.
        /// </summary>
        public static SocketManager instance = new SocketManager();
        public const string SOCKET_CONNECT = "SOCKET_CONNECT";

        /// <summary>
        /// Filled by the connect continuation and the reader thread, and emptied by Poll.
        /// ConcurrentQueue lets these threads use it without locks.
        /// </summary>
        private readonly ConcurrentQueue<Action> received = new ConcurrentQueue<Action>();
        private TcpClient client;
        private string lastHost;
        private int lastPort;

        public void Connect(string host, int port)
        {
            lastHost = host;
            lastPort = port;
            // Any previous connection is closed first. Its reader thread then fails on the closed
            // stream and ends.
            Close();
            var tcp = new TcpClient();
            client = tcp;
            tcp.ConnectAsync(host, port).ContinueWith(task =>
            {
                // If Close or another Connect has replaced client since this connect began, this
                // connection is stale and neither the event nor a reader is started. A failed
                // connect is dropped without an event.
                if (task.IsFaulted || client != tcp) return;
                received.Enqueue(() => EventManager.instance.DispatchEvent(instance, SOCKET_CONNECT));
                // Background threads do not keep the process alive at exit.
                new Thread(() => ReadFrames(tcp)) { IsBackground = true }.Start();
            });
        }

        /// <summary>Connects again to the last address.</summary>
        public void Reconnect()
        {
            if (lastHost != null) Connect(lastHost, lastPort);
        }

        public void Close()
        {
            var tcp = client;
            // client is cleared before the close, so the connect continuation and IsConnected
            // already see the new state.
            client = null;
            if (tcp != null) tcp.Close();
        }

        public bool IsConnected()
        {
            var tcp = client;
            return tcp != null && tcp.Connected;
        }

        public void Send(short code, byte[] body)
        {
            // The frame holds 6 header bytes plus the body. The length field counts the 2 code
            // bytes and the body. For a 10-byte body with code 204, the length is 12 and the
            // header is 00 00 00 0C 00 CC.
            var frame = new byte[6 + body.Length];
            int length = body.Length + 2;
            frame[0] = (byte)(length >> 24); frame[1] = (byte)(length >> 16); frame[2] = (byte)(length >> 8); frame[3] = (byte)length;
            frame[4] = (byte)(code >> 8); frame[5] = (byte)code;
            Array.Copy(body, 0, frame, 6, body.Length);
            try
            {
                // If client is null or the write fails, the exception is caught: the error is
                // logged when logging is on and the socket is closed.
                client.GetStream().Write(frame, 0, frame.Length);
            }
            catch (Exception e)
            {
                if (GameUtil.IsShowLog) GameUtil.LogError("socket send " + code + " failed: " + e.Message);
                Close();
            }
        }

        /// <summary>Runs what the socket received, in order.</summary>
        public void Poll()
        {
            Action action;
            while (received.TryDequeue(out action)) action();
        }

        private void ReadFrames(TcpClient tcp)
        {
            try
            {
                var stream = tcp.GetStream();
                var head = new byte[6];
                while (true)
                {
                    // ReadExactly blocks until all 6 header bytes arrive and throws if the stream
                    // ends first.
                    stream.ReadExactly(head);
                    // The four length bytes are rebuilt big-endian, mirroring Send. 00 00 00 0C
                    // gives 12.
                    int length = head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3];
                    // Code bytes 00 CC give 204.
                    short code = (short)(head[4] << 8 | head[5]);
                    // The length includes the 2 code bytes, so the body holds length - 2 bytes.
                    var body = new byte[length - 2];
                    stream.ReadExactly(body);
                    // code and body are fresh locals on each pass, so each queued closure keeps
                    // its own frame.
                    received.Enqueue(() => CommandManager.Instance.OnReceive(code, body));
                }
            }
            catch (Exception)
            {
                // Any read error, or the end of the stream, closes this connection and ends the
                // thread. Nothing is queued for the frame loop when this happens.
                tcp.Close();
            }
        }
    }
}
