namespace NorneLor.Communication.Telegrams
{
    using Utilities;

    /// <summary>
    /// Zeichnet die übertragungsform des Telegrams
    /// </summary>
    public enum TelegramType
    {
        /// <summary>
        /// Telegrammtyp ist noch nicht initialisiert
        /// </summary>
        Unknown,
        /// <summary>
        /// Der TelegramType ist ein ASCII-Telegram-Objekt
        /// </summary>
        ASCII,
        /// <summary>
        /// Der TelegramType ist ein BYTE-Telegram-Objekt
        /// </summary>
        Binary,
        /// <summary>
        /// UDP-Partner senden BYTE-Telegramme
        /// </summary>
        Udp = Binary
    }
}
