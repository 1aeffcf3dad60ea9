/*
 * Holds the settings of one heating circuit (offsets, holiday, on/off mode, threshold, party mode
 * and boiler request) and copies them to and from a CymeRoValues object for circuit 1, 2 or 3.
 * SetFromCymeroValues turns the device's one-flag-per-mode booleans into single enum values and
 * then reads the boiler request. WriteToCymeroValues goes the other way, deriving each mode
 * boolean from the enum and marking the matching boiler flag. Both directions share only the
 * private fields behind the properties. Reading with one circuit number and writing with another
 * therefore copies settings between circuits.
 */
using System;
using NorneLor.Diagnose;

namespace AlbeVex
{

    /// <summary>
    /// Klasse zur Repräsentationen der Heizkreis Logik
    /// </summary>
    public class HeatingCircuit
    {
        #region constructors
        /// <summary>
        /// Starts as antifreeze with party off, zero offsets, threshold 10 and no holiday;
        /// BoilerRequest is not set here and keeps the default value of its enum.
        /// </summary>
        public HeatingCircuit()
        {
            this.OffsetNight = 0;
            this.OffsetDay = 0;
            this.Party = HeatingCircuitParty.Off;
            this.OnOff = HeatingCircuitOnOff.Antifreeze;
            this.Threshold = 10;
            this.Holiday = false;
        }
        #endregion



        #region Private Methods
        /// <summary>
        /// Writes circuit 1's fields into ov. Each mode flag is one equality test, so at most one
        /// of the four OnOff flags is true, and none when OnOff is Threshold, which has no flag
        /// among these four; at most one of the five party flags is true.
        /// </summary>
        private void Hk1ToOV(CymeRoValues ov)
        {
            // öffentlich einsehbare Bits und Daten abspeichern
            ov.NightOffsetHk1 = this.OffsetNight;
            ov.DayOffsetHk1 = this.OffsetDay;
            ov.VacationOn1 = this.Holiday;
            ov.OnOffLevelValue1 = this.Threshold;

            // nicht direkt einstellbare interne mehrdeutige Bits des HK-Modus-Registers berechnen
            ov.OnOffAlwaysOn1 = this.OnOff == HeatingCircuitOnOff.OnAlways;
            ov.OnOffAntiFreez1 = this.OnOff == HeatingCircuitOnOff.Antifreeze;
            ov.OnOffOff1 = this.OnOff == HeatingCircuitOnOff.Off;
            ov.OnOffOverPlus1 = this.OnOff == HeatingCircuitOnOff.Overpuls;

            ov.PartyDay1 = this.Party == HeatingCircuitParty.Day;
            ov.PartyNight1 = this.Party == HeatingCircuitParty.Night;
            ov.PartyOff1 = this.Party == HeatingCircuitParty.Off;
            ov.PartyWindowDay1 = this.Party == HeatingCircuitParty.DayWindow;
            ov.PartyWindowNight1 = this.Party == HeatingCircuitParty.NightWindow;

        }
        /// <summary>
        /// Same mapping as Hk1ToOV, targeting the circuit 2 fields of ov.
        /// </summary>
        private void Hk2ToOV(CymeRoValues ov)
        {
            // öffentlich einsehbare Bits und Daten abspeichern
            ov.NightOffsetHk2 = this.OffsetNight;
            ov.DayOffsetHk2 = this.OffsetDay;
            ov.VacationOn2 = this.Holiday;
            ov.OnOffLevelValue2 = this.Threshold;

            // nicht direkt einstellbare interne mehrdeutige Bits des HK-Modus-Registers berechnen
            ov.OnOffAlwaysOn2 = this.OnOff == HeatingCircuitOnOff.OnAlways;
            ov.OnOffAntiFreez2 = this.OnOff == HeatingCircuitOnOff.Antifreeze;
            ov.OnOffOff2 = this.OnOff == HeatingCircuitOnOff.Off;
            ov.OnOffOverPlus2 = this.OnOff == HeatingCircuitOnOff.Overpuls;

            ov.PartyDay2 = this.Party == HeatingCircuitParty.Day;
            ov.PartyNight2 = this.Party == HeatingCircuitParty.Night;
            ov.PartyOff2 = this.Party == HeatingCircuitParty.Off;
            ov.PartyWindowDay2 = this.Party == HeatingCircuitParty.DayWindow;
            ov.PartyWindowNight2 = this.Party == HeatingCircuitParty.NightWindow;
        }
        /// <summary>
        /// Same mapping as Hk1ToOV, targeting the circuit 3 fields of ov.
        /// </summary>
        private void Hk3ToOV(CymeRoValues ov)
        {
            // öffentlich einsehbare Bits und Daten abspeichern
            ov.NightOffsetHk3 = this.OffsetNight;
            ov.DayOffsetHk3 = this.OffsetDay;
            ov.VacationOn3 = this.Holiday;
            ov.OnOffLevelValue3 = this.Threshold;

            // nicht direkt einstellbare interne mehrdeutige Bits des HK-Modus-Registers berechnen
            ov.OnOffAlwaysOn3 = this.OnOff == HeatingCircuitOnOff.OnAlways;
            ov.OnOffAntiFreez3 = this.OnOff == HeatingCircuitOnOff.Antifreeze;
            ov.OnOffOff3 = this.OnOff == HeatingCircuitOnOff.Off;
            ov.OnOffOverPlus3 = this.OnOff == HeatingCircuitOnOff.Overpuls;

            ov.PartyDay3 = this.Party == HeatingCircuitParty.Day;
            ov.PartyNight3 = this.Party == HeatingCircuitParty.Night;
            ov.PartyOff3 = this.Party == HeatingCircuitParty.Off;
            ov.PartyWindowDay3 = this.Party == HeatingCircuitParty.DayWindow;
            ov.PartyWindowNight3 = this.Party == HeatingCircuitParty.NightWindow;
        }

