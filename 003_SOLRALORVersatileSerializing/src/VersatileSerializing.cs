/*
 * Defines the attributes that describe how a class or struct and its fields are laid out when
 * serialized, along with byte-conversion helpers and the exception type this code throws. The
 * container attribute holds separators, quotes, the id header and trailer, the culture and the
 * text encoding. The member attributes hold the order, padding, filler, fixed length, counter and
 * number-format settings, and the text and binary subclasses add encoding, mask and endianness
 * options. Object-typed container settings become bytes through GetBytesOfSetting, which calls
 * GetBytesOfSimpleObject with the container encoding; that method falls back to
 * GetBytesOfSimpleNonCharObject for values that are not text. Culture and encoding lookups use the
 * field's own name first, then the container's.
 */
using System;
using System.Reflection;
using System.Text;
using System.Globalization;

namespace SOLRALOR.VersatileSerializing
{
    #region Attributes which specify the serializable members

    /// <summary>
    /// Common settings of all serializable members, whether simple members or sub-containers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public abstract class VSSerializableMemberBaseAttribute : VSSerializableAttribute
    {
        /// <summary>
        /// Only MemberOrder is a positional argument; every other setting is a public field that is
        /// set with a named argument where the attribute is applied, and it keeps its type default
        /// otherwise.
        /// </summary>
        public VSSerializableMemberBaseAttribute(int memberOrder)
        {
            this.MemberOrder = memberOrder;
        }

        public VSFieldQuotesHandling FieldQuotesHandling;
        public byte FillerByte;
        public ushort FillerBytesAfter;
        public ushort FillerBytesBefore;
        public int MemberOrder;
        public bool OmitIfNullOrEmpty;
        public VSSeparatorHandling SeparatorHandling;
    }

    /// <summary>
    /// Marks a member whose value is itself a serializable container.
    /// </summary>
    public class VSSerializableSubContainerAttribute : VSSerializableMemberBaseAttribute
    {
        public VSSerializableSubContainerAttribute(int memberOrder)
            : base(memberOrder)
        {
        }
    }

    /// <summary>
    /// Common settings of simple serializable members.
    /// </summary>
    public abstract class VSSerializableMemberAttribute : VSSerializableMemberBaseAttribute
    {
        public VSSerializableMemberAttribute(int memberOrder)
            : base(memberOrder)
        {
        }

        /// <summary>
        /// Maps NumFormatting to a fixed integer CLR type, or to null for Native. Any other value
        /// is rejected because an enum variable can hold an undeclared number, for example
        /// (VSNumFormatting)99.
        /// </summary>
        internal System.Type NumFormattingSubstType
        {
            get
            {
                switch (this.NumFormatting)
                {
                    case VSNumFormatting.Native:
                        return null;
                    case VSNumFormatting.AsInt16:
                        return typeof(System.Int16);
                    case VSNumFormatting.AsUInt16:
                        return typeof(System.UInt16);
                    case VSNumFormatting.AsInt32:
                        return typeof(System.Int32);
                    case VSNumFormatting.AsUInt32:
                        return typeof(System.UInt32);
                    case VSNumFormatting.AsInt64:
                        return typeof(System.Int64);
                    case VSNumFormatting.AsUInt64:
                        return typeof(System.UInt64);
                    default:
                        throw new VSException("Unexpected value in NumFormatting");
                }
            }
        }

        public VSCounterMode CounterMode;
        public int CounterCorrection;
        public bool CutToFixedLen;
        public bool DefaultIdentifies;
        public ushort FixedLen;
        public VSNumFormatting NumFormatting;
        public VSPadOrCutDirection PadOrCutDirection;
        public byte ShiftDecimalPositions;
        /// <summary>
        /// These initializers give 1 whenever the attribute usage does not name CounterLooksAhead
        /// or CounterMemberSpan, unlike the other fields, which default to zero.
        /// </summary>
        public short CounterLooksAhead = 1;
        public int CounterMemberSpan = 1;
    }

    /// <summary>
    /// Marks a member which is serialized in binary form.
    /// </summary>
    public class VSSerializableBinaryAttribute : VSSerializableMemberAttribute
    {
        public VSSerializableBinaryAttribute(int memberOrder)
            : base(memberOrder)
        {
        }

