using System;
using System.Net;
using System.Text;
using NorneLor.Common;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// Basis aller Telegramme: Kopfdaten (TlgNo, Handshake, Quelle/Ziel), Absender/Empfaenger und
	/// die Buchfuehrung fuer Handshake und Wiederholung.
	/// </summary>
	public abstract class Telegram
	{
		#region private variables
		private UInt16 tlgNo;
		private UInt16 hskReq;
		private UInt16 hskAnswer;
		private Byte sourceNo;
		private Byte destNo;
		private IPEndPoint receiver;
		private IPEndPoint sender;
		private DateTime sendTime;
		private DateTime receiveTime;
		private Int32 sendCount;
		protected Boolean isSwapped;
		protected TelegramType tlgType = TelegramType.Unknown;
		#endregion

		#region accessor functions
		public UInt16 TlgNo
		{
			get { return tlgNo; }
			set { tlgNo = value; }
		}

		/// <summary>
		/// Handshake-Anforderung; groesser 0 verlangt eine Antwort mit gleichem Wert in HskAnswer.
		/// </summary>
		public UInt16 HskReq
		{
			get { return hskReq; }
			set { hskReq = value; }
		}

		public UInt16 HskAnswer
		{
			get { return hskAnswer; }
			set { hskAnswer = value; }
		}

		public Boolean IsHskAnswer
		{
			get { return hskAnswer > 0; }
		}

		public Byte SourceNo
		{
			get { return sourceNo; }
			set { sourceNo = value; }
		}

		public Byte DestNo
		{
			get { return destNo; }
			set { destNo = value; }
		}

		public IPEndPoint Receiver
		{
			get { return receiver; }
			set { receiver = value; }
		}

		public IPEndPoint Sender
		{
			get { return sender; }
			set { sender = value; }
		}

		public DateTime SendTime
		{
			get { return sendTime; }
		}

		public DateTime ReceiveTime
		{
			get { return receiveTime; }
			set { receiveTime = value; }
		}

		public Int32 SendCount
		{
			get { return sendCount; }
			set { sendCount = value; }
		}

		public Boolean IsSwapped
		{
			get { return isSwapped; }
		}

		public TelegramType TlgType
		{
			get { return tlgType; }
		}
		#endregion

		#region events
		/// <summary>
		/// Telegramm gesendet (mit Handshake: Antwort empfangen)
		/// </summary>
		public event TlgEventHandler OnSentEvent;
		/// <summary>
		/// Telegramm mangels Handshake-Antwort wiederholt
		/// </summary>
		public event TlgEventHandler OnRepeatEvent;
		/// <summary>
		/// Keine Handshake-Antwort nach allen Wiederholungen
		/// </summary>
		public event TlgEventHandler OnTransmissionErrorEvent;

		public void DoSentEvent(TlgEventArgs e)
		{
			RaiseEvent(OnSentEvent, e, "DoSentEvent");
		}

		public void DoRepeatEvent(TlgEventArgs e)
		{
			RaiseEvent(OnRepeatEvent, e, "DoRepeatEvent");
		}

		public void DoTransmissionErrorEvent(TlgEventArgs e)
		{
			RaiseEvent(OnTransmissionErrorEvent, e, "DoTransmissionErrorEvent");
		}

		private void RaiseEvent(TlgEventHandler handler, TlgEventArgs e, String name)
		{
			try
			{
				if (handler != null)
				{
					handler(this, e);
				}
			}
			catch (Exception ex)
			{
				Diagnose.FileDiagnose.Instance.ReportError("Telegram." + name + " : " + ex.Message);
			}
		}
		#endregion

		#region public functions
		/// <summary>
		/// Wird vor jedem (auch wiederholten) Senden gerufen; die Wiederholzeit zaehlt ab hier.
		/// </summary>
		public virtual Boolean PrepareToSend()
		{
			sendTime = DateTime.Now;
			return true;
		}

		/// <summary>
		/// Das Telegramm als Bytes, wie es gesendet wird.
		/// </summary>
		public abstract TypeMemoryStream AsTypeMemoryStream();

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("{0} TlgNo:{1}; HskReq:{2}; HskAnsw:{3}; SourceNo:{4}; DestNo:{5}", GetType().Name, tlgNo, hskReq, hskAnswer, sourceNo, destNo);
			if (sender != null)
			{
				sb.AppendFormat("; Sender:{0}", sender);
			}
			if (receiver != null)
			{
				sb.AppendFormat("; Receiver:{0}", receiver);
			}
			return sb.ToString();
		}
		#endregion
	}
}
