/*
 * Wraps a System.IO.Ports.SerialPort set up for 19200 baud, 8 data bits, no parity, one stop bit
 * and no handshake, and hands incoming bytes to OnRcvEvent subscribers as SerialRcvEventArgs.
 * RcvMode picks the form of the data: a string, a TypeMemoryStream or a byte array. When a Control
 * is given, each event is queued onto that control's UI thread; otherwise it runs on the thread
 * that received the data. Under Mono a background thread polls the port and calls the same receive
 * handler, and Close or Dispose end that thread by clearing pollThread. Exceptions in the methods
 * and setters are reported through FileDiagnose and not rethrown, and the Write overloads also
 * show a MessageBox for most failures.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;	// Control
using NorneLor.Common;
using NorneLor.Diagnose;
using System.Collections.Generic;

namespace AlbeVex
{
    public class SerialPortGarderia : IDisposable
    {
        /// <summary>
        /// Owned by this object: created in the constructor and used again across Close and Open;
        /// Dispose closes it, disposes it and sets it to null, and the other members use it without
        /// a null check.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Optional; when null, events are raised on the receiving thread, which is the SerialPort
        /// event thread or, under Mono, the poll thread.
        /// </summary>
        private Control syncControl;
        /// <summary>
        /// Read on the receiving thread each time data arrives, so a change through RcvMode applies
        /// from the next received chunk; starts as rcvDataString.
        /// </summary>
        private RcvDataType rcvMode;
        /// <summary>
        /// Backing delegate for OnRcvEvent; add and remove lock on this, and
        /// serialPort_DataReceived reads it without the lock.
        /// </summary>
        private SerialRcvEventHandler OnRcvEventObj;

        /// <summary>
        /// Drains what the port buffer holds at this moment and forwards it as one
        /// SerialRcvEventArgs. SerialPort calls it from its DataReceived event on a secondary
        /// thread, and PollReceive calls it with the port as sender and e null; e is never read, so
        /// both callers work.
        /// </summary>
        private void serialPort_DataReceived(object sender,
                    System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // RcvDataType stays rcvDataUnknown unless a case below matches, so an rcvMode
                // outside the three cases still raises an event that carries no data.
                SerialRcvEventArgs lSerialRcvEventArgs = new SerialRcvEventArgs();
                int lByteCount = 0;

                switch (this.rcvMode)
                {
                    case RcvDataType.rcvDataString:
                        lSerialRcvEventArgs.RcvDataType = RcvDataType.rcvDataString;
                        // ReadExisting does not block and decodes with the port's Encoding; it can
                        // return an empty string, which is still delivered as an event.
                        lSerialRcvEventArgs.RcvStringData = this.serialPort.ReadExisting();
                        break;

                    case RcvDataType.rcvDataStream:
                        // The count is taken once before reading, so bytes that arrive during this
                        // call wait for the next call.
                        lByteCount = this.serialPort.BytesToRead;
                        // The count can be 0 when an earlier call already drained the buffer; then
                        // no event is raised.
                        if (lByteCount == 0)
                        {
                            return;
                        }
                        byte[] lRcvBufferStr = new byte[lByteCount];
                        lSerialRcvEventArgs.RcvDataType = RcvDataType.rcvDataStream;
                        this.serialPort.Read(lRcvBufferStr, 0, lByteCount);
                        lSerialRcvEventArgs.RcvStreamData = new TypeMemoryStream(lRcvBufferStr);
                        break;

                    case RcvDataType.rcvDataByteArray:
                        lByteCount = this.serialPort.BytesToRead;
                        if (lByteCount == 0)
                        {
                            return;
                        }
                        byte[] lRcvBuffer = new byte[lByteCount];
                        int lbyte;
                        lSerialRcvEventArgs.RcvDataType = RcvDataType.rcvDataByteArray;
                        for (int i = 0; i < lByteCount; i++)
                        {
                            // ReadByte returns -1 at end of stream, and Convert.ToByte throws
                            // OverflowException for it; the catch below reports that and no event
                            // is raised for this chunk.
                            lbyte = this.serialPort.BaseStream.ReadByte();
                            lRcvBuffer[i] = Convert.ToByte(lbyte);
                        }
                        lSerialRcvEventArgs.RcvByteArrData = lRcvBuffer;
                        break;
                }

                // Without subscribers the bytes are still read from the port and then dropped.
                if (OnRcvEventObj != null)
                {
                    if (this.syncControl != null)
                    {
                        // BeginInvoke queues the handler on the control's UI thread and returns
                        // without waiting for it. It throws if the control has no window
                        // handle yet, and the catch below logs that.
                        this.syncControl.BeginInvoke(this.OnRcvEventObj, new object[] { this, lSerialRcvEventArgs });
                    }
                    else
                    {
                        // Handlers run synchronously on the receiving thread; an exception from a
                        // handler lands in the catch below.
                        this.OnRcvEventObj(this, lSerialRcvEventArgs);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed receive does not end
                // PollReceive's loop.
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.serialPort_DataReceived :" +
                                        ex.Message);
            }
        }
        //---------------------------------------------------------------------------- 
        public SerialPortGarderia(Control aSyncControl)
        {
            // If an exception interrupts this block, it is logged and the constructor returns
            // normally, leaving the fields set up to that point.
            try
            {
                this.rcvMode = RcvDataType.rcvDataString;
                this.syncControl = aSyncControl;

                // The first name GetPortNames lists is used as given, with no sorting; with no
                // ports the SerialPort constructor's own default name applies. PortName can change
                // it before Open.
                if (this.AvailablePorts.Count > 0)
                    this.serialPort = new SerialPort((string)this.AvailablePorts[0]);
                else
                    this.serialPort = new SerialPort();

                this.serialPort.BaudRate = 19200;
                this.serialPort.DataBits = 8;
                this.serialPort.Handshake = Handshake.None;
                this.serialPort.Parity = Parity.None;
                this.serialPort.StopBits = StopBits.One;

                // Handlers are attached once here; Close and Open reuse the same SerialPort, so
                // they stay attached across reopening.
                this.serialPort.DataReceived +=
                            new SerialDataReceivedEventHandler(serialPort_DataReceived);
                this.serialPort.ErrorReceived +=
                            new SerialErrorReceivedEventHandler(serialPort_ErrorReceived);
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.SerialPortGarderia :" +
                                        ex.Message);
            }
        }       //fin constructor


        /// <summary>
        /// SerialPort raises ErrorReceived on its own thread for framing, overrun, parity and
        /// buffer-full conditions; only the kind is logged, and subscribers of OnRcvEvent hear
        /// nothing of it.
        /// </summary>
        private void serialPort_ErrorReceived(object sender,
                                    System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
            lDiagnose.ReportError("SerialPortGarderia.serialPort_ErrorReceived :" +
                                         e.EventType.ToString());
            return;
        }   //fin event procedure serialPort_ErrorReceived 


        /// <summary>
        /// Set only when Dispose finishes without an exception; no other member checks it.
        /// </summary>
        private bool disposed = false;

        //-----------------------------------------------------------------------------
        public void Dispose()
        {
            if (this.disposed == true) // si ya se ha dislocado simplemente sale
            {
                return;
            }
            try
            {
                // Polling ends here even if closing the port fails below.
                this.pollThread = null;
                // After this block the port field is null, so later calls on this object that
                // reach the port fail.
                if (this.serialPort != null)
                {
                    if (this.serialPort.IsOpen)
                        this.serialPort.Close();
                    this.serialPort.Dispose();
                    this.serialPort = null;
                }
                // If Close or Dispose threw, the flag stays false, so a later Dispose call runs
                // these steps again.
                this.disposed = true;
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.Dispose :" +
                                    ex.Message);
            }
        }   //fin metodo Dispose

        //------------------------------------------------------------------------ 
        public void Close()
        {
            try
            {
                // Polling ends with the port, even if closing fails; Open starts it again.
                this.pollThread = null;
                // SerialPort.Close leaves the port reusable, so Open can be called again
                // afterwards, unlike after Dispose.
                this.serialPort.Close();
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.Close :" +
                                    ex.Message);
            }
        }   //fin metodo Close

        //----------------------------------------------------- 
        public string[] GetPortNames()
        {
            // Returns a new array each call; on failure it returns null, not an empty array, so
            // callers have to check for null.
            try
            {
                string[] PortName = SerialPort.GetPortNames();
                return PortName;
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.GetPortNames :" +
                                    ex.Message);
                return null;
            }
        }   //fin metodo GetPortNames

        //---------------------------------------------------------------------------- 
        public void Open()
        {
            try
            {
                // Throws, and is reported, when the port is already open, does not exist or is in
                // use by another process; then the buffer is not discarded and no poll thread
                // starts.
                this.serialPort.Open();
                this.serialPort.DiscardInBuffer(); //descartar antes de comenzar
                // Mono never raises DataReceived, so there a thread polls the port instead.
                if (Type.GetType("Mono.Runtime") != null && this.pollThread == null)
                {
                    // A thread polls only while pollThread refers to it, so Close or Dispose
                    // clearing the field, or a later Open replacing it, ends the old thread at its
                    // next loop check.
                    this.pollThread = new System.Threading.Thread(PollReceive);
                    // Background, so the poll thread does not keep the process alive when it
                    // exits.
                    this.pollThread.IsBackground = true;
                    this.pollThread.Start();
                }
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.Open :" +
                                    ex.Message);
            }
        }   //fin metodo Open

        /// <summary>
        /// volatile so the poll thread sees Close or Dispose clearing the field without a lock.
        /// </summary>
        private volatile System.Threading.Thread pollThread;

        /// <summary>
        /// Under Mono: calls the DataReceived handler whenever bytes wait on the open port, until
        /// Close or Dispose. A failing port (its device gone) is reported once and polled no more
        /// until it is opened again.
        /// </summary>
        private void PollReceive()
        {
            while (this.pollThread == System.Threading.Thread.CurrentThread)
            {
                try
                {
                    // When bytes wait, the handler runs at once and the loop checks again without
                    // sleeping; otherwise it sleeps 10 ms, so new data waits about that long at
                    // most before it is read.
                    if (this.serialPort.IsOpen && this.serialPort.BytesToRead > 0)
                        serialPort_DataReceived(this.serialPort, null);
                    else
                        System.Threading.Thread.Sleep(10);
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.PollReceive :" +
                                        ex.Message);
                    return;
                }
            }
        }

        //----------------------------------------------------------------------- 
        public string ReadExisting()
        {
            try
            {
                // Reads from the same buffer that serialPort_DataReceived drains, so bytes taken
                // here never reach OnRcvEvent. On failure it returns an empty string, the same
                // result as no data.
                return this.serialPort.ReadExisting();
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.ReadExisting :" +
                                    ex.Message);
                return string.Empty;
            }
        }   //fin metodoReadExisting 

        //----------------------------------------------------- 
        public void Write(string aString)
        {
            try
            {
                // The string is encoded with the port's Encoding. UnauthorizedAccessException is
                // only logged; any other failure, such as writing to a closed port, also opens a
                // modal MessageBox that blocks the calling thread until it is dismissed.
                this.serialPort.Write(aString);
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("SerialPortGarderia UnauthorizedAccessException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.Write: " + ex.Message);
                MessageBox.Show("Exception in SerialPortGarderia.Write: " + ex, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }   //fin metodo Write

        //-------------------------------------------------------------------- 
        public void Write(byte[] aByteArr)
        {
            try
            {
                // A null array throws NullReferenceException at aByteArr.Length, which falls into
                // the MessageBox branch below.
                this.serialPort.Write(aByteArr, 0, aByteArr.Length);
            }
            catch (System.UnauthorizedAccessException ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("SerialPortGarderia UnauthorizedAccessException: " + ex.Message);
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.Write(Byte[]): " + ex.Message);
                MessageBox.Show("Exception in SerialPortGarderia.Write: " + ex, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        //-------------------------------------------------------------------- 
        public void Write(TypeMemoryStream s)
        {
            try
            {
                byte[] byteMsg = new byte[s.Length];
                // Position is reset to 0 so the whole stream is sent, wherever its position stood
                // before the call.
                s.Position = 0;
                s.Read(byteMsg, 0, Convert.ToInt32(s.Length));
                // Failures of the send itself are handled inside Write(byte[]), including its
                // MessageBox; only failures while reading the stream reach this catch.
                this.Write(byteMsg);
            }
            catch (Exception ex)
            {
                Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                lDiagnose.ReportError("Exception in SerialPortGarderia.Write(TypeMemoryStream) :" +
                                                ex.Message);
            }
        }   //fin metodo Write 



        //-------------------------------------------------------------------- 
        public List<string> AvailablePorts
        {
            get
            {
                try
                {
                    // Builds a new list on every read by copying GetPortNames; returns null on
                    // failure.
                    string[] lPortcom = SerialPort.GetPortNames();
                    List<string> lTempList = new List<string>();
                    foreach (string st in lPortcom)
                    {
                        lTempList.Add(st);
                    }
                    return lTempList;
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.get.AvailablePorts :" +
                                        ex.Message);
                    return null;
                }
            }
        }   //fin propiedad AvailablePorts 


        //------------------------------------------------------------------------ 
        public int BaudRate
        {
            get { return this.serialPort.BaudRate; }
            set
            {
                try
                {
                    // Only these rates are accepted; any other value, e.g. 4800, throws here and
                    // is reported, so the port keeps its previous rate and the caller gets no
                    // error.
                    switch (value)
                    {
                        case 9600:
                        case 14400:
                        case 19200:
                        case 28800:
                        case 38400:
                        case 56000:
                        case 57600:
                        case 115200:
                        case 128000:
                        case 256000:
                            this.serialPort.BaudRate = value;
                            break;

                        default: throw new ArgumentException("Baudrate is invalid");
                    }

                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.BaudRate :" +
                                        ex.Message);
                }
            }   //fin set
        }  //fin propiedad

        //------------------------------------------------------------------------ 
        public int DataBits
        {
            get { return this.serialPort.DataBits; }
            set
            {
                try
                {
                    // SerialPort rejects values outside 5 to 8 with ArgumentOutOfRangeException,
                    // and that is reported here, leaving the old value in place.
                    if (this.serialPort.DataBits != value)
                    {
                        this.serialPort.DataBits = value;
                    }
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.DataBits :" +
                                        ex.Message);
                }
            }   //fin set
        }   //fin propiedad 

        //----------------------------------------------------------------------- 
        public Handshake Handshake
        {
            get { return this.serialPort.Handshake; }
            set
            {
                try { this.serialPort.Handshake = value; }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.Handshake :" +
                                        ex.Message);
                }
            }   //fin set
        }   //fin propiedad

        //------------------------------------------------------------------------ 
        public bool IsOpen
        {
            get { return this.serialPort.IsOpen; }
        }   //fin propiedad

        //------------------------------------------------------------------------ 
        public Parity Parity
        {
            get { return this.serialPort.Parity; }
            set
            {
                try { this.serialPort.Parity = value; }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.Parity :" +
                                        ex.Message);
                }
            }   //fin set
        }   //fin propiedad


        //------------------------------------------------------------------------ 
        public string PortName
        {
            get { return this.serialPort.PortName; }
            set
            {
                try
                {
                    // SerialPort refuses a new name while the port is open, so Close must come
                    // first; the refusal is only reported, and the old name stays.
                    this.serialPort.PortName = value;
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.PortName :" +
                                        ex.Message);
                }
            }   //fin set
        }
        //--------------------------------------------------------- 
        public RcvDataType RcvMode
        {
            get { return this.rcvMode; }
            set
            {
                try
                {
                    // Takes effect on the next received chunk; data already delivered keeps the
                    // form it had.
                    if (this.rcvMode != value)
                    {
                        this.rcvMode = value;
                    }
                }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.RcvMode :" +
                                        ex.Message);
                }
            }   //fin set
        }  //fin propiedad

        //------------------------------------------------------------------------ 
        public StopBits StopBits
        {
            get { return this.serialPort.StopBits; }
            set
            {
                // SerialPort rejects StopBits.None with ArgumentOutOfRangeException, which is only
                // reported here.
                try { this.serialPort.StopBits = value; }
                catch (Exception ex)
                {
                    Diagnose lDiagnose = global::NorneLor.Diagnose.FileDiagnose.Instance;
                    lDiagnose.ReportError("Exception in SerialPortGarderia.set.StopBits :" +
                                        ex.Message);
                }
            }   //fin set
        }  //fin propiedad

        //------------------------------------------------------------------------ 
        public event SerialRcvEventHandler OnRcvEvent
        {
            add
            {
                // Combining creates a new delegate, so a receive already under way keeps calling
                // the handler list it read.
                lock (this) { this.OnRcvEventObj += value; }
            }
            remove
            {
                lock (this) { this.OnRcvEventObj -= value; }
            }
        }
    }
}