        public bool BigEndian;
        public byte PadByte;
    }

    /// <summary>
    /// Marks a member which is serialized as text.
    /// </summary>
    public class VSSerializableTextAttribute : VSSerializableMemberAttribute
    {
        public VSSerializableTextAttribute(int memberOrder)
            : base(memberOrder)
        {
        }

        public string FormatMask;
        public string PrefixConst;
        public string SpecificCultureName;
        public string TextEncodingName;
        public bool ZeroTerminated;
        /// <summary>
        /// Defaults to a space; the binary attribute's PadByte has no initializer and so defaults
        /// to zero.
        /// </summary>
        public char PadChar = ' ';
    }

    #endregion

    #region Attributes which specify the translation of enums

    /// <summary>
    /// Defines a text string or a number to which an enum member maps to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class VSTranslationAttribute : VSSerializableAttribute
    {
        /// <summary>
        /// The value is stored as object, so an enum member can map to a string or a number given
        /// as a constant attribute argument.
        /// </summary>
        public VSTranslationAttribute(object translation)
        {
            this.translation = translation;
        }

        public object Translation
        {
            get { return this.translation; }
        }

        private object translation;
    }

    #endregion

    #region Attributes which specify the container properties

    /// <summary>
    /// Derive from this class in order to indicate the VersatileSerializer that a class/struct is serializable.
    /// </summary>
    public abstract class VSSerializableAttribute : System.Attribute
    {
        #region Methods

        /// <summary>
        /// Matches the runtime type exactly with Equals, so enums, decimal and any type not listed
        /// fall through to null, as does a null input. BitConverter output follows the machine's
        /// byte order; for example, Int32 1 gives 01 00 00 00 on a little-endian machine, and a
        /// Boolean gives a single byte.
        /// </summary>
        internal static byte[] GetBytesOfSimpleNonCharObject(object obj)
        {
            if (obj != null)
            {
                Type objType = obj.GetType();

                if (objType.Equals(typeof(System.Byte)))
                {
                    return new byte[] { (byte)obj };
                }

                if (objType.Equals(typeof(System.SByte)))
                {
                    // The sbyte is reinterpreted as a byte; for example, -1 becomes 0xFF in the
                    // default unchecked context.
                    return new byte[] { (byte)(sbyte)obj };
                }

                if (objType.Equals(typeof(byte[])))
                {
                    // The caller's own array instance is returned, not a copy.
                    return (byte[])obj;
                }

                if (objType.Equals(typeof(System.Boolean)))
                {
                    return System.BitConverter.GetBytes((Boolean)obj);
                }

                if (objType.Equals(typeof(System.Double)))
                {
                    return System.BitConverter.GetBytes((Double)obj);
                }

                if (objType.Equals(typeof(System.Int16)))
                {
                    return System.BitConverter.GetBytes((Int16)obj);
                }

                if (objType.Equals(typeof(System.Int32)))
                {
                    return System.BitConverter.GetBytes((Int32)obj);
                }

                if (objType.Equals(typeof(System.Int64)))
                {
                    return System.BitConverter.GetBytes((Int64)obj);
                }

                if (objType.Equals(typeof(System.Single)))
                {
                    return System.BitConverter.GetBytes((Single)obj);
                }

                if (objType.Equals(typeof(System.UInt16)))
                {
                    return System.BitConverter.GetBytes((UInt16)obj);
                }

                if (objType.Equals(typeof(System.UInt32)))
                {
                    return System.BitConverter.GetBytes((UInt32)obj);
                }

                if (objType.Equals(typeof(System.UInt64)))
                {
                    return System.BitConverter.GetBytes((UInt64)obj);
                }
            }

            return null;
        }

