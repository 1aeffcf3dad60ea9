using System;
using NorneLor.Common;
using NorneLor.Diagnose;

namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// Binaeres Telegramm mit 8 Byte Kopf, Nutzdaten ab Byte 8:
	/// Byte 0-1 TlgNo, 2-3 HskReq, 4-5 HskAnswer, 6 SourceNo, 7 DestNo.
	/// Worte werden bei doSwap byteweise getauscht (big-endian Partner).
	/// </summary>
	public class TelegramBinary : Telegram
	{
		protected const Int32 cDataPos = 8;

		protected TypeMemoryStream tlgStream;

		#region constructors
		public TelegramBinary(Boolean doSwap)
		{
			try
			{
				this.isSwapped = doSwap;
				this.tlgType = TelegramType.Binary;
				this.tlgStream = new TypeMemoryStream();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("TelegramBinary.TelegramBinary : " + ex.Message);
			}
		}

		/// <summary>
		/// Empfangenes Telegramm: liest den Kopf, der Strom steht danach auf den Nutzdaten.
		/// </summary>
		public TelegramBinary(Byte[] aBuffer, Boolean doSwap)
		{
			try
			{
				this.isSwapped = doSwap;
				this.tlgType = TelegramType.Binary;
				this.tlgStream = new TypeMemoryStream(aBuffer);
				this.TlgNo = WordFromStream();
				this.HskReq = WordFromStream();
				this.HskAnswer = WordFromStream();
				this.SourceNo = (Byte)tlgStream.ReadByte();
				this.DestNo = (Byte)tlgStream.ReadByte();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("TelegramBinary.TelegramBinary : " + ex.Message);
			}
		}
		#endregion

		#region protected functions
		protected UInt16 WordFromStream()
		{
			try
			{
				UInt16 w = tlgStream.ReadWord();
				return IsSwapped ? Swap.Word(w) : w;
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("TelegramBinary.WordFromStream : " + ex.Message);
				return 0;
			}
		}

		protected void WordToStream(UInt16 aWord)
		{
			try
			{
				tlgStream.WriteWord(IsSwapped ? Swap.Word(aWord) : aWord);
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("TelegramBinary.WordToStream : " + ex.Message);
			}
		}
		#endregion

		#region public functions
		/// <summary>
		/// Die Ableitungen schreiben zuerst ihre Nutzdaten ab Byte 8, hier folgt der Kopf.
		/// </summary>
		public override Boolean PrepareToSend()
		{
			try
			{
				tlgStream.Position = 0;
				WordToStream(this.TlgNo);
				WordToStream(this.HskReq);
				WordToStream(this.HskAnswer);
				tlgStream.WriteByte(this.SourceNo);
				tlgStream.WriteByte(this.DestNo);
				return base.PrepareToSend();
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("TelegramBinary.PrepareToSend : " + ex.Message);
				return false;
			}
		}

		public override TypeMemoryStream AsTypeMemoryStream()
		{
			return tlgStream;
		}
		#endregion
	}
}
