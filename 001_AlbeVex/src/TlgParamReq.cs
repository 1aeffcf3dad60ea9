/*
 * Defines request telegram 101, which adds no fields of its own; every constructor stamps that
 * number, and PrepareToSend moves the stream to offset 8 before handing over to the base class.
 */
using System;
using System.Text;
using NorneLor.Common;
using NorneLor.Communication;
using NorneLor.Communication.Telegrams;

namespace AlbeVex
{
 public class TlgParamReq : TelegramBinary
 {
  public static int cTlgNo = 101;
  const int cDataPos = 8;

  #region Construction
  public TlgParamReq(byte[] aBuffer, bool doSwap)
   : base(aBuffer, doSwap)
  {
   TlgNo = (UInt16)cTlgNo;
   Init();
  }

  /// <summary>
  /// This constructor sets TlgNo but does not enable swapping.
  /// </summary>
  public TlgParamReq()
   : base(false)
  {
   TlgNo = (UInt16)cTlgNo;
   Init();
  }

  public TlgParamReq(bool doSwap)
   : base(doSwap)
  {
   TlgNo = (UInt16)cTlgNo;
   Init();
  }
  void Init()
  {
  }
  #endregion

  #region TelegramBinaryImplementation
  public override bool PrepareToSend()
  {
   // The stream is moved to cDataPos (8) and nothing is written before the base call, so this
   // class adds no bytes past that position.
   tlgStream.SetPosition(cDataPos);
   return base.PrepareToSend();
  }

  public override string ToString()
  {
   StringBuilder s = new StringBuilder(base.ToString());
   return s.ToString();
  }

  public static string TlgNoStr { get { return cTlgNo.ToString(); } }
  #endregion
 }

}
