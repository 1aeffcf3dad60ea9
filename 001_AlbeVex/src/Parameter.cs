/*
 * Holds the 551 CymeRo parameters, indexed 0..550: indices 0..79 are 16-bit words and 80..550 are
 * bytes. Update fills every slot at once, either from a DatagramValid whose Command is a
 * CommandParameterRd or from a raw CymeRoCmd read in big-endian order. The indexer reads or writes
 * one slot, and Buffer writes all slots back out in the same layout. Every access takes a Monitor
 * lock on the instance, and the Updated flag is set only after an Update has filled all slots.
 */
using System;
using System.Collections.Generic; 

using NorneLor.Diagnose;

namespace AlbeVex 
{
  /// <summary>
  /// Universelle Parameterklasse
  /// enthaelt alle CymeRo-Parameter
  /// Parameterindizes sind von 0...550
  /// </summary>
  public class Parameter
    {
    #region Definitions
    /// <summary>
    /// Count of parameter slots; the loops below use the literal bound 550, which equals
    /// ParameterCnt - 1.
    /// </summary>
    public static ushort ParameterCnt = 551;
    #endregion

    /// <summary>
    /// Byte parameters 80..550, each stored at its index minus 80, giving 471 entries.
    /// </summary>
    List<byte> ByteArray;
    /// <summary>
    /// Word parameters 0..79, each stored at its own index.
    /// </summary>
    List<ushort> WordArray;
    /// <summary>
    /// Maps a parameter index to a Type; filled only by InitDicParamConvert.
    /// </summary>
    Dictionary<int, Type> dicParamConvert;

    /// <summary>
    /// Becomes true when an Update loop finishes; callers can read and reset it through Updated.
    /// </summary>
    bool updated;

    public Parameter()
      {
      try
        {
        WordArray = new List<ushort>();
        ByteArray = new List<byte>();

        #region Dictionary fuer Parameterkonvertierung
        dicParamConvert = new Dictionary<int, Type>();
        InitDicParamConvert();
        #endregion
        // Pre-sizes both lists so that indexed assignment in Update and in the indexer never needs
        // to grow them; the split at 80 must match those methods.
        for (int i = 0; i <= 550; i++)
          if (i < 80)
            WordArray.Add(0);
          else
            ByteArray.Add(0);
        updated = false;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in Parameter.Parameter :" + e.Message);
        }
      }


    #region Dictionary fuer Parameterkonvertierung
    private void InitDicParamConvert()
      {
      // Marks ten indices from the byte range as sbyte.
      dicParamConvert[91] = typeof(sbyte);
      dicParamConvert[92] = typeof(sbyte);
      dicParamConvert[93] = typeof(sbyte);
      dicParamConvert[96] = typeof(sbyte);
      dicParamConvert[97] = typeof(sbyte);
      dicParamConvert[98] = typeof(sbyte);
      dicParamConvert[152] = typeof(sbyte);
      dicParamConvert[162] = typeof(sbyte);
      dicParamConvert[172] = typeof(sbyte);
      dicParamConvert[196] = typeof(sbyte);

      }
    #endregion

    #region Locking Mechanism
    // locking mechanism for thread safe access to the parameters
    protected void Lock()
      {
      try
        {
        // The Monitor lock is reentrant, so a thread that already holds it can lock again; each
        // Lock needs a matching UnLock.
        System.Threading.Monitor.Enter(this);
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in Parameter.Lock :" + e.Message);
        }
      }

    protected void UnLock()
      {
      try
        {
        System.Threading.Monitor.Exit(this);
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in Parameter.UnLock :" + e.Message);
        }
      }
    #endregion

    #region Update
    /// <summary>
    /// update parameters from received Datagram
    /// </summary>
    /// <param name="aDg"></param>
    /// <returns></returns>
    public void Update(ref DatagramValid aDg)
      {
      Lock();
      try
        {
        for (int i = 0; i <= 550; i++)
          if (i < 80)
            {
            // If Command is not a CommandParameterRd, the cast yields null and this line throws at
            // i=0, so no entry changes, the error is reported and updated stays false.
            WordArray[i] = (aDg.Command as CommandParameterRd).ParameterWord[i];
            }
          else
            ByteArray[i - 80] = (aDg.Command as CommandParameterRd).ParameterByte[i - 80];

        updated = true;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in Parameter.Update :" + e.Message);
        }

      finally
        {
        UnLock();
        }


      }

