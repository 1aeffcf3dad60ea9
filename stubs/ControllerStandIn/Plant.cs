// Stand-in for the heating controller: the plant behind it. It holds the 551 parameters (the
// program's own Parameter class), works out temperatures and outputs over time from them, logs a
// record every Parameter[478] seconds and packs live data (97 bytes) and 24-hour records (FF + 26
// bytes, newest first) as ActualData.Update and Data24hLine read them.
// Outputs: A1-A3 circuit pumps, A4 burner, A5 hot-water charge pump. Sensors: T1 outside,
// T2-T4 circuits, T5 hot-water tank, T6-T16 spare sensors following the outside temperature.
using System;
using System.Collections.Generic;
using AlbeVex;

namespace ControllerStandIn
{
  public class Plant
  {
    const int cMaxRecords = 1440;
    public Parameter Parameter = new Parameter();
    double[] t = new double[16];
    double[] tsoll = new double[3];
    bool[] outputs = new bool[16];
    double tvl = 20, trl = 20, flow, power, energyDay, energyTotal;
    List<byte[]> records = new List<byte[]>();
    DateTime last, lastRecord;

    /// <summary>
    /// Starts from default parameters and runs the last hour, so an hour of records is logged.
    /// </summary>
    public Plant(DateTime now)
    {
      Parameter[478] = 60;            // logging interval [s]
      for (int k = 0; k < 3; k++)
        Parameter[81 + k] = 3;        // circuits always on
      Parameter[138] = 3;             // boiler: hot water + heating
      for (int i = 0; i < 16; i++)
        t[i] = 15;
      last = lastRecord = now.AddHours(-1);
      for (DateTime s = last; s < now; s = s.AddSeconds(5))
        Step(s);
    }

    public void Step(DateTime now)
    {
      double dt = (now - last).TotalSeconds;
      if (now.Date != last.Date)
        energyDay = 0;
      last = now;
      t[0] = 5 + 5 * Math.Sin(2 * Math.PI * now.TimeOfDay.TotalSeconds / 3600);
      bool day = now.Hour >= 6 && now.Hour < 22;
      int pumps = 0;
      for (int k = 0; k < 3; k++)
      {
        int offset = Parameter[(day ? 91 : 96) + k];
        tsoll[k] = Parameter[81 + k] == 0 ? 0 : 20 + (offset < 128 ? offset : offset - 256);
        if (t[1 + k] < tsoll[k] - 0.5)
          outputs[k] = true;
        else if (t[1 + k] > tsoll[k] + 0.5)
          outputs[k] = false;
        if (outputs[k])
          pumps++;
        t[1 + k] += ((outputs[k] ? tvl : t[0]) - t[1 + k]) * 0.002 * dt;
      }
      int boiler = Parameter[138];
      if ((boiler != 2 && boiler != 3) || t[4] > 55)
        outputs[4] = false;
      else if (t[4] < 45)
        outputs[4] = true;
      t[4] += ((outputs[4] ? tvl : 15) - t[4]) * 0.001 * dt;
      for (int i = 5; i < 16; i++)
        t[i] = t[0] + i;
      outputs[3] = pumps > 0 || outputs[4];
      tvl += ((outputs[3] ? 70 : t[4]) - tvl) * 0.01 * dt;
      trl += ((pumps > 0 ? tvl - 10 : tvl - 2) - trl) * 0.02 * dt;
      flow = 4.5 * (pumps + (outputs[4] ? 1 : 0));
      power = Math.Max(0, flow / 60 * 4.19 * (tvl - trl));
      energyDay += power * dt / 3600;
      energyTotal += power * dt / 3600;
      if ((now - lastRecord).TotalSeconds >= Math.Max(1, Parameter[478]))
      {
        records.Insert(0, GetRecord());
        if (records.Count > cMaxRecords)
          records.RemoveAt(cMaxRecords);
        lastRecord = now;
      }
    }

    /// <summary>
    /// Live data, 97 bytes: hhmm, outputs 1-8, 9-16, T1-16, Tsoll1-3, Tvl, Trl, DT (x10), flow,
    /// power, energy of the day and in all, status words (parameters 40-59), heat capacity.
    /// </summary>
    public byte[] GetActualData(DateTime now)
    {
      List<byte> b = new List<byte>();
      AddWord(b, now.Hour * 100 + now.Minute);
      b.Add(OutputByte(0));
      b.Add(OutputByte(8));
      foreach (double v in t)
        AddWord(b, v * 10);
      foreach (double v in tsoll)
        AddWord(b, v * 10);
      AddWord(b, tvl * 10);
      AddWord(b, trl * 10);
      AddWord(b, (tvl - trl) * 10);
      AddWord(b, flow * 10);
      AddWord(b, power * 100);
      AddWord(b, energyDay * 10);
      AddWord(b, energyTotal * 100 % 65536);
      for (int i = 40; i < 60; i++)
        AddWord(b, Parameter[i]);
      b.Add(42);                      // spec. heat capacity of water, 4.2 kJ/kgK
      return b.ToArray();
    }

    /// <summary>
    /// The logged records, newest first.
    /// </summary>
    public byte[] GetData24h()
    {
      List<byte> b = new List<byte>();
      foreach (byte[] r in records)
        b.AddRange(r);
      return b.ToArray();
    }

    byte[] GetRecord()
    {
      List<byte> b = new List<byte>();
      b.Add(0xFF);
      b.Add((byte)Math.Min(255, Math.Round(flow)));
      b.Add(ToSByte(trl));
      b.Add(ToSByte(tvl));
      b.Add(0);
      b.Add(OutputByte(8));
      b.Add(OutputByte(0));
      for (int k = 2; k >= 0; k--)
        b.Add(ToSByte(tsoll[k]));
      for (int i = 15; i >= 0; i--)
        b.Add(ToSByte(t[i]));
      return b.ToArray();
    }

    /// <summary>
    /// Bit 7 is output first+1, bit 0 output first+8.
    /// </summary>
    byte OutputByte(int first)
    {
      int b = 0;
      for (int i = 0; i < 8; i++)
        if (outputs[first + i])
          b |= 0x80 >> i;
      return (byte)b;
    }

    static void AddWord(List<byte> b, double v)
    {
      int w = (int)Math.Round(v) & 0xFFFF;
      b.Add((byte)(w >> 8));
      b.Add((byte)w);
    }

    static byte ToSByte(double v)
    {
      return (byte)(sbyte)Math.Max(-128, Math.Min(127, Math.Round(v)));
    }
  }
}
