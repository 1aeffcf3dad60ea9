using System.Collections.Generic;
using System.Net.Mail;
using NorneLor.Diagnose;

namespace AlbeVex.MailEvent
{
    /// <summary>
    /// Holds the list of mail events
    /// </summary>
    public class MailEventMonitor
    {
        /// <summary>
        /// Never initialised here, so EventList is null until assigned.
        /// </summary>
        List<MailEvent> eventList;                  // list of all mail events

        /// <summary>
        /// get/set value of eventList
        /// </summary>
        public List<MailEvent> EventList
        {
            get { return eventList; }
            set 
            { 
                // The reference check only skips a redundant store; the list is shared, not
                // copied.
                if (eventList != value)
                {
                    eventList = value;
                } 
            }
        }
        /// <summary>
        /// c'tor
        /// </summary>
        public MailEventMonitor()
        {
        }
    }
}
