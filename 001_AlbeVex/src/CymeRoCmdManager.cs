/*
 * Drives a serial link to a remote station: it opens a port at 19200 baud, sends command frames
 * addressed from LocalId to RemoteId, and turns the incoming bytes back into commands. The port's
 * receive event appends each chunk to the shared rcvStream and signals msgRcvEvent. A background
 * thread wakes on that signal, finds a 0xFF 0xFF header, reads the length word, cuts out one
 * frame, verifies it and raises OnCmdRcvEvent when it is addressed to LocalId. When the
 * testVersatileSerialisation setting is on, the receive event instead decodes datagrams itself
 * through a VSFactory. A timer clears ReceivingDataFlg after 500 ms without data, and Dispose
 * stops the thread and the timer.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NorneLor.Diagnose;
using NorneLor.Common;
using SOLRALOR.VersatileSerializing;
using AlbeVex.Properties;
using System.Timers;

namespace AlbeVex
{
  /// <summary>
  /// Datengramme
  /// </summary>
  public class CymeRoCmdManager : IDisposable
  {
    /// <summary>
    /// Upper bound for the length word read from a frame header; a larger value makes the parser
    /// drop everything buffered and search for a new header.
    /// </summary>
    private const int cCmdMaxLen = 40000;
    private bool active = false;
    private bool disposed = false;
    /// <summary>
    /// Frame being assembled by the receive thread; it is replaced by a new CymeRoCmd after every
    /// frame, good or bad, so a handler may keep the instance it was given.
    /// </summary>
    private CymeRoCmd currentCmd;
    /// <summary>
    /// Deserializer used only on the testVersatileSerialisation path; its Candidates list limits it
    /// to DatagramValid and DatagramTrash.
    /// </summary>
    private SOLRALOR.VersatileSerializing.VSFactory factory;

    private byte localId;
    /// <summary>
    /// Set by OnSerialReceive after appending data; the receive thread waits on it with a 500 ms
    /// timeout so it also checks rcvThreadTerminate at least that often.
    /// </summary>
    private AutoResetEvent msgRcvEvent;
    /// <summary>
    /// Its Elapsed handler clears receivingDataFlg, so the flag stays true only while chunks keep
    /// arriving less than 500 ms apart.
    /// </summary>
    private System.Timers.Timer rcvMonitorTimer;

    /// <summary>
    /// Buffer of unparsed bytes shared by the serial event thread and the receive thread; both lock
    /// on the stream object itself, and a complete frame is always moved out and the rest shifted
    /// to offset 0.
    /// </summary>
    private TypeMemoryStream rcvStream;
    /// <summary>
    /// Set by the receive thread itself once it runs, so Stop waits only for a thread that has
    /// started; rcvThreadTerminate is the request for the loop to end.
    /// </summary>
    private bool rcvThreadStarted = false;
    private bool rcvThreadTerminate = false;
    private Thread rcvThread;
    private bool receivingDataFlg;
    private byte remoteId;
    private SerialPortGarderia serialPort;
    private Control syncControl;
    public event CymeRoRcvEventHandler OnCmdRcvEvent;
    /// <summary>
    /// Used both as the silence interval of the monitor timer and as the wait timeout of the
    /// receive thread, in milliseconds.
    /// </summary>
    public const int sRcvTimerInterval = 500;
    /// <summary>
    /// Milliseconds OnSerialReceive waits for the rcvStream lock before dropping the chunk; the
    /// error text divides by 1000, so 5000 shows as 5 seconds.
    /// </summary>
    public const int cTryEnterTimeOut = 5000;
    private bool diagInfo;

    /// <summary>
    /// Any exception in here is only logged, so a partly built instance can result; the receive
    /// thread is started last, after rcvStream and msgRcvEvent exist, because it uses both at once.
    /// </summary>
    public CymeRoCmdManager()
    {
      try
      {
        DiagInfo = Settings.Default.CymeroManagerDoDiagInfo;
        localId = 5;
        remoteId = 1;
        serialPort = new SerialPortGarderia(null);
        serialPort.OnRcvEvent += new SerialRcvEventHandler(OnSerialReceive);
        // 19200 baud, 8 data bits, no parity, one stop bit, no handshake; RcvMode delivers the
        // data as a stream in the event arguments.
        serialPort.BaudRate = 19200;
        serialPort.DataBits = 8;
        serialPort.Handshake = Handshake.None;
        serialPort.Parity = Parity.None;
        serialPort.StopBits = StopBits.One;
        serialPort.RcvMode = RcvDataType.rcvDataStream;

        rcvStream = new TypeMemoryStream();
        msgRcvEvent = new AutoResetEvent(false);
        factory = new VSFactory();
        factory.Candidates = new List<Type>();
        factory.Candidates.Add(typeof(DatagramValid));
        factory.Candidates.Add(typeof(DatagramTrash));

        receivingDataFlg = false;
        rcvMonitorTimer = new System.Timers.Timer(sRcvTimerInterval);
        rcvMonitorTimer.Elapsed += new ElapsedEventHandler(rcvMonitorTimer_Elapsed);
        // The timer runs until Dispose; OnSerialReceive restarts its interval on every chunk of
        // data.
        rcvMonitorTimer.Enabled = true;

        // Background thread, so it does not keep the process alive; it runs ProcessReceivedBytes
        // until Stop sets rcvThreadTerminate.
        rcvThread = new Thread(new ThreadStart(ProcessReceivedBytes));
        rcvThread.IsBackground = true;
        rcvThread.Start();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.CymeRoCmdManager :" + ex.Message);
      }
    }

    /// <summary>
    /// The finalizer takes the same path as Dispose, so Stop and the timer disposal run here too
    /// when Dispose was never called.
    /// </summary>
    ~CymeRoCmdManager()
    {
      Dispose(false);
    }

    /// <summary>
    /// Formats each byte as two hex digits followed by a semicolon between separator lines, e.g.
    /// {0x01, 0xAB} gives "01;AB;"; a null array throws inside the try and yields an empty string.
    /// </summary>
    private string ByteArrayToString(byte[] aByteArray)
    {
      try
      {
        StringBuilder str = new StringBuilder("\n===================\nByteArray as String : ");
        for (int i = 0; i < aByteArray.Length; i++)
        {
          str.Append(String.Format("{0:X2};", aByteArray[i]));
        }
        str.Append("\n===================\n");
        return str.ToString();
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ByteArrayToString :" + ex.Message);
        return string.Empty;
      }
    }

    /// <summary>
    /// The port is closed and released only when it is open; the disposed flag makes Stop and the
    /// timer disposal run once even if Dispose is called again.
    /// </summary>
    private void Dispose(bool disposing)
    {
      try
      {
        if (serialPort != null)
        {
          if (serialPort.IsOpen)
          {
            serialPort.Close();
            serialPort.Dispose();
            serialPort = null;
          }
        }
        if (!this.disposed)
        {
          Stop();
          rcvMonitorTimer.Dispose();
          disposed = true;
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.Dispose :" + ex.Message);
      }
    }

    /// <summary>
    /// Scans from the start for two consecutive 0xFF bytes and returns true with the buffer trimmed
    /// so the pair sits at offset 0. Example: 12 FF FF 00 0A … reads 12, then FF (flag set), then
    /// FF at Position 3, so the start is 3 - 2 = 1 and the stream becomes FF FF 00 0A ….
    /// </summary>
    private bool LookForStart()
    {
      if (rcvStream.Length <= 0)
        return false;

      try
      {
        bool headerFound = false;
        byte c = 0;
        lock (rcvStream)
        {
          rcvStream.Seek(0, System.IO.SeekOrigin.Begin);
          // The loop stops with the last byte unread, so a header pair is recognised only when at
          // least one byte follows it; a one-byte stream is not scanned at all.
          while (rcvStream.Position != rcvStream.Length - 1)
          {
            c = Convert.ToByte(rcvStream.ReadByte());
            if (c == 0xFF)
            {
              if (headerFound)
              {
                //trim Inhalt des Rcv-Streams bis StartPostion
                long position = rcvStream.Position - 2; // Headerstart liegt 2 Byte vor Cursor 
                // A header already at offset 0 needs no shifting; the true result then leaves the
                // position after the pair, which the length state overrides anyway.
                if (position > 0)
                {
                  int length = (int)(rcvStream.Length - position);
                  byte[] buffer = new byte[length];
                  rcvStream.Seek(position, System.IO.SeekOrigin.Begin);
                  rcvStream.Read(buffer, 0, length);
                  rcvStream.SetLength(0);
                  rcvStream.Write(buffer, 0, buffer.Length);
                  rcvStream.Position = 0;
                }
                return true;
              }
              else
              {
                headerFound = true;
              }
            }
            else
            {
              // Any non-0xFF byte resets the pair, so FF 00 FF is not a header.
              headerFound = false;
            }
          }
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.LookForStart :" + ex.Message);
      }
      return false;
    }

    /// <summary>
    /// Asks the receive thread to end and polls its state every 10 ms; after 100 polls, roughly one
    /// second, it falls back to Thread.Abort.
    /// </summary>
    private void Stop()
    {
      try
      {
        if (rcvThreadStarted)
        {
          rcvThreadTerminate = true;
          int i = 0;
          while (rcvThread.ThreadState == System.Threading.ThreadState.Running)
          {
            i++;
            Thread.Sleep(10);
            if (i > 100)
            {
              rcvThread.Abort();
              FileDiagnose.Instance.ReportWarning("rcvThread musste Abgebrochen werden");
            }
          }
          i = 0;
          rcvThreadStarted = false;
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.Stop :" + ex.Message);
      }
    }

    /// <summary>
    /// Sends an Answer frame with command DataCymeRo whose payload is the given bytes; DoComplete
    /// runs after the payload is written and before the frame goes to the port, the same order
    /// every sender here keeps.
    /// </summary>
    public void DataAnswerSim(byte[] aBuffer)
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.Answer;
        msg.Cmd = CmdNo.DataCymeRo;
        msg.Write(aBuffer, 0, aBuffer.Length);
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.DataAnswerSim :" + ex.Message);
      }
    }

    /// <summary>
    /// Public entry of the dispose pattern; suppressing finalization keeps the finalizer from
    /// repeating the work.
    /// </summary>
    public void Dispose()
    {
      try
      {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.Dispose :" + ex.Message);
      }
    }

    /// <summary>
    /// Sends an Offer frame for command Token with no payload.
    /// </summary>
    public void OfferToken()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.Offer;
        msg.Cmd = CmdNo.Token;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.OfferToken :" + ex.Message);
      }
    }

    /// <summary>
    /// Builds the same frame as OfferToken, Offer and Token from LocalId to RemoteId, and differs
    /// only in the text of its error log.
    /// </summary>
    public void OfferTokenSim()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.Offer;
        msg.Cmd = CmdNo.Token;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.OfferTokenSim :" + ex.Message);
      }
    }

    /// <summary>
    /// Runs on the thread that raises the port's OnRcvEvent. It marks data as arriving, restarts
    /// the silence timer and either decodes datagrams directly or hands the bytes to the receive
    /// thread.
    /// </summary>
    public void OnSerialReceive(object Sender, SerialRcvEventArgs e)
    {
      try
      {
        receivingDataFlg = true;
        rcvMonitorTimer.Interval = sRcvTimerInterval;
        // In this mode the bytes are decoded right here without the rcvStream lock and without
        // signalling msgRcvEvent, so the receive thread never sees them.
        if (Settings.Default.testVersatileSerialisation)
        {
          rcvStream.Seek(0, System.IO.SeekOrigin.End);
          e.RcvStreamData.WriteTo(rcvStream);
          rcvStream.Position = 0;
          this.factory.CreateOrClearDiagSink();
          // Deserializes from offset 0 over everything buffered; afterwards the stream position
          // marks how far the factory consumed, which decides what is kept below.
          var datagrams = this.factory.Deserialize<DatagramBase>(rcvStream, true);
          if (datagrams.Count == 0)
            return;

          foreach (var datagram in datagrams)
          {
            if (datagram is DatagramValid)
            {
              // The handler gets each DatagramValid on this event thread; DatagramTrash results
              // are passed over and not reported.
              this.OnCmdRcvEvent(this, new CymeRoRcvEventArgs(datagram as DatagramValid));
              if (this.DiagInfo)
                FileDiagnose.Instance.ReportInfo(datagram.ToString() + ":\r\n");

              foreach (string row in this.factory.DiagSink)
              {
                if (this.DiagInfo)
                  FileDiagnose.Instance.ReportInfo(row);
              }
            }
          }
          // Bytes after the consumed position are an incomplete datagram and move to offset 0 to
          // be prepended to the next chunk; with nothing left the buffer is emptied.
          int length = (int)(rcvStream.Length - rcvStream.Position);
          if (length > 0)
          {
            byte[] buffer = new byte[length];
            rcvStream.Read(buffer, 0, length);
            rcvStream.SetLength(0);
            rcvStream.Write(buffer, 0, buffer.Length);          
          }
          else
          {
            rcvStream.SetLength(0);
          }

          return;
        }

        // On timeout the chunk is dropped and only logged, so the parser may later see a gap in
        // the byte stream.
        if (Monitor.TryEnter(rcvStream, cTryEnterTimeOut))
        {
          try
          {
            // The receive thread's read position is saved and restored, so appending at the end
            // does not move the cursor it is parsing from.
            long position = rcvStream.Position;

            rcvStream.Seek(0, System.IO.SeekOrigin.End);
            e.RcvStreamData.WriteTo(rcvStream);

            rcvStream.Seek(position, System.IO.SeekOrigin.Begin);

            // Wakes the receive thread, which then parses as many complete frames as the buffer
            // holds.
            msgRcvEvent.Set();
          }
          finally
          {
            Monitor.Exit(rcvStream);
          }
        }
        else
        {
          string msg = String.Format("Monitor.TryEnter erhielt innerhalb von {0} Sek. kein lock", cTryEnterTimeOut / 1000);
          FileDiagnose.Instance.ReportError(msg);
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.OnSerialReceive :" + ex.Message);
        // After logging, the whole receive buffer is written to a file for inspection; a failure
        // of that dump is logged as well and swallowed.
        try
        {
          rcvStream.Position = 0;
          System.IO.FileStream fileStream = new System.IO.FileStream(@"D:\temp\badStream.bin", System.IO.FileMode.Create);
          rcvStream.WriteTo(fileStream);
          fileStream.Close();
          FileDiagnose.Instance.ReportError("Stream Written...");
        }
        catch (Exception dumpEx)
        {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.OnSerialReceive :" + dumpEx.Message);
        }
      }
    }

    /// <summary>
    /// Sends an Answer frame with command ParamCymeRoRd carrying the given parameter bytes.
    /// </summary>
    public void ParamRdAnswerSim(byte[] aBuffer)
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.Answer;
        msg.Cmd = CmdNo.ParamCymeRoRd;
        msg.Write(aBuffer, 0, aBuffer.Length);
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ParamRdAnswerSim :" + ex.Message);
      }
    }

    /// <summary>
    /// Receive-thread loop. A state machine walks each buffer: search for the FF FF header, read
    /// the length, then wait until the whole frame has arrived. A state is kept across wake-ups, so
    /// a frame split over several chunks is completed later.
    /// </summary>
    public void ProcessReceivedBytes()
    {
      try
      {
        rcvThreadStarted = true;
        rcvStream.Position = 0;
        ReceiveState state = ReceiveState.rsSearchingStart;
        ushort cmdLen = 0;
        int ok = 0;

        currentCmd = new CymeRoCmd();
        while (!rcvThreadTerminate)
        {
          try
          {
          // A timeout leaves the loop without parsing and only rechecks rcvThreadTerminate; data
          // is parsed only after msgRcvEvent has been set.
          if (msgRcvEvent.WaitOne(sRcvTimerInterval, false))
          {
            bool rcvloop = true;
            // Keeps parsing until a state has too few bytes, so several frames that arrive in one
            // chunk are all handled in one wake-up.
            while (rcvloop)
            {
              switch (state)
              {
                case ReceiveState.rsSearchingStart:
                  if (LookForStart())
                  {
                    state = ReceiveState.rsSearchingLength;
                  }
                  else
                  {
                    rcvloop = false;
                  }
                  break;
                case ReceiveState.rsSearchingLength:
                  // Four bytes hold the two header bytes and the length word at offsets 2 and 3.
                  if (rcvStream.Length >= 4)
                  {
                    lock (rcvStream)
                    {
                      rcvStream.Position = 2;
                      // The length word is read and then its bytes are swapped; SwapWord turns
                      // 0x0A00 into 0x000A.
                      cmdLen = SwapWord(rcvStream.ReadWord());
                      if (cmdLen > cCmdMaxLen)
                      {
                        FileDiagnose.Instance.ReportError(String.Format("CymeRoCmdManager.ProcessReceivedBytes : cmdLen ({0}) > CmdMaxLen {1}", cmdLen, cCmdMaxLen));
                        rcvStream.SetLength(0);
                        state = ReceiveState.rsSearchingStart;
                        rcvloop = false;
                      }
                      else
                      {
                      // The total frame length is the length word plus 8 bytes, so a length of 10
                      // means 18 bytes are needed before the frame is cut out.
                      cmdLen = (ushort)(cmdLen + 8);
                      state = ReceiveState.rsLengthKnown;
                      }
                    }
                  }
                  else
                  {
                    rcvloop = false;
                  }
                  break;
                case ReceiveState.rsLengthKnown:
                  if (rcvStream.Length >= cmdLen)
                  {
                    lock (rcvStream)
                    {
                      // The buffered bytes are copied into the command and SetLength cuts them to
                      // exactly one frame; any bytes of the next frame are discarded there.
                      rcvStream.WriteTo(currentCmd);
                      currentCmd.SetLength(cmdLen);
                      state = ReceiveState.rsSearchingStart;

                      // The remainder after the frame moves to offset 0; e.g. with 30 bytes
                      // buffered and cmdLen 18, the last 12 bytes become the new buffer.
                      int length = (int)(rcvStream.Length - cmdLen);
                      byte[] buffer = new byte[length];
                      rcvStream.Seek(cmdLen, System.IO.SeekOrigin.Begin);
                      rcvStream.Read(buffer, 0, length);
                      rcvStream.SetLength(0);
                      rcvStream.Write(buffer, 0, buffer.Length);
                      rcvStream.Position = 0;
                      cmdLen = 0;
                    }
                    // Frames that fail Verify are logged with their hex dump and dropped, and the
                    // parser goes back to searching for a header.
                    if (!currentCmd.Verify())
                    {
                      FileDiagnose.Instance.ReportError(currentCmd.ValidationMsg);
                      FileDiagnose.Instance.ReportError(this.ByteArrayToString(currentCmd.GetBuffer()));
                    }
                    else
                    {
                      ok++;
                      // Verified frames for another destination are counted in ok but never passed
                      // on; OnCmdRcvEvent runs on this background thread.
                      if (currentCmd.Destination == LocalId)
                      {
                        if (DiagInfo) FileDiagnose.Instance.ReportInfo(this.ByteArrayToString(currentCmd.GetBuffer()));

                        if (this.OnCmdRcvEvent != null)
                        {
                          this.OnCmdRcvEvent(this, new CymeRoRcvEventArgs(currentCmd));
                        }
                      }
                    }
                    currentCmd = new CymeRoCmd();
                  }
                  else
                  {
                    rcvloop = false;
                  }
                  break;
              }
            }
          }
          }
          catch (Exception ex)
          {
            FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ProcessReceivedBytes :" + ex.Message);
            // After any exception the state machine restarts the header search with a fresh
            // command, while the buffer keeps its bytes.
            state = ReceiveState.rsSearchingStart;
            currentCmd = new CymeRoCmd();
          }
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ProcessReceivedBytes :" + ex.Message);
      }
    }

    /// <summary>
    /// Alternative parser that finds frames by delimiters instead of a length word: a start pair FF
    /// FF and an end pair FE FE. The pending bytes h1 and h2 survive between wake-ups, so a pair
    /// split across two chunks is still recognised.
    /// </summary>
    public void ProcessReceivedBytesBak()
    {
      try
      {
        rcvThreadStarted = true;
        rcvStream.Position = 0;
        byte h1 = 0;
        byte h2 = 0;

        byte c = 0;
        long length = 0;
        currentCmd = new CymeRoCmd();
        int loopCounter = 0;
        while (!rcvThreadTerminate)
        {
          if (msgRcvEvent.WaitOne(sRcvTimerInterval, false))
          {
            loopCounter++;

            try
            {
              long n = 0;
              do // while length > 0
              {
                // Copies nothing into the command until the FF FF pair has been seen; the pair is
                // then written as the command's first two bytes.
                while (currentCmd.Length < 2)
                {
                  lock (rcvStream)
                  {
                    length = rcvStream.Length - rcvStream.Position;
                    if (length <= 0)
                    {
                      break;
                    }
                    c = Convert.ToByte(rcvStream.ReadByte());
                    n++;
                  }
                  if (c == 0xFF)
                  {
                    if (h1 == 0xFF)
                    {
                      currentCmd.WriteByte(0xFF);
                      currentCmd.WriteByte(0xFF);
                      h1 = 0;
                      break;
                    }
                    h1 = c;
                  }
                  else
                  {
                    h1 = 0;
                  }
                }
                // Every byte after the start pair goes into the command until a second consecutive
                // 0xFE; that byte closes the frame, so a payload containing FE FE ends the frame
                // early.
                while (true)
                {
                  lock (rcvStream)
                  {
                    if (rcvStream.Position == rcvStream.Length)
                    {
                      break;
                    }
                    c = Convert.ToByte(rcvStream.ReadByte());
                  }
                  n++;
                  if (c == 0xFE)
                  {
                    if (h2 == 0xFE)
                    {
                      currentCmd.WriteByte(0xFE);
                      if (!currentCmd.Verify())
                      {
                        FileDiagnose.Instance.ReportError(currentCmd.ValidationMsg);
                        FileDiagnose.Instance.ReportError(this.ByteArrayToString(currentCmd.GetBuffer()));
                      }
                      else
                      {
                        if (currentCmd.Destination == LocalId)
                        {
                          // Unlike ProcessReceivedBytes, this logs every accepted frame without
                          // checking DiagInfo.
                          FileDiagnose.Instance.ReportInfo(this.ByteArrayToString(currentCmd.GetBuffer()));

                          if (this.OnCmdRcvEvent != null)
                          {
                            this.OnCmdRcvEvent(this, new CymeRoRcvEventArgs(currentCmd));
                          }
                        }
                      }
                      currentCmd = new CymeRoCmd();
                      loopCounter = 0;
                      h2 = 0;
                      break;
                    }
                    h2 = 0xFE;
                    currentCmd.WriteByte(c);
                  }
                  else
                  {
                    h2 = 0; currentCmd.WriteByte(c);
                  }

                  lock (rcvStream)
                  {
                    length = rcvStream.Length - rcvStream.Position;
                  }
                } // while byte != 254
              } while (length > 0);

              // n counts the bytes read during this wake-up; exactly those are removed from the
              // front and the rest shifts to offset 0.
              lock (rcvStream)
              {
                int l = (int)(rcvStream.Length - n);
                if (l == 0)
                {
                  rcvStream.SetLength(0);
                  rcvStream.Position = 0;
                }
                else
                {
                  byte[] buffer = new byte[l];
                  rcvStream.Seek(n, System.IO.SeekOrigin.Begin);
                  rcvStream.Read(buffer, 0, l);
                  rcvStream.SetLength(0);
                  rcvStream.Write(buffer, 0, buffer.Length);
                  rcvStream.Position = 0;
                }
              }
            }
            catch (Exception ex)
            {
              FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ProcessReceivedBytes :" + ex.Message);
            }
          }
        }
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ProcessReceivedBytes :" + ex.Message);
      }
    }

    /// <summary>
    /// Tokenfreigabe
    /// </summary>
    public void ReleaseToken()
    {
      // Sends an Answer frame for command Token, the same frame ReqTokenAnswerSim builds.
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.Answer;
        msg.Cmd = CmdNo.Token;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ReleaseToken :" + ex.Message);
      }
    }

    /// <summary>
    /// Identical to ReleaseToken: an Answer for Token from LocalId to RemoteId with no payload.
    /// </summary>
    public void ReqTokenAnswerSim()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.Answer;
        msg.Cmd = CmdNo.Token;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.ReqTokenAnswerSim :" + ex.Message);
      }
    }

    /// <summary>
    /// Sends a CmdReq frame with command DataCymeRo24 and no payload; the reply arrives through
    /// OnCmdRcvEvent.
    /// </summary>
    public void Request24hData()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.CmdReq;
        msg.Cmd = CmdNo.DataCymeRo24;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.Request24hData :" + ex.Message);
      }
    }

    /// <summary>
    /// Sends a CmdReq frame with command DataCymeRo and no payload.
    /// </summary>
    public void RequestData()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.CmdReq;
        msg.Cmd = CmdNo.DataCymeRo;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.RequestData :" + ex.Message);
      }
    }

    /// <summary>
    /// Sends a CmdReq frame with command ParamCymeRoRd; ParamRdAnswerSim produces the matching
    /// answer frame.
    /// </summary>
    public void RequestParameter()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.CmdReq;
        msg.Cmd = CmdNo.ParamCymeRoRd;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.RequestParameter :" + ex.Message);
      }
    }

    /// <summary>
    /// Tokenanforderung
    /// </summary>
    public void RequestToken()
    {
      // Sends a CmdReq frame for command Token; RequestTokenSim sends the same frame.
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.CmdReq;
        msg.Cmd = CmdNo.Token;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.RequestToken :" + ex.Message);
      }
    }

    /// <summary>
    /// Same frame as RequestToken; only the error log text differs.
    /// </summary>
    public void RequestTokenSim()
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.CmdReq;
        msg.Cmd = CmdNo.Token;
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.RequestTokenSim :" + ex.Message);
      }
    }

    /// <summary>
    /// Sends a CmdReq frame with command ParamCymeRoWr and the given bytes as payload; a null
    /// buffer throws inside the try and is only logged.
    /// </summary>
    public void SendParameter(byte[] aBuffer)
    {
      try
      {
        CymeRoCmd msg = new CymeRoCmd();
        msg.Destination = RemoteId;
        msg.Source = LocalId;
        msg.Indicator = CmdIndicator.CmdReq;
        msg.Cmd = CmdNo.ParamCymeRoWr;
        msg.Write(aBuffer, 0, aBuffer.Length);
        msg.DoComplete();
        serialPort.Write(msg);
        if (DiagInfo) FileDiagnose.Instance.ReportInfo("CMD-OUT :" + msg.MyToString());
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.SendParameter :" + ex.Message);
      }
    }

    /// <summary>
    /// Exchanges the two bytes of a 16-bit value through BitConverter, e.g. 0x1234 gives 0x3412;
    /// the result does not depend on the machine's byte order because both conversions use it.
    /// </summary>
    public ushort SwapWord(ushort aValue)
    {
      try
      {
        byte[] tmp = BitConverter.GetBytes(aValue);
        byte dummy = tmp[0];
        tmp[0] = tmp[1];
        tmp[1] = dummy;
        return BitConverter.ToUInt16(tmp, 0);
      }
      catch (Exception ex)
      {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.SwapWord :" + ex.Message);
        return 0;
      }
    }

    /// <summary>
    /// Monitorthread
    /// </summary>
    private void rcvMonitorTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      // Runs on a thread-pool thread once no data has arrived for sRcvTimerInterval milliseconds.
      receivingDataFlg = false;
    }

    /// <summary>
    /// Opens or closes the port only when the value changes; if Open throws, active keeps its old
    /// value, while a port that stays closed after Open is only logged and active still becomes
    /// true.
    /// </summary>
    public bool Active
    {
      get { return active; }
      set
      {
        try
        {
          if (active != value)
          {
            if (value)
            {
              serialPort.Open();
              if (!serialPort.IsOpen)
              {
                FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.set.Active : serialPort.Open() ist fehlgeschlagen!");
              }
            }
            else
            {
              serialPort.Close();
            }
            active = value;
          }
        }
        catch (Exception ex)
        {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.set.Active :" + ex.Message);
        }
      }
    }

    /// <summary>
    /// When true, outgoing frames, accepted incoming frames and factory diagnostics are written to
    /// the diagnostic log.
    /// </summary>
    public bool DiagInfo
    {
      get { return diagInfo; }
      set { diagInfo = value; }
    }

    /// <summary>
    /// Source address of every outgoing frame and the destination that incoming frames must carry
    /// to be passed on; a change applies to the next frame built or verified.
    /// </summary>
    public byte LocalId
    {
      get { return localId; }
      set
      {
        try
        {
          if (localId != value)
          {
            localId = value;
          }
        }
        catch (Exception ex)
        {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.set.LocalId :" + ex.Message);
        }
      }
    }

    /// <summary>
    /// true=es kommen aktuell Daten von der Steuereinheit
    /// </summary>
    public bool ReceivingDataFlg
    {
      // Also written by the monitor timer, so a value set here lasts only until the next chunk or
      // the next silent interval.
      get { return receivingDataFlg; }
      set
      {
        if (receivingDataFlg != value)
        {
          receivingDataFlg = value;
        }
      }
    }

    /// <summary>
    /// Destination address written into every outgoing frame; changes affect only frames built
    /// afterwards.
    /// </summary>
    public byte RemoteId
    {
      get { return remoteId; }
      set
      {
        try
        {
          if (remoteId != value)
          {
            remoteId = value;
          }
        }
        catch (Exception ex)
        {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.set.RemoteId :" + ex.Message);
        }
      }
    }

    /// <summary>
    /// The setter only swaps the reference; the receive handler and the line settings from the
    /// constructor stay with the port object they were applied to.
    /// </summary>
    public SerialPortGarderia SerialPort
    {
      get { return serialPort; }
      set { serialPort = value; }
    }

    /// <summary>
    /// Control, synchronisiert mit der UserInterface-Therad
    /// </summary>
    public Control SyncControl
    {
      get { return syncControl; }
      set
      {
        try
        {
          if (syncControl != value)
          {
            syncControl = value;
          }
        }
        catch (Exception ex)
        {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmdManager.set.SyncControl :" + ex.Message);
        }
      }
    }
  }
}
