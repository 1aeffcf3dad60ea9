/*
 * Plain holders for a name and a numeric value, with three subclasses that add nothing and differ
 * from the base only in type.
 */
namespace AlbeVex.MailEvent
{
    /// <summary>
    /// Summary description for MailEventSource.
    /// </summary>
    public class MailEventSource
    {
        string name;
        double  esValue;

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                // Assigns only when the value differs, and nothing else reacts to a change, so the
                // effect equals a plain assignment.
                if (this.name != value)
                {
                    this.name = value;
                }
            }
        }
        public double Value
        {
            get
            {
                return this.esValue;
            }
            set
            {
                if (value != this.esValue)
                {
                    this.esValue = value;
                }
            }
        }
    }
      
    public class ParameterEventSouce : MailEventSource
    {
    }
    public class TemperatureEventSource : MailEventSource
    {

    }
    public class DigiOutEventSource : MailEventSource
    {

    }
}
