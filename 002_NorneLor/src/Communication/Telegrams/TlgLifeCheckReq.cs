using System;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// LifeCheck-Anfrage 499, die CommunicationProcess mit 999 beantwortet.
	/// </summary>
	public class TlgLifeCheckReq : TelegramBinary
	{
		public static Int32 cTlgNo = 499;

		public TlgLifeCheckReq(Byte[] aBuffer, Boolean doSwap)
			: base(aBuffer, doSwap)
		{
			TlgNo = (UInt16)cTlgNo;
		}
	}
}
