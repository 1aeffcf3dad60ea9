using System;
using System.Text;
using System.IO;

using NorneLor.Common;
using NorneLor.Diagnose;

namespace AlbeVex 
{
  //====================================================================
  //                     CymeRoCmd Class
  //====================================================================

  public class CymeRoCmd : TypeMemoryStream
    {
    #region Private-Members
    private bool completed;
    private DateTime timeStamp;
    /// <summary>
    /// Nachricht die bei der Validierung der Daten im Kommando aufgetreten ist.
    /// </summary>
    private string validationMsg;
    #endregion

    #region Constructors
    public CymeRoCmd(): base()
      {
      try
        {
        timeStamp = DateTime.Now;
        completed = false;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.CymeRoCmd :" + e.Message);
        }
      }

    public CymeRoCmd(byte[] buffer) : base(buffer)
      {
      try
        {
        completed = false;
        timeStamp = DateTime.Now;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.CymeRoCmd :" + e.Message);
        }
      }
    #endregion
    #region Methoden

    
    /// <summary>
    /// Modifies the command so that is is a valid CymeRo-Command 
    /// </summary>
    public void DoComplete()
      {
      try
        {
        // Running twice would add a second checksum and end mark, so later calls return without
        // change.
        if (completed)
          return;
        // The flag is set before the work, so a failure below still blocks any further completion
        // attempt.
        completed = true;
        // als erstes wird der gefüllte Datenstrom geprüft
        // welchen Inhalt hat der Stream
        // ObekoTemp-Format ist Big-Endian 
        // MsgStart(2), MsgLen(2), Destination(1), Source(1), Indicator(1), Cmd(1)  Nutzdaten , CheckSum(2) ,MsgEnd (2)
        // 0xFFFF, xx, xx, xx, xx, xx, Nutzdaten <MsgEnd-8> , xx, xx , 0xFEFE;

        // message start
        this.Position = 0;
        // Overwrites the first two bytes, so the caller must have reserved the eight header bytes
        // before the payload.
        WriteWord(0xFFFF);

        // sum of all bytes from position 4
        this.Position = 4;
        ushort chkSum = 0;
        // The ushort sum wraps modulo 65536.
        while (this.Position < this.Length)
          chkSum += Convert.ToUInt16(this.ReadByte());
        // The checksum is stored big-endian, which is why the CheckSum getter swaps it back.
        WriteWord(SwapWord(chkSum));

        // Begrenzungsfeld
        WriteWord(0xFEFE);

        // finale msg länge ergänzen
        MsgLen = Convert.ToUInt16(this.Length - 8);
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.DoComplete :" + e.Message);
        }
      }
    

    /// <summary>
    /// Baut den Inhalt des Kommandos in einen String um, um ihn anzuzeigen.
    /// </summary>
    /// <returns></returns>
    public string MyToString()
      {
      try
        {
        string rc;
        rc = "Sender=" + Source.ToString() + ";";
        rc = rc + " Receiver=" + Destination.ToString() + "; ";
        rc = rc + Indicator.ToString() + "-" + Cmd.ToString();
        return rc;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.MyToString :" + e.Message);
        return string.Empty;
        }
      }

    /// <summary>
    /// Wandelt den ushort-Wert von big-endian nach litte-endian um und umgekehrt.
    /// Dazu werden die beiden enthaltenen Bytes des Arguments vertauscht
    /// Es wird ein ushort zurückgeliefert.
    /// </summary>
    /// <param name="aValue"></param>
    /// <returns></returns>
    public ushort SwapWord(ushort aValue)
      {
      try
        {
        // BitConverter uses machine byte order, so swapping the two bytes turns a big-endian word
        // into the host value and back on little-endian machines.
        byte[] msg = BitConverter.GetBytes(aValue);
        byte temp = msg[0];
        msg[0] = msg[1];
        msg[1] = temp;
        return BitConverter.ToUInt16(msg, 0);
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.SwapWord :" + e.Message);
        return 0;
        }
      }
    /// <summary>
    /// Same swap as SwapWord, but the result is read as a two's-complement short, so 0xFFF6 becomes
    /// -10.
    /// </summary>
    public short SwapWordSigned(ushort aValue)
      {
      try
        {
        byte[] msg = BitConverter.GetBytes(aValue);
        byte temp = msg[0];
        msg[0] = msg[1];
        msg[1] = temp;
        return BitConverter.ToInt16(msg, 0);
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.SwapWordSigned :" + e.Message);
        return 0;
        }
      }

