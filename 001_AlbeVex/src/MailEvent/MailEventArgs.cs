/*
 * Event data that holds one MailEvent, which handlers read and replace through the MailEvent
 * property.
 */
using System;

namespace AlbeVex.MailEvent
{
    public class MailEventArgs : System.EventArgs
    {
        private MailEvent mailEvent;

        public MailEvent MailEvent
        {
            get { return mailEvent; }
            set
            {
                // Stores the new value only when != reports it differs from the current one.
                if (mailEvent != value)
                { 
                    mailEvent = value; 
                }
            }
        }
    }
}