        /// <summary>
        /// Reads circuit 1's values from ov into this object. Any exception inside is reported
        /// through FileDiagnose and swallowed, so fields assigned before the failure keep their new
        /// values while later ones keep their old ones.
        /// </summary>
        private void SetHk1(CymeRoValues ov)
        {
            try
            {
                this.OffsetNight = ov.NightOffsetHk1;
                this.OffsetDay = ov.DayOffsetHk1;
                this.Holiday = ov.VacationOn1;

                // The first true flag in this chain wins: if the device reports both AlwaysOn1 and
                // Off1, OnOff becomes OnAlways. When no flag is set, OnOff keeps its previous
                // value, an error is reported, and reading continues.
                if (ov.OnOffAlwaysOn1) this.OnOff = HeatingCircuitOnOff.OnAlways;
                else if (ov.OnOffAntiFreez1) this.OnOff = HeatingCircuitOnOff.Antifreeze;
                else if (ov.OnOffLevel1) this.OnOff = HeatingCircuitOnOff.Threshold;
                else if (ov.OnOffOff1) this.OnOff = HeatingCircuitOnOff.Off;
                else if (ov.OnOffOverPlus1) this.OnOff = HeatingCircuitOnOff.Overpuls;
                else
                {
                    FileDiagnose.Instance.ReportError("HeatingCircuit.SetHk1 : Keine Einstellung für Ein/Aus");
                }
                // Threshold is read whichever mode was chosen above.
                this.Threshold = ov.OnOffLevelValue1;

                // Party uses the same first-match rule: with PartyNight1 and PartyOff1 both true
                // the result is Night, and with none true the old Party value stays.
                if (ov.PartyDay1) this.Party = HeatingCircuitParty.Day;
                else if (ov.PartyNight1) this.Party = HeatingCircuitParty.Night;
                else if (ov.PartyOff1) this.Party = HeatingCircuitParty.Off;
                else if (ov.PartyWindowDay1) this.Party = HeatingCircuitParty.DayWindow;
                else if (ov.PartyWindowNight1) this.Party = HeatingCircuitParty.NightWindow;
                else
                {
                    FileDiagnose.Instance.ReportError("HeatingCircuit.SetHk1 : Keine Einstellung für Party");
                }

                ov.VacationOn1 = this.Holiday;

            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in HeatingCircuit.SetHk1 :" + ex.Message);
            }


        }

