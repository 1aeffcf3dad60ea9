/*
 * Turns the integer mode codes and offsets held by one CymeRoControl into separate bool and int
 * properties, and turns writes to those properties back into codes. Each read goes straight to the
 * controller. The boiler flags index its Parameter collection at cBoilerIdx, while the channel
 * properties call GetOnOffSetting, GetPartySetting, GetVacationSetting, GetDayOffset or
 * GetNightOffset with a channel index and then compare or return the result. Writes go the other
 * way through the matching SetXNoTask method, except the boiler flags, which store into Parameter
 * directly. The only state is the controller reference, so CymeRoControl must be assigned before
 * any other property is used, and nothing read is cached.
 */
using NorneLor.Diagnose;
using System;

namespace AlbeVex
{
    /// <summary>
    /// Flat property view over one CymeRoControl for binding in the configuration tool. Numbered
    /// properties map suffix 1, 2, 3 to zero-based channel 0, 1, 2. Each accessor catches every
    /// exception, logs it through FileDiagnose and returns false or 0. A failed read therefore
    /// looks like an inactive mode or a zero offset, and a failed write is never reported to the
    /// caller.
    /// </summary>
    public class CymeRoValues
    {
        #region DEFINES

        /// <summary>
        /// Index into CymeRoControl.Parameter that holds the boiler mode. BoilerOff, BoilerHK,
        /// BoilerWW, BoilerWWHK and BoilerLock read and write codes 0, 1, 2, 3 and 4 in this one
        /// slot, so they exclude each other. At most one reads true, and none does if the slot
        /// holds any other value.
        /// </summary>
        public const int cBoilerIdx = 138;


        #endregion

        #region PRIVATE ATTRIBUTES

