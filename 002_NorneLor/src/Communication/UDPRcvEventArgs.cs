/*
 * Event data for one received UDP datagram. It holds the raw bytes, the sender endpoint and a
 * TypeMemoryStream that the constructor builds from the same byte array.
 */
using System;
using NorneLor.Common;
using System.Net;


namespace NorneLor.Communication {
    public class UdpRcvEventArgs : EventArgs {
        byte[] buffer;
        IPEndPoint ipEndPoint;

        public UdpRcvEventArgs(byte[] RcvBytes, IPEndPoint aIpEndPoint) {
            this.buffer = RcvBytes;
            this.typeStream = new TypeMemoryStream(buffer);
            this.ipEndPoint = aIpEndPoint;
        }


        public byte[] Buffer {
            get { return buffer; }
        }

        public IPEndPoint IpEndPoint {
            get { return ipEndPoint; }
        }

        TypeMemoryStream typeStream;
        public TypeMemoryStream TypeStream {
            get { return typeStream; }
            // Replacing the stream does not change Buffer, which keeps returning the array passed
            // to the constructor.
            set { 
                if (typeStream != value) {
                    typeStream = value;
                }
            }
        }
    }
}
