/*
 * Binary telegram number 201 carrying a block of parameter words. The receiving constructor reads
 * a count and then that many words into a Parameter object. PrepareToSend writes the full
 * parameter set back in the same layout, starting at byte offset 8.
 */
using System.Text;

using NorneLor.Communication.Telegrams;

namespace AlbeVex
{
	/// <summary>
	/// Zusammenfassung für TlgParam.
	/// </summary>
	public class TlgParam : TelegramBinary
	{
        #region public types

        #endregion

        #region public constants
        public static int cTlgNo = 201;
 
        #endregion

        #region public Methods
        #endregion

        #region private constants
        private const int cDataPos = 8;
        #endregion

        #region private properties
        private Parameter     mParam;

        #endregion

        #region constructors

        public TlgParam(byte[] aBuffer, bool doSwap) :
			base (aBuffer, doSwap)
		{
			TlgNo = (ushort)cTlgNo;
            // Init must run before reading, since the loop below stores into the Parameter it
            // creates.
            Init();
			tlgStream.SetPosition(cDataPos);

            //alle Parameter lesen
            int cnt = WordFromStream();
            // Number of words that fit after the data offset and the count word; for example, a
            // 30-byte buffer gives (30 - 8 - 2) / 2 = 10. The count is clamped to this and to
            // ParameterCnt, so entries beyond it keep their initial values.
            int maxCnt = (aBuffer.Length - cDataPos - 2) / 2;
            if (cnt > Parameter.ParameterCnt)
            {
                cnt = Parameter.ParameterCnt;
            }
            if (cnt > maxCnt)
            {
                cnt = maxCnt;
            }
		
			for (int i = 0; i < cnt; i++)
			{
				Parameter[i] = WordFromStream();
			}
		}

		public TlgParam(bool doSwap):
			base(doSwap)
		{
			TlgNo = (ushort) cTlgNo;
            Init();
		}
        private void Init()
        {
            Parameter     = new Parameter();
        }
        public override bool PrepareToSend()
        {
            tlgStream.SetPosition(cDataPos);

            // Always sends ParameterCnt values, however many were received.
            WordToStream(Parameter.ParameterCnt);
            for (int i = 0; i < Parameter.ParameterCnt; i++)
            {
                WordToStream((ushort)Parameter[i]);
            }

            return base.PrepareToSend();
        }

		public override string ToString()
		{
			StringBuilder s = new StringBuilder(base.ToString());

			return s.ToString();
		}
		#endregion

        #region Properties
        public static string   TlgNoStr
        {
            get
            {
                return cTlgNo.ToString();
            }
        }
        public Parameter Parameter
        {
            get
            {
                return this.mParam;
            }
            set
            {
                this.mParam = value;
            }
        }
        #endregion
        }
}
