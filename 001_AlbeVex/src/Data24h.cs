/*
 * Turns 24-hour log data into a list of Data24hLine records, built either from a raw CymeRoCmd
 * byte buffer or from an already parsed CommandData24 inside a DatagramValid. Each record carries
 * a flow value, two signed temperatures, sixteen output bits, three signed set points and sixteen
 * signed sensor readings. Both parsing paths fill these in the same order and reverse the
 * set-point and sensor lists as they build them. Data24h owns the record list and the moment it
 * was read, and Data24ShowStates separately holds one on/off flag per displayed value. Every
 * constructor and setter reports exceptions to FileDiagnose instead of throwing, so a failed parse
 * leaves fields partly set or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// One decoded record; its fields keep their default values (zero or null) when a constructor
    /// returns early or fails partway.
    /// </summary>
    public class Data24hLine
    {
        private BitArray ausgang;
        private int durchfluss;
        private List<SByte> tIst;
        private SByte tRL;
        private List<SByte> tSoll;
        private SByte tVL;

        /// <summary>
        /// Parses one record from the buffer's current position, so repeated calls walk through the
        /// buffer; a position inside the first 8 bytes is moved to 8, the same offset Data24h
        /// starts from. On success the position ends 26 bytes further on.
        /// </summary>
        public Data24hLine(CymeRoCmd aCmd)
        {
            try
            {
                if (aCmd.Position < 8)
                    aCmd.Position = 8;

                // Each record starts with the marker 0xff. Any other byte is consumed and the
                // record is left with default fields, so Data24h's loop moves on by just one byte.
                if (aCmd.ReadByte() != 0xff)
                    return;

                // A record needs 25 bytes after the marker: 1 flow, 2 temperatures, 1 skipped
                // byte, 2 output bytes, 3 set points and 16 sensors. A shorter tail is left
                // unparsed.
                if (((aCmd.Length) - aCmd.Position) < 25)
                    return;

                // Flow keeps the raw unsigned value, while both temperatures go through ReadSByte
                // and become signed.
                durchfluss = aCmd.ReadByte();
                tRL = this.ReadSByte(aCmd);
                tVL = this.ReadSByte(aCmd);

                // This byte is read only to step over it.
                aCmd.ReadByte();
                // The first output byte fills bits 8 to 15 and the second fills bits 0 to 7, each
                // starting from its top bit, so mask 0x80 goes to the lowest index of the group.
                // For example, 0x81 in the first byte sets ausgang[8] and ausgang[15].
                ausgang = new BitArray(16);
                int j = 0x80;
                // Convert.ToByte throws OverflowException for a value outside 0 to 255; the parse
                // then ends in the catch with the later fields unset.
                byte pSource = System.Convert.ToByte(aCmd.ReadByte());
                for (int i = 8; i < 0x10; i++)
                {
                    ausgang[i] = (pSource & j) > 0;
                    j = j >> 1;
                }

                j = 0x80;
                pSource = System.Convert.ToByte(aCmd.ReadByte());
                for (int i = 0; i < 8; i++)
                {
                    ausgang[i] = (pSource & j) > 0;
                    j = j >> 1;
                }

                // Insert at index 0 reverses the read order: the first set point read ends up as
                // tSoll[2] and the third as tSoll[0].
                tSoll = new List<sbyte>();
                tSoll.Insert(0, this.ReadSByte(aCmd));
                tSoll.Insert(0, this.ReadSByte(aCmd));
                tSoll.Insert(0, this.ReadSByte(aCmd));

                // The sensors are reversed the same way: the first byte read becomes tIst[15] and
                // the last becomes tIst[0].
                tIst = new List<sbyte>();
                for (int k = 0; k < 16; k++)
                {
                    tIst.Insert(0, this.ReadSByte(aCmd));
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in Data24hLine.Data24hLine :" + ex.Message);
            }
        }

        /// <summary>
        /// Builds a record from fields already decoded into CommandData24one, using the same bit
        /// layout and list reversal as the byte parser. Trl, Tvl, Tsoll and T are reinterpreted as
        /// signed through ToSByte, while DFL is kept as it is.
        /// </summary>
        public Data24hLine(CommandData24one aCmd)
        {
            try
            {
                this.durchfluss = aCmd.DFL;
                this.tRL = this.ToSByte(aCmd.Trl);
                this.tVL = this.ToSByte(aCmd.Tvl);

                // Output9_16 goes to bits 8 to 15 and Output1_8 to bits 0 to 7, top bit first, as
                // in the byte parser.
                ausgang = new BitArray(16);
                int j = 0x80;
                byte pSource = aCmd.Output9_16;
                for (int i = 8; i < 0x10; i++)
                {
                    ausgang[i] = (pSource & j) > 0;
                    j = j >> 1;
                }

                j = 0x80;
                pSource = aCmd.Output1_8;
                for (int i = 0; i < 8; i++)
                {
                    ausgang[i] = (pSource & j) > 0;
                    j = j >> 1;
                }

                tSoll = new List<sbyte>();
                // Tsoll needs at least 3 entries; a shorter array throws inside the loop and
                // leaves tSoll partly filled.
                for (int i = 0; i < 3; i++)
                {
                    tSoll.Insert(0, this.ToSByte(aCmd.Tsoll[i]));
                }

                tIst = new List<sbyte>();
                // T[0] ends up as tIst[15] and T[15] as tIst[0]. T must hold at least 16 entries,
                // otherwise the loop throws and tIst stays partly filled.
                for (int k = 0; k < 16; k++)
                {
                    tIst.Insert(0, this.ToSByte(aCmd.T[k]));
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in Data24hLine.Data24hLine :" + ex.Message);
            }
        }

        /// <summary>
        /// Reads one byte and reinterprets it as two's complement. BitConverter.GetBytes(int) puts
        /// the lowest byte first on little-endian machines, so bttemp[0] is the low byte of the
        /// value read.
        /// </summary>
        private SByte ReadSByte(CymeRoCmd aCmd)
        {
            try
            {
                int iTemp = aCmd.ReadByte();
                Byte[] bttemp = BitConverter.GetBytes(iTemp);
                SByte sbt;
                // Values from 128 to 255 map to the value minus 256: 200 becomes -(256-200) = -56,
                // 255 becomes -1 and 128 becomes -128. Values from 0 to 127 pass unchanged.
                if (bttemp[0] >= 128)
                    sbt = System.Convert.ToSByte((-1) * (256 - bttemp[0]));
                else
                    sbt = System.Convert.ToSByte(bttemp[0]);
                return sbt;
            }
            catch (Exception ex)
            {
                // On failure the error is reported and 0 is returned, so a failed read shows up as
                // a reading of zero and the constructor carries on with the next field.
                FileDiagnose.Instance.ReportError("Exception in Data24hLine.ReadSByte :" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Applies the same two's complement mapping as ReadSByte to a byte already in hand; for
        /// example, 0xF6 (246) becomes -10.
        /// </summary>
        private SByte ToSByte(byte b)
        {
            try
            {
                SByte sbt;
                if (b >= 128)
                    sbt = System.Convert.ToSByte((-1) * (256 - b));
                else
                    sbt = System.Convert.ToSByte(b);
                return sbt;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in Data24hLine.ToSByte :" + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Sixteen output states, or null if the record was not parsed this far.
        /// </summary>
        public BitArray Ausgang
        {
            get
            {
                return ausgang;
            }
        }

        public int Durchfluss
        {
            get
            {
                return durchfluss;
            }
        }

        /// <summary>
        /// Sensor readings in reversed read order (see the constructors), or null when parsing
        /// stopped before them.
        /// </summary>
        public List<SByte> TIst
        {
            get
            {
                return tIst;
            }
        }

        public SByte TRL
        {
            get
            {
                return tRL;
            }
        }

        /// <summary>
        /// Three set points, reversed like TIst, or null when parsing stopped before them.
        /// </summary>
        public List<SByte> TSoll
        {
            get
            {
                return tSoll;
            }
        }

        /// <summary>
        /// The only record value with a setter; assigning it replaces the parsed temperature.
        /// </summary>
        public SByte TVL
        {
            get
            {
                return tVL;
            }
            set
            {
                try
                {
                    if (tVL != value)
                        tVL = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24hLine.set.TVL :" + ex.Message);
                }
            }
        }
    } //class

    /// <summary>
    /// Twenty-one independent flags: sixteen for T0 to T15, three set-point flags numbered 1 to 3
    /// (while TSoll is indexed 0 to 2), and one each for TRL and TVL. Setters only store the value,
    /// and nothing in this class links a flag to a Data24hLine.
    /// </summary>
    public class Data24ShowStates
    {
        private bool t0;
        private bool t1;
        private bool t10;
        private bool t11;
        private bool t12;
        private bool t13;
        private bool t14;
        private bool t15;
        private bool t1Soll;
        private bool t2;
        private bool t2Soll;
        private bool t3;
        private bool t3Soll;
        private bool t4;
        private bool t5;
        private bool t6;
        private bool t7;
        private bool t8;
        private bool t9;
        private bool tRL;
        private bool tVL;

        public bool T0
        {
            get
            {
                return this.t0;
            }
            set
            {
                try
                {
                    if (this.t0 != value)
                        this.t0 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T0 :" + ex.Message);
                }
            }
        }

        public bool T1
        {
            get
            {
                return this.t1;
            }
            set
            {
                try
                {
                    if (this.t1 != value)
                        this.t1 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T1 :" + ex.Message);
                }
            }
        }

        public bool T10
        {
            get
            {
                return this.t10;
            }
            set
            {
                try
                {
                    if (this.t10 != value)
                        this.t10 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T10 :" + ex.Message);
                }
            }
        }

        public bool T11
        {
            get
            {
                return this.t11;
            }
            set
            {
                try
                {
                    if (this.t11 != value)
                        this.t11 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T11 :" + ex.Message);
                }
            }
        }

        public bool T12
        {
            get
            {
                return this.t12;
            }
            set
            {
                try
                {
                    if (this.t12 != value)
                        this.t12 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T12 :" + ex.Message);
                }
            }
        }

        public bool T13
        {
            get
            {
                return this.t13;
            }
            set
            {
                try
                {
                    if (this.t13 != value)
                        this.t13 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T13 :" + ex.Message);
                }
            }
        }

        public bool T14
        {
            get
            {
                return this.t14;
            }
            set
            {
                try
                {
                    if (this.t14 != value)
                        this.t14 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T14 :" + ex.Message);
                }
            }
        }

        public bool T15
        {
            get
            {
                return this.t15;
            }
            set
            {
                try
                {
                    if (this.t15 != value)
                        this.t15 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T15 :" + ex.Message);
                }
            }
        }

        public bool T1Soll
        {
            get
            {
                return this.t1Soll;
            }
            set
            {
                try
                {
                    if (this.t1Soll != value)
                        this.t1Soll = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T1Soll :" + ex.Message);
                }
            }
        }

        public bool T2
        {
            get
            {
                return this.t2;
            }
            set
            {
                try
                {
                    if (this.t2 != value)
                        this.t2 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T2 :" + ex.Message);
                }
            }
        }

        public bool T2Soll
        {
            get
            {
                return this.t2Soll;
            }
            set
            {
                try
                {
                    if (this.t2Soll != value)
                        this.t2Soll = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T2Soll :" + ex.Message);
                }
            }
        }

        public bool T3
        {
            get
            {
                return this.t3;
            }
            set
            {
                try
                {
                    if (this.t3 != value)
                        this.t3 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T3 :" + ex.Message);
                }
            }
        }

        public bool T3Soll
        {
            get
            {
                return this.t3Soll;
            }
            set
            {
                try
                {
                    if (this.t3Soll != value)
                        this.t3Soll = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T3Soll :" + ex.Message);
                }
            }
        }

        public bool T4
        {
            get
            {
                return this.t4;
            }
            set
            {
                try
                {
                    if (this.t4 != value)
                        this.t4 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T4 :" + ex.Message);
                }
            }
        }

        public bool T5
        {
            get
            {
                return this.t5;
            }
            set
            {
                try
                {
                    if (this.t5 != value)
                        this.t5 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T5 :" + ex.Message);
                }
            }
        }

        public bool T6
        {
            get
            {
                return this.t6;
            }
            set
            {
                try
                {
                    if (this.t6 != value)
                        this.t6 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T6 :" + ex.Message);
                }
            }
        }

        public bool T7
        {
            get
            {
                return this.t7;
            }
            set
            {
                try
                {
                    if (this.t7 != value)
                        this.t7 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T7 :" + ex.Message);
                }
            }
        }

        public bool T8
        {
            get
            {
                return this.t8;
            }
            set
            {
                try
                {
                    if (this.t8 != value)
                        this.t8 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T8 :" + ex.Message);
                }
            }
        }

        public bool T9
        {
            get
            {
                return this.t9;
            }
            set
            {
                try
                {
                    if (this.t9 != value)
                        this.t9 = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.T9 :" + ex.Message);
                }
            }
        }

        public bool TRL
        {
            get
            {
                return this.tRL;
            }
            set
            {
                try
                {
                    if (this.tRL != value)
                        this.tRL = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.TRL :" + ex.Message);
                }
            }
        }

        public bool TVL
        {
            get
            {
                return this.tVL;
            }
            set
            {
                try
                {
                    if (this.tVL != value)
                        this.tVL = value;
                }
                catch (Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in Data24ShowStates.set.TVL :" + ex.Message);
                }
            }
        }
    }//class

    /// <summary>
    /// Holds all records of one 24-hour read together with the local time at which this object was
    /// built.
    /// </summary>
    public class Data24h
    {
        /// <summary>
        /// Set from DateTime.Now in both constructors, so it records when parsing happened, not a
        /// time carried in the data.
        /// </summary>
        DateTime ReadTime;
        List<Data24hLine> dataList;

        /// <summary>
        /// Takes the records from a datagram whose command is a CommandData24, building one
        /// Data24hLine per entry of cmd.data in order.
        /// </summary>
        public Data24h(DatagramValid adg)
        {
            try
            {
                // For any other command type the as-cast yields null and the foreach throws; the
                // error is reported, and DataList stays the empty list created on the next line.
                CommandData24 cmd = adg.Command as CommandData24;
                dataList = new List<Data24hLine>();
                ReadTime = DateTime.Now;
                foreach (CommandData24one c in cmd.data)
                {
                    Data24hLine line = new Data24hLine(c);
                    dataList.Add(line);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in Data24h.Data24h :" + ex.Message);
            }
        }

        /// <summary>
        /// Walks a raw buffer from offset 8, building one record per pass.
        /// </summary>
        public Data24h(CymeRoCmd aCmd)
        {
            try
            {
                dataList = new List<Data24hLine>();
                ReadTime = DateTime.Now;
                // The position is reset unconditionally, so where the buffer stood before the call
                // does not matter.
                aCmd.Position = 8;
                // 26 is the marker byte plus the 25 record bytes, so every record attempted has a
                // full tail. A pass that meets a byte other than 0xff still adds a Data24hLine
                // whose lists are null, and it advances by one byte, so DataList can contain such
                // empty entries.
                while (((aCmd.Length) - aCmd.Position) >= 26)
                {
                    Data24hLine line = new Data24hLine(aCmd);
                    dataList.Add(line);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in Data24h.Data24h :" + ex.Message);
            }
        }

        /// <summary>
        /// The setter replaces the whole list but leaves ReadTime unchanged.
        /// </summary>
        public List<Data24hLine> DataList
        {
            get { return dataList; }
            set { dataList = value; }
        }
    }//class
} //namespace
