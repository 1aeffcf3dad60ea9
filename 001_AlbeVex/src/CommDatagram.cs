/*
 * Declares the message frames that the VersatileSerializing attributes turn into bytes and back. A
 * DatagramValid frame opens with header 0xFFFF, carries a length, two addresses, a command
 * indicator, one command picked from five candidate types, a checksum and a 0xFEFE trailer.
 * DatagramTrash also ends with the 0xFEFE trailer. LateDataAdjust fills in the checksum from the
 * bytes already produced for the earlier members. The command classes differ by their one-byte
 * header and their field layout.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using SOLRALOR.VersatileSerializing;
using SOLRALOR.VersatileSerializing.Customizing;
using NorneLor.Diagnose;
using ZedGraph;

namespace AlbeVex
{
	public abstract class DatagramBase
	{
		/// <summary>
		/// Returns the runtime type name, so every subclass prints as its own class without
		/// overriding.
		/// </summary>
		public override string ToString()
		{
			return this.GetType().Name;
		}
	}

    [VSSerializableContainer(IdTrailer = (ushort)0xFEFE)]
	public class DatagramTrash : DatagramBase
	{
        [VSSerializableBinary(100)]
        public byte[] AnyData;
	}

	[VSSerializableContainer(IdHeader= (ushort)0xFFFF)]
	public class DatagramValid: DatagramBase, IVSCustomizeSerialization
	{
		/// <summary>
		/// DataLength is skipped when the checksum is summed.
		/// </summary>
		[VSSerializableBinary(100, CounterMode = VSCounterMode.wByteCount, BigEndian = true, CounterMemberSpan = 4)]
		public ushort DataLength;

        [VSSerializableBinary(200)]
        public SourceTargetAddrEnum TargetAddr;

        [VSSerializableBinary(300)]
        public SourceTargetAddrEnum SourceAddr;

        [VSSerializableBinary(400)]
        public CmdIndicator CmdIndicator;

		/// <summary>
		/// Each candidate type carries its own one-byte IdHeader: 0x79, 0x6e, 0x05, 0x7a and 0x64.
		/// </summary>
		[VSSerializableSubContainer(500)]
		[VSDeserializeCandidate(typeof(CommandParameterRd))]
		[VSDeserializeCandidate(typeof(CommandData24))]
		[VSDeserializeCandidate(typeof(CommandToken))]
		[VSDeserializeCandidate(typeof(CommandParameterWr))]
		[VSDeserializeCandidate(typeof(CommandCurrentData))]
		public CommandBase Command;

		[VSSerializableBinary(600, BigEndian=true)]
		public ushort Checksum;

		/// <summary>
		/// Holds the checksum from the last LateDataAdjust run. It has no serialization attribute,
		/// so it never goes on the wire itself.
		/// </summary>
		public ushort Checksum_Serialized;

        [VSSerializableBinary(700, DefaultIdentifies = true)]
        public ushort TrailerBytes = 0xFEFE;

		/// <summary>
		/// Walks members and serializedData in step, adding up every byte of each member that comes
		/// before Checksum, with DataLength left out. The ushort sum wraps modulo 65536 in the
		/// default unchecked context. Members after Checksum are never summed. If no member is
		/// named Checksum, the loop ends and nothing is written.
		/// </summary>
		void IVSCustomizeSerialization.LateDataAdjust(IList<MemberInfo> members, IList<byte[]> serializedData)
		{
			// Reset first, so a second serialization of the same object does not add onto the old
			// sum.
			Checksum_Serialized = 0;

			for (int i = 0; i < members.Count; i++)
			{
				MemberInfo member = members[i];

				if(member.Name == "Checksum")
				{
					serializedData[i] = BitConverter.GetBytes(Checksum_Serialized);
					// BitConverter gives host byte order, so on a little-endian host the reversal
					// yields big-endian, matching the field's BigEndian flag. For example, a sum
					// of 0x1234 becomes 34 12 and is then reversed to 12 34.
					Array.Reverse(serializedData[i]);

					// Returning here means no later member is added to the checksum.
					return;
				}

				if (member.Name == "DataLength")
				{
					continue;
				}

                byte[] serializedDataItem = serializedData[i];

                for (int j = 0; j < serializedDataItem.Length; j++)
				{
					byte data = serializedDataItem[j];
					Checksum_Serialized += data;
				}
			}
		}

		/// <summary>
		/// Appends the command's type name when there is one, giving for example "DatagramValid
		/// CommandToken".
		/// </summary>
		public override string ToString()
		{
			string result = base.ToString();

			if(Command != null)
			{
				result += " " + Command.ToString();
			}

			return result;
		}
	}

	public abstract class CommandBase
	{
		public override string ToString()
		{
			return this.GetType().Name;
		}
	}

	[VSSerializableContainer(IdHeader = (byte)0x05)]
	public class CommandToken : CommandBase
	{
	}
	
	[VSSerializableContainer(IdHeader = (byte)0x64)]
	public class CommandCurrentData : CommandBase
	{
		/// <summary>
		/// The attribute numbers differ from the declaration order: Output1_8 (200) and Output9_16
		/// (250) lie between TimeValue (100) and T (300).
		/// </summary>
		[VSSerializableBinary(100, BigEndian=true)]
		public ushort TimeValue;

		/// <summary>
		/// The arrays are created with fixed lengths of 16, 3 and 20 elements.
		/// </summary>
		[VSSerializableBinary(300, BigEndian = true)]
		public short[] T = new short[16];

		[VSSerializableBinary(400, BigEndian = true)]
		public short[] T_Desired = new short[3];

		[VSSerializableBinary(200)]
		public byte Output1_8;

        [VSSerializableBinary(250)]
        public byte Output9_16;

		[VSSerializableBinary(500, BigEndian=true)]
		public short Tvl;

		[VSSerializableBinary(600, BigEndian=true)]
		public short Trl;

		[VSSerializableBinary(700, BigEndian=true)]
		public short DT;

		[VSSerializableBinary(800, BigEndian=true)]
		public ushort DFL;

		[VSSerializableBinary(900, BigEndian=true)]
		public ushort P;

		[VSSerializableBinary(1000, BigEndian=true)]
		public ushort Tag;

		[VSSerializableBinary(1100, BigEndian=true)]
		public ushort Ges;

		[VSSerializableBinary(1200, BigEndian=true)]
		public ushort[] Status = new ushort[20];

		[VSSerializableBinary(1300, BigEndian = true)]
        public byte EEM = 0;
	}

	[VSSerializableContainer(IdHeader = (byte)0x79)]
	public class CommandParameterRd : CommandBase
	{
		/// <summary>
		/// Holds 80 words (160 bytes) followed by 0x01d7 = 471 bytes, so 631 bytes in all.
		/// </summary>
		[VSSerializableBinary(100, BigEndian = true)]
		public ushort[] ParameterWord = new ushort[80];

        [VSSerializableBinary(200, FixedLen = 0x01d7)]
        public byte[] ParameterByte;
	}

	/// <summary>
	/// Like CommandToken, it has no fields, so only its header byte tells it apart.
	/// </summary>
	[VSSerializableContainer(IdHeader = (byte)0x7a)]
	public class CommandParameterWr : CommandBase
	{
	}

    [VSSerializableContainer(IdHeader = (byte)0x6e)]
    public class CommandData24 : CommandBase
    {
        /// <summary>
        /// Holds 26 entries. Each entry has six single bytes plus arrays of 3 and 16, so 25 bytes
        /// of fields.
        /// </summary>
        [VSSerializableBinary(100, FixedLen = 26)]
        public CommandData24one[] data;
    }

    [VSSerializableContainer(IdHeader = (byte)0xff)]
    public class CommandData24one : CommandBase
    {
        [VSSerializableBinary(200)]
        public byte DFL;
        [VSSerializableBinary(300)]
        public byte Trl;
        [VSSerializableBinary(400)]
        public byte Tvl;
        [VSSerializableBinary(500)]
        public byte unused;
        [VSSerializableBinary(600)]
        public byte Output9_16;
        [VSSerializableBinary(700)]
        public byte Output1_8;
        [VSSerializableBinary(800, FixedLen = 3)]
        public byte[] Tsoll;
        [VSSerializableBinary(900, FixedLen = 16)]
        public byte[] T;
    }
}
