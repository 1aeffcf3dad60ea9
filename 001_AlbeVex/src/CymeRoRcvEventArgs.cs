/*
 * Event data that carries one received message, either a parsed DatagramValid or a raw CymeRoCmd;
 * the constructor not used leaves the other field null.
 */
using System;

namespace AlbeVex 
{
  public class CymeRoRcvEventArgs : EventArgs
    {
    CymeRoCmd cmd;
    DatagramValid datagram;

    public CymeRoRcvEventArgs(DatagramValid aDataGram)
      { 
      datagram= aDataGram;
      cmd = null;

      }

    public CymeRoRcvEventArgs(CymeRoCmd aCmd)
      {
      cmd= aCmd;
      datagram = null;
      }

    public CymeRoCmd Cmd
      {
      get { return cmd; }
      }

    public DatagramValid Datagram
      {
      get { return datagram; }
      }
    }
}
