// Stand-in for the heating controller (device address 1) on the far end of the serial line, for
// machines without the device. It plays the token protocol as the program expects it: offers the
// token about once a second while it holds it, hands it over when asked, answers live data,
// parameter read/write and 24-hour data from its own state (Plant.cs), and takes the token back
// when offered. Frames are built and checked with the program's own CymeRoCmd.
// Usage: mono ControllerStandIn.exe [port, default /dev/ttyS9]  (Mono needs ptyfix.so on a pty)
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using AlbeVex;

namespace ControllerStandIn
{
  public static class Program
  {
    const byte cPcId = 5;
    const byte cDeviceId = 1;
    static SerialPort port;
    static Plant plant;
    static bool haveToken = true;
    static List<byte> rcv = new List<byte>();

    public static void Main(string[] args)
    {
      port = new SerialPort(args.Length > 0 ? args[0] : "/dev/ttyS9", 19200, Parity.None, 8, StopBits.One);
      port.Handshake = Handshake.None;
      port.Open();
      plant = new Plant(DateTime.Now);
      Console.WriteLine("Controller stand-in on " + port.PortName);
      DateTime lastOffer = DateTime.MinValue;
      while (true)
      {
        // Mono's SerialPort raises no DataReceived, so the line is polled.
        int n = port.BytesToRead;
        if (n > 0)
        {
          byte[] buffer = new byte[n];
          n = port.Read(buffer, 0, n);
          for (int i = 0; i < n; i++)
            rcv.Add(buffer[i]);
          ProcessReceivedBytes();
        }
        plant.Step(DateTime.Now);
        if (haveToken && (DateTime.Now - lastOffer).TotalSeconds >= 1)
        {
          Send(CmdIndicator.Offer, CmdNo.Token, null);
          lastOffer = DateTime.Now;
        }
        Thread.Sleep(20);
      }
    }

    /// <summary>
    /// Cuts complete frames (FF FF, LEN, LEN + 4 bytes) from the received bytes.
    /// </summary>
    static void ProcessReceivedBytes()
    {
      while (true)
      {
        while (rcv.Count >= 2 && (rcv[0] != 0xFF || rcv[1] != 0xFF))
          rcv.RemoveAt(0);
        if (rcv.Count < 4)
          return;
        int len = (rcv[2] << 8) + rcv[3] + 8;
        if (len > 40008)
        {
          rcv.RemoveRange(0, 2);
          continue;
        }
        if (rcv.Count < len)
          return;
        CymeRoCmd cmd = new CymeRoCmd(rcv.GetRange(0, len).ToArray());
        rcv.RemoveRange(0, len);
        if (!cmd.Verify())
          Console.WriteLine("dropped: " + cmd.ValidationMsg);
        else if (cmd.Destination == cDeviceId)
          CmdReceived(cmd);
      }
    }

    static void CmdReceived(CymeRoCmd cmd)
    {
      CmdIndicator ind = cmd.Indicator;
      CmdNo no = cmd.Cmd;
      if (no != CmdNo.Token && no != CmdNo.DataCymeRo)
        Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " PC: " + ind + " " + no);
      if (no == CmdNo.Token)
      {
        if (ind == CmdIndicator.CmdReq)
        {
          Send(CmdIndicator.Answer, CmdNo.Token, null);
          haveToken = false;
        }
        else if (ind == CmdIndicator.Offer)
          Send(CmdIndicator.CmdReq, CmdNo.Token, null);
        else if (ind == CmdIndicator.Answer)
          haveToken = true;
      }
      else if (ind == CmdIndicator.CmdReq)
      {
        switch (no)
        {
          case CmdNo.DataCymeRo:
            Send(CmdIndicator.Answer, no, plant.GetActualData(DateTime.Now));
            break;
          case CmdNo.ParamCymeRoRd:
            // Parameter 0 is the controller's clock (hhmm); the setter takes the current time.
            plant.Parameter[0] = 0;
            Send(CmdIndicator.Answer, no, plant.Parameter.Buffer);
            break;
          case CmdNo.ParamCymeRoWr:
            plant.Parameter.Update(ref cmd);
            Send(CmdIndicator.Answer, no, null);
            break;
          case CmdNo.DataCymeRo24:
            Send(CmdIndicator.Answer, no, plant.GetData24h());
            break;
        }
      }
    }

    static void Send(CmdIndicator ind, CmdNo no, byte[] payload)
    {
      CymeRoCmd msg = new CymeRoCmd();
      msg.Destination = cPcId;
      msg.Source = cDeviceId;
      msg.Indicator = ind;
      msg.Cmd = no;
      if (payload != null)
        msg.Write(payload, 0, payload.Length);
      msg.DoComplete();
      byte[] frame = msg.ToArray();
      port.Write(frame, 0, frame.Length);
    }
  }
}
