/*
 * Stand-in for the game server, written for this project so the client's jobs can run against
 * 127.0.0.1; it is not the real server. This file is the network side: it listens on loopback,
 * serves each client on a background thread, cuts the request stream into frames as
 * MMOGameSocket.SendMessage writes them and frames each reply as MMOGameSocket.ReceiveCallback
 * reads it. What a request does is decided in GameState.
 *
 * Client to server (big-endian, ByteArray): int32 -77777, int16 id, int16 body length, body.
 * Server to client (little-endian, MemoryStream_LittleEndian): int16 length of what follows
 * (4 + body length), int16 id, int16 port (0), body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace GameServerStandIn
{
    /// <summary>
    /// One connected client: its socket and the account it logged in as (null before login).
    /// </summary>
    public class Session
    {
        public Socket Socket;
        public string Account;
        public readonly object WriteLock = new object();
    }

    public class GameServer : IDisposable
    {
        const int Magic = -77777;

        readonly GameState state = new GameState();
        readonly List<Session> sessions = new List<Session>();
        TcpListener listener;
        Thread acceptThread;
        volatile bool stopping;

        /// <summary>
        /// The port to listen on; after Start it is the port actually bound (so 0 picks a free one).
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// Where "today" comes from (sign-in, login reward, login days, record times). Tests may
        /// replace it to move the server to another day.
        /// </summary>
        public Func<DateTime> Clock
        {
            get { return state.Clock; }
            set { state.Clock = value; }
        }

        /// <summary>
        /// Set false to silence the one line per request written to the console.
        /// </summary>
        public bool Log
        {
            get { return state.Log; }
            set { state.Log = value; }
        }

        public GameServer(int port = 8001)
        {
            Port = port;
        }

        /// <summary>
        /// Binds 127.0.0.1:Port and accepts clients on a background thread.
        /// </summary>
        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer accept" };
            acceptThread.Start();
        }

        void AcceptLoop()
        {
            while (!stopping)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (Exception)
                {
                    break;
                }
                socket.NoDelay = true;
                Session session = new Session { Socket = socket };
                lock (sessions)
                {
                    if (stopping)
                    {
                        socket.Close();
                        break;
                    }
                    sessions.Add(session);
                }
                new Thread(() => Serve(session)) { IsBackground = true, Name = "GameServer client" }.Start();
            }
        }

        void Serve(Session session)
        {
            byte[] header = new byte[8];
            try
            {
                while (!stopping && ReadExactly(session.Socket, header, 8))
                {
                    int magic = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
                    int id = (short)((header[4] << 8) | header[5]);
                    int length = (header[6] << 8) | header[7];
                    if (magic != Magic)
                    {
                        Console.WriteLine("[server] bad frame start " + magic + ", closing the connection");
                        break;
                    }
                    byte[] body = new byte[length];
                    if (!ReadExactly(session.Socket, body, length))
                    {
                        break;
                    }
                    foreach (KeyValuePair<int, byte[]> reply in state.Handle(session, id, body))
                    {
                        Send(session, reply.Key, reply.Value);
                    }
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException)
            {
            }
            finally
            {
                state.Disconnected(session);
                lock (sessions)
                {
                    sessions.Remove(session);
                }
                session.Socket.Close();
            }
        }

        static bool ReadExactly(Socket socket, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = socket.Receive(buffer, done, count - done, SocketFlags.None);
                if (n <= 0)
                {
                    return false;
                }
                done += n;
            }
            return true;
        }

        static void Send(Session session, int id, byte[] body)
        {
            int length = 4 + body.Length;
            if (length > short.MaxValue)
            {
                Console.WriteLine("[server] reply " + id + " too long for the client's int16 length, not sent");
                return;
            }
            byte[] frame = new byte[2 + length];
            WriteShort(frame, 0, length);
            WriteShort(frame, 2, id);
            WriteShort(frame, 4, 0);
            Buffer.BlockCopy(body, 0, frame, 6, body.Length);
            lock (session.WriteLock)
            {
                session.Socket.Send(frame);
            }
        }

        static void WriteShort(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
        }

        /// <summary>
        /// Stops listening and closes every client connection (with a reset).
        /// </summary>
        public void Dispose()
        {
            stopping = true;
            if (listener != null)
            {
                listener.Stop();
            }
            lock (sessions)
            {
                // Reset rather than a graceful close: MMOGameSocket.ReceiveCallback ignores a
                // zero-length read, so only a reset shows the client its connection is lost.
                foreach (Session session in sessions)
                {
                    try
                    {
                        session.Socket.LingerState = new LingerOption(true, 0);
                    }
                    catch (Exception)
                    {
                    }
                    session.Socket.Close();
                }
            }
            if (acceptThread != null)
            {
                acceptThread.Join(1000);
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// GameServer [port]: listens on 127.0.0.1:port (8001 by default) until Ctrl-C or SIGTERM.
        /// </summary>
        static int Main(string[] args)
        {
            int port = 8001;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GameServer [port]");
                return 2;
            }
            using (GameServer server = new GameServer(port))
            {
                try
                {
                    server.Start();
                }
                catch (SocketException e)
                {
                    Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + e.Message);
                    return 1;
                }
                Console.WriteLine("Game server stand-in listening on 127.0.0.1:" + server.Port);
                ManualResetEventSlim quit = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    quit.Set();
                };
                using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, context =>
                {
                    context.Cancel = true;
                    quit.Set();
                }))
                {
                    quit.Wait();
                }
            }
            return 0;
        }
    }
}