        /// <summary>
        /// Starts null. Until CymeRoControl is assigned, every other property throws inside its
        /// own try block, logs, and returns its default.
        /// </summary>
        private CymeRoControl cymeRoControl = null;

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// HK
        /// </summary>
        public bool BoilerHK
        {
            // Compares the slot with 1 on every read and keeps no copy, so the result follows
            // whatever value was last stored in Parameter at cBoilerIdx, whether through this
            // class or any other holder of the same controller.
            get
            {
                try
                {
                    return (cymeRoControl.Parameter[cBoilerIdx] == 1);

                }
                catch (Exception err)
                {
                    // Only the accessor name and the exception message reach the log through the
                    // shared FileDiagnose.Instance; the stack trace is not written.
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.BoilerHK :" + err.Message);
                    return false;

                }
            }
            // Acts only on true. Setting false leaves the slot untouched, so clearing this flag
            // does not move the boiler to another mode. A group of bound radio buttons changes the
            // mode through the setter of the option that becomes true, not through the one that is
            // cleared.
            set
            {
                try
                {
                    if (value)
                    {
                        // Stores straight into Parameter rather than through a SetXNoTask method
                        // as the channel setters do. Once 1 is stored, BoilerOff, BoilerWW,
                        // BoilerWWHK and BoilerLock all read false.
                        cymeRoControl.Parameter[cBoilerIdx] = 1;
                    }
                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.BoilerHK :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Matches code 4, the highest of the five boiler codes used in this class.
        /// </summary>
        public bool BoilerLock
        {
            get
            {
                try
                {
                    // This is an exact comparison. A slot holding 5 or more, or a negative number,
                    // makes this flag and the other four boiler flags all read false.
                    return cymeRoControl.Parameter[cBoilerIdx] == 4;
                }
                catch (Exception err)
                {
                    // Reached when no controller is assigned or the Parameter lookup itself
                    // throws; only this log entry separates that case from a slot that simply
                    // holds a different code.
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.BoilerLock :" + err.Message);
                    return false;

                }
            }
            // False is ignored, as in the other boiler setters. A lock is only replaced by setting
            // another boiler flag true. For example, BoilerOff writes 0 over the 4, after which
            // this getter reads false.
            set
            {
                try
                {
                    if (value)
                    {
                        // Overwrites whichever code was in the slot, with no check of the previous
                        // mode and no confirmation that the store took effect.
                        cymeRoControl.Parameter[cBoilerIdx] = 4;
                    }
                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.BoilerLock :" + err.Message);

                }
            }
        }
        /// <summary>
        /// AUS
        /// </summary>
        public bool BoilerOff
        {
            // True only when the slot holds exactly 0. With no controller assigned, this getter
            // also falls into the catch and returns false, so in that state none of the five
            // boiler flags is true, not even this one.
            get
            {
                try
                {
                    return cymeRoControl.Parameter[cBoilerIdx] == 0;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.BoilerOff :" + err.Message);
                    return false;

                }
            }
            // Only a true value writes 0. Setting false here leaves the current code in place
            // rather than picking some other mode.
            set
            {
                try
                {
                    if (value)
                    {
                        // Replaces any earlier code. For example, a 4 written by BoilerLock
                        // becomes 0, so BoilerLock then reads false and this getter true.
                        cymeRoControl.Parameter[cBoilerIdx] = 0;

                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.BoilerOff :" + err.Message);

                }
            }
        }
        /// <summary>
        /// WW
        /// </summary>
        public bool BoilerWW
        {
            // Matches code 2 in the shared boiler slot; the comparison is repeated on every read.
            get
            {
                try
                {
                    // Exact match only. A slot holding 3 (BoilerWWHK) does not count here, even
                    // though that mode's name contains WW.
                    return cymeRoControl.Parameter[cBoilerIdx] == 2;

                }
                catch (Exception ec)
                {
                    // The exception variable is named ec here and er in the setter; the handling
                    // is the same as in the accessors that use err.
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.BoilerWW :" + ec.Message);
                    return false;

                }
            }
            // Writes 2 only when set true; a false assignment is dropped without a log entry.
            set
            {
                try
                {
                    if (value)
                    {
                        cymeRoControl.Parameter[cBoilerIdx] = 2;
                    }
                }

                catch (Exception er)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.BoilerWW :" + er.Message);
                }
            }
        }
        /// <summary>
        /// WW/HK
        /// </summary>
        public bool BoilerWWHK
        {
            // Code 3 is a code of its own, not the sum of BoilerWW and BoilerHK. While this flag
            // is true, both BoilerWW (2) and BoilerHK (1) read false.
            get
            {
                try
                {
                    // Because the slot holds a single number, at most one of the five boiler
                    // comparisons can match at a time.
                    return cymeRoControl.Parameter[cBoilerIdx] == 3;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.BoilerWWHK :" + err.Message);
                    return false;

                }
            }
            // Like every boiler setter, this one stores the code only for true and never reads the
            // slot first.
            set
            {
                try
                {
                    if (value)
                    {
                        // Writing 3 makes this flag true and the other four false on the next
                        // read, since they compare the same index.
                        cymeRoControl.Parameter[cBoilerIdx] = 3;
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.BoilerWWHK :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Uses channel 0 for both reading and writing the day offset. No range or sign check is
        /// made here, so any int, negative ones included, is passed on unchanged.
        /// </summary>
        public int DayOffsetHk1
        {
            get
            {
                try
                {
                    // Fetched from the controller on every read, so a refreshed binding shows the
                    // current value even after another caller has changed it.
                    return cymeRoControl.GetDayOffset(0);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.DayOffsetHk1 :" + err.Message);
                    return 0;

                }
            }
            // Unlike the bool setters, this one forwards every value, zero included, so assigning
            // 0 really sets a zero offset.
            set
            {
                try
                {
                    // Calls only the day method; the night offset of channel 0 is read and written
                    // through NightOffsetHk1.
                    cymeRoControl.SetDayOffsetNoTask(0, value);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.DayOffsetHk1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The same day-offset pass-through as DayOffsetHk1, but with channel index 1.
        /// </summary>
        public int DayOffsetHk2
        {
            get
            {
                try
                {
                    // Index 1 is the second channel. The suffix 2 in the name and the index passed
                    // differ by one, as in every numbered property.
                    return cymeRoControl.GetDayOffset(1);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.DayOffsetHk2 :" + err.Message);
                    return 0;
                }
            }
            // The value goes to the controller as given; bounds, if any, are left to
            // SetDayOffsetNoTask.
            set
            {
                try
                {
                    cymeRoControl.SetDayOffsetNoTask(1, value);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.DayOffsetHk2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The day-offset pass-through for channel 2, the highest channel index used in this class.
        /// </summary>
        public int DayOffsetHk3
        {
            get
            {
                try
                {
                    // A failed read returns 0 from the catch, which a binding shows as a real zero
                    // offset.
                    return cymeRoControl.GetDayOffset(2);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.DayOffsetHk3 :" + err.Message);
                    return 0;

                }
            }
            set
            {
                try
                {
                    // Writes the offset for index 2 only; the day offsets of channels 0 and 1 are
                    // not touched by this call.
                    cymeRoControl.SetDayOffsetNoTask(2, value);
                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.DayOffsetHk3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The night counterpart of DayOffsetHk1 on channel 0, using GetNightOffset and
        /// SetNightOffsetNoTask. Day and night offsets are separate values, and this property calls
        /// only the night methods.
        /// </summary>
        public int NightOffsetHk1
        {
            get
            {
                try
                {
                    // Read anew each time, with no cached copy kept in this class.
                    return cymeRoControl.GetNightOffset(0);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.NightOffsetHk1 :" + err.Message);
                    return 0;

                }
            }
            set
            {
                try
                {
                    // Any int is forwarded, zero and negative values included, without validation
                    // in this class.
                    cymeRoControl.SetNightOffsetNoTask(0, value);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.NightOffsetHk1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The night-offset pass-through for channel 1.
        /// </summary>
        public int NightOffsetHk2
        {
            get
            {
                try
                {
                    // Index 1 matches the suffix 2 in the property name.
                    return cymeRoControl.GetNightOffset(1);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.NightOffsetHk2 :" + err.Message);
                    return 0;

                }
            }
            set
            {
                try
                {
                    // Writes the night offset of index 1 only.
                    cymeRoControl.SetNightOffsetNoTask(1, value);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.NightOffsetHk2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The night-offset pass-through for channel 2.
        /// </summary>
        public int NightOffsetHk3
        {
            get
            {
                try
                {
                    // On a failed read the catch returns 0, the same value a real zero offset
                    // would give.
                    return cymeRoControl.GetNightOffset(2);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.NightOffsetHk3 :" + err.Message);
                    return 0;

                }
            }
            set
            {
                try
                {
                    // The value is passed on unchecked; whatever limits apply are up to
                    // SetNightOffsetNoTask.
                    cymeRoControl.SetNightOffsetNoTask(2, value);

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.NightOffsetHk3 :" + err.Message);

                }
            }
        }

        /// <summary>
        /// The single dependency every other property goes through. Assign it before binding or
        /// using any other member. Replacing it later points all properties at the new controller
        /// at once, because none of them keeps a value of its own.
        /// </summary>
        public CymeRoControl CymeRoControl
        {
            get
            {
                try
                {
                    return cymeRoControl;
                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.CymeRoControl :" + err.Message);
                    return null;

                }
            }
            set
            {
                try
                {
                    // Skips the store when the same reference is given again. No event or other
                    // side effect follows, so the check only avoids a redundant assignment.
                    // Assigning null puts the object back into its unassigned state.
                    if (cymeRoControl != value)
                    {
                        cymeRoControl = value;

                    }
                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.CymeRoControl :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 3 on channel 0. A channel's on/off setting holds one number: 0 OnOffOff, 1
        /// OnOffAntiFreez, 2 OnOffOverPlus, 3 OnOffAlwaysOn, and any value of 4 or more counts as
        /// OnOffLevel. So for each code from 0 upward exactly one of these five reads true, and a
        /// negative code makes all five false.
        /// </summary>
        public bool OnOffAlwaysOn1
        {
            get
            {
                try
                {
                    // pSpChn selects the channel and pState is the code compared. Both are
                    // repeated as literals in the getter and the setter, so changing a code means
                    // editing both places.
                    int pSpChn = 0;
                    int pState = 3;
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffAlwaysOn1 :" + err.Message);
                    return false;

                }
            }
            // Only true is acted on. Clearing this flag leaves code 3 in place, so the channel
            // stays AlwaysOn until another on/off flag is set true or OnOffLevelValue1 writes a
            // level.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 3;
                        // Writing 3 also ends any level. Afterwards OnOffLevel1 reads false, while
                        // OnOffLevelValue1 reads 4, because its getter raises any code below 4 to
                        // 4.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffAlwaysOn1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 3 checked on channel 1.
        /// </summary>
        public bool OnOffAlwaysOn2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 3;
                    // Each on/off flag calls GetOnOffSetting separately, so one refresh of a bound
                    // form queries the controller once per flag and channel.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffAlwaysOn2 :" + err.Message);
                    return false;
                }
            }
            // A false value leaves the channel 1 code unchanged.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 3;
                        // Stores 3 for channel 1; the other two channels keep their own codes.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }
                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffAlwaysOn2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 3 checked on channel 2.
        /// </summary>
        public bool OnOffAlwaysOn3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int pState = 3;
                    // Exact comparison. A level such as 4 or 7 on this channel reads false here.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffAlwaysOn3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 3;
                        // Sets channel 2 to code 3 whatever code it held before, with no check of
                        // the previous value.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffAlwaysOn3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 1 on channel 0.
        /// </summary>
        public bool OnOffAntiFreez1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 1;
                    // Only the exact value 1 matches. Higher codes such as 3 (AlwaysOn) or any
                    // level read false, even though they are above 1.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffAntiFreez1 :" + err.Message);
                    return false;

                }
            }
            // Setting false does nothing, so the channel leaves code 1 only when another on/off
            // flag or a level value is written.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 1;
                        // Stores 1 over any previous code, a level included. OnOffLevelValue1 then
                        // reads 4 again.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffAntiFreez1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 1 on channel 1.
        /// </summary>
        public bool OnOffAntiFreez2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 1;
                    // The result is recomputed from the controller on each read.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffAntiFreez2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 1;
                        // Stores code 1 for channel 1 only.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffAntiFreez2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 1 on channel 2.
        /// </summary>
        public bool OnOffAntiFreez3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int pState = 1;
                    // If no controller is assigned, the lookup throws and the catch returns false.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffAntiFreez3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 1;
                        // Writes code 1 for channel 2, replacing whatever code was there.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffAntiFreez3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Read-only, with no setter. A bound control can show the level state, but choosing a
        /// level goes through OnOffLevelValue1, which writes the level number itself.
        /// </summary>
        public bool OnOffLevel1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 4;
                    // Uses >= instead of ==, so every code from 4 up counts. For example, a stored
                    // 4 and a stored 9 both read true, while 3 (AlwaysOn) reads false.
                    return cymeRoControl.GetOnOffSetting(pSpChn) >= pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffLevel1 :" + err.Message);
                    return false;

                }
            }
        }
        /// <summary>
        /// The read-only level test for channel 1; levels are written through OnOffLevelValue2.
        /// </summary>
        public bool OnOffLevel2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 4;
                    // Any stored value of 4 or more on index 1 makes this true.
                    return cymeRoControl.GetOnOffSetting(pSpChn) >= pState;
                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffLevel2 :" + err.Message);
                    return false;

                }
            }
        }
        /// <summary>
        /// The read-only level test for channel 2; levels are written through OnOffLevelValue3.
        /// </summary>
        public bool OnOffLevel3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int pState = 4;
                    // Uses the same threshold of 4 as the other level tests and the
                    // OnOffLevelValue clamps. Changing the threshold means changing all of them
                    // together.
                    return cymeRoControl.GetOnOffSetting(pSpChn) >= pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffLevel3 :" + err.Message);
                    return false;

                }
            }
        }
        /// <summary>
        /// Reports the level of channel 0 as a number. A successful read never returns less than 4,
        /// so a 0 here can only come from the catch and marks a failed read.
        /// </summary>
        public int OnOffLevelValue1
        {
            get
            {
                try
                {
                    int pSpChn = 0;

                    int mOnOffValue = cymeRoControl.GetOnOffSetting(pSpChn);

                    // Raises the result to 4 when the channel holds one of the codes 0 to 3. For
                    // example, a stored 6 returns 6, and a stored 2 (OverPlus) returns 4, so a
                    // bound number box shows 4 while OnOffLevel1 still reads false.
                    return mOnOffValue >= 4 ? mOnOffValue : 4;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffLevelValue1 :" + err.Message);
                    // Returns 0, which is below the lowest level of 4 that a successful read can
                    // give.
                    return 0;

                }
            }
            // Skips any value below 4 without a log entry, since 0 to 3 would otherwise select
            // Off, AntiFreez, OverPlus or AlwaysOn. For example, setting 3 leaves the channel as
            // it was, while setting 5 writes 5, making OnOffLevel1 true and the four single-code
            // flags false. No upper bound is checked, so a value such as 100 is passed on as
            // given.
            set
            {
                try
                {
                    if (!(value < 4))
                    {
                        int pSpChn = 0;
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, value);

                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffLevelValue1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The level value for channel 1, with the same floor of 4 on read and write.
        /// </summary>
        public int OnOffLevelValue2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int mOnOffValue = cymeRoControl.GetOnOffSetting(pSpChn);

                    // A channel 1 code of 0 to 3 is shown as 4; higher codes are returned as they
                    // are.
                    return mOnOffValue >= 4 ? mOnOffValue : 4;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffLevelValue2 :" + err.Message);
                    return 0;

                }
            }
            set
            {
                try
                {
                    // The same filter as OnOffLevelValue1: only 4 and above reach the controller.
                    if (!(value < 4))
                    {
                        int pSpChn = 1;
                        // The level is written for index 1 only.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, value);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffLevelValue2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The level value for channel 2, with the same floor of 4 on read and write.
        /// </summary>
        public int OnOffLevelValue3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int mOnOffValue = cymeRoControl.GetOnOffSetting(pSpChn);

                    // For example, a stored 1 (AntiFreez) reads as 4 and a stored 8 reads as 8.
                    return mOnOffValue >= 4 ? mOnOffValue : 4;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffLevelValue3 :" + err.Message);
                    return 0;

                }
            }
            set
            {
                try
                {
                    // Values 0 to 3 are dropped here. Those codes are reached only through the
                    // matching bool setters for channel 2.
                    if (!(value < 4))
                    {
                        int pSpChn = 2;
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, value);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffLevelValue3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 0 on channel 0. With no controller assigned, this flag also reads false, so
        /// a binding then shows no on/off option selected at all.
        /// </summary>
        public bool OnOffOff1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 0;
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffOff1 :" + err.Message);
                    return false;

                }
            }
            // True writes 0. False is ignored, as in every on/off flag setter.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 0;
                        // Replaces any code, a level included. OnOffLevel1 turns false, and
                        // OnOffLevelValue1 reads 4 afterwards.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffOff1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 0 on channel 1.
        /// </summary>
        public bool OnOffOff2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 0;
                    // Exact match with 0; negative values do not count as off.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffOff2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 0;
                        // Stores 0 for channel 1 only.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffOff2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 0 on channel 2.
        /// </summary>
        public bool OnOffOff3
        {
            get
            {
                try
                {

                    int pSpChn = 2;
                    int pState = 0;
                    // Reads the controller each time rather than any stored copy.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffOff3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 0;
                        // Writes 0 for channel 2, regardless of the code it held before.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffOff3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 2 on channel 0.
        /// </summary>
        public bool OnOffOverPlus1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 2;
                    // Exact match with 2. A channel at code 3 or at a level reads false here.
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffOverPlus1 :" + err.Message);
                    return false;

                }
            }
            // Setting false keeps code 2 in place. The channel changes only when another on/off
            // flag is set true or a level is written.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 2;
                        // Writes 2 over any previous code of channel 0.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffOverPlus1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 2 on channel 1.
        /// </summary>
        public bool OnOffOverPlus2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 2;
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffOverPlus2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 2;
                        // Stores code 2 for index 1 only.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffOverPlus2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// On/off code 2 on channel 2.
        /// </summary>
        public bool OnOffOverPlus3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int pState = 2;
                    return cymeRoControl.GetOnOffSetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.OnOffOverPlus3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 2;
                        // Writes code 2 for index 2, replacing its former code.
                        cymeRoControl.SetOnOffSettingNoTask(pSpChn, pState);
                    }

                }

                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.OnOffOverPlus3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The party setting is a second code per channel, separate from the on/off setting: 0
        /// PartyOff, 1 PartyDay, 2 PartyNight, 3 PartyWindowDay, 4 PartyWindowNight. Each party
        /// flag matches one code exactly, so at most one is true per channel, and a code outside 0
        /// to 4 makes all five false.
        /// </summary>
        public bool PartyDay1
        {
            get
            {
                try
                {

                    int pSpChn = 0;
                    int pState = 1;
                    // Calls GetPartySetting, not GetOnOffSetting, so the on/off flags of channel 0
                    // do not affect this result.
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyDay1 :" + err.Message);
                    return false;

                }
            }
            // Only true writes code 1. To end a party through this class, set PartyOff1 true,
            // which writes 0.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 1;
                        // Stores 1 over any earlier party code of channel 0, for example a 4 set
                        // by PartyWindowNight1.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyDay1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 1 on channel 1.
        /// </summary>
        public bool PartyDay2
        {
            get
            {
                try
                {

                    int pSpChn = 1;
                    int pState = 1;
                    // Exact match with 1 on index 1.
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyDay2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 1;
                        // Stores party code 1 for channel 1 only.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyDay2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 1 on channel 2.
        /// </summary>
        public bool PartyDay3
        {
            get
            {
                try
                {

                    int pSpChn = 2;
                    int pState = 1;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyDay3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 1;
                        // Writes party code 1 for index 2, whatever code was there before.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyDay3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 2 on channel 0.
        /// </summary>
        public bool PartyNight1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 2;
                    // Exact comparison, so codes 3 and 4 (the window variants) do not count as
                    // night here.
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyNight1 :" + err.Message);
                    return false;

                }
            }
            // False is ignored. Night stays set until another party flag of channel 0 is set true.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 2;
                        // Replaces any previous party code of channel 0 with 2.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyNight1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 2 on channel 1.
        /// </summary>
        public bool PartyNight2
        {
            get
            {
                try
                {

                    int pSpChn = 1;
                    int pState = 2;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyNight2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 2;
                        // Stores party code 2 for index 1.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyNight2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 2 on channel 2.
        /// </summary>
        public bool PartyNight3
        {
            get
            {
                try
                {

                    int pSpChn = 2;
                    int pState = 2;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyNight3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 2;
                        // Writes party code 2 for index 2 only.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyNight3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 0 on channel 0, the code that ends any of the four other party modes.
        /// </summary>
        public bool PartyOff1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 0;
                    // With no controller assigned, this reads false like the other party flags, so
                    // no party option shows as selected.
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyOff1 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 0;
                        // Writes 0 over any party code of channel 0, after which the other four
                        // party flags read false.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyOff1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 0 on channel 1.
        /// </summary>
        public bool PartyOff2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 0;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyOff2 :" + err.Message);
                    return false;
                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 0;
                        // Clears the party code of channel 1 to 0.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyOff2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 0 on channel 2.
        /// </summary>
        public bool PartyOff3
        {
            get
            {
                try
                {

                    int pSpChn = 2;
                    int pState = 0;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyOff3 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 0;
                        // Writes 0 for index 2 only; the party codes of channels 0 and 1 stay as
                        // they are.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyOff3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 3 on channel 0.
        /// </summary>
        public bool PartyWindowDay1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 3;
                    // Exact match with 3; the plain day code 1 does not count here.
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyWindowDay1 :" + err.Message);
                    return false;
                }
            }
            // Only true writes 3. Clearing this flag leaves code 3 in place.
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 3;
                        // Replaces any previous party code of channel 0 with 3.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyWindowDay1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 3 on channel 1.
        /// </summary>
        public bool PartyWindowDay2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 3;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyWindowDay2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 3;
                        // Stores party code 3 for index 1.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyWindowDay2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 3 on channel 2.
        /// </summary>
        public bool PartyWindowDay3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int pState = 3;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyWindowDay3 :" + err.Message);
                    return false;
                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 3;
                        // Writes party code 3 for index 2 only.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyWindowDay3 :" + err.Message);
                }
            }
        }
        /// <summary>
        /// Party code 4 on channel 0, the highest party code used in this class. Any value above 4
        /// makes every party flag of the channel read false.
        /// </summary>
        public bool PartyWindowNight1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    int pState = 4;
                    // Exact match with 4; the plain night code 2 does not count here.
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyWindowNight1 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 0;
                        int pState = 4;
                        // Replaces any earlier party code of channel 0 with 4.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyWindowNight1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 4 on channel 1.
        /// </summary>
        public bool PartyWindowNight2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    int pState = 4;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyWindowNight2 :" + err.Message);
                    return false;

                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 1;
                        int pState = 4;
                        // Stores party code 4 for index 1.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyWindowNight2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Party code 4 on channel 2.
        /// </summary>
        public bool PartyWindowNight3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    int pState = 4;
                    return cymeRoControl.GetPartySetting(pSpChn) == pState;

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.PartyWindowNight3 :" + err.Message);
                    return false;
                }
            }
            set
            {
                try
                {
                    if (value)
                    {
                        int pSpChn = 2;
                        int pState = 4;
                        // Writes party code 4 for index 2 only.
                        cymeRoControl.SetPartySettingNoTask(pSpChn, pState);
                    }

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.PartyWindowNight3 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// Vacation is a bool per channel, passed through as it is with no code to compare. As far
        /// as this class goes, it is read and written apart from the on/off and party codes.
        /// </summary>
        public bool VacationOn1
        {
            get
            {
                try
                {
                    int pSpChn = 0;
                    // Returns the controller's value directly. False here can mean vacation is off
                    // or that the read failed; only the log separates the two.
                    return cymeRoControl.GetVacationSetting(pSpChn);

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.VacationOn1 :" + err.Message);
                    return false;

                }
            }
            // Unlike the other bool setters, this one forwards false as well, so clearing a bound
            // checkbox really switches vacation off for channel 0.
            set
            {
                try
                {
                    int pSpChn = 0;
                    cymeRoControl.SetVacationSettingNoTask(pSpChn, value);
                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.VacationOn1 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The vacation pass-through for channel 1.
        /// </summary>
        public bool VacationOn2
        {
            get
            {
                try
                {
                    int pSpChn = 1;
                    return cymeRoControl.GetVacationSetting(pSpChn);

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.VacationOn2 :" + err.Message);
                    return false;

                }
            }
            // Both true and false are sent to the controller for index 1.
            set
            {
                try
                {
                    int pSpChn = 1;
                    cymeRoControl.SetVacationSettingNoTask(pSpChn, value);
                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.VacationOn2 :" + err.Message);

                }
            }
        }
        /// <summary>
        /// The vacation pass-through for channel 2.
        /// </summary>
        public bool VacationOn3
        {
            get
            {
                try
                {
                    int pSpChn = 2;
                    return cymeRoControl.GetVacationSetting(pSpChn);

                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.get.VacationOn3 :" + err.Message);
                    return false;

                }
            }
            // Forwards the value for index 2 whether it is true or false. A failure is logged and
            // then dropped, so the caller is not told.
            set
            {
                try
                {
                    int pSpChn = 2;
                    cymeRoControl.SetVacationSettingNoTask(pSpChn, value);
                }
                catch (Exception err)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoValues.set.VacationOn3 :" + err.Message);

                }
            }
        }
        #endregion
    }
}
