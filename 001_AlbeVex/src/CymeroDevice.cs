/*
 * Wraps a native hardware-dongle library. Rocky counts the attached dongles, opens one by user ID,
 * reads or writes a fixed 2560-byte image as five 512-byte blocks, and can generate a user ID from
 * a seed. Every native call returns a uint that is looked up in errorCodeDic to set lastError; a
 * value not in the table leaves lastError at RY2ERR_SUCCESS, which is how a returned handle counts
 * as success. Failures are not thrown but raised through OnError with a RockAction naming the
 * step, while exceptions are logged to FileDiagnose. UserID must be nonzero before Read, Write or
 * HardwareId can open the dongle.
 */
using System;
using System.Collections.Generic;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Provide the Errorcode from da Rocky-Product
    /// </summary>
    public enum RockyErrorCodes : uint
    {                   //Rocky - DLL - Source - Error - Codes
        /// <summary>
        /// This is also the value TryGetValue leaves in its out parameter when a code is missing
        /// from errorCodeDic, so any return value not in the table is read as success.
        /// </summary>
        RY2ERR_SUCCESS = 0x00000000,
        RY2ERR_UNKNOWN_ERROR = 0xa010ffff,

        RY2ERR_FLUSH_QUEUE = 0xa010000F,
        RY2ERR_FREE_PREPARSED_DATA = 0xa010000E,
        RY2ERR_GET_ATTRIBUTES = 0xa010000B,

        RY2ERR_GET_PREPARSED_DATA = 0xa010000C,
        RY2ERR_GET_PRODUCT_STRING = 0xa0100012,
        RY2ERR_GET_SERIAL = 0xa0100011,
        RY2ERR_GETCAPS = 0xa010000D,
        RY2ERR_NO_SUCH_DEVICE = 0xa0100001,       //Product die of Rocky are not found, please check if the device is plugged in
        RY2ERR_NOT_OPENED_DEVICE = 0xa0100002,      //Device not opened
        RY2ERR_OPEN_DEVICE = 0xa0100007,
        RY2ERR_READ_REPORT = 0xa0100008,
        RY2ERR_SETUP_DI_CLASS_DEVS = 0xa0100010,
        RY2ERR_SETUP_DI_GET_DEVICE_INTERFACE_DETAIL = 0xa010000A,
        RY2ERR_TOO_LONG_DEVICE_DETAIL = 0xa0100013,
        RY2ERR_TOO_LONG_SEED = 0xa0100005,
        RY2ERR_UNKNOWN_DEVICE = 0xa0100020,
        RY2ERR_WRITE_PROTECT = 0xa0100006,
        RY2ERR_WRITE_REPORT = 0xa0100009,
        RY2ERR_WRONG_INDEX = 0xa0100004,
        RY2ERR_WRONG_UID = 0xa0100003,
        RY2ERR_VERIFY = 0xa0100021,

        /// <summary>
        /// The native library does not return these three codes; the class raises them itself when
        /// UserID is 0, when no dongle is found, or when Write gets a buffer that is not cBuffSize
        /// long. None of them is in errorCodeDic.
        /// </summary>
        RY2ERR_USERID_0 = 0xa1000000,
        RY2ERR_DONGELCOUNT_0 = 0xa2000000,
        RY2ERR_WRONG_BUFFSIZE = 0xa3000000
    }

    /// <summary>
    /// Facade for the Rocky- Product
    /// </summary>
    public class Rocky
    {
        /// <summary>
        /// GenerateUserId chooses one of these from its writeProtect flag and passes it as the last
        /// argument of RY2_GenUID.
        /// </summary>
        private const int ROCKEY2_DISABLE_WRITE_PROTECT = 0;
        private const int ROCKEY2_ENSABLE_WRITE_PROTECT = 1;
        /// <summary>
        /// Only GenerateUserId passes AUTO_MODE to RY2_Open, together with a user ID of 0; every
        /// other open passes 1 and the stored userID.
        /// </summary>
        private const int AUTO_MODE = 0;
        private const int HID_MODE = -1;

        /// <summary>
        /// Five blocks of 512 bytes. Write rejects any other length, and Read allocates exactly
        /// this size.
        /// </summary>
        public const int cBuffSize = 2560;          //die davon verwendeten Daten, und GeSi-Daten benötigen 2064 Bytes me haben 5 Datensätze die Ø 512 Byte

        /// <summary>
        /// GetDglCount refreshes this from RY2_Find on every read of DongelCount, so a value set
        /// through the setter is overwritten on the next get.
        /// </summary>
        private int dongelCount;
        /// <summary>
        /// Holds the last RY2_Open result. Each caller that opens the dongle also calls RY2_Close
        /// on it.
        /// </summary>
        private uint dongleHandle;
        private Dictionary<uint, RockyErrorCodes> errorCodeDic;
        /// <summary>
        /// RY2_Open fills this through its ref argument; HardwareId treats 0 as not yet known.
        /// </summary>
        private uint hardwareId;
        private RockyErrorCodes lastError = RockyErrorCodes.RY2ERR_SUCCESS;
        /// <summary>
        /// Must be nonzero before Open or GetHardwareID will run. GenerateUserId overwrites it with
        /// the ID the dongle produces.
        /// </summary>
        private uint userID;

        [System.Runtime.InteropServices.DllImport("Rockey2.dll")]
        private static extern void RY2_Close(uint handle);

        [System.Runtime.InteropServices.DllImport("Rockey2.dll")]
        private static extern uint RY2_Find();

        [System.Runtime.InteropServices.DllImport("Rockey2.dll")]
        private static extern uint RY2_GenUID(uint handle, ref uint uid, string seed, int isProtect);
        [System.Runtime.InteropServices.DllImport("Rockey2.dll")]
        private static extern uint RY2_Open(int mode, uint uid, ref uint hid);

        [System.Runtime.InteropServices.DllImport("Rockey2.dll")]
        private static extern uint RY2_Read(uint handle, int block_index, byte[] buffer512);

        [System.Runtime.InteropServices.DllImport("Rockey2.dll")]
        private static extern uint RY2_Write(uint handle, int block_index, byte[] buff);

        /// <summary>
        /// Backing delegate for OnError. The Synchronized accessors lock on this instance while a
        /// handler is added or removed.
        /// </summary>
        private RockyEvent onError;
        public event RockyEvent OnError
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { onError += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { onError -= value; }
        }

        /// <summary>
        /// Builds the error table first, because every native call depends on it to classify its
        /// result.
        /// </summary>
        public Rocky()
        {
            InitErrorCodeDic();

            dongelCount = 0;
            userID = 0;
            hardwareId = 0;
            dongleHandle = 0;
        }

        /// <summary>
        /// Opens the dongle, reads blocks 0 to 4 into consecutive 512-byte slices of a cBuffSize
        /// array, and closes it again. Returns null if Open fails or a block read fails, after
        /// raising OnError. If a native call throws, the exception is logged and the buffer is
        /// returned as far as it was filled.
        /// </summary>
        public byte[] Read()
        {
            byte[] b = new byte[cBuffSize];
            try
            {
                if (!Open())
                    return null;

                try
                {
                    // One scratch block is reused for every index; each pass copies it into b
                    // before the next read overwrites it.
                    byte[] buff = new byte[512];

                    for (int i = 0; i < 5; i++)
                    {
                        lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                        uint result = RY2_Read(dongleHandle, i, buff);
                        // Classifies the block read's result. A code not in the table is treated
                        // as success.
                        errorCodeDic.TryGetValue(result, out lastError);
                        if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                        {
                            RockyEventArg re = new RockyEventArg();
                            re.Action = RockAction.Read;
                            re.LastError = lastError;
                            DoError(re);
                            b = null;
                            break;
                        }
                        // Example: block 3 lands at offset 1536, so the five blocks together fill
                        // bytes 0 to 2559.
                        buff.CopyTo(b, i * 512);
                    }
                }
                finally
                {
                    // Reached only after Open succeeded, because a failed open returns before this
                    // try block.
                    RY2_Close(dongleHandle);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.Read : " + ex.Message);
            }
            return b;
        }

        /// <summary>
        /// Writes exactly cBuffSize bytes as five 512-byte blocks in index order, stopping at the
        /// first failed block and raising OnError; blocks written before the failure stay written.
        /// The length check runs after Open, so the dongle is opened and closed even for a
        /// wrong-sized buffer. A null buff throws inside the try and is only logged.
        /// </summary>
        public void Write(byte[] buff)
        {
            try
            {
                if (!Open())
                    return;

                try
                {
                    if ((buff.Length != cBuffSize))
                    {
                        RockyEventArg re = new RockyEventArg();
                        re.Action = RockAction.Write;
                        re.LastError = RockyErrorCodes.RY2ERR_WRONG_BUFFSIZE;
                        DoError(re);
                        return;
                    }

                    byte[] buff512 = new byte[512];

                    for (int i = 0; i < 5; i++)
                    {
                        // Example: for i = 2, the slice copied is bytes 1024 to 1535 of buff.
                        Buffer.BlockCopy(buff, i * 512, buff512, 0, 512);
                        lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                        uint result = RY2_Write(dongleHandle, i, buff512);
                        errorCodeDic.TryGetValue(result, out lastError);
                        if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                        {
                            RockyEventArg re = new RockyEventArg();
                            re.Action = RockAction.Write;
                            re.LastError = lastError;
                            DoError(re);
                            return;
                        }
                    }
                }
                finally
                {
                    RY2_Close(dongleHandle);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.Write : " + ex.Message);
            }
        }

        #region Properties
        /// <summary>
        /// Each get calls RY2_Find through GetDglCount, so reading this property queries the
        /// hardware.
        /// </summary>
        public int DongelCount
        {
            get
            {
                GetDglCount();
                return dongelCount;
            }
            set
            {
                dongelCount = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, so a caller can add or replace mappings, and every later
        /// lookup will use them.
        /// </summary>
        public Dictionary<uint, RockyErrorCodes> ErrorCodeDic
        {
            get { return errorCodeDic; }
        }

        /// <summary>
        /// Opens the dongle once to learn the hardware ID while the stored value is still 0. If
        /// UserID is 0 or no dongle is attached, OnError is raised and 0 is returned.
        /// </summary>
        public uint HardwareId
        {
            get
            {
                if (hardwareId == 0)
                {
                    GetHardwareID();
                }
                return hardwareId;
            }
            set { hardwareId = value; }
        }

        public RockyErrorCodes LastError
        {
            get { return lastError; }
            set { lastError = value; }
        }

        public uint UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        #endregion

        #region helper-functions

        /// <summary>
        /// Requires at least one dongle and a nonzero userID, then opens with mode 1, storing the
        /// handle in dongleHandle and the hardware ID in hardwareId. On success the handle stays
        /// open and the caller must close it.
        /// </summary>
        private bool Open()
        {
            try
            {
                if (!DongleAvailable())
                    return false;

                if (!UserIdKnown())
                    return false;

                lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                dongleHandle = RY2_Open(1, userID, ref hardwareId);
                errorCodeDic.TryGetValue(dongleHandle, out lastError);
                if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                {
                    RockyEventArg re = new RockyEventArg();
                    re.Action = RockAction.Open;
                    re.LastError = lastError;
                    DoError(re);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.Open : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// determines if there is at least one dongle
        /// </summary>
        /// <returns></returns>
        private bool DongleAvailable()
        {
            bool retVal = true;
            try
            {
                // DongelCount's getter calls RY2_Find, so every availability check queries the
                // hardware again. A Find error also leaves the count at 0 and lands here, which
                // raises a second OnError.
                if (DongelCount == 0)
                {
                    RockyEventArg re = new RockyEventArg();
                    re.Action = RockAction.DongleAvailable;
                    re.LastError = RockyErrorCodes.RY2ERR_DONGELCOUNT_0;
                    DoError(re);
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.DongleAvailable : " + ex.Message);
                return false;
            }
            return retVal;
        }

        /// <summary>
        /// determines the number of rocky-dongles attached
        /// </summary>
        private void GetDglCount()
        {
            try
            {
                uint dongels = RY2_Find();
                // The lookup happens before the sign test, so lastError holds the matching code
                // when the event is raised. A plain count is not in the table and sets lastError
                // to success.
                errorCodeDic.TryGetValue(dongels, out lastError);
                // Every error code has its top bit set, so it turns negative when cast to int. For
                // example, RY2ERR_NO_SUCH_DEVICE cast to int is below zero, while a real count
                // such as 2 stays positive.
                if ((int)dongels < 0)
                {
                    dongelCount = 0;
                    RockyEventArg re = new RockyEventArg();
                    re.Action = RockAction.GetDongleCount;
                    re.LastError = lastError;
                    DoError(re);
                }
                else
                    dongelCount = (int)dongels;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.GetDglCount : " + ex.Message);
            }
        }

        /// <summary>
        /// determines the HardwareID
        /// </summary>
        private void GetHardwareID()
        {
            try
            {
                if (!DongleAvailable())
                    return;

                if (!UserIdKnown())
                    return;

                lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                // Opening with the stored user ID is what fills hardwareId through the ref
                // argument. The handle is closed right after, since only the ID is needed.
                dongleHandle = RY2_Open(1, userID, ref hardwareId);
                errorCodeDic.TryGetValue(dongleHandle, out lastError);
                if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                {
                    RockyEventArg re = new RockyEventArg();
                    re.Action = RockAction.GenerateUserId;
                    re.LastError = lastError;
                    DoError(re);
                    return;
                }

                RY2_Close(dongleHandle);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.GetHardwareID : " + ex.Message);
            }
        }

        /// <summary>
        /// initializes the Dictionary for the errorcodes
        /// </summary>
        private void InitErrorCodeDic()
        {
            try
            {
                // Maps every code of RockyErrorCodes except the three the class raises itself.
                // Read, Write, Open, GetDglCount and GenerateUserId rely on these keys matching
                // the enum values.
                errorCodeDic = new Dictionary<uint, RockyErrorCodes>();

                uint key = 0xa010000F;
                RockyErrorCodes value = RockyErrorCodes.RY2ERR_FLUSH_QUEUE;
                errorCodeDic[key] = value;

                key = 0xa010000E;
                value = RockyErrorCodes.RY2ERR_FREE_PREPARSED_DATA;
                errorCodeDic[key] = value;

                key = 0xa010000B;
                value = RockyErrorCodes.RY2ERR_GET_ATTRIBUTES;
                errorCodeDic[key] = value;

                key = 0xa010000C;
                value = RockyErrorCodes.RY2ERR_GET_PREPARSED_DATA;
                errorCodeDic[key] = value;

                key = 0xa0100012;
                value = RockyErrorCodes.RY2ERR_GET_PRODUCT_STRING;
                errorCodeDic[key] = value;

                key = 0xa0100011;
                value = RockyErrorCodes.RY2ERR_GET_SERIAL;
                errorCodeDic[key] = value;

                key = 0xa010000D;
                value = RockyErrorCodes.RY2ERR_GETCAPS;
                errorCodeDic[key] = value;

                key = 0xa0100001;
                value = RockyErrorCodes.RY2ERR_NO_SUCH_DEVICE;
                errorCodeDic[key] = value;

                key = 0xa0100002;
                value = RockyErrorCodes.RY2ERR_NOT_OPENED_DEVICE;
                errorCodeDic[key] = value;

                key = 0xa0100007;
                value = RockyErrorCodes.RY2ERR_OPEN_DEVICE;
                errorCodeDic[key] = value;

                key = 0xa0100008;
                value = RockyErrorCodes.RY2ERR_READ_REPORT;
                errorCodeDic[key] = value;

                key = 0xa0100010;
                value = RockyErrorCodes.RY2ERR_SETUP_DI_CLASS_DEVS;
                errorCodeDic[key] = value;

                key = 0xa010000A;
                value = RockyErrorCodes.RY2ERR_SETUP_DI_GET_DEVICE_INTERFACE_DETAIL;
                errorCodeDic[key] = value;

                key = 0xa0100013;
                value = RockyErrorCodes.RY2ERR_TOO_LONG_DEVICE_DETAIL;
                errorCodeDic[key] = value;

                key = 0xa0100005;
                value = RockyErrorCodes.RY2ERR_TOO_LONG_SEED;
                errorCodeDic[key] = value;

                // Zero maps to success explicitly, although TryGetValue would yield the same
                // default for a missing key.
                key = 0x00000000;
                value = RockyErrorCodes.RY2ERR_SUCCESS;
                errorCodeDic[key] = value;

                key = 0xa0100020;
                value = RockyErrorCodes.RY2ERR_UNKNOWN_DEVICE;
                errorCodeDic[key] = value;

                key = 0xa010ffff;
                value = RockyErrorCodes.RY2ERR_UNKNOWN_ERROR;
                errorCodeDic[key] = value;

                key = 0xa0100021;
                value = RockyErrorCodes.RY2ERR_VERIFY;
                errorCodeDic[key] = value;

                key = 0xa0100006;
                value = RockyErrorCodes.RY2ERR_WRITE_PROTECT;
                errorCodeDic[key] = value;

                key = 0xa0100009;
                value = RockyErrorCodes.RY2ERR_WRITE_REPORT;
                errorCodeDic[key] = value;

                key = 0xa0100004;
                value = RockyErrorCodes.RY2ERR_WRONG_INDEX;
                errorCodeDic[key] = value;

                key = 0xa0100003;
                value = RockyErrorCodes.RY2ERR_WRONG_UID;
                errorCodeDic[key] = value;

            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.InitErrorCodeDic : " + ex.Message);
            }
        }

        /// <summary>
        /// determines if the UserID is allready known
        /// </summary>
        /// <returns></returns>
        private bool UserIdKnown()
        {
            bool retVal = true;
            try
            {
                // A zero user ID means UserID was never set and GenerateUserId has not run, so
                // opening is refused and OnError carries RY2ERR_USERID_0.
                if (userID == 0)
                {
                    RockyEventArg re = new RockyEventArg();
                    re.Action = RockAction.UserIdKnown;
                    re.LastError = RockyErrorCodes.RY2ERR_USERID_0;
                    DoError(re);
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.UserIdKnown : " + ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Raises OnError only when there are subscribers. A null argument is replaced by one that
        /// carries only the current LastError. Exceptions thrown by handlers are logged and not
        /// passed on.
        /// </summary>
        protected void DoError(RockyEventArg e)
        {
            try
            {
                if (onError != null)
                {
                    if (e == null)
                    {
                        e = new RockyEventArg();
                        e.LastError = LastError;
                    }
                    onError(this, e);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.DoError : " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the dongle in automatic mode without a user ID and asks it to derive a user ID
        /// from seed, which is stored in userID. It then reopens with the new ID so that hardwareId
        /// is filled too. Any failed step raises OnError with RockAction.GenerateUserId. If the
        /// first open fails, the method returns before the inner try, so that failed open is not
        /// followed by a close.
        /// </summary>
        public void GenerateUserId(string seed, bool writeProtect)
        {
            try
            {
                if (!DongleAvailable())
                    return;

                //open dongle in automatic mode
                lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                dongleHandle = RY2_Open(AUTO_MODE, 0, ref hardwareId);
                errorCodeDic.TryGetValue(dongleHandle, out lastError);
                if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                {
                    RockyEventArg re = new RockyEventArg();
                    re.Action = RockAction.GenerateUserId;
                    re.LastError = lastError;
                    DoError(re);
                    return;
                }

                try
                {
                    int wp = (writeProtect ? ROCKEY2_ENSABLE_WRITE_PROTECT : ROCKEY2_DISABLE_WRITE_PROTECT);

                    lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                    // Because userID is passed by ref, the generated ID lands directly in the
                    // field that Open and GetHardwareID later use.
                    uint result = RY2_GenUID(dongleHandle, ref userID, seed, wp);
                    errorCodeDic.TryGetValue(result, out lastError);
                    if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                    {
                        RockyEventArg re = new RockyEventArg();
                        re.Action = RockAction.GenerateUserId;
                        re.LastError = lastError;
                        DoError(re);
                        return;
                    }

                    // The automatic-mode handle is closed, and the dongle is reopened with the new
                    // user ID so that RY2_Open fills hardwareId.
                    RY2_Close(dongleHandle);

                    lastError = RockyErrorCodes.RY2ERR_SUCCESS;
                    dongleHandle = RY2_Open(1, userID, ref hardwareId);
                    errorCodeDic.TryGetValue(dongleHandle, out lastError);
                    if (lastError != RockyErrorCodes.RY2ERR_SUCCESS)
                    {
                        RockyEventArg re = new RockyEventArg();
                        re.Action = RockAction.GenerateUserId;
                        re.LastError = lastError;
                        DoError(re);
                        return;
                    }
                }
                finally
                {
                    // Closes whichever value dongleHandle holds by now, including after an early
                    // return from a failed step.
                    RY2_Close(dongleHandle);
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Rocky.GenerateUserId : " + ex.Message);
            }
        }
        #endregion
    }
}
