using System;
using System.Net;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// Fehler der TelegramFactory, mit dem Absender des Puffers (falls bekannt).
	/// </summary>
	public class TelegramFactoryException : Exception
	{
		private IPEndPoint sender;

		public TelegramFactoryException(String message)
			: base(message)
		{
		}

		public TelegramFactoryException(String message, IPEndPoint aSender)
			: base(message)
		{
			sender = aSender;
		}

		public IPEndPoint Sender
		{
			get { return sender; }
		}
	}
}
