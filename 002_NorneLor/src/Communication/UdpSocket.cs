/*
 * Binds a UDP socket to the first local IPv4 address whose text starts with the configured
 * segment, or to all addresses, and keeps exactly one asynchronous receive pending at a time. Each
 * completion copies the datagram out of the shared buffer, raises OnRcvEvent and starts the next
 * receive. If receiving fails on the current socket while not disposed, the error is reported and
 * OnNoReceiveCallbak raised. ResetSocket then closes, rebinds and restarts the chain. Errors
 * throughout are reported to FileDiagnose rather than thrown.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using NorneLor.Common;
using NorneLor.Diagnose;

namespace NorneLor.Communication
{
    /// <summary>
    /// UDP-Socket auf dem Port dieses Rechners, gebunden an die eigene Adresse im gewuenschten
    /// Netzsegment (z.B. "127.0.0.1" oder "192.168.100"). Empfaengt asynchron und meldet jedes
    /// Datagramm ueber OnRcvEvent. Bricht die Empfangskette ab, meldet OnNoReceiveCallbak; der
    /// Besitzer ruft dann ResetSocket.
    /// </summary>
    public class UdpSocket : IDisposable
    {
        /// <summary>
        /// Above the largest IPv4 UDP payload of 65507 bytes, so a datagram is never truncated.
        /// </summary>
        private const int cMaxDatagram = 65536;

        private Socket socket;
        private int port;
        private string desiredNetSegment;
        private IPEndPoint localIpEndPoint;
        /// <summary>
        /// Shared by every receive; this works because the next receive starts only after the
        /// previous data has been copied out.
        /// </summary>
        private byte[] rcvBuffer;
        private bool disposed = false;

        public event UdpRcvEventHandler OnRcvEvent;
        public event EventHandler OnNoReceiveCallbak;

        public UdpSocket(int port, string desiredNetSegment)
        {
            try
            {
                this.port = port;
                this.desiredNetSegment = desiredNetSegment;
                this.rcvBuffer = new byte[cMaxDatagram];
                this.OpenSocket();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.UdpSocket : " + ex.Message);
            }
        }

        public IPEndPoint LocalIpEndPoint
        {
            get { return localIpEndPoint; }
        }

        public static IPEndPoint MakeIpEndpoint(string ip, int port)
        {
            try
            {
                // IPAddress.Parse throws on text such as "abc", so callers get null here and must
                // check for it.
                return new IPEndPoint(IPAddress.Parse(ip), port);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.MakeIpEndpoint : " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Eigene IPv4-Adresse, die mit dem Netzsegment beginnt; ohne Treffer alle Adressen.
        /// </summary>
        private IPAddress FindLocalAddress()
        {
            try
            {
                if (!String.IsNullOrEmpty(desiredNetSegment))
                {
                    foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                        {
                            if (ua.Address.AddressFamily == AddressFamily.InterNetwork &&
                                ua.Address.ToString().StartsWith(desiredNetSegment))
                            {
                                // The first match in interface enumeration order wins, even if
                                // several interfaces match the segment.
                                return ua.Address;
                            }
                        }
                    }
                    FileDiagnose.Instance.ReportWarning(String.Format("UdpSocket.FindLocalAddress : no local address in net segment {0}", desiredNetSegment));
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.FindLocalAddress : " + ex.Message);
            }
            // Reached with an empty segment, with no matching address, or after an exception; the
            // socket then listens on every interface.
            return IPAddress.Any;
        }

        private void OpenSocket()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // With port 0 the system picks a free port; reading LocalEndPoint after Bind
                // yields the port actually used.
                socket.Bind(new IPEndPoint(FindLocalAddress(), port));
                localIpEndPoint = (IPEndPoint)socket.LocalEndPoint;
                // If Socket or Bind throws, no receive is started and the owner gets no
                // OnNoReceiveCallbak, only the logged error.
                BeginReceive();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.OpenSocket : " + ex.Message);
            }
        }

        private void BeginReceive()
        {
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            // The endpoint passed here only satisfies the API; the real sender is taken in
            // EndReceiveFrom.
            socket.BeginReceiveFrom(rcvBuffer, 0, rcvBuffer.Length, SocketFlags.None, ref remote, new AsyncCallback(ReceiveCallback), socket);
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            // The socket the receive was started on travels in AsyncState, so a callback from a
            // socket replaced by ResetSocket can be told apart.
            Socket rcvSocket = (Socket)ar.AsyncState;
            try
            {
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int count = rcvSocket.EndReceiveFrom(ar, ref remote);
                byte[] data = new byte[count];
                // Copied before the next receive overwrites rcvBuffer, so each handler gets its
                // own array of exactly count bytes.
                Array.Copy(rcvBuffer, data, count);
                UdpRcvEventHandler handler = OnRcvEvent;
                if (handler != null)
                {
                    // Runs on the completion thread; if a handler throws, the catch treats it like
                    // a receive failure and the chain stops.
                    handler(this, new UdpRcvEventArgs(data, (IPEndPoint)remote));
                }
                // Started only after all handlers return, so a slow handler delays receiving.
                BeginReceive();
            }
            catch (Exception ex)
            {
                // geschlossener Socket (Dispose/ResetSocket) ist kein Fehler
                if (disposed || rcvSocket != socket)
                {
                    return;
                }
                FileDiagnose.Instance.ReportError("UdpSocket.ReceiveCallback : " + ex.Message);
                EventHandler handler = OnNoReceiveCallbak;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Schliesst den Socket und bindet neu; startet damit auch den Empfang neu.
        /// </summary>
        public void ResetSocket()
        {
            try
            {
                Socket oldSocket = socket;
                // Cleared before Close so that the old socket's aborted callback sees rcvSocket !=
                // socket and returns without raising OnNoReceiveCallbak.
                socket = null;
                if (oldSocket != null)
                {
                    oldSocket.Close();
                }
                OpenSocket();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.ResetSocket : " + ex.Message);
            }
        }

        public void Send(TypeMemoryStream aStream, IPEndPoint aReceiver)
        {
            try
            {
                byte[] data = aStream.ToArray();
                // After Dispose or a failed open, socket is null; the exception is logged and the
                // datagram is dropped.
                socket.SendTo(data, aReceiver);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.Send : " + ex.Message);
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            try
            {
                // Set before Close so that the callback aborted by the close returns silently.
                disposed = true;
                if (socket != null)
                {
                    socket.Close();
                    socket = null;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("UdpSocket.Dispose : " + ex.Message);
            }
        }
    }
}