    /// <summary>
    /// Es werden die in der CymeRo-Spezifikation geforderten Kriterien auf Einhaltung überprüft.
    /// Rückgabe = true, wenn alle Kriterien erfüllt sind.
    /// </summary>
    /// <returns></returns>
    public bool Verify()
      {
      try
        {
        // Each failure replaces this text instead of appending to it, so only the first failed
        // check is reported.
        validationMsg = "Validation Errors:";

        // MsgStart is read without a swap; both marks read the same in either byte order.
        if (MsgStart != 0xFFFF)
          {
          validationMsg = string.Format(" wrong MsgStart={0:X} not 0xFFFF", MsgStart);
          return false;
          }
        if (MsgEnd != 0xFEFE)
          {
          validationMsg = string.Format(" wrong MsgEnd: {0:X} not 0xFEFE", MsgEnd);
          return false;
          }
        if (MsgLen != this.Length - 8)
          {
          // The labels are the other way round from the arguments: IST shows the computed length
          // and SOLL the stored field.
          validationMsg = string.Format(" wrong MsgLen! IST={0:X}; SOLL={1:X}", (this.Length - 8), MsgLen);
          return false;
          }
        // Anm.: Die Checksumme wird moduloisch berechnet (sie schlaeft ueber den gueltigen ushort-Wertebereich hinaus
        this.Position = 4;
        ushort csum = 0;
        // vom Anfang des Blocks 4 Bytes ueberspringen
        // bis vor die letzten 4 Bytes (2 Bytes CheckSumme + 2 Bytes MsgEnd)
        for (int i = 4; i < this.Length - 4; i++)
          csum += Convert.ToUInt16(this.ReadByte());

        if (csum != CheckSum)
          {
          validationMsg = string.Format(" wrong Checksum! IST={0:X} SOLL={1:X}",csum,CheckSum);
          return false;
          }
        validationMsg = "Validation OK";
        return true;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.Verify :" + e.Message);
        return false;
        }
      }

    #endregion
    #region Properties
    /// <summary>
    /// Prüfsumme über den Bereich von Destination bis CmdData
    /// wobei Message-Start und Checksumme nicht berücksichtigt werden
    /// </summary>
    public ushort CheckSum
      {
      get
        {
        // The checksum occupies the four bytes before the end, immediately ahead of the two-byte
        // end mark.
        Position = Length - 4;
        return SwapWord(ReadWord());
        }
      }

    /// <summary>
    /// Demultiplexen
    /// erlaubt das Lesen und Setzen des Kommandos interpretiert als enum CmdNo
    /// </summary>
    public CmdNo Cmd
      {
      get
        {
        // Byte 7 holds the command code; codes not in the switch map to Unknown.
        this.Position = 7;
        switch (this.ReadByte())
          {
          case 0x01:
            return CmdNo.ScanNw;
          case 0x05:
            return CmdNo.Token;
          case 0x64:
            return CmdNo.DataCymeRo;
          case 0x6E:
            return CmdNo.DataCymeRo24;
          case 0x78:
            return CmdNo.ParamDefCymeRo;
          case 0x79:
            return CmdNo.ParamCymeRoRd;
          case 0x7A:
            return CmdNo.ParamCymeRoWr;
          default:
            return CmdNo.Unknown;
          }
        }
      set
        {
        try
          {
          // SetPosition is used for writing rather than setting Position, as in all setters here.
          SetPosition(7);
          switch (value)
            {

            case CmdNo.ScanNw:
              WriteByte(0x01);
              break;
            case CmdNo.Token:
              WriteByte(0x05);
              break;
            case CmdNo.DataCymeRo:
              WriteByte(0x64);
              break;
            case CmdNo.DataCymeRo24:
              WriteByte(0x6E);
              break;
            case CmdNo.ParamDefCymeRo:
              WriteByte(0x78);
              break;
            case CmdNo.ParamCymeRoRd:
              WriteByte(0x79);
              break;
            case CmdNo.ParamCymeRoWr:
              WriteByte(0x7A);
              break;
            default:
              FileDiagnose.Instance.ReportError("CymeRoCmd.set.Cmd: Unknown Command!");
              break;
            }
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.set.Cmd :" + e.Message);
          }
        }
      }

