/*
 * Describes one unit of work: its TaskType and creation time, plus the attached command, datagram,
 * error text and a free reference object. ProcessDoneEvent stamps DoneTime and raises OnDoneEvent,
 * using Invoke through SyncControl when a control is set. ProcessErrorEvent raises OnErrorEvent
 * directly on the calling thread. Exceptions in these members are caught and written to
 * FileDiagnose rather than propagated.
 */
using System;
using System.Windows.Forms;
using NorneLor.Diagnose;

namespace AlbeVex
{
   public class Task
     {
         private CymeRoCmd  cmd;
         private DatagramValid datagram;
         private DateTime doneTime;
         private string errorMsg;
         private Control syncControl;
         private DateTime timeStamp;
         private TaskType type;
         private object referencObj;

         #region Constructor
         /// <summary>
         /// TimeStamp is fixed here and has no setter.
         /// </summary>
         public Task(TaskType aTaskType)
         {
           try
            {
             type      = aTaskType;
             timeStamp = DateTime.Now;
             // This default text remains until a caller assigns ErrorMsg.
             errorMsg  = "Fehlerursache wurde nicht ermittelt";
            }
            catch(Exception ex)
            {FileDiagnose.Instance.ReportError("Exception in Task.Task :"+ex.Message);}
         }
         #endregion
         #region Methods

         /// <summary>
         /// DoneTime is set before the subscriber check, so it is recorded even when no one
         /// listens.
         /// </summary>
         public void ProcessDoneEvent()
          {
            try
            {
                 DoneTime = DateTime.Now;

                 if(OnDoneEvent==null) return;

                 // Without a control the handlers run on the calling thread. With one, Invoke
                 // blocks until they have run on the control's thread, and any exception they
                 // throw is caught below and reported.
                 if(syncControl==null){OnDoneEvent(this,new EventArgs());}
                 else                 {syncControl.Invoke(OnDoneEvent, new object[]{this,new EventArgs()});}
             }
            catch(Exception ex)
            {FileDiagnose.Instance.ReportError("Exception in Task.ProcessDoneEvent :"+ex.Message);}
          }

         /// <summary>
         /// Does not use SyncControl and leaves DoneTime unchanged.
         /// </summary>
         public void ProcessErrorEvent()
          {
            try
            {
              if(OnErrorEvent!=null) OnErrorEvent(this,new EventArgs());
            }
            catch(Exception ex)
            {FileDiagnose.Instance.ReportError("Exception in Task.ProcessErrorEvent :"+ex.Message);}
          }
         #endregion
         #region Properties

         public CymeRoCmd Cmd
          {set{
               try
               {
                 if(cmd!=value)
                 { cmd = value;}
                }
               catch(Exception ex)
               {FileDiagnose.Instance.ReportError("Exception in Task.set.Cmd :"+ex.Message);}
              }

           get{return cmd;}
          }

         public DatagramValid Datagram
          {set{
                if(datagram!=value)
                 {datagram=value;}
              }
           get{return datagram;}
          }

         /// <summary>
         /// Holds default(DateTime) until ProcessDoneEvent or a caller sets it.
         /// </summary>
         public DateTime DoneTime
           {set{
                try
                {
                  if(doneTime!=value)
                  {doneTime=value;}
                }
                catch(Exception ex)
                {FileDiagnose.Instance.ReportError("Exception in Task.set.DoneTime :"+ex.Message);}
               }
            get{return doneTime;}
           }

         public string ErrorMsg
          {set{errorMsg = value; }
           get{return errorMsg;}
          }

         /// <summary>
         /// Untyped slot that Task itself never reads.
         /// </summary>
         public object ReferencObj
          {set{referencObj = value; }
           get{return referencObj;}
          }
             
         /// <summary>
         /// Only ProcessDoneEvent uses this control.
         /// </summary>
         public Control SyncControl
          {set{
                try
                {
                   if(syncControl!=value)
                   {syncControl=value;}
                }
                catch(Exception ex)
                {FileDiagnose.Instance.ReportError("Exception in Task.set.SyncControl :"+ex.Message);}
              }
              get{return syncControl;}
          }

         public DateTime TimeStamp
          {get{return timeStamp;}
          }
            
         public TaskType Type
          {get{return type;}
          }
         #endregion
         #region Events

         public event EventHandler OnDoneEvent;
         public event EventHandler OnErrorEvent;
        
         #endregion
      }
}
