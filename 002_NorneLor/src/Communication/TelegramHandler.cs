using NorneLor.Communication.Telegrams;
namespace NorneLor.Communication
{
    /// <summary>
    /// 
    /// </summary>
    /// <param name="aTlg"></param>
    public delegate void TelegramHandler(Telegram aTlg);
}
