using System;
using System.Linq;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Temperature represents a temperature sensor value
    /// couples the temperature value with an id and a TimeStamp
    /// </summary>
    public class Temperature
    {
        int id;                                 // temperature sensor id
        DateTime timeStamp;                     // TimeStamp of temperature reading
        double value;                           // temperature value read from sensor

        /// <summary>
        /// c'tor
        /// </summary>
        /// <param name="id">id of temperature sensor</param>
        /// <param name="value">temperature value</param>
        /// <param name="timeStamp">TimeStamp of temperature reading</param>
        public Temperature(int id, double value, DateTime timeStamp)
        {
            // Every assignment goes through the property setters, so a failure in one is reported
            // there and the remaining fields keep their defaults.
            try
            {
                this.Id = id;
                this.Value = value;
                this.TimeStamp = timeStamp;
            }
            catch(Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in Temperature.Temperature :" + ex.Message);
            }
        }
    
        /// <summary>
        /// get/set value of id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { 
                try
                {
                    // The equality check only skips a redundant store; no change notification is
                    // raised either way.
                    if (id != value)
                    {
                        id = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Temperature.set.Id :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of timestamp
        /// </summary>
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { 
                try
                {
                    if (timeStamp != value)
                    {
                        timeStamp = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Temperature.set.TimeStamp :" + ex.Message);
                }
            }
        }
        /// <summary>
        /// get/set value of temperature
        /// </summary>
        public double Value
        {
            // Returns the backing field: inside the getter there is no implicit value parameter,
            // so value refers to the field.
            get { return value; }
            set { 
                try
                {
                    // Compares against the field, since the parameter named value shadows it
                    // inside this setter.
                    if (value != this.value)
                    {
                        this.value = value;
                    }
                }
                catch(Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Temperature.set.Value :" + ex.Message);
                }
            }
        }
    }
}
