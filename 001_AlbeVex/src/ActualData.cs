using System;
using System.Collections.Generic; 
using System.Collections;


using NorneLor.Diagnose;


namespace AlbeVex 
{
  /// <summary>
  /// Aktuelle Daten
  /// Messwerte 
  /// </summary>
  public class ActualData
    {
    /// <summary>
    /// Bit i holds output i+1; both Update methods fill them most significant bit first, so bit
    /// 0x80 of the first output byte lands in index 0.
    /// </summary>
    private BitArray ausgaenge; // 16 Ausgaenge
    private List<double> temperaturen;

 
 
    /// <summary>
    /// Sized to 60 entries, but the Update methods only ever write indices 40 to 59; indices 0 to
    /// 39 stay at the zero set in the constructor.
    /// </summary>
    private List<ushort> status;
    private double tsoll1;
    private double tsoll2;
    private double tsoll3;
    private double tvl;
    private double trl;
    private double dT;
    private double dFL;
    private double leistung;
    private double leistungTag;
    private double leistungGesamt;
    private double spezWaermekap;

    /// <summary>
    /// Built from an hhmm word, so 1215 gives 12 hours 15 minutes; a minute part above 59 carries
    /// into the hour through TimeSpan.
    /// </summary>
    TimeSpan uhrzeit;

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <returns>nothing</returns>
    public ActualData()
      {
      // Lists are filled to their full length here because both Update methods assign by index and
      // would throw on an empty list.
      try
        {
        ausgaenge = new BitArray(16);
        temperaturen = new List<double>();
        for (int i = 0; i < 16; i++)
          temperaturen.Add(0.0);
        status = new List<ushort>();
        for (int i = 0; i < 60; i++)
          status.Add(0);
       }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in ActualData.ActualData :" + e.Message);
        }
      }

    /// <summary>
    /// Returns a fresh zeroed 97-byte array (the length Update reads) on every call and does not
    /// reflect any of the stored readings.
    /// </summary>
    public byte[] GetBuffer()
      {
      byte[] Buffer = new byte[97];
      return Buffer;
      }


    /// <summary>
    /// Aktuelle Daten aus einem Datagram empfangen
    /// für den HW-Adapter
    /// </summary>
    /// <param name="aDg"></param>
    /// <returns></returns>
    public void Update(ref DatagramValid aDg)
      {
      try
        {
        // If the command is not a CommandCurrentData, aCmd is null and the first access throws;
        // the catch only logs it and leaves earlier values untouched.
        CommandCurrentData aCmd = aDg.Command as CommandCurrentData;

        // Uhrzeit
        //  00.00 Uhr wird als 00 Uhr und 00 Minuten übertragen
        //  12.15 Uhr wird als 12 Uhr und 15 Minuten übertragen
        //  23.59 Uhr wird als 23 Uhr und 59 Minuten übertragen
        ushort t = aCmd.TimeValue;
        // Integer division splits hhmm: 2359 / 100 = 23 hours, 2359 - 2300 = 59 minutes.
        int hrs = t / 100;
        int min = t - hrs * 100;
        uhrzeit = new TimeSpan(hrs, min, 0);

        // Ausgaenge 1-8
        int checkBit = 128;
        // The mask starts at 128, so bit 7 of the byte becomes output 1 and bit 0 becomes output
        // 8.
        byte ein = aCmd.Output1_8;
        for (int i = 0; i < 8; i++)
          {
          ausgaenge[i] = ((ein & checkBit) > 0);
          checkBit >>= 1;
          }
        // Ausgaenge 9-16
        checkBit = 128;
        ein = aCmd.Output9_16;
        for (int i = 8; i < 16; i++)
          {
          ausgaenge[i] = ((ein & checkBit) > 0);
          checkBit >>= 1;
          }

        // Aktuelle Temperaturen
        // Summenfühler Vor-/Rücklauf
        // Speichertemperaturen
        for (int i = 0; i < 16; i++)
          {
          // Werte mit Nachkommastelle als Faktor 10 übertragen
          temperaturen[i] = (double)(aCmd.T[i] / 10.0);
          }

        // Aktuelle Werte:
        // Soll-/Istwerte
        tsoll1 = (double)(aCmd.T_Desired[0] / 10.0);
        // All temperatures use the tenth-degree scale, for example a raw 215 becomes 21.5.
        tsoll2 = (double)(aCmd.T_Desired[1] / 10.0);
        tsoll3 = (double)(aCmd.T_Desired[2] / 10.0);
        tvl = (double)(aCmd.Tvl / 10.0);
        trl = (double)(aCmd.Trl / 10.0);

        // Temperaturdifferenz wird einmal pro Minute an die Applikation gemeldet.
        dT = (double)(aCmd.DT / 10.0);

        // erfasste Energiemenge in „Mikrokilowatt“ = µkW. 
        // für DT25: 0 bis 6553 * 15µkW = 0 bis 0.0983kW (ab S/W-Version B1-03)

        dFL = (double)(aCmd.DFL / 10.0);

        // aktuell erfasste Leistung in Kilowatt. Beispiele:
        // 0 Watt: 0,
        // 200 Watt: 66,
        // 700 Watt: 133,
        // 1200 Watt: 200,
        // 20 kW: 6666
        leistung = (double)(aCmd.P / 100.0);

        // erfasste Tagesenergiemenge in Wattstunden
        leistungTag = (double)(aCmd.Tag / 10.0);
        // von Inbetriebnahme gesamterfasste Energie
        leistungGesamt = (double)(aCmd.Ges / 100.0);

        // Statusliste für  Rücklauftemperatur-Begrenzung in [%]
        for (int i = 40; i < 60; i++)
          status[i] = (ushort)(aCmd.Status[i - 40]);

        // A raw value of 42 gives 4.2.
        spezWaermekap = (double)(aCmd.EEM /10.0);

        }
      catch (Exception e)
        {
        // A failure part way through leaves a mix of new and old values; nothing marks the object
        // as stale.
        FileDiagnose.Instance.ReportError("Exception in ActualData.Update :" + e.Message);
        }
      }

