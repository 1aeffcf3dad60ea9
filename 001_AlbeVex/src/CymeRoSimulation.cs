/*
 * Simulates the device end of a CymeRo serial link. A CymeRoCmdManager with its local and remote
 * ids swapped handles the port, and CmdReceived answers incoming requests from the held ActualData
 * and Parameter objects. A Windows Forms timer ticks once per second: it offers the token while
 * HaveToken is set and raises OnSimEvent on every tick. Token ownership follows the command flow,
 * since answering a token request clears HaveToken and a token answer sets it again. Start must be
 * called to activate the manager and the timer, and Dispose deactivates both.
 */
using System;
using System.Windows.Forms;
using NorneLor.Diagnose;
namespace AlbeVex
{   
      public class CymeRoSimulation : MarshalByRefObject,IDisposable
	     {
           /// <summary>
           /// True while this side holds the token. It starts true so the first tick after Start
           /// offers the token.
           /// </summary>
           private bool HaveToken;
           /// <summary>
           /// Windows Forms timer, so OnTimer runs on the thread that pumps the message loop of the
           /// creating thread.
           /// </summary>
           private Timer actionTimer;
           private ActualData actualData;
           /// <summary>
           /// Keeps the last command received, overwritten on each CmdReceived call.
           /// </summary>
           private CymeRoCmd currentCommand;
           private CymeRoCmdManager cymeRoCmdManager;
           private Parameter parameter;
           private Control syncControl;

           public CymeRoSimulation()
            {
              HaveToken             = true;

              actualData            = new ActualData();
              parameter             = new Parameter();

              // Created disabled; only Start enables it, so no token offers go out before Start.
              actionTimer           = new Timer();
              actionTimer.Enabled   = false;          
              actionTimer.Interval  = 1000;
              actionTimer.Tick     += new EventHandler(OnTimer);

              cymeRoCmdManager    = new CymeRoCmdManager();
              // Every command the manager receives is routed to CmdReceived.
              cymeRoCmdManager.OnCmdRcvEvent += new CymeRoRcvEventHandler(CmdReceived);

              // Swaps the manager's ids, with localId as the temporary, so frames are addressed as
              // the opposite end of the link would address them.
              byte localId                         = cymeRoCmdManager.LocalId;
              cymeRoCmdManager.LocalId           = cymeRoCmdManager.RemoteId;
              cymeRoCmdManager.RemoteId          = localId;
            }

           /// <summary>
           /// CmdReceived reads the field at each data request, so assigning a new object changes
           /// every later answer.
           /// </summary>
           public ActualData ActualData
            { set{
                 if(actualData!=value)
                 {actualData=value;}
                }
              get{return actualData;}
            }

           public Parameter Parameter
            { set{
                 if(parameter!=value)
                 {parameter    =value;}
                 }
              get{return parameter;}
            }

           /// <summary>
           /// The getter yields null only when there is no manager; the setter passes the port
           /// straight to the manager.
           /// </summary>
           public SerialPortGarderia SerialPort
            {
              get {
                    if(cymeRoCmdManager!=null) return cymeRoCmdManager.SerialPort; 
                    
                    return null;
                  }
              set {
                    cymeRoCmdManager.SerialPort = value;
                  }
            }

           /// <summary>
           /// The control is forwarded to the manager only when it differs from the current one.
           /// </summary>
           public Control SyncControl{
                                     set{
                                          if(syncControl!=value)
                                          {
                                           syncControl=value;
                                           cymeRoCmdManager.SyncControl = syncControl;
                                           };
                                        }
                                     get{return syncControl;}
                                    }

           #region Methods
           /// <summary>
           /// Dispatches on the pair of Indicator and Cmd. At most one branch runs, and any other
           /// combination is ignored.
           /// </summary>
           public void CmdReceived(object Sender, CymeRoRcvEventArgs e)
           {
              currentCommand = e.Cmd;

              if(currentCommand.Indicator==CmdIndicator.Offer && 
                 currentCommand.Cmd==CmdNo.Token)           {
                                                              // The peer is offering the token, so the simulation
                                                              // asks for it.
                                                              cymeRoCmdManager.RequestTokenSim();
                                                            }
              else
              if(currentCommand.Indicator==CmdIndicator.Answer && 
                 currentCommand.Cmd==CmdNo.Token)           {
                                                              HaveToken  = true;
                                                            }
              else
              if(currentCommand.Indicator==CmdIndicator.CmdReq && 
                 currentCommand.Cmd==CmdNo.Token)           {
                                                                   // The answer goes out before HaveToken is cleared,
                                                                   // so the timer stops offering the token only after
                                                                   // it has been handed over.
                                                                   cymeRoCmdManager.ReqTokenAnswerSim();
                                                                   HaveToken = false;
                                                            }
                            else
              if(currentCommand.Indicator==CmdIndicator.CmdReq && 
                 currentCommand.Cmd==CmdNo.DataCymeRo)    {
                                                              // Data requests are answered with the buffer of the
                                                              // current ActualData.
                                                              cymeRoCmdManager.DataAnswerSim(actualData.GetBuffer()); 
                                                            }
                            else
              if(currentCommand.Indicator==CmdIndicator.CmdReq && 
                 currentCommand.Cmd==CmdNo.ParamCymeRoRd) {
                                                              // Parameter reads are answered with the current
                                                              // Parameter buffer.
                                                              cymeRoCmdManager.ParamRdAnswerSim(parameter.Buffer);
                                                            }
                            else
              if(currentCommand.Indicator==CmdIndicator.CmdReq && 
                 currentCommand.Cmd==CmdNo.ParamCymeRoWr) {
                              //Aktuell macht die Simmulationssoftware keine Parameterverifizierung                                            
                                                            }                              
           }

           public virtual void Dispose()
           {
                cymeRoCmdManager.Active         = false;
                // Removal with a fresh delegate works because delegates compare equal by target
                // and method.
                cymeRoCmdManager.OnCmdRcvEvent -= new CymeRoRcvEventHandler(CmdReceived);
                syncControl                       = null;
                actionTimer.Enabled               = false;
           }

           /// <summary>
           /// Offers the token on each tick while HaveToken is set.
           /// </summary>
           public void OnTimer(object sender, EventArgs e)
           {
                         if(HaveToken){                  
                                        if(cymeRoCmdManager!=null)
                                        { cymeRoCmdManager.OfferTokenSim(); }
                                      }  
                         // OnSimEvent is raised on every tick, whether or not the token is held.
                         if(OnSimEvent!=null) OnSimEvent(this,new EventArgs());
           }

           public void Start(){ cymeRoCmdManager.Active = true; actionTimer.Enabled=true;}

           #endregion
           #region Events

           public event EventHandler OnSimEvent;

           #endregion
         }
}