    /// <summary>
    /// update parameters from received CymeRo Command
    /// </summary>
    /// <param name="aCmd"></param>
    /// <returns></returns>
    public void Update(ref CymeRoCmd aCmd)
      {
      Lock();
      try
        {
        // an den Beginn der Parameter
        aCmd.Position = 8;
        // Reading starts after the 8-byte header: 80 byte-swapped words (160 bytes), then 471
        // single bytes, 631 bytes in all. If a read fails partway, earlier entries keep their new
        // values and updated is not set.
        for (int i = 0; i <= 550; i++)
          if (i < 80)
            {
            WordArray[i] = aCmd.SwapWord(aCmd.ReadWord());
            }
          else
            ByteArray[i - 80] = Convert.ToByte(aCmd.ReadByte());

        updated = true;
        }
      catch (Exception e)
        {
        FileDiagnose.Instance.ReportError("Exception in Parameter.Update :" + e.Message);
        }

      finally
        {
        UnLock();
        }
      }
    #endregion

    #region Properties
    /// <summary>
    /// return requested parameter 
    /// for index=0 : parameter is set from actual time!!!!
    /// for index=1...550 : parameter from CymeRo are returned
    /// invalid index (index<0 or >550): error is reported, get returns -1
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public int this[int index]
      {
      get
        {
        // The bounds check runs before locking, so an invalid index never takes the lock; -1
        // cannot be mistaken for a stored value, since stored values are 0..65535.
        if (index < 0 || index > 550)
          {
          FileDiagnose.Instance.ReportError("Parameter.get.this: ungültiger Index = " + index.ToString());
          return -1;
          }

        Lock();
        try
          {
          int ret=0;
          if (index < 80)
            ret= Convert.ToInt32(WordArray[index]);
          else
            ret= Convert.ToInt32(ByteArray[index - 80]);

          return ret;
          }
        
        finally
          {
          UnLock();
          }
        }

      // set
      set
        {
        try
          {
          if (index < 0 || index > 550)
            {
            FileDiagnose.Instance.ReportError("Parameter.set.this: ungültiger Index = " + index.ToString());
            return;
            }

          Lock();
          try
            {
            // Index 0 ignores value and stores the current local time as hour*100+minute, so 14:35
            // becomes 1435. A word outside 0..65535 or a byte outside 0..255 makes Convert throw
            // OverflowException; finally releases the lock, the outer catch reports it, and the
            // entry stays unchanged.
            if (index < 80)
              if (index == 0)
                WordArray[index] = Convert.ToUInt16(100 * DateTime.Now.Hour + DateTime.Now.Minute);
              else
                WordArray[index] = Convert.ToUInt16(value);
            else
              ByteArray[index - 80] = Convert.ToByte(value);
            }
          finally
            {
            UnLock();

            }
          }
        catch (Exception e)
          {
          FileDiagnose.Instance.ReportError("Exception in Parameter.set.this :" + e.Message);
          }
        }
      }

    /// <summary>
    /// returns the parameter buffer
    /// </summary>
    public byte[] Buffer
      {
      get
        {

        Lock();
        try
          {
          int l = 0;
          // 80 words * 2 + 471 bytes = 631 bytes, the same count that Update reads from a command.
          int l1 = WordArray.Count * 2 + ByteArray.Count;
          byte[] b = new byte[l1];
          for (int i = 0; i <= 550; i++)
            if (i < 80)
              {
              // Words are written high byte first, so 0x1234 becomes 0x12, 0x34, the same
              // big-endian order Update reads.
              b[l++] = Convert.ToByte((WordArray[i] & 0xff00) >> 8);
              b[l++] = Convert.ToByte(WordArray[i] & 0x00ff);
              }
            else
              {
              b[l++] = ByteArray[i - 80];
              }
          return b;
          }
        finally
          {
          UnLock();
          }
        }
      } // Buffer

    public bool Updated
      {
      set
        {
        // The value is assigned only when it differs, which has the same effect as a plain
        // assignment.
        if (!updated.Equals(value))
          updated = value;
        }
      get { return updated; }
      }

    #endregion

    } // Parameter
}
