/*
 * Carries one chunk of received serial data from SerialPortGarderia to OnRcvEvent subscribers.
 * RcvDataType names which one of the three payload properties the receiver filled, the string, the
 * TypeMemoryStream or the byte array, and the other two stay null. A new instance starts as
 * rcvDataUnknown. Each setter stores the value only when it differs from the stored one and
 * reports any exception to FileDiagnose.
 */
using System;

using NorneLor.Common;
using NorneLor.Diagnose;


namespace AlbeVex
{
    public class SerialRcvEventArgs : EventArgs
    {
        /// <summary>
        /// Filled only when RcvDataType is rcvDataByteArray; it holds the receiver's own array, so
        /// every subscriber sees the same array and any change one handler makes to it.
        /// </summary>
        private byte[] rcvByteArrData;
        private RcvDataType rcvDataType;
        /// <summary>
        /// Filled only for rcvDataStream; every subscriber gets this same object, so state one
        /// handler changes on it is seen by the next.
        /// </summary>
        private TypeMemoryStream rcvStreamData;
        /// <summary>
        /// Filled only for rcvDataString; can be empty when ReadExisting found nothing.
        /// </summary>
        private string rcvStringData;


        //-------------------------------------------------------------- 
        public SerialRcvEventArgs()
        {
            try
            {
                // This value remains when the receiver's mode matched none of its cases, and then
                // no payload is set.
                this.rcvDataType = RcvDataType.rcvDataUnknown;

            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialRcvEventArgs.SerialRcvEventArgs :" +
                                ex.Message);
            }
        }       //fin constructor 

        public byte[] RcvByteArrData
        {
            get { return this.rcvByteArrData; }
            set
            {
                try
                {
                    // Arrays compare by reference, so the check only skips storing the same array
                    // again, which would change nothing anyway.
                    if (this.rcvByteArrData != value)
                    {
                        this.rcvByteArrData = value;
                    }
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialRcvEventArgs.set.RcvByteArrData :" +
                                    ex.Message);
                }
            }   //fin set
        }  //fin propiedad

        //----------------------------------------------------------------- 
        public RcvDataType RcvDataType
        {
            get { return this.rcvDataType; }
            set
            {
                try
                {
                    if (this.rcvDataType != value)
                    {
                        this.rcvDataType = value;
                    }
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialRcvEventArgs.set.RcvDataType :" +
                                    ex.Message);
                }
            }   //fin set
        }       //fin propiedad

        //-------------------------------------------------------------- 
        public TypeMemoryStream RcvStreamData
        {
            get { return this.rcvStreamData; }
            set
            {
                try
                {
                    if (this.rcvStreamData != value)
                    {
                        this.rcvStreamData = value;
                    }
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialRcvEventArgs.set.RcvStreamData :" +
                                    ex.Message);
                }
            }   //fin set
        }

        //-------------------------------------------------------------- 
        public string RcvStringData
        {
            get { return this.rcvStringData; }
            set
            {
                try
                {
                    // For strings != compares contents, so assigning an equal string keeps the
                    // instance already stored.
                    if (this.rcvStringData != value)
                    {
                        this.rcvStringData = value;
                    }
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialRcvEventArgs.set.RcvStringData :" +
                                    ex.Message);
                }
            }   //fin set
        }
    }
}
