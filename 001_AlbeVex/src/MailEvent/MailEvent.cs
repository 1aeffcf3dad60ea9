using System;
using System.Net.Mail;
using System.Net;

namespace AlbeVex.MailEvent
{
    /// <summary>
    /// Kapselt ein Event, das eine Mail auslöst
    /// </summary>
    public class MailEvent
    {
        private MailEventSource eventSource;
        private MailAccount mailAccount;
        private double setValue;
        private double resetValue;
        private int inhibitTime;
        private DateTime lastFired;

        /// <summary>
        /// Each event starts with its own empty account, so MailAccount is never null unless it is
        /// set to null later.
        /// </summary>
        public MailEvent()
        {
            mailAccount = new MailAccount();
        }

        /// <summary>
        /// Only configures an SMTP client with the account's host and credentials; nothing is sent
        /// and the client is not disposed.
        /// </summary>
        public void SendMail()
        {
            SmtpClient client = new SmtpClient();
            client.Host = mailAccount.Host;
            client.Credentials = new NetworkCredential(mailAccount.User, mailAccount.Password);
        }

        public MailEventSource EventSource
        {
            get
            {
                return eventSource;
            }
            set
            {
                if (eventSource != value)
                    eventSource = value;
            }
        }

        public int InhibitTime
        {
            get
            {
                return inhibitTime;
            }
            set
            {
                inhibitTime = value;
            }
        }

        public DateTime LastFired
        {
            get
            {
                return lastFired;
            }
            set
            {
                lastFired = value;
            }
        }

        public MailAccount MailAccount
        {
            get
            {
                return mailAccount;
            }
            set
            {
                if (mailAccount != value)
                    mailAccount = value;
            }
        }

        public double ResetValue
        {
            get
            {
                return resetValue;
            }
            set
            {
                resetValue = value;
            }
        }

        public double SetValue
        {
            get
            {
                return setValue;
            }
            set
            {
                setValue = value;
            }
        }
    }//class
}//namespace
