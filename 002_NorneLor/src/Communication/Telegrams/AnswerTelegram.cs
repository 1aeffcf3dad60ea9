using System;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// Handshake-Antwort: gleiche TlgNo, HskAnswer = HskReq der Anfrage, zurueck an deren Absender.
	/// </summary>
	public class AnswerTelegram : TelegramBinary
	{
		public AnswerTelegram(Telegram request)
			: base(request.IsSwapped)
		{
			TlgNo = request.TlgNo;
			HskAnswer = request.HskReq;
			Receiver = request.Sender;
		}
	}
}
