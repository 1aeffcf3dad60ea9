/*
 * Describes one event that triggers an e-mail: its source, the account used to send, a set and a
 * reset value, an inhibit time and the time it last fired. SendMail builds an SMTP message from
 * the account's sender, receiver, host and credentials and sends it synchronously. The set and
 * reset values, inhibit time and last-fired time are only stored here; SendMail neither reads nor
 * changes them.
 */
using System;
using System.Net.Mail;
using System.Net;
using NorneLor.Diagnose;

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

        public MailEvent()
        {
            // Starts with an empty account so MailAccount is not null after construction;
            // EventSource stays null until it is assigned.
            mailAccount = new MailAccount();
        }

        /// <summary>
        /// Sends one mail through the account's host and credentials, from its sender to its
        /// receiver, naming the event source and its value.
        /// </summary>
        public void SendMail()
        {
            // A null EventSource or a failed send ends in the catch, where the error is reported
            // and the caller receives no exception or result.
            try
            {
                SmtpClient client = new SmtpClient();
                client.Host = mailAccount.Host;
                client.Credentials = new NetworkCredential(mailAccount.User, mailAccount.Password);

                MailMessage message = new MailMessage(mailAccount.Sender, mailAccount.Receiver);
                message.Subject = "Ereignis: " + eventSource.Name;
                message.Body = string.Format("Ereignisquelle: {0}\r\nWert: {1}", eventSource.Name, eventSource.Value);
                client.Send(message);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("MailEvent.SendMail : " + ex.Message);
            }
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
