/*
 * Event data that pairs a Telegram with a message string. Both are fixed in the constructor, are
 * not checked, and are exposed read-only.
 */
using System;
using NorneLor.Communication.Telegrams;

namespace NorneLor.Communication {
    public class TlgEventArgs : EventArgs {

        string message;
        Telegram telegram;

        public TlgEventArgs(Telegram aTlg, string aMsg) {
            this.telegram = aTlg;
            this.message = aMsg;
        }
        public string Message {
            get { return message; }
        }

        public Telegram Telegram {
            get { return telegram; }
        }

    }
}