        /// <summary>
        /// Same reading as SetHk1 for circuit 2, with the same first-match order and error
        /// reporting.
        /// </summary>
        private void SetHk2(CymeRoValues ov)
        {
            try
            {
                this.OffsetNight = ov.NightOffsetHk2;
                this.OffsetDay = ov.DayOffsetHk2;
                this.Holiday = ov.VacationOn2;

                if (ov.OnOffAlwaysOn2) this.OnOff = HeatingCircuitOnOff.OnAlways;
                else if (ov.OnOffAntiFreez2) this.OnOff = HeatingCircuitOnOff.Antifreeze;
                else if (ov.OnOffLevel2) this.OnOff = HeatingCircuitOnOff.Threshold;
                else if (ov.OnOffOff2) this.OnOff = HeatingCircuitOnOff.Off;
                else if (ov.OnOffOverPlus2) this.OnOff = HeatingCircuitOnOff.Overpuls;
                else
                {
                    FileDiagnose.Instance.ReportError("HeatingCircuit.SetHk2 : Keine Einstellung für Ein/Aus");
                }
                this.Threshold = ov.OnOffLevelValue2;

                if (ov.PartyDay2) this.Party = HeatingCircuitParty.Day;
                else if (ov.PartyNight2) this.Party = HeatingCircuitParty.Night;
                else if (ov.PartyOff2) this.Party = HeatingCircuitParty.Off;
                else if (ov.PartyWindowDay2) this.Party = HeatingCircuitParty.DayWindow;
                else if (ov.PartyWindowNight2) this.Party = HeatingCircuitParty.NightWindow;
                else
                {
                    FileDiagnose.Instance.ReportError("HeatingCircuit.SetHk2 : Keine Einstellung für Party");
                }

                ov.VacationOn2 = this.Holiday;

            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in HeatingCircuit.SetHk2 :" + ex.Message);
            }

        }

        /// <summary>
        /// Same reading as SetHk1 for circuit 3, with the same first-match order and error
        /// reporting.
        /// </summary>
        private void SetHk3(CymeRoValues ov)
        {
            try
            {
                this.OffsetNight = ov.NightOffsetHk3;
                this.OffsetDay = ov.DayOffsetHk3;
                this.Holiday = ov.VacationOn3;

                if (ov.OnOffAlwaysOn3) this.OnOff = HeatingCircuitOnOff.OnAlways;
                else if (ov.OnOffAntiFreez3) this.OnOff = HeatingCircuitOnOff.Antifreeze;
                else if (ov.OnOffLevel3) this.OnOff = HeatingCircuitOnOff.Threshold;
                else if (ov.OnOffOff3) this.OnOff = HeatingCircuitOnOff.Off;
                else if (ov.OnOffOverPlus3) this.OnOff = HeatingCircuitOnOff.Overpuls;
                else
                {
                    FileDiagnose.Instance.ReportError("HeatingCircuit.SetHk3 : Keine Einstellung für Ein/Aus");
                }

                this.Threshold = ov.OnOffLevelValue3;

                if (ov.PartyDay3) this.Party = HeatingCircuitParty.Day;
                else if (ov.PartyNight3) this.Party = HeatingCircuitParty.Night;
                else if (ov.PartyOff3) this.Party = HeatingCircuitParty.Off;
                else if (ov.PartyWindowDay3) this.Party = HeatingCircuitParty.DayWindow;
                else if (ov.PartyWindowNight3) this.Party = HeatingCircuitParty.NightWindow;
                else
                {
                    FileDiagnose.Instance.ReportError("HeatingCircuit.SetHk3 : Keine Einstellung für Party");
                }

                ov.VacationOn3 = this.Holiday;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in HeatingCircuit.SetHk3 :" + ex.Message);
            }
        }

        #endregion

        #region zugriff auf Ovs
        /// <summary>
        /// Loads this object from the device values for circuit hkNr (1 to 3), then loads the
        /// boiler request, which comes from flags that carry no circuit number.
        /// </summary>
        public void SetFromCymeroValues(CymeRoValues cymeRoValues, int hkNr)
        {
            try
            {
                switch (hkNr)
                {
                    case 1:
                        SetHk1(cymeRoValues);
                        break;
                    case 2:
                        SetHk2(cymeRoValues);
                        break;
                    case 3:
                        SetHk3(cymeRoValues);
                        break;
                    // Any other number throws, and the catch below turns that into a reported
                    // error. The boiler request is then not read either, so hkNr 4 leaves the
                    // object unchanged.
                    default:
                        throw new System.ArgumentException(String.Format("Es gibt keinen Heizkreis{0}", hkNr));
                }
                // Runs even when the circuit read reported missing flags, because SetHk1 to SetHk3
                // catch their own errors instead of rethrowing.
                this.SetBoilerRequest(cymeRoValues);
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in HeatingCircuit.SetFromCymeroValues :" + ex.Message);
            }
        }

