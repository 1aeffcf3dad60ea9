using System;

using SOLRALOR.VersatileSerializing.Customizing;

namespace SOLRALOR.VersatileSerializing {
    /// <summary>
    /// Selects whether a field carries a count in front of its data and what that count measures.
    /// </summary>
    public enum VSCounterMode {
        /// <summary>
        /// No counter written to field
        /// </summary>
        NoCounter = 0,
        /// <summary>
        /// Count bytes stored (any counter adjustment values written, too)
        /// </summary>
        BytesStored,
        /// <summary>
        /// Count bytes stored, plus write counter value as parity (high-low-nibbles switched)
        /// </summary>
        BytesStoredParity,
        /// <summary>
        /// Count entities stored (not supported, yet)
        /// </summary>
        Entities,
        /// <summary>
        /// Count entities stored, plus write counter value as parity (see BytesStoredParity)
        /// </summary>
        EntitiesParity,
        /// <summary>
        /// Count bytes stored (as BytesStored), held in a word (ushort) counter field
        /// </summary>
        wByteCount,
    }
    /// <summary>
    /// Side on which padding is added when data is shorter than the field, or trimmed when it is
    /// longer.
    /// </summary>
    public enum VSPadOrCutDirection {
        /// <summary>
        /// New space to buffer/ignore data will be placed on the left size
        /// </summary>
        PadOrCutLeft,
        /// <summary>
        /// New space to buffer/ignore data will be placed on the right size
        /// </summary>
        PadOrCutRight,
    }

    /// <summary>
    /// Decides on how to treat quotes for this field when writing text files
    /// </summary>
    public enum VSFieldQuotesHandling {
        /// <summary>
        /// Writes quote character(s) only around aspect
        /// if will not split, these will need them
        /// or only if container-class parameters demand it
        /// </summary>
        Default = 0,
        /// <summary>
        /// Suppresses quotes, always
        /// </summary>
        Suppress,
        /// <summary>
        /// Writes quotes only if required
        /// e.g. here: will split and therefore need it
        /// </summary>
        Optional,
        /// <summary>
        /// Quote sub fields, and can mark this field to be optional
        /// </summary>
        QuoteSubFields,
        /// <summary>
        /// Quote sub fields optionally
        /// </summary>
        QuoteSubFieldsOptional,
    }

    /// <summary>
    /// Decides on how to treat the separator as given by container class and indicate
    /// number of entries in parent for final sub entry
    /// </summary>
    public enum VSSeparatorHandling {
        /// <summary>
        /// If this is a Top-level field, suppress trailing separator and indicate full number of
        /// entries in parent, otherwise use full separator as given
        /// (in CSV terms: Top level field = last field in row)
        /// </summary>
        Default = 0,
        /// <summary>
        /// Use full separator as given by container class and use full number of entries in parent
        /// for final sub entry
        /// </summary>
        FullUse,
        /// <summary>
        /// Write given separator, but ignore on input (ignoring final entries up to parent
        /// entity count, if given, otherwise ignore everything left)
        /// </summary>
        WriteOnlyUse,
        /// <summary>
        /// Neither write nor expect the separator for this field
        /// </summary>
        NoUse,
    }

    /// <summary>
    /// Binary width used for a number; anything other than Native stores the value as the named
    /// integer type regardless of the member's own type.
    /// </summary>
    public enum VSNumFormatting {
        /// <summary>
        /// Build natural format coupled to type used (e.g. Int64 = 8 bytes)
        /// </summary>
        Native = 0,
        /// <summary>
        /// Fixed two-byte signed layout, whatever the member's declared type.
        /// </summary>
        AsInt16,
        AsUInt16,
        /// <summary>
        /// Fixed four-byte signed layout.
        /// </summary>
        AsInt32,
        AsUInt32,
        /// <summary>
        /// Fixed eight-byte signed layout.
        /// </summary>
        AsInt64,
        AsUInt64,
    }
}
