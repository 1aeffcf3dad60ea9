/*
 * Builds and parses telegram number 200, whose payload is a sequence of 16-bit words starting at
 * byte offset 8: a count of HeatingCircuit entries with six words for each, the BoilerRequest, a
 * count of analog values sent in tenths, and the Outputs word. The buffer constructor reads that
 * layout with TelegramBinary's WordFromStream, and PrepareToSend writes it back in the same order
 * with WordToStream before passing on to the base class. The parameterless constructor passes
 * doSwap false to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NorneLor.Communication.Telegrams;
using NorneLor.Common;


namespace AlbeVex
{
    public class TlgHkData : TelegramBinary
    {
        public TlgHkData()
            : base(false)
        {
            TlgNo = (ushort)cTlgNo;
            Init();
        }

        public TlgHkData(bool doSwap)
            : base(doSwap)
        {
            TlgNo = (ushort)cTlgNo;
            Init();
        }

        public TlgHkData(byte[] aBuffer, bool doSwap)
            : base(aBuffer, doSwap)
        {
            try
            {
                TlgNo = (ushort)cTlgNo;
                this.Init();

                // Parsing starts at the payload offset, the same place PrepareToSend starts
                // writing.
                this.tlgStream.SetPosition(cDataPos); //8

                // The count word drives the loop; two circuits, for example, take 1 + 2 × 6 = 13
                // words starting at offset 8.
                int lHeatingCircuits = this.WordFromStream();
                for (int i = 0; i < lHeatingCircuits; i++)
                {
                    HeatingCircuit lHeatingCircuit = new HeatingCircuit();
                    // Any non-zero word counts as true.
                    lHeatingCircuit.Holiday = (WordFromStream() > 0) ? true : false;
                    // The cast to short reads words of 32768 and above as negative, e.g. 65531
                    // becomes -5, matching the ushort cast in PrepareToSend.
                    lHeatingCircuit.OffsetDay = (short)WordFromStream();
                    lHeatingCircuit.OffsetNight = (short)WordFromStream();
                    lHeatingCircuit.OnOff = (HeatingCircuitOnOff)WordFromStream();
                    lHeatingCircuit.Party = (HeatingCircuitParty)WordFromStream();
                    lHeatingCircuit.Threshold = WordFromStream();
                    this.HeatingCircuit.Add(lHeatingCircuit);
                }
                this.BoilerRequest = (BoilerRequest)WordFromStream();

                int I_Num = this.WordFromStream();
                for (int i = 0; i < I_Num; i++)
                {
                    // Values travel in tenths: a word of 235 becomes 23.5.
                    this.AnalogData.Add(WordFromStream() / 10.0);
                }
                Outputs = WordFromStream();
            }
            catch (Exception ex)
            {
                ((NorneLor.Diagnose.Diagnose)NorneLor.Diagnose.FileDiagnose.Instance).ReportError("Exception in TlgHkData.TlgHkData :" + ex.Message);
                // After logging, the exception is rethrown, so a buffer that fails to parse yields
                // no telegram to the caller.
                throw ex;
            }
        }

        #region constants
        /// <summary>
        /// Public static and writable, so a change alters TlgNo and TlgNoStr for telegrams created
        /// afterwards.
        /// </summary>
        public static int cTlgNo = 200;
        private const int cDataPos = 8;
        public static string TlgNoStr { get { return cTlgNo.ToString(); } }

        #endregion
        #region field

        private List<double> fAnalogData;
        public List<double> AnalogData
        {
            get { return fAnalogData; }
            set { fAnalogData = value; }
        }

        private ushort fDigitalOutputs;
        public ushort Outputs
        {
            get { return fDigitalOutputs; }
            set { fDigitalOutputs = value; }
        }

        private List<HeatingCircuit> fHeatingCircuit;
        public List<HeatingCircuit> HeatingCircuit
        {
            get { return fHeatingCircuit; }
            set { fHeatingCircuit = value; }
        }

        private BoilerRequest fBoilerRequest;
        public BoilerRequest BoilerRequest
        {
            get { return fBoilerRequest; }
            set { fBoilerRequest = value; }
        }

        #endregion

        /// <summary>
        /// Every constructor calls this first, so the lists are never null, and a telegram built
        /// without a buffer has no circuits, no analog values, Outputs 0 and the
        /// HeatingAndWarmWater request.
        /// </summary>
        private void Init()
        {
            this.HeatingCircuit = new List<HeatingCircuit>();
            this.AnalogData = new List<double>();
            Outputs = 0;
            this.BoilerRequest = AlbeVex.BoilerRequest.HeatingAndWarmWater;
        }

        public override bool PrepareToSend()
        {
            this.tlgStream.SetPosition(cDataPos);

            this.WordToStream((ushort)this.HeatingCircuit.Count);
            for (int i = 0; i < this.HeatingCircuit.Count; i++)
            {
                this.WordToStream((ushort)(this.HeatingCircuit[i].Holiday == true ? 1 : 0));
                // Signed offsets go out as their 16-bit pattern, e.g. -5 as 65531, which the
                // buffer constructor's short cast turns back into -5.
                this.WordToStream((ushort)this.HeatingCircuit[i].OffsetDay);
                this.WordToStream((ushort)this.HeatingCircuit[i].OffsetNight);
                this.WordToStream((ushort)this.HeatingCircuit[i].OnOff);
                this.WordToStream((ushort)this.HeatingCircuit[i].Party);
                this.WordToStream((ushort)this.HeatingCircuit[i].Threshold);
            }

            this.WordToStream((ushort)this.BoilerRequest);

            this.WordToStream((ushort)AnalogData.Count);
            for (int i = 0; i < AnalogData.Count; i++)
            {
                // Scales to tenths and truncates. 23.57 is sent as 235, -10.0 as the signed word -100.
                ushort lDigital = (ushort)(short)(AnalogData[i] * 10.0);
                this.WordToStream(lDigital);
            }
            this.WordToStream(Outputs);

            // The payload is complete at this point; the base class finishes the telegram and its
            // result is returned.
            return base.PrepareToSend();
        }


        /// <summary>
        /// Adds nothing to the base text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder lS = new StringBuilder(base.ToString());
            return lS.ToString();
        }
    }
}
