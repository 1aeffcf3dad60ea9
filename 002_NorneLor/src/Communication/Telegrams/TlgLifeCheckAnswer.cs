/*
 * Builds telegram 999 from a received buffer, replacing the number read from its header, or as a
 * reply to a request's sender, using the request's byte order.
 */
using System;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// LifeCheck-Antwort 999 an den Absender der Anfrage.
	/// </summary>
	public class TlgLifeCheckAnswer : TelegramBinary
	{
		public static Int32 cTlgNo = 999;

		public TlgLifeCheckAnswer(Byte[] aBuffer, Boolean doSwap)
			: base(aBuffer, doSwap)
		{
			TlgNo = (UInt16)cTlgNo;
		}

		public TlgLifeCheckAnswer(Telegram request)
			: base(request.IsSwapped)
		{
			TlgNo = (UInt16)cTlgNo;
			Receiver = request.Sender;
		}
	}
}
