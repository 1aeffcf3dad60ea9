namespace NorneLor.Communication.Telegrams
{
	/// <summary>
	/// ASCII-Telegramm (von der TelegramFactory noch nicht unterstuetzt)
	/// </summary>
	public abstract class TelegramASCII : Telegram
	{
	}
}