        /// <summary>
        /// Maps the boiler flags to one request by first match, in the order BoilerHK, BoilerLock,
        /// BoilerWW, BoilerWWHK. For example, BoilerHK and BoilerLock both true gives
        /// HeatingCircuitOnly. If none is set the request is Off; the BoilerOff flag itself is not
        /// read here.
        /// </summary>
        private void SetBoilerRequest(CymeRoValues cymeRoValues)
        {
            if (cymeRoValues.BoilerHK) BoilerRequest = HeatingBoilerRequest.HeatingCircuitOnly;
            else if (cymeRoValues.BoilerLock) BoilerRequest = HeatingBoilerRequest.Lock;
            else if (cymeRoValues.BoilerWW) BoilerRequest = HeatingBoilerRequest.WarmWaterOnly;
            else if (cymeRoValues.BoilerWWHK) BoilerRequest = HeatingBoilerRequest.HeatinCirucitAndWarmWater;
            else BoilerRequest = HeatingBoilerRequest.Off;
        }

        /// <summary>
        /// Writes this object into the device values for circuit hkNr. Unlike SetFromCymeroValues
        /// there is no error path: an hkNr outside 1 to 3 writes no circuit data but still encodes
        /// the boiler request.
        /// </summary>
        public void WriteToCymeroValues(CymeRoValues cymeRoValues, int hkNr)
        {

            switch (hkNr)
            {
                case 1:
                    Hk1ToOV(cymeRoValues);
                    break;
                case 2:
                    Hk2ToOV(cymeRoValues);
                    break;
                case 3:
                    Hk3ToOV(cymeRoValues);
                    break;
                default:
                    break;
            }
            //Kesselanforderung am Gerät kodieren
            switch (BoilerRequest)
            {
                // Only the flag matching BoilerRequest is set to true; the other boiler flags are
                // not touched and keep whatever values cymeRoValues already held.
                case HeatingBoilerRequest.HeatinCirucitAndWarmWater:
                    cymeRoValues.BoilerWWHK = true;
                    break;
                case HeatingBoilerRequest.HeatingCircuitOnly:
                    cymeRoValues.BoilerHK = true;
                    break;
                case HeatingBoilerRequest.Lock:
                    cymeRoValues.BoilerLock = true;
                    break;
                case HeatingBoilerRequest.Off:
                    cymeRoValues.BoilerOff = true;
                    break;
                case HeatingBoilerRequest.WarmWaterOnly:
                    cymeRoValues.BoilerWW = true;
                    break;

            }
        }
        #endregion

        #region properties
        /// <summary>KesselAnforderung vom Heizkreis</summary>
        public HeatingBoilerRequest BoilerRequest
        {
            get
            {
                return this.boilerRequest;
            }
            set
            {
                this.boilerRequest = value;
            }
        }

        /// <summary>Ferien aktiv ja/nein?</summary>
        public bool Holiday
        {
            get
            {
                return this.holiday;
            }
            set
            {
                this.holiday = value;
            }
        }

        /// <summary>Tagesoffset</summary>
        public int OffsetDay
        {
            get
            {
                return this.offsetDay;
            }
            set
            {
                this.offsetDay = value;
            }
        }

        /// <summary>Nachtoffset</summary>
        public int OffsetNight
        {
            get
            {
                return this.offsetNight;
            }
            set
            {
                this.offsetNight = value;
            }
        }

        /// <summary>Zustand des Heizkreises ( Ein/Aus/Frostschutz usw. )</summary>
        public HeatingCircuitOnOff OnOff
        {
            get
            {
                return this.onOff;
            }
            set
            {
                this.onOff = value;
            }
        }

        /// <summary>
        /// Party mode of the circuit, stored on the device as one of five
        /// PartyDay/PartyNight/PartyOff/PartyWindow flags per circuit number.
        /// </summary>
        public HeatingCircuitParty Party
        {
            get
            {
                return this.party;
            }
            set
            {
                this.party = value;
            }
        }
        /// <summary>
        /// Value exchanged with OnOffLevelValue1, 2 or 3; the constructor starts it at 10.
        /// </summary>
        public int Threshold
        {
            get
            {
                return this.threshold;
            }
            set
            {
                this.threshold = value;
            }
        }

        #endregion


        #region fields
        /// <summary>
        /// Backing fields for the properties above; every method in this class reads and writes
        /// them through those properties.
        /// </summary>
        private HeatingBoilerRequest boilerRequest;
        private bool holiday;
        private int offsetDay;
        private int offsetNight;
        private HeatingCircuitOnOff onOff;
        private HeatingCircuitParty party;
        private int threshold;

        #endregion
    }
}
