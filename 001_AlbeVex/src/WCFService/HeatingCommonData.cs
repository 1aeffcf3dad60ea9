/*
 * Carries the analog values and on/off output states of heating data as a WCF data contract; both
 * lists start empty and can be replaced as a whole through their setters.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;

using NorneLor.Diagnose;

namespace AlbeVex.WCFService
{
    [DataContract]
    public class HeatingCommonData
    {
        private List<double> analogData = new List<double>();
        [DataMember]
        public List<double> AnalogData
        {
            get { return analogData; }
            set { analogData = value; }
        }

        private List<bool> outputs = new List<bool>();
        [DataMember]
        public List<bool> Outputs
        {
            get { return outputs; }
            set { outputs = value; }
        } 
    }  
}
