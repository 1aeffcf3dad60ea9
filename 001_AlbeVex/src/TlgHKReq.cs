/*
 * Defines telegram number 100 as a binary telegram with no body of its own. Each constructor
 * stamps TlgNo with cTlgNo, and PrepareToSend moves the stream to offset cDataPos before handing
 * over to the base class.
 */
using System.Text;

using NorneLor.Communication.Telegrams;

namespace AlbeVex
{
    public class TlgHKReq : TelegramBinary
    {
        public static int cTlgNo = 100;

        private const int cDataPos = 8;

        public static string TlgNoStr
        {
            get
            {
                return cTlgNo.ToString();
            }
        }

        public TlgHKReq(byte[] aBuffer, bool doSwap) : base(aBuffer, doSwap)
        {
            TlgNo = (ushort) cTlgNo;
            Init();
        }

        public TlgHKReq() : base(false)
        {
            TlgNo = (ushort) cTlgNo;
            Init();
        }

        public TlgHKReq(bool doSwap) : base(doSwap)
        {
            TlgNo = (ushort) cTlgNo;
            Init();
        }

        private void Init()
        {

        }

        public override bool PrepareToSend()
        {
            // No payload is written, so the position stays at 8 when the base class prepares the
            // telegram.
            tlgStream.SetPosition(cDataPos);

            return base.PrepareToSend();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());

            return sb.ToString();
        }
    }
}