        /// <summary>
        /// Text types (string, char, char[]) go through the given encoding, and everything else is
        /// delegated to GetBytesOfSimpleNonCharObject. A null object yields null, an empty string
        /// yields an empty array, and an unsupported type yields null, which callers treat as an
        /// error.
        /// </summary>
        internal static byte[] GetBytesOfSimpleObject(object obj, Encoding encoding)
        {
            byte[] retArray = null;

            if (obj != null)
            {
                Type objType = obj.GetType();

                if (objType.Equals(typeof(string)))
                {
                    retArray = encoding.GetBytes((string)obj); // will not emit preamble, if encoding is UTF8.
                }
                else
                {
                    if (objType.Equals(typeof(System.Char)))
                    {
                        // The single char is wrapped in an array because Encoding.GetBytes has no
                        // overload for a lone char.
                        char[] tmpArr = { (char)obj };
                        retArray = encoding.GetBytes(tmpArr);
                    }
                    else
                    {
                        if (objType.Equals(typeof(char[])))
                        {
                            retArray = encoding.GetBytes((char[])obj);
                        }
                        else
                        {
                            retArray = GetBytesOfSimpleNonCharObject(obj);
                        }
                    }
                }
            }

            return retArray;
        }

        #endregion
    }

    /// <summary>
    /// Specifies the layout properties of a serializable class/struct.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class VSSerializableContainerAttribute : VSSerializableAttribute
    {
        #region Methods

        /// <summary>
        /// Resolves the culture in three steps: the field's SpecificCultureName, then the
        /// container's, then defaultCulture. A null particularTextField or an empty name skips a
        /// step. For example, a field with no name and a container set to "de-DE" gives de-DE. An
        /// unknown name makes CultureInfo.GetCultureInfo throw.
        /// </summary>
        internal CultureInfo GetCultureToUse(VSSerializableTextAttribute particularTextField, CultureInfo defaultCulture)
        {
            string cultureName = null;

            if (particularTextField != null)
            {
                cultureName = particularTextField.SpecificCultureName;
            }

            if (string.IsNullOrEmpty(cultureName))
            {
                cultureName = this.SpecificCultureName;
            }

            if (string.IsNullOrEmpty(cultureName))
            {
                return defaultCulture;
            }

            return CultureInfo.GetCultureInfo(cultureName);
        }

        /// <summary>
        /// This getter and the five after it pass their setting plus its name to GetBytesOfSetting,
        /// so the exception message identifies which setting had an unsupported type.
        /// </summary>
        internal byte[] GetFieldQuoteBytes(Type classAffected)
        {
            return this.GetBytesOfSetting(this.FieldQuote, "FieldQuote", classAffected);
        }

        internal byte[] GetFieldQuoteEscapeBytes(Type classAffected)
        {
            return this.GetBytesOfSetting(this.FieldQuoteEscape, "FieldQuoteEscape", classAffected);
        }

        internal byte[] GetFieldSeparatorBytes(Type classAffected)
        {
            return this.GetBytesOfSetting(this.FieldSeparator, "FieldSeparator", classAffected);
        }

        internal byte[] GetFieldSeparatorEscapeBytes(Type classAffected)
        {
            return this.GetBytesOfSetting(this.FieldSeparatorEscape, "FieldSeparatorEscape", classAffected);
        }

        internal byte[] GetIdHeaderBytes(Type classAffected)
        {
            return this.GetBytesOfSetting(this.IdHeader, "IdHeader", classAffected);
        }

        internal byte[] GetIdTrailerBytes(Type classAffected)
        {
            return this.GetBytesOfSetting(this.IdTrailer, "IdTrailer", classAffected);
        }

        /// <summary>
        /// A field-level TextEncodingName overrides the container's, which defaults to iso-8859-15.
        /// The resolved name goes straight to Encoding.GetEncoding, which throws for names it does
        /// not know.
        /// </summary>
        internal Encoding GetTextEncodingToUse(VSSerializableTextAttribute particularTextField)
        {
            string encodingName = (particularTextField != null) ? particularTextField.TextEncodingName : null;

            if (string.IsNullOrEmpty(encodingName))
            {
                encodingName = this.TextEncodingName;
            }

            return Encoding.GetEncoding(encodingName);
        }

        /// <summary>
        /// Converts a container setting to bytes; an empty result is returned as null.
        /// </summary>
        private byte[] GetBytesOfSetting(object setting, string settingName, Type classAffected)
        {
            // A null setting means the feature is not used, and callers receive null.
            if (setting == null)
            {
                return null;
            }

            // Container settings are always encoded with the container-level encoding, because
            // null is passed as the field argument.
            byte[] settingBytes = GetBytesOfSimpleObject(setting, this.GetTextEncodingToUse(null));

            // A null result here means the setting's type is not convertible, for example a
            // decimal.
            if (settingBytes == null)
            {
                throw new VSException("Unsupported object type in " + settingName, classAffected, null);
            }

            // An empty result, such as FieldSeparator = "", is normalized to null, so it behaves
            // the same as leaving the setting unset.
            if (settingBytes.Length == 0)
            {
                settingBytes = null;
            }

            return settingBytes;
        }

        #endregion

        /// <summary>
        /// These settings are typed object so that an attribute argument can supply a string, char,
        /// byte, byte[] or number, each converted by GetBytesOfSetting.
        /// </summary>
        public object FieldQuote;
        public object FieldQuoteEscape;
        public object FieldSeparator;
        public object FieldSeparatorEscape;
        public object IdHeader;
        public object IdTrailer;
        public bool IdTrailerIsOptional;
        public string SpecificCultureName;
        /// <summary>
        /// IdMinLen defaults to 1 and IdMaxLen to 65535, the ushort maximum, so by default the only
        /// limit on the id length is that it be non-empty.
        /// </summary>
        public ushort IdMinLen = 1;
        public ushort IdMaxLen = 65535;
        public string TextEncodingName = "iso-8859-15";
    }

