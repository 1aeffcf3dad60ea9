/*
 * Serves remote requests against the program's shared CymeRoControl, which each instance captures
 * when it is constructed. Circuit writes convert the incoming data to a HeatingCircuit, write it
 * into a CymeRoValues bound to the controller, and then queue a WriteParameter task. Circuit reads
 * go the other way through the same value wrapper. GetHeatingCommonData copies the controller's
 * actual data into flat lists.
 */
using System;
using NorneLor.Diagnose;

namespace AlbeVex.WCFService
{
    /// <summary>
    /// Service implementation that works on the single CymeRoControl held by PrgAlbeVex.
    /// </summary>
    public class CymeroWcfSrv : ICymeroWcfSrv
    {
        /// <summary>
        /// Holds the reference PrgAlbeVex.CymeroCtrl had when this instance was created; a later
        /// reassignment of that static field is not seen here.
        /// </summary>
        private CymeRoControl cymeroControl;

        public CymeroWcfSrv()
        {
            cymeroControl = PrgAlbeVex.CymeroCtrl;
        }

        #region ICymeroWcfSrv Members

        /// <summary>
        /// Writes a circuit's parameters into the values and then queues a WriteParameter task;
        /// errors are logged and passed on to the caller.
        /// </summary>
        public void SetHeatingCircuit(HeatingCircuitData heatingCircuitData, int heatingCircuitId)
        {
            try
            {
                CymeRoValues cymeroValues = new CymeRoValues();
                // Binding the values to the controller is what lets the circuit's writes below
                // reach it.
                cymeroValues.CymeRoControl = cymeroControl;
                HeatingCircuit heatingCircuit = new HeatingCircuit();
                heatingCircuitData.WriteToHeatingCircuit(heatingCircuit);
                heatingCircuit.WriteToCymeroValues(cymeroValues, heatingCircuitId);
                // The task is queued only after all values are written, so it is never queued with
                // the circuit only partly written.
                Task task = new Task(TaskType.WriteParameter);
                cymeroControl.AddTask(task);

                FileDiagnose.Instance.ReportInfo("CymeroWcfSrv.SetHeatingCircuit success");
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroWcfSrv.SetHeatingCircuit :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// On failure the error is logged and passed on to the caller.
        /// </summary>
        public HeatingCircuitData GetHeatingCircuit(int heatingCircuitId)
        {
            // Created before the try so the same object filled inside it is the one returned.
            HeatingCircuitData heatingCircuitData = new HeatingCircuitData();
            try
            {
                CymeRoValues cymeroValues = new CymeRoValues();
                cymeroValues.CymeRoControl = cymeroControl;
                HeatingCircuit heatingCircuit = new HeatingCircuit();

                // Fills the circuit from the controller's values for the given circuit id before
                // it is converted into the returned data.
                heatingCircuit.SetFromCymeroValues(cymeroValues, heatingCircuitId);
                heatingCircuitData.ReadFromHeatingCircuit(heatingCircuit);
                FileDiagnose.Instance.ReportInfo("CymeroWcfSrv.GetHeatingCircuit success");
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroWcfSrv.GetHeatingCircuit :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
                throw;
            }
            return heatingCircuitData;
        }

        public HeatingCommonData GetHeatingCommonData()
        {
            // Unlike the other members, this method has no try/catch, so errors reach the caller
            // without being logged.
            HeatingCommonData heatingCommonData = new HeatingCommonData();

            // AnalogData order is fixed: indices 0 to 15 are the first sixteen Temperaturen
            // entries, 16 to 18 are Tsoll1 to Tsoll3, then Tvl, Trl, DT and DFL at 19 to 22,
            // giving 23 entries.
            for (int i = 0; i < 16; i++)
            {
                heatingCommonData.AnalogData.Add(cymeroControl.ActualData.Temperaturen[i]);
            }

            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.Tsoll1);
            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.Tsoll2);
            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.Tsoll3);
            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.Tvl);
            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.Trl);
            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.DT);
            heatingCommonData.AnalogData.Add(cymeroControl.ActualData.DFL);
            // Outputs takes as many entries as Ausgaenge holds, so it stays empty when that list
            // is empty.
            for (int i = 0; i < cymeroControl.ActualData.Ausgaenge.Count; i++)
            {
                heatingCommonData.Outputs.Add(cymeroControl.ActualData.Ausgaenge[i]);
            }

            return heatingCommonData;
        }

        #endregion
    }
}
