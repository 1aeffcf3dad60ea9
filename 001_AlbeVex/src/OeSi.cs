/*
 * Holds a license record that is laid out field by field in a 2048-byte buffer, encrypted, and
 * stored on the dongle through Rocky. WriteDongle packs the fields with PropertiesToData, encrypts
 * them with the key and IV from PrgAlbeVex, and writes them; ReadDongel reads, decrypts and
 * unpacks them again with DataToProperties. Both directions use the byte layout the constructor
 * computes in propertyDic. Rocky errors come back through rocky_OnError, which sets errorOccured
 * and lowers rating to Lite. IsValid then checks the three UID copies, their sum and the version
 * key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SOLRALOR.VersatileSerializing;
using NorneLor.Diagnose;

namespace AlbeVex
{
    /// <summary>
    /// Byte offset and length of one license field inside the data buffer. The OeSi constructor
    /// fills Pos from the running sum of the sizes.
    /// </summary>
    public class OeSiPropertyLocation
    {
        int pos;

        public int Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        int size;

        public int Size
        {
            get { return size; }
            set { size = value; }
        }
    }

    /// <summary>
    /// Lizensz-Schnittstelle
    /// Wird auf dem Dongel gespeichert,
    /// darf nicht serialisiert werden
    /// da der Name unverschlüsselt steht
    /// </summary>
    public class OeSi
    {
        /// <summary>
        /// cDataSizeC is the number of encrypted bytes moved to and from the dongle, and cDataSize
        /// is the plaintext buffer that PropertiesToData fills. Both fit inside Rocky.cBuffSize of
        /// 2560.
        /// </summary>
        private const int cDataSizeC = 2064;
        private const int cDataSize = 2048;
        /// <summary>
        /// Application field length in bytes; with UTF-16 encoding it holds 60 characters.
        /// </summary>
        private const int cStrSize = 120;

        private string application;
        private string customerNo;
        private byte[] data;
        private string genBy;
        private DateTime genDate;
        private uint hwId;
        private int serNo;
        private uint uid1;
        private uint uid2;
        private uint uid3;

        /// <summary>
        /// Must equal uid1 + uid2 + uid3 for GetIsValid to pass.
        /// </summary>
        private long uidSumm;

        /// <summary>
        /// Total bytes of the layout: 300 with the sizes set in the constructor. The rest of the
        /// 2048-byte buffer stays zero.
        /// </summary>
        private int usedData;
        private int versionKey;

        /// <summary>
        /// PropertiesToData and DataToProperties both use this map. They must see the same offsets,
        /// or fields read back shifted.
        /// </summary>
        private Dictionary<OeSiProperty, OeSiPropertyLocation> propertyDic;
        /// <summary>
        /// rocky_OnError sets this during a read or write. ReadDongel and WriteDongle clear it
        /// first and return its negation.
        /// </summary>
        private bool errorOccured = false;
        /// <summary>
        /// Stays UnLicensed until it is read from the dongle or set. A Rocky error lowers it to
        /// Lite.
        /// </summary>
        private LicenseType rating = LicenseType.UnLicensed;

        public OeSi()
        {
            try
            {
                serNo = 0;
                application = "Telvazo Studio 2008";
                customerNo = "unbekannt";
                genBy = "unbekannt";
                genDate = new DateTime(2008, 7, 3);

                propertyDic = new Dictionary<OeSiProperty, OeSiPropertyLocation>();
                // The Pos given here is overwritten by the offset loop below.
                propertyDic[OeSiProperty.Application] = new OeSiPropertyLocation() { Pos = 0, Size = cStrSize };
                propertyDic[OeSiProperty.Uid1] = new OeSiPropertyLocation() { Size = 4 };
                propertyDic[OeSiProperty.Customer] = new OeSiPropertyLocation() { Size = 20 };
                propertyDic[OeSiProperty.GenBy] = new OeSiPropertyLocation() { Size = 120 };
                propertyDic[OeSiProperty.UidSumm] = new OeSiPropertyLocation() { Size = 8 };
                propertyDic[OeSiProperty.GenDate] = new OeSiPropertyLocation() { Size = 8 };
                propertyDic[OeSiProperty.Uid2] = new OeSiPropertyLocation() { Size = 4 };
                propertyDic[OeSiProperty.Rating] = new OeSiPropertyLocation() { Size = 4 };
                propertyDic[OeSiProperty.SerNo] = new OeSiPropertyLocation() { Size = 4 };
                propertyDic[OeSiProperty.Uid3] = new OeSiPropertyLocation() { Size = 4 };
                propertyDic[OeSiProperty.VersionKey] = new OeSiPropertyLocation() { Size = 4 };

                int offset = 0;
                // Offsets are assigned in the dictionary's enumeration order, each field starting
                // where the previous one ends. Example: 120 bytes for Application, then 4 for
                // Uid1, then 20 for Customer, and so on, up to 300 bytes. Changing the entries
                // above changes where later fields sit on the dongle, so records already written
                // would read back misaligned.
                foreach(KeyValuePair<OeSiProperty, OeSiPropertyLocation> kvp in propertyDic)
                {
                    kvp.Value.Pos = offset;
                    offset += kvp.Value.Size;
                }

                usedData = offset;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.OeSi : " + ex.Message);
            }
        }

        /// <summary>
        /// Unpacks each field from data at its propertyDic location. Strings are decoded as UTF-16
        /// and stripped of the zero bytes TrimmBuff padded them with; numbers are read with
        /// BitConverter in the machine's byte order. A failure, such as data being null, is logged
        /// and leaves the fields not yet reached unchanged.
        /// </summary>
        private void DataToProperties()
        {
            try
            {
                UnicodeEncoding ue = new UnicodeEncoding();
                OeSiProperty p;
                byte[] buff;

                p = OeSiProperty.Application;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                application = ue.GetString(buff).Replace("\0", "");

                p = OeSiProperty.Customer;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                customerNo = ue.GetString(buff).Replace("\0", "");

                p = OeSiProperty.GenBy;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                genBy = ue.GetString(buff).Replace("\0", "");

                p = OeSiProperty.GenDate;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                // ToBinary and FromBinary keep the DateTime's Kind along with its ticks.
                genDate = DateTime.FromBinary(BitConverter.ToInt64(buff, 0));

                p = OeSiProperty.Rating;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                rating = (LicenseType)BitConverter.ToInt32(buff, 0);

                p = OeSiProperty.SerNo;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                serNo = BitConverter.ToInt32(buff, 0);

                p = OeSiProperty.Uid1;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                uid1 = BitConverter.ToUInt32(buff, 0);

                p = OeSiProperty.Uid2;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                uid2 = BitConverter.ToUInt32(buff, 0);

                p = OeSiProperty.Uid3;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                uid3 = BitConverter.ToUInt32(buff, 0);

                p = OeSiProperty.UidSumm;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                uidSumm = BitConverter.ToInt64(buff, 0);

                p = OeSiProperty.VersionKey;
                buff = new byte[propertyDic[p].Size];
                Buffer.BlockCopy(data, propertyDic[p].Pos, buff, 0, buff.Length);
                versionKey = BitConverter.ToInt32(buff, 0);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.DataToProperties : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when a dongle is attached, all three UID copies match, uidSumm equals
        /// their sum, and versionKey is at least PrgAlbeVex.versionKey. Example: UIDs 7, 7 and 7
        /// with uidSumm 21 pass if the stored key is not below the program's key; a lower stored
        /// key fails.
        /// </summary>
        private bool GetIsValid()
        {
            bool retVal = false;
            // DongelExists builds a new Rocky and calls RY2_Find, so every validity check queries
            // the hardware.
            if (!DongelExists)
                return retVal;

            try
            {
                if (uid1 == uid2 && uid2 == uid3 && uidSumm == uid3 + uid2 + uid1)
                    retVal = true;

                if (retVal)
                {
                    if (versionKey < PrgAlbeVex.versionKey)
                        retVal = false;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.GetIsValid : " + ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Rebuilds data as a fresh, zeroed 2048-byte buffer and writes each field at its
        /// propertyDic offset, mirroring DataToProperties. Strings are encoded as UTF-16 and fitted
        /// to their field size by TrimmBuff.
        /// </summary>
        private void PropertiesToData()
        {
            try
            {
                data = new byte[cDataSize];
                UnicodeEncoding ue = new UnicodeEncoding();
                OeSiProperty p;
                byte[] buff;

                p = OeSiProperty.Application;
                buff = ue.GetBytes(application);
                buff = TrimmBuff(buff, propertyDic[p].Size);
                // Copies exactly Size bytes. A shorter string has been zero-padded by TrimmBuff,
                // while a longer one is cut here: a 15-character customer number (30 bytes) keeps
                // only its first 10 characters.
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.Customer;
                buff = ue.GetBytes(customerNo);
                buff = TrimmBuff(buff, propertyDic[p].Size);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.GenBy;
                buff = ue.GetBytes(genBy);
                buff = TrimmBuff(buff, propertyDic[p].Size);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.GenDate;
                buff = BitConverter.GetBytes(genDate.ToBinary());
                // The BitConverter output matches each field size: 8 bytes for the date and
                // uidSumm, 4 bytes for the int and uint fields.
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.Rating;
                buff = BitConverter.GetBytes((int)rating);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.SerNo;
                buff = BitConverter.GetBytes(serNo);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.Uid1;
                buff = BitConverter.GetBytes(uid1);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.Uid2;
                buff = BitConverter.GetBytes(uid2);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.Uid3;
                buff = BitConverter.GetBytes(uid3);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.UidSumm;
                buff = BitConverter.GetBytes(uidSumm);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);

                p = OeSiProperty.VersionKey;
                buff = BitConverter.GetBytes(versionKey);
                Buffer.BlockCopy(buff, 0, data, propertyDic[p].Pos, propertyDic[p].Size);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.PropertiesToData : " + ex.Message);
            }
        }

        /// <summary>
        /// Pads a shorter buffer with zeros up to buffSize and returns a longer or equal one
        /// unchanged; cutting to size happens in the caller's BlockCopy. Example: "abc" encodes to
        /// 6 bytes and comes back as 20 bytes for the Customer field.
        /// </summary>
        private byte[] TrimmBuff(byte[] buff, int buffSize)
        {
            try
            {
                if (buff.Length < buffSize)
                {
                    byte[] bTmp = new byte[buffSize];
                    Buffer.BlockCopy(buff, 0, bTmp, 0, buff.Length);
                    return bTmp;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.TrimmBuff : " + ex.Message);
            }
            return buff;
        }

        /// <summary>
        /// Attached to each Rocky created here. It logs the error and the action, marks the current
        /// read or write as failed, and sets rating to Lite, so a failed read leaves Lite instead
        /// of a level read earlier.
        /// </summary>
        private void rocky_OnError(object sender, RockyEventArg e)
        {
            try
            {
                errorOccured = true;
                String s = String.Format("Rocky Error {0} on Action {1}!", e.LastError, e.Action);
                FileDiagnose.Instance.ReportError(s);
                rating = LicenseType.Lite;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.rocky_OnError : " + ex.Message);
            }
        }

        /// <summary>
        /// Fills every field with fixed sample values, writes them to the dongle, reads them back,
        /// and evaluates IsValid; that result is neither used nor returned.
        /// </summary>
        internal void Test()
        {
            try
            {
                application = "Testanwendung von Max Mustermann";
                customerNo = "unbekannt";
                genBy = "Max Mustermann";
                genDate = DateTime.Now;
                rating = LicenseType.Master;
                serNo = 4711;
                uid1 = PrgAlbeVex.uid;
                uid2 = PrgAlbeVex.uid;
                uid3 = PrgAlbeVex.uid;

                uidSumm = uid1 + uid3 + uid3;
                versionKey = 20;

                WriteDongle();
                ReadDongel();
                bool test = IsValid;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.Test : " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the full image through a new Rocky using PrgAlbeVex.uid, decrypts its first
        /// cDataSizeC bytes, and unpacks the fields only if no Rocky error was raised. Returns
        /// false on a Rocky error or an exception; when Read returns null, the copy below throws
        /// and ends up in the catch.
        /// </summary>
        public bool ReadDongel()
        {
            try
            {
                errorOccured = false;
                Rocky rocky = new Rocky();
                rocky.UserID = PrgAlbeVex.uid;
                // Removing the handler before adding it keeps it attached once. On a fresh Rocky
                // the removal finds nothing to remove.
                rocky.OnError -= new RockyEvent(rocky_OnError);
                rocky.OnError += new RockyEvent(rocky_OnError);

                byte[] buff = rocky.Read();

                byte[] buff2 = new byte[cDataSizeC];
                Buffer.BlockCopy(buff, 0, buff2, 0, cDataSizeC);

                System.Security.Cryptography.SymmetricAlgorithm ca = System.Security.Cryptography.SymmetricAlgorithm.Create();
                ca.IV = PrgAlbeVex.ivArr;
                ca.Key = PrgAlbeVex.keyArr;
                // Decryption runs even after a Rocky error, but the result is unpacked only when
                // errorOccured is still false.
                data = CryptoGraphy.Decrypt(buff2, ca);

                if (!errorOccured)
                {
                    DataToProperties();
                }
                // The open inside Read normally filled HardwareId already. If it is still 0, the
                // getter opens the dongle again.
                hwId = rocky.HardwareId;
                return !errorOccured;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.ReadDongel : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Packs the fields, encrypts the 2048-byte buffer, and puts the first cDataSizeC encrypted
        /// bytes at the start of a zeroed 2560-byte image before writing all five blocks. The
        /// return value reflects only Rocky errors: an exception is logged, and the method still
        /// returns true unless an error event fired first.
        /// </summary>
        public bool WriteDongle()
        {
            errorOccured = false;
            try
            {
                PropertiesToData();
                Rocky rocky = new Rocky();
                rocky.UserID = PrgAlbeVex.uid;
                rocky.OnError -= new RockyEvent(rocky_OnError);
                rocky.OnError += new RockyEvent(rocky_OnError);

                System.Security.Cryptography.SymmetricAlgorithm ca = System.Security.Cryptography.SymmetricAlgorithm.Create();
                ca.IV = PrgAlbeVex.ivArr;
                ca.Key = PrgAlbeVex.keyArr;
                byte[] buff = CryptoGraphy.Encrypt(data, ca);
                byte[] buff2 = new byte[Rocky.cBuffSize];
                // BlockCopy throws if the encrypted output is shorter than cDataSizeC; the catch
                // below logs it.
                Buffer.BlockCopy(buff, 0, buff2, 0, cDataSizeC);
                rocky.Write(buff2);
                hwId = rocky.HardwareId;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("OeSi.WriteDongle : " + ex.Message);
            }
            return !errorOccured;
        }

        #region Properties

        public string Application
        {
            get { return application; }
            set { application = value; }
        }

        public string CustomerNo
        {
            get { return customerNo; }
            set { customerNo = value; }
        }

        public byte[] Data
        {
            get { return data; }
        }

        /// <summary>
        /// Creates a separate Rocky just to count attached dongles; a Find error yields false.
        /// </summary>
        public bool DongelExists
        {
            get
            {
                Rocky rocky = new Rocky();
                return (rocky.DongelCount > 0);
            }
        }

        public string GenBy
        {
            get { return genBy; }
            set { genBy = value; }
        }

        public DateTime GenDate
        {
            get { return genDate; }
            set { genDate = value; }
        }

        public uint HwId
        {
            get { return hwId; }
            set { hwId = value; }
        }

        /// <summary>
        /// Recomputed on every read, which touches the hardware each time through DongelExists.
        /// </summary>
        public bool IsValid
        {
            get { return GetIsValid(); }
        }

        public LicenseType Rating
        {
            get { return rating; }
            set { rating = value; }
        }

        public int SerNo
        {
            get { return serNo; }
            set { serNo = value; }
        }

        public uint Uid1
        {
            get { return uid1; }
            set { uid1 = value; }
        }

        public uint Uid2
        {
            get { return uid2; }
            set { uid2 = value; }
        }
        public uint Uid3
        {
            get { return uid3; }
            set { uid3 = value; }
        }

        public long UidSumm
        {
            get { return uidSumm; }
            set { uidSumm = value; }
        }

        public int VersionKey
        {
            get { return versionKey; }
            set { versionKey = value; }
        }

        #endregion
    }
}
