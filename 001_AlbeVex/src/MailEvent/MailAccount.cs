namespace AlbeVex.MailEvent
{
    /// <summary>
    /// Mailkonto (SMTP-Server mit Zugangsdaten, Absender und Empfänger), über das ein
    /// MailEvent seine Mail verschickt; entspricht einer Zeile von tblMailAccount.
    /// </summary>
    public class MailAccount
    {
        string host;
        string user;
        string password;
        string sender;
        string receiver;

        public string Host
        {
            get { return this.host; }
            set { this.host = value; }
        }

        public string User
        {
            get { return this.user; }
            set { this.user = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        public string Sender
        {
            get { return this.sender; }
            set { this.sender = value; }
        }

        public string Receiver
        {
            get { return this.receiver; }
            set { this.receiver = value; }
        }
    }
}