    /// <summary>
    /// Aktuelle Daten aus einem Kommando empfangen
    /// für Bootloader oder zum empfang von einer Datei
    /// </summary>
    /// <param name="aCmd"></param>
    /// <returns></returns>
    public void Update(ref CymeRoCmd aCmd)
      {
      try
        {
        // an den Beginn der Daten
        // Message-Start (2 Bytes), Message-Länge (2 Bytes), Destination (1 Byte), Source(1 Byte), Message-Indicator(1 Byte) , Message-Type(1 Byte)
        aCmd.Position = 8;

        // Uhrzeit
        ushort h = aCmd.SwapWord(aCmd.ReadWord());
        int hrs = h / 100;
        int min = h - hrs * 100;
        uhrzeit = new TimeSpan(hrs, min, 0);

        // Ausgaenge 1-8
        int checkBit = 128;
        // ReadByte returns -1 at end of stream, which makes Convert.ToByte throw and ends the
        // update in the catch.
        byte ein = Convert.ToByte(aCmd.ReadByte());
        for (int i = 0; i < 8; i++)
          {
          ausgaenge[i] = ((ein & checkBit) > 0);
          checkBit >>= 1;
          }
        // Ausgaenge 9-16
        checkBit = 128;
        ein = Convert.ToByte(aCmd.ReadByte());
        for (int i = 8; i < 16; i++)
          {
          ausgaenge[i] = ((ein & checkBit) > 0);
          checkBit >>= 1;
          }

        // Aktuelle Temperaturen
        // Summenfühler Vor-/Rücklauf
        // Speichertemperaturen
        for (int i = 0; i < 16; i++)
          {
          // Werte mit Nachkommastelle als Faktor 10 übertragen
          temperaturen[i] = (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);
          }
        // Aktuelle Werte:
        // Soll-/Istwerte
        tsoll1 =  (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);
        tsoll2 =  (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);
        tsoll3 =  (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);
        tvl =     (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);
        trl =     (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);

        // Temperaturdifferenz wird einmal pro Minute an die Applikation gemeldet.
        dT =      (double)(aCmd.SwapWordSigned(aCmd.ReadWord()) / 10.0);

        // erfasste Energiemenge in „Mikrokilowatt“ = µkW. 
        // für DT25: 0 bis 6553 * 15µkW = 0 bis 0.0983kW (ab S/W-Version B1-03)
        dFL = (double)(aCmd.SwapWord(aCmd.ReadWord()) / 10.0);

        // aktuell erfasste Leistung in Kilowatt. Beispiele:
        // 0 Watt: 0,
        // 200 Watt: 66,
        // 700 Watt: 133,
        // 1200 Watt: 200,
        // 20 kW: 6666
        leistung = (double)(aCmd.SwapWord(aCmd.ReadWord()) / 100.0);

        // erfasste Tagesenergiemenge in Wattstunden
        leistungTag = (double)(aCmd.SwapWord(aCmd.ReadWord()) / 10.0);
        // von Inbetriebnahme gesamterfasste Energie
        leistungGesamt = (double)(aCmd.SwapWord(aCmd.ReadWord()) / 100.0);

        // Statusliste für  Rücklauftemperatur-Begrenzung in [%]
        for (int i = 40; i < 60; i++)
          status[i] = aCmd.SwapWord(aCmd.ReadWord());

        // spezifische Wärmekapaz
        spezWaermekap = ((double)aCmd.ReadByte() / 10.0);
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in ActualData.Update :" + e.Message);
        }
      }

    #region Properties
      public BitArray Ausgaenge
        {
        get { return ausgaenge; }
        }

      public double DFL
        {
        get { return dFL; }
        }

      public double DT
        {
        get { return dT; }
        }

      public double Leistung
        {
        get { return leistung; }
        }

      public double LeistungGesamt
        {
        get { return leistungGesamt; }
        }

      public double LeistungTag
        {
        get { return leistungTag; }
        }

      public double SpezWaermekap
        {
        get { return spezWaermekap; }
        }

      public List<ushort> Status
        {
        get { return status; }
        }

      public List<double> Temperaturen
        {
        get { return temperaturen; }
        }

      public double Trl
        {
        get { return trl; }
        }

      public double Tsoll1
        {
        get { return tsoll1; }
        }

      public double Tsoll2
        {
        get { return tsoll2; }
        }

      public double Tsoll3
        {
        get { return tsoll3; }
        }

      public double Tvl
        {
        get { return tvl; }
        }

      public TimeSpan Uhrzeit
        {
        get { return uhrzeit; }
        }
      #endregion


    } // ActualData

}
