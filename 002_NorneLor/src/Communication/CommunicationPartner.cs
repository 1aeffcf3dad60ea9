/*
 * Holds the settings kept for one telegram exchange partner: an IP endpoint, a Swap flag and the
 * TelegramType in use. A partner can only be created through the two-argument constructor, which
 * refuses TelegramType.Unknown.
 */
using System;
using System.Net;
using NorneLor.Communication.Telegrams;
using NorneLor.Diagnose;

namespace NorneLor.Communication
{
    public class CommunicationPartner
	{
        #region private variables
		private IPEndPoint ipEndPoint;
        private Boolean swap;
        private TelegramType tlgType;
        #endregion

        #region public accessor functions
        public IPEndPoint IpEndPoint
        {
            get { return this.ipEndPoint; }
            set { if (this.ipEndPoint != value) this.ipEndPoint = value; }
        }

        public Boolean Swap
        {
            get { return this.swap; }
            set {   this.swap = value; }
        }

        public TelegramType TlgType
        {
            get { return this.tlgType; }
            set { this.tlgType = value; }
        }
        #endregion

        /// <summary>
        /// Stops parameterless construction. Because it is private, only code inside the class or
        /// reflection can reach it, and it throws whenever it is called.
        /// </summary>
        private CommunicationPartner()
        {
            throw new System.InvalidOperationException("Use of CommunicationPartner default constructor is not allowed!");
        }

        #region constructor CommunicationPartner
        /// <summary>
        /// An Unknown type raises an ArgumentException that is caught right here and only reported
        /// to FileDiagnose. The caller still gets an instance, with swap false and tlgType left at
        /// the enum default. IpEndPoint is never set by this constructor.
        /// </summary>
        public CommunicationPartner(TelegramType aTlgType, Boolean doSwap)
		{
            try
            {
                if (aTlgType == TelegramType.Unknown)
                {
                    throw new System.ArgumentException("A valid TelegramType must be assigned!", typeof(TelegramType).ToString());
                }
                this.swap = doSwap;
                this.tlgType = aTlgType;
            }
            catch (System.ArgumentException ae)
            {
                String errTxt = String.Format("CommunicationPartner constructor : Parameter name ={0}; {1}", ae.ParamName, ae.Message);
                FileDiagnose.Instance.ReportError(errTxt);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CommunicationPartner constructor: " + ex.Message);
            }
        }
        #endregion
    }
}