    /// <summary>
    /// Demultiplexen
    /// erlaubt das Lesen und Setzen der Destination
    /// </summary>
    public byte Destination
      {
      get
        {
        // Header layout: 0 start mark, 2 length, 4 destination, 5 source, 6 indicator, 7 command.
        this.Position = 4;
        return Convert.ToByte(this.ReadByte());
        }
      set
        {
        try
          {
          SetPosition(4);
          this.WriteByte(value);
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.set.Destination :" + e.Message);
          }
        }
      }

    /// <summary>
    /// Demultiplexen
    /// erlaubt das Lesen und Setzen des Indicators interpretiert als enum CmdIndicator
    /// </summary>
    public CmdIndicator Indicator
      {
      get
        {
        this.Position = 6;
        switch (this.ReadByte())
          {
          case 0:
            return CmdIndicator.Data;
          case 1:
            return CmdIndicator.CmdReq;
          case 2:
            return CmdIndicator.Answer;
          case 3:
            return CmdIndicator.Offer;
          // Any indicator code other than 0 to 3 is reported as Error.
          default:
            return CmdIndicator.Error;
          }
        }

      set
        {
        try
          {
          SetPosition(6);
          switch (value)
            {
            case CmdIndicator.Data:
              WriteByte(0x00);
              break;
            case CmdIndicator.CmdReq:
              WriteByte(0x01);
              break;
            case CmdIndicator.Answer:
              WriteByte(0x02);
              break;
            case CmdIndicator.Offer:
              WriteByte(0x03);
              break;
            // An unknown value writes nothing, so the byte at position 6 stays as before.
            default:
              FileDiagnose.Instance.ReportError("CymeRoCmd.set.Indicator: Unknown Indicator");
              break;
            }
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.set.Indicator :" + e.Message);
          }
        }
      }

    /// <summary>
    /// Messageende-Kennung
    /// </summary>
    /// <returns></returns>
    public ushort MsgEnd
      {
      get
        {
        this.Position = this.Length - 2;
        return this.ReadWord();
        }
      }

    /// <summary>
    /// Demultiplexen
    /// erlaubt das Lesen und Setzen der MsgLen
    /// </summary>
    public ushort MsgLen
      {
      get
        {
        this.Position = 2;
        // The length is stored big-endian and swapped on both read and write.
        return SwapWord(ReadWord());
        }
      set
        {
        try
          {
          SetPosition(2);
          WriteWord(SwapWord(value));
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.set.MsgLen :" + e.Message);
          }
        }
      }

    /// <summary>
    /// Messagestart-Kennung
    /// </summary>
    public ushort MsgStart
      {
      get
        {
        this.Position = 0;
        return this.ReadWord();
        }
      }

    /// <summary>
    /// Demultiplexen
    /// erlaubt das Lesen und Setzen der Source
    /// </summary>
    public byte Source
      {
      get
        {
        this.Position = 5;
        return Convert.ToByte(this.ReadByte());
        }
      set
        {
        try
          {
          SetPosition(5);
          this.WriteByte(value);
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.set.Source :" + e.Message);
          }
        }
      }

    /// <summary>
    /// zeigt den Erstellungszeitpunkt an
    /// advisable bei der Übertragung der Daten zur Seite und bei eigener Prüfung auf Aktualität des Kommandos
    /// </summary>
    public DateTime TimeStamp
      {
      get
        {
        return timeStamp;
        }
      }

    public string ValidationMsg
      {
      get { return validationMsg; }
      set
        {
        try
          {
          if (validationMsg != value)
            validationMsg = value;
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in CymeRoCmd.set.ValidationMsg :" + e.Message);
          }
        }
      }

    #endregion
    }

}