    /// <summary>
    /// Sets its ApplyOrder field to values >1 if the specified escapings should be applied to a string after the other escapings have been applied.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = true)]
    public class VSEscapingAttribute : VSSerializableAttribute
    {
        /// <summary>
        /// Search and Replace are kept as objects so they can be given as any constant attribute
        /// argument type. AllowMultiple lets a container carry several of these attributes, each
        /// grouped by its ApplyOrder.
        /// </summary>
        public VSEscapingAttribute(object search, object replace)
        {
            this.search = search;
            this.replace = replace;
        }

        public object Search
        {
            get { return this.search; }
        }

        public object Replace
        {
            get { return this.replace; }
        }

        /// <summary>
        /// Defaults to 1; per the class summary, values above 1 are applied after the others.
        /// </summary>
        public int ApplyOrder = 1;
        private object search;
        private object replace;
    }

    /// <summary>
    /// Specifies a possible candidate of the deserialized value of the annotated field.
    /// As soon as a candidate can read without an exception to be thrown, the next field after the candidate will be read.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class VSDeserializeCandidateAttribute : VSSerializableAttribute
    {
        /// <summary>
        /// AllowMultiple lets one field list several candidate types, each with its own ApplyOrder,
        /// which defaults to 1.
        /// </summary>
        public VSDeserializeCandidateAttribute(System.Type candidate)
        {
            this.candidate = candidate;
        }

        public System.Type Candidate
        {
            get { return this.candidate; }
        }

        public int ApplyOrder = 1;
        private System.Type candidate;
    }

    /// <summary>
    /// The VersatileSerializer throws all exceptions as subclasses of the VSException class.
    /// </summary>
    public class VSException : ApplicationException
    {
        public VSException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The overloads that take classAffected and memberAffected record where the error
        /// occurred; the other overloads leave both null.
        /// </summary>
        public VSException(string message, Type classAffected, MemberInfo memberAffected)
            : base(message)
        {
            this.containerAffected = classAffected;
            this.memberAffected = memberAffected;
        }

        public VSException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public VSException(string message, Exception innerException, Type classAffected, MemberInfo memberAffected)
            : base(message, innerException)
        {
            this.containerAffected = classAffected;
            this.memberAffected = memberAffected;
        }

        /// <summary>
        /// Both context properties have setters, so the container and member can be attached after
        /// the exception has been constructed.
        /// </summary>
        public System.Type ContainerAffected
        {
            get { return this.containerAffected; }
            set { this.containerAffected = value; }
        }

        public System.Reflection.MemberInfo MemberAffected
        {
            get { return this.memberAffected; }
            set { this.memberAffected = value; }
        }

        #region Members

        private System.Type containerAffected;
        private System.Reflection.MemberInfo memberAffected;

        #endregion
    }

    #endregion
}
