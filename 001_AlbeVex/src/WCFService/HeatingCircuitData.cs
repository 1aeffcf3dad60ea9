/*
 * Carries one heating circuit's settings as a WCF data contract. ReadFromHeatingCircuit copies
 * seven values out of a HeatingCircuit, and WriteToHeatingCircuit copies them back in the same
 * order. Both methods catch any exception, report its message and stack trace through
 * FileDiagnose, and return. A copy that throws therefore stops partway, and the values transferred
 * before the failure stay set.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Runtime.Serialization;
using NorneLor.Diagnose;

namespace AlbeVex.WCFService
{
    /// <summary>
    /// DataContractSerializer skips members without DataMember. A new value must have that
    /// attribute on its property to be sent.
    /// </summary>
    [DataContract]
    public class  HeatingCircuitData
    {
        HeatingBoilerRequest boilerRequest;     // request boiler from this heating circuit
        bool holiday;                           // heating circuit in holiday mode
        /// <summary>
        /// OffsetDay, OffsetNight and Threshold are plain ints with no range check here. Whatever
        /// the circuit or the client supplies is passed on unchanged.
        /// </summary>
        int offsetDay;                          // threshold offset in day mode
        int offsetNight;                        // threshold offset in night mode
        HeatingCircuitOnOff onOff;              // heating circuit on/off mode
        HeatingCircuitParty party;              // heating circuit party mode
        int threshold;                          // heating curcuit set temperature

        /// <summary>
        /// If heatingCircuit is null, the first line throws. The catch reports it, and this object
        /// keeps its previous values.
        /// </summary>
        public void ReadFromHeatingCircuit(HeatingCircuit heatingCircuit)
        {
            try
            {
                Holiday = heatingCircuit.Holiday;
                OffsetDay = heatingCircuit.OffsetDay;
                OffsetNight = heatingCircuit.OffsetNight;
                OnOff = heatingCircuit.OnOff;
                Party = heatingCircuit.Party;
                Threshold = heatingCircuit.Threshold;
                BoilerRequest = heatingCircuit.BoilerRequest;
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in HeatingCircuitData.ReadFromHeatingCircuit :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// If no setter throws, calling ReadFromHeatingCircuit and then WriteToHeatingCircuit on
        /// the same circuit writes its seven values back unchanged.
        /// </summary>
        public void WriteToHeatingCircuit(HeatingCircuit heatingCircuit)
        {
            try
            {
                heatingCircuit.Holiday = Holiday;
                heatingCircuit.OffsetDay = OffsetDay;
                heatingCircuit.OffsetNight = OffsetNight;
                heatingCircuit.OnOff = OnOff;
                heatingCircuit.Party = Party;
                heatingCircuit.Threshold = Threshold;
                heatingCircuit.BoilerRequest = BoilerRequest;
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in HeatingCircuitData.WriteToHeatingCircuit :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The properties are the serialized members. The private fields behind them are not part
        /// of the contract.
        /// </summary>
        [DataMember]
        public HeatingBoilerRequest BoilerRequest
        {
            get { return boilerRequest; }
            set { boilerRequest = value; }
        }
        [DataMember]
        public bool Holiday
        {
            get { return holiday; }
            set { holiday = value; }
        }
        [DataMember]
        public int OffsetDay
        {
            get { return offsetDay; }
            set { offsetDay = value; }
        }
        [DataMember]
        public int OffsetNight
        {
            get { return offsetNight; }
            set { offsetNight = value; }
        }
        [DataMember]
        public HeatingCircuitOnOff OnOff
        {
            get { return onOff; }
            set { onOff = value; }
        }
        [DataMember]
        public HeatingCircuitParty Party
        {
            get { return party; }
            set { party = value; }
        }
        [DataMember]
        public int Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }
    }
}
