/*
 * Converts objects whose classes carry the container attribute into flat byte streams and back.
 * Each field is driven by reflection over its member attributes: binary or text form, fixed
 * length, fillers, quotes, separators, escaping and counters. Writing collects the attributed
 * fields, serializes each one into a byte slice, and computes counters after the fields they
 * measure. The slices are then joined with separators, container escaping is applied, and the
 * result is wrapped in an optional header and trailer. Reading builds a list of candidate types
 * and reads a chunk, then lets each candidate try it in turn; every field's size is derived from
 * predictions, counters, quotes or separators, and the stream is moved back to just behind the
 * consumed bytes. Nested containers recurse through the public entry points, temporarily replacing
 * the shared candidates list and raising a diagnostic indent counter, so calls on one instance
 * must not overlap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using SOLRALOR.VersatileSerializing.Customizing;


// The [VS]* entities, including this file VSFactory.cs, implement a  
// framework that can at runtime serialize objects tagged with the
// [VSSerializable*] attributes to a plain datastream, and deserialize
// them from such a datastream to an object.
namespace SOLRALOR.VersatileSerializing
{
    /// <summary>
    /// VersatileSerializing core class, providing main functions for serializing
    /// and deserializing [VSSerializable*] attributed classes.
    /// An instance of this class may be reused for serializing multiple objects,
    /// with the same configuration settings, e.g. setting configured with
    /// the Candidates-property are initial (annotational) settings,
    /// and not changed during runtime, but there are no options
    /// in the design principle to make use of the same VSFactory
    /// and the same [VSSerializable*] attributes in multithreading.
    /// </summary>
    public class VSFactory
    {
        // ------------------------------------------------------------
        // Constants;
        // Inner Classes;
        // Private Fields;
        // ------------------------------------------------------------


        #region InnerClasses

        /// <summary>
        /// Helper class for garnering serialization infos for class fields
        /// </summary>
        private class PrivateFieldInfoBase
        {
            /// <summary>
            /// Holds the reflection handle, the position among the attributed members and the
            /// single member attribute chosen for one field. The typed Attr* accessors below are
            /// 'as' casts of that one attribute, so each yields null when the attribute is of
            /// another kind.
            /// </summary>
            private FieldInfo fi;
            /// <summary>
            /// This is the position in the list of attributed fields, not in the raw reflection
            /// array. Serialization uses it as the field's slot in baMem, and counters add
            /// CounterLooksAhead to it to find the fields they count.
            /// </summary>
            private int indexInList;
            protected VSSerializableMemberBaseAttribute attrFieldBase;


            public PrivateFieldInfoBase(int indexInList, 
                VSSerializableMemberBaseAttribute attrFieldBase, 
                FieldInfo fi)
            {
                this.indexInList = indexInList;
                this.attrFieldBase = attrFieldBase;
                this.fi = fi;
            }


            /// <summary>
            /// Null for subcontainer fields, so callers test IsSubContainer before dereferencing
            /// it.
            /// </summary>
            public VSSerializableMemberAttribute AttrField
            {
                get { return attrFieldBase as VSSerializableMemberAttribute; }
            }

            public VSSerializableMemberBaseAttribute AttrFieldBase
            {
                get { return attrFieldBase; }
            }

            /// <summary>
            /// AttrFieldBinary and AttrFieldText are null unless the attribute is of that kind. The
            /// readers pick the binary or text path by IsFieldBinary before using either of them.
            /// </summary>
            public VSSerializableBinaryAttribute AttrFieldBinary
            {
                get { return attrFieldBase as VSSerializableBinaryAttribute; }
            }

            public VSSerializableSubContainerAttribute AttrSubContainer
            {
                get { return attrFieldBase as VSSerializableSubContainerAttribute; }
            }

            public VSSerializableTextAttribute AttrFieldText
            {
                get { return attrFieldBase as VSSerializableTextAttribute; }
            }

            public FieldInfo Fi
            {
                get { return fi; }
            }

            public int IndexInList
            {
                get { return indexInList; }
            }

            /// <summary>
            /// byte[] also implements IList, so callers check this first. Raw byte arrays then get
            /// their one-slice treatment instead of per-element handling.
            /// </summary>
            public bool IsByteArray
            {
                get { return fi.FieldType.Equals(typeof(byte[])); }
            }

            /// <summary>
            /// Subcontainers can never count. The IsSubContainer test also guards the AttrField
            /// dereference, which is null for them.
            /// </summary>
            public bool IsCounter
            {
                get { return !IsSubContainer && AttrField.CounterMode != VSCounterMode.NoCounter; }
            }

            public bool IsFieldBinary
            {
                get { return attrFieldBase is VSSerializableBinaryAttribute; }
            }

            public bool IsFieldText
            {
                get { return attrFieldBase is VSSerializableTextAttribute; }
            }

            public bool IsSubContainer
            {
                get { return attrFieldBase is VSSerializableSubContainerAttribute; }
            }

            /// <summary>
            /// True for arrays as well as IList collections. Callers exclude members that also
            /// implement IVSCustomizableMember, so those go through their own binary path.
            /// </summary>
            public bool SupportsIList
            {
                get { return typeof(System.Collections.IList).IsAssignableFrom(fi.FieldType); }
            }

            public bool SupportsIVSCustomizableMember
            {
                get
                {
                    return typeof(IVSCustomizableMember)
                        .IsAssignableFrom(fi.FieldType);
                }
            }

            /// <summary>
            /// A counter member of a customizable type reads and writes its count through AsInt32
            /// instead of through Convert.
            /// </summary>
            public bool SupportsIVSCustomizableMemberCanCount
            {
                get
                {
                    return typeof(IVSCustomizableMemberCanCount)
                        .IsAssignableFrom(fi.FieldType);
                }
            }
        }

        /// <summary>
        /// Helper class for storing serialize field infos in an analyze phase,
        /// used by the serializing method
        /// </summary>
        private class FieldSerializeInfo : PrivateFieldInfoBase
        {
            /// <summary>
            /// Lists the counters that count this counter. It stays null for non-counter fields
            /// because NoteCounterCountedBy ignores them, and it is what getCounterNestLevel walks.
            /// </summary>
            List<FieldSerializeInfo> counterCountedBy;    // only used for counter fields
            private bool fieldOmitted;

            /// <summary>
            /// Set by the member serializers: characters for strings, elements for lists, bytes for
            /// other values and for subcontainers. Entities counters sum or compare it, and
            /// OmitIfNullOrEmpty tests it for zero.
            /// </summary>
            public int EntityCount;


            public FieldSerializeInfo(int indexInList, 
                VSSerializableMemberBaseAttribute attrFieldBase, 
                FieldInfo fi)
                : base(indexInList, attrFieldBase, fi)
            {
            }


            /// <summary>
            /// Setting this to true also zeroes EntityCount, so an omitted field contributes
            /// nothing to an Entities counter.
            /// </summary>
            public bool MemberOmitted
            {
                get { return fieldOmitted; }
                set
                {
                    fieldOmitted = value;
                    if (value)
                    {
                        EntityCount = 0;
                    }
                }
            }

            /// <summary>
            /// Counts how many counters stand above this one, directly and through chains: each
            /// direct counter adds one plus its own level. Example: counter A counts counter B,
            /// which counts counter C; C has level 2, B level 1, A level 0. The first call passes
            /// null so the starting node is remembered, and meeting it again during recursion
            /// throws.
            /// </summary>
            private int getCounterNestLevel(FieldSerializeInfo fsiFirstRecurseFrom)
            {
                if (fsiFirstRecurseFrom == this)
                {
                    throw new VSException("Illegal circular counter configuration");
                }
                int res;
                if (counterCountedBy == null)
                {
                    res = 0;
                }
                else
                {
                    if (fsiFirstRecurseFrom == null)
                    {
                        fsiFirstRecurseFrom = this;
                    }
                    res = counterCountedBy.Count;
                    for (int i = 0; i < counterCountedBy.Count; i++)
                    {
                        res += counterCountedBy[i].getCounterNestLevel(fsiFirstRecurseFrom);
                    }
                }
                return res;
            }

            /// <summary>
            /// Only counters record who counts them, since plain fields need no ordering among
            /// themselves. This is called once for each counted index while the counters are
            /// validated.
            /// </summary>
            public void NoteCounterCountedBy(FieldSerializeInfo msiCounter)
            {
                if (IsCounter)
                {
                    if (counterCountedBy == null)
                    {
                        counterCountedBy = new List<VSFactory.FieldSerializeInfo>();
                    }
                    counterCountedBy.Add(msiCounter);
                }
            }

            /// <summary>
            /// A higher level sorts earlier among the counters, so a counter is serialized before
            /// the counter that measures its bytes.
            /// </summary>
            public int CounterNestLevel
            {
                get { return getCounterNestLevel(null); }
            }

        }

        /// <summary>
        /// Helper class for storing serialize field infos in an analyze phase,
        /// used by the deserializing method
        /// </summary>
        private class FieldDeserializeInfo : PrivateFieldInfoBase
        {
            /// <summary>
            /// Needed to resolve the text encoding when per-character sizes are predicted.
            /// </summary>
            private VSSerializableContainerAttribute contAttrib;

            private QuoteAndSeperatorInfo qasi;
            /// <summary>
            /// Gates determineByteCounts so that prediction runs once. ApplyCounterValue can later
            /// overwrite the size through the DeterminedByteCountStored setter, which also sets
            /// this flag so that a later getter keeps the counter's value.
            /// </summary>
            private bool determinedByteCountsCached;
            /// <summary>
            /// The whole field's byte size, fillers and generated quotes included. Null means the
            /// size is only known after reading.
            /// </summary>
            private ushort? determinedByteCountStoredCache;
            /// <summary>
            /// The size of a single list element taken from FixedLen, used to step through a list
            /// element by element.
            /// </summary>
            private ushort? determinedByteCountStoredOneElementCache;
            /// <summary>
            /// The element count taken from a counter or from a pre-sized array. Null lets list
            /// parsing run until the data ends.
            /// </summary>
            private ushort? determinedEntityCount;

            /// <summary>
            /// The counter whose value sets this field's size or count. It is assigned once during
            /// counter linking, and a second counter on the same field throws.
            /// </summary>
            public FieldDeserializeInfo CountedBy;


            public FieldDeserializeInfo(int indexInList,
                VSSerializableContainerAttribute contAttrib,
                VSSerializableMemberBaseAttribute attrFieldBase, 
                FieldInfo fi,
                QuoteAndSeperatorInfo qasi)
                : base(indexInList, attrFieldBase, fi)
            {
                this.contAttrib = contAttrib;
                this.qasi = qasi;
            }

            /// <summary>
            /// Predicts the stored byte size from attributes alone, and only when nothing
            /// data-dependent can change it: the field is not a subcontainer, is not omittable, and
            /// quoting is either off or fixed. When these conditions fail the cache stays null, and
            /// the reader must find the size from the data.
            /// </summary>
            private void determineByteCounts()
            {
                if (!determinedByteCountsCached)
                {
                    // Default handling always quotes, so the quote bytes are a fixed part of the
                    // size. Optional and sub-field modes depend on the content and stay out of the
                    // prediction.
                    bool genQuotes = qasi.FieldQuoteSeq != null
                        && AttrFieldBase.FieldQuotesHandling == VSFieldQuotesHandling.Default;
                    bool noDefaultQuoting = qasi.FieldQuoteSeq == null
                        || this.AttrFieldBase.FieldQuotesHandling == VSFieldQuotesHandling.Suppress;
                    if (!IsSubContainer && !AttrFieldBase.OmitIfNullOrEmpty
                        && (noDefaultQuoting 
                            || genQuotes && qasi.FieldSepEscSeq == null 
                                && qasi.FieldSepEscSeq == null))
                    {
                        // in cases where we can guarantee the attribute assigned byte count
                        // is preserved, we update the cache, otherwise, we don't touch the cache

                        if (this.AttrField.FixedLen > 0)
                        {
                            // the attr specifies a fixed length
                            ushort? x = null;
                            // For text, FixedLen counts characters, and bytes follow only for an
                            // encoding with a stable width per character. Example: 2 bytes per
                            // char and FixedLen 10 give 20 bytes; a variable-width encoding leaves
                            // the size null.
                            if (this.IsFieldText)
                            {
                                x = stableByteCountPerCharacter();
                                x = x == null ? (ushort?)null : (ushort)(x.GetValueOrDefault() * this.AttrField.FixedLen);
                            }
                            else
                            {
                                x = (ushort)this.AttrField.FixedLen;
                            }
                            // For lists other than byte[], FixedLen applies per element. It
                            // therefore lands in the one-element cache, and the whole field's size
                            // stays unknown.
                            if (!SupportsIList || IsByteArray)
                            {
                                determinedByteCountStoredCache = x;
                            }
                            else
                            {
                                determinedByteCountStoredOneElementCache = x;
                            }
                        }
                        else
                        {
                            // predicting the number of consumed bytes on basis of the field type requested
                            Type ft = Fi.FieldType;
                            // Nullable<T> is stored as T, so the prediction uses the inner type.
                            if (ft.IsGenericType && ft.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                            {
                                ft = ft.GetGenericArguments()[0];
                            }
                            // A float, double or decimal written through an integer substitute
                            // occupies the substitute's size. Integer fields ignore this setting.
                            Type ntm = AttrField.NumFormattingSubstType;
                            if (ntm != null)
                            {
                                // the member is numeric
                                NumTypeInfo nti = VSFactory.ntiByType(ft);
                                if (nti.isValid && !nti.isInteger)
                                {
                                    // the data storage type is a floatpoint numeric type
                                    // the numeric storage therefore needs to consider NumFormattingSubstType
                                    ft = ntm;
                                }
                            }


                            determinedByteCountStoredCache = predictByteSizeByFieldType(ft);
                        }

                        // Fillers before and after belong to the stored size. Example: a binary
                        // Int32 with 1 filler byte before and 2 after gives 4 + 1 + 2 = 7 bytes.
                        determinedByteCountStoredCache = determinedByteCountStoredCache == null
                            ? (ushort?)null
                            : (ushort?)((ushort)determinedByteCountStoredCache.Value
                                + attrFieldBase.FillerBytesBefore + attrFieldBase.FillerBytesAfter);
                        // Both the opening and the closing quote count. With a 1-byte quote
                        // sequence the 7 bytes above become 9.
                        if (genQuotes)
                        {
                            determinedByteCountStoredCache = determinedByteCountStoredCache == null
                               ? (ushort?)null
                                : (ushort?)((ushort)determinedByteCountStoredCache.Value
                                    + qasi.FieldQuoteSeq.Length * 2);
                        }
                    }



                    // Marked as cached even when nothing could be predicted, so a null result is
                    // not recomputed on every access.
                    determinedByteCountsCached = true;
                }
            }

            /// <summary>
            /// Fixed sizes exist only for binary members; text members always get null because
            /// their width depends on formatting. Numeric sizes come from the numTypeInfos table,
            /// bool takes 1 byte, and DateTime and TimeSpan take the 8 bytes their serializers
            /// write.
            /// </summary>
            private ushort? predictByteSizeByFieldType(Type ft)
            {
                if (this.IsFieldBinary)
                {
                    NumTypeInfo nti = VSFactory.ntiByType(ft);
                    if (nti.isValid)
                    {
                        return (ushort)nti.size;
                    }
                    else if (ft.Equals(typeof(bool)))
                    {
                        return (ushort)1;
                    }
                    else if (ft.Equals(typeof(char)))
                    {
                        return stableByteCountPerCharacter();
                    }
                    else if (ft.IsEnum)
                    {
                        // An enum with VSTranslation on its first public member is written as
                        // translation bytes of varying length, so no size is predicted. Other
                        // enums take the size of their underlying integer type.
                        FieldInfo[] allFis = ft.GetFields(BindingFlags.Public | BindingFlags.Static);
                        if (allFis.Length > 0 && Attribute.IsDefined(allFis[0], typeof(VSTranslationAttribute)))
                        {
                            // it's a kind of an irregular enum type, predicting not possible
                        }
                        else
                        {
                            return predictByteSizeByFieldType(Enum.GetUnderlyingType(ft));
                        }
                    }
                    else if (ft.Equals(typeof(DateTime)))
                    {
                        return (ushort)8;
                    }
                    else if (ft.Equals(typeof(TimeSpan)))
                    {
                        return (ushort)8;
                    }
                    else if (ft.Equals(typeof(Guid)))
                    {
                        return (ushort)GUID_BIN_SIZEOF;
                    }
                }
                return null;
            }

            /// <summary>
            /// Single-byte encodings give 1. Otherwise the growth of GetMaxByteCount per extra
            /// character is compared with the real byte count of a space. When the two agree, the
            /// encoding is treated as fixed width with that many bytes per character; when they
            /// differ, the result is null.
            /// </summary>
            private ushort? stableByteCountPerCharacter()
            {
                Encoding enc = contAttrib.GetTextEncodingToUse(AttrFieldText);
                if (enc.IsSingleByte)
                {
                    return (ushort)1;
                }
                else
                {
                    int bdiff = enc.GetMaxByteCount(1) - enc.GetMaxByteCount(0);
                    if (enc.GetByteCount(new[] { ' ' }) == bdiff)
                    {
                        return (ushort)bdiff;
                    }
                    else
                    {
                        return null;
                    }
                }
            }


            /// <summary>
            /// Undoes the CounterCorrection added on writing, then applies the value as a byte size
            /// or as an entity count, depending on the counter mode. Example: a list of 3 written
            /// with correction 1 stores 4, and reading 4 yields 3 again.
            /// </summary>
            public void ApplyCounterValue(int cntValue)
            {
                cntValue -= CountedBy.AttrField.CounterCorrection;
                // The result must fit a ushort, the limit for every size in this class. A negative
                // value means the stored count was smaller than the correction.
                if (cntValue < 0 || cntValue > ushort.MaxValue)
                {
                    throw new VSException("Counter value out of legal range");
                }
                switch (CountedBy.AttrField.CounterMode)
                {
                    case VSCounterMode.BytesStored:
                    case VSCounterMode.BytesStoredParity:
                    case VSCounterMode.wByteCount:
                        // Going through the setter clears the one-element size and marks the cache
                        // as filled, so later getters return the counter's size instead of a
                        // prediction.
                        DeterminedByteCountStored = (ushort)cntValue;
                        break;
                    case VSCounterMode.Entities:
                    case VSCounterMode.EntitiesParity:
                        this.determinedEntityCount = (ushort)cntValue;
                        break;
                }
            }

            /// <summary>
            /// The getter runs the prediction on first use; the setter overrides it.
            /// </summary>
            public ushort? DeterminedByteCountStored
            {
                get
                {
                    determineByteCounts();
                    return determinedByteCountStoredCache;
                }
                set
                {
                    determinedByteCountStoredCache = value;
                    determinedByteCountStoredOneElementCache = null;
                    determinedByteCountsCached = true;
                }
            }

            public ushort? DeterminedByteCountStoredOneElement
            {
                get
                {
                    determineByteCounts();
                    return determinedByteCountStoredOneElementCache;
                }
            }

            public ushort? DeterminedEntityCount
            {
                get { return determinedEntityCount; }
                set { determinedEntityCount = value; }
            }


            /// <summary>
            /// Used for list fields: it tells whether one quote pair surrounds the whole list.
            /// QuoteSubFields modes quote each element instead, so the answer is false for them,
            /// and without a quote sequence nothing is quoted.
            /// </summary>
            public bool? ExpectOuterQuotes(QuoteAndSeperatorInfo qasi)
            {
                if (qasi.FieldQuoteSeq == null)
                {
                    return false;
                }
                else
                {
                    switch (this.AttrFieldBase.FieldQuotesHandling)
                    {
                        case VSFieldQuotesHandling.Default:
                        case VSFieldQuotesHandling.Optional:
                            return true;
                        case VSFieldQuotesHandling.Suppress:
                        case VSFieldQuotesHandling.QuoteSubFields:
                        case VSFieldQuotesHandling.QuoteSubFieldsOptional:
                            return false;
                        default:
                            throw new VSException("Illegal FieldQuotesHandling value ");
                    }
                }
            }

            /// <summary>
            /// Used for a single value: true when quotes are mandatory, false when they are
            /// suppressed, and null for the optional modes. Null means
            /// deserInspectFieldQuotesAndSeparator decides by looking for an opening quote.
            /// </summary>
            public bool? ExpectQuotes(QuoteAndSeperatorInfo qasi)
            {
                if (qasi.FieldQuoteSeq == null)
                {
                    return false;
                }
                else
                {
                    switch (this.AttrFieldBase.FieldQuotesHandling)
                    {
                        case VSFieldQuotesHandling.Default:
                        case VSFieldQuotesHandling.QuoteSubFields:
                            return true;
                        case VSFieldQuotesHandling.Suppress:
                            return false;
                        default:
                            return null;
                    }
                }
            }
        }

        /// <summary>
        /// Simple technical helper class for better parameter forwarding
        /// </summary>
        private struct QuoteAndSeperatorInfo
        {
            /// <summary>
            /// Byte sequences resolved from the container attribute for one class; a null sequence
            /// disables that feature. Being a struct, a local copy can drop sequences without
            /// touching the caller's value.
            /// </summary>
            public byte[] FieldQuoteSeq;
            public byte[] FieldQuoteEscSeq;
            public byte[] FieldSepSeq;
            public byte[] FieldSepEscSeq;


            public QuoteAndSeperatorInfo(VSSerializableContainerAttribute contAttr, Type classAffected)
            {
                FieldQuoteSeq = contAttr.GetFieldQuoteBytes(classAffected);
                FieldQuoteEscSeq = contAttr.GetFieldQuoteEscapeBytes(classAffected);
                FieldSepSeq = contAttr.GetFieldSeparatorBytes(classAffected);
                FieldSepEscSeq = contAttr.GetFieldSeparatorEscapeBytes(classAffected);
            }


            /// <summary>
            /// False means the field needs no quote or separator scanning at all.
            /// </summary>
            public bool HasQuoteOrSepSeq
            {
                get { return FieldQuoteSeq != null || FieldSepSeq != null; }
            }
        }

        /// <summary>
        /// Simple technical helper class for tracking deserialization problems
        /// </summary>
        private enum DeserialResult
        {
            /// <summary>
            /// Any value other than OK makes the current candidate fail. The value is only written
            /// to the diagnostic sink, and reading goes on with the next candidate.
            /// </summary>
            OK,
            HeaderMismatch,            // header did not match (when required)
            TrailerMismatch,           // trailer did not match (when required)
            LengthProblem,             // give cadidate a shorter/longer array
            ParseProblem,              // the candidate can't deserialize probably due to invalid value (bool param)
            NoMatchingCandidate,       // no explicit criteria, no subsequence
            NoMatchingTranslation,     // enums with translations: none of the names is matching
            DefaultDoesNotMatch,       // default value mechanism of SOLRALOR does not match
            FieldQuotesProblem,        // the field is capable to quote, but can't quote for the subslice actually given
            FieldSeparatorProblem,     // the field separator handling does not match
            RefusedByCustCode,         // custom deserialization function refused
        }

        /// <summary>
        /// Tiny helper class for numeric type handling
        /// </summary>
        internal struct NumTypeInfo
        {
            /// <summary>
            /// For each numeric type: its size in bytes for binary storage, plus delegates that
            /// convert between boxed values, raw bytes and text.
            /// </summary>
            public bool isInteger;
            public Type type;
            public int size;
            public fromBytesDeleg fromBinBytes;
            public tryParseDeleg tryParse;
            public toBytesDeleg toBytes;
            public toStringDeleg toString;

            public NumTypeInfo(Type type, bool isInteger, int size, fromBytesDeleg fromBinBytes,
                tryParseDeleg tryParse, toBytesDeleg toBytes, toStringDeleg toString)
            {
                this.type = type;
                this.isInteger = isInteger;
                this.size = size;
                this.fromBinBytes = fromBinBytes;
                this.tryParse = tryParse;
                this.toBytes = toBytes;
                this.toString = toString;
            }

            /// <summary>
            /// A miss in ntiByType returns the default struct with size 0, so this is the test for
            /// a supported numeric type.
            /// </summary>
            public bool isValid
            {
                get { return size != 0; }
            }

            /// <summary>
            /// Reads a boxed value from ba at startIndex in machine byte order. BigEndian reversal
            /// is done on the buffer before this call.
            /// </summary>
            public delegate object fromBytesDeleg(byte[] ba, int startIndex);

            /// <summary>
            /// Returns the boxed parsed value, or null when the text does not parse, so callers
            /// test for null instead of a bool.
            /// </summary>
            public delegate object tryParseDeleg(string s, NumberStyles style, IFormatProvider provider);

            /// <summary>
            /// Produces bytes in machine order; serializeFormatBinary reverses them for BigEndian
            /// fields.
            /// </summary>
            public delegate byte[] toBytesDeleg(object obj);

            public delegate string toStringDeleg(object obj, string format, IFormatProvider provider);
        }

        /// <summary>
        /// Helper class for sorting lists of (nullable) integers
        /// </summary>
        private class NullsAtEndComparer : IComparer<int?>
        {
            /// <summary>
            /// Orders ascending with nulls last. Example: 3, null, 1 sorts to 1, 3, null.
            /// sortFieldInfos relies on this to gather the unattributed fields at the end before
            /// cutting them off.
            /// </summary>
            public int Compare(int? x, int? y)
            {
                if (x == y)
                {
                    return 0;
                }
                else if (x == null || (y != null && x.Value > y.Value))
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }

        #endregion


        #region Constants

        /// <summary>
        /// Byte size of a GUID in binary representation with SOLRALOR
        /// </summary>
        internal const int GUID_BIN_SIZEOF = 16;

        /// <summary>
        /// Operation tables for the numeric types supported by VSDataBasedObject
        /// </summary>
        private static NumTypeInfo[] numTypeInfos = new[]
            {
        new NumTypeInfo(typeof(System.Byte), true, 1, delegate(byte[] ba, int startIndex)
            {
                // Byte and SByte occupy a single byte, so byte order never matters for them.
                return ba[startIndex];
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                byte b;
                return byte.TryParse(s, style, provider, out b) ? (object)b : null;
            },
            delegate(object obj)
            {
                return new byte[] { (byte)obj };
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((byte)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.SByte), true, 1, delegate(byte[] ba, int startIndex)
            {
                // unchecked keeps the two's-complement reinterpretation; for example, byte 0xFF
                // becomes -1.
                return unchecked((sbyte)ba[startIndex]);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                sbyte b;
                return sbyte.TryParse(s, style, provider, out b) ? (object)b : null;
            },
            delegate(object obj)
            {
                sbyte sb = (sbyte)obj;
                return new byte[] { unchecked((byte)sb) };
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((sbyte)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.Int16), true, 2, delegate(byte[] ba, int startIndex)
            {
                // BitConverter reads in the machine's byte order. A field's BigEndian option is
                // handled by reversing the bytes around these calls.
                return BitConverter.ToInt16(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                Int16 i16;
                return Int16.TryParse(s, style, provider, out i16) ? (object)i16 : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((Int16)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((Int16)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.UInt16), true, 2, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToUInt16(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                UInt16 u16;
                return UInt16.TryParse(s, style, provider, out u16) ? (object)u16 : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((UInt16)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((UInt16)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.Int32), true, 4, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToInt32(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                Int32 i32;
                return Int32.TryParse(s, style, provider, out i32) ? (object)i32 : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((Int32)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((Int32)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.UInt32), true, 4, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToUInt32(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                UInt32 u32;
                return UInt32.TryParse(s, style, provider, out u32) ? (object)u32 : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((UInt32)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((UInt32)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.Int64), true, 8, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToInt64(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                Int64 i64;
                return Int64.TryParse(s, style, provider, out i64) ? (object)i64 : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((Int64)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((Int64)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.UInt64), true, 8, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToUInt64(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                UInt64 u64;
                return UInt64.TryParse(s, style, provider, out u64) ? (object)u64 : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((UInt64)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((UInt64)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.Double), false, 8, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToDouble(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                Double dbl;
                return Double.TryParse(s, style, provider, out dbl) ? (object)dbl : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((Double)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((Double)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.Single), false, 4, delegate(byte[] ba, int startIndex)
            {
                return BitConverter.ToSingle(ba, startIndex);
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                Single sgl;
                return Single.TryParse(s, style, provider, out sgl) ? (object)sgl : null;
            },
            delegate(object obj)
            {
                return BitConverter.GetBytes((Single)obj);
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((Single)obj).ToString(format, provider);
            }),
        new NumTypeInfo(typeof(System.Decimal), false, 16, delegate(byte[] ba, int startIndex)
            {
                // Rebuilds the decimal from four 32-bit parts, in the same order decimal.GetBits
                // produced them on the write side: 16 bytes in total.
                return new decimal(new[] { BitConverter.ToInt32(ba, startIndex + 0),
                    BitConverter.ToInt32(ba, startIndex + 4), BitConverter.ToInt32(ba, startIndex + 8),
                    BitConverter.ToInt32(ba, startIndex + 12) });
            },
            delegate(string s, NumberStyles style, IFormatProvider provider)
            {
                Decimal d;
                return Decimal.TryParse(s, style, provider, out d) ? (object)d : null;
            },
            delegate(object obj)
            {
                // Each of the four GetBits parts is stored as 4 bytes in sequence, mirroring the
                // reader above.
                int[] da = decimal.GetBits((decimal)obj);
                byte[] ba = new byte[4 * da.Length];
                for (int i = 0; i < da.Length; i++)
                {
                    byte[] da4 = BitConverter.GetBytes(da[i]);
                    Array.Copy(da4, 0, ba, i * 4, da4.Length);
                }
                return ba;
            },
            delegate(object obj, string format, IFormatProvider provider)
            {
                return ((Decimal)obj).ToString(format, provider);
            })
        };

        #endregion


        #region Fields

        /// <summary>
        /// Shared by buildCandidateList and replaced temporarily while a subcontainer is read; a
        /// finally block puts it back.
        /// </summary>
        private IList<Type> candidates;             // defines the prospective object types
                                                    // cadidate member functions could use
        private CultureInfo defaultCulture;         // default culture assumed for members and containers
                                                    // where no explicit culture is specified
        private IList<string> diagSink;             // if user assigns a non-null value, function writes
                                                    // diagnostic information here
        private int diagRecurseCnt;                 // recurse count used for enhancing diagnostic information

        /// <summary>
        /// Stateless, so one instance is reused for every field sort.
        /// </summary>
        private NullsAtEndComparer nullsAtEndComparer = new NullsAtEndComparer();

        /// <summary>
        /// Chooses how getOrderedFieldInfos collects and orders fields. Reading and writing both go
        /// through that method, so data must be read with the same model it was written with.
        /// </summary>
        private VSMemberOrderingModel memberOrderingModel;


        /// <summary>
        /// Called for each subcontainer read after the attribute candidates have been gathered. The
        /// handler may add, remove or reorder entries in the list it receives.
        /// </summary>
        public NominateCandidatesDeleg OnNominateCandidates;

        #endregion


        /// <summary>
        /// Constructs a VSFactory instance without assigning Candidates.
        /// Use this function if your datastream contains objects of exactly one vsSerializable
        /// type.
        /// </summary>
        public VSFactory()
        {}

        /// <summary>
        /// Constructs a VSFactory instance, assigning Candidates
        /// Use this function if your datastream contains compositions of several vsSerializable
        /// object types
        /// </summary>
        public VSFactory(IList<Type> candidates)
        {
            // Only the reference is stored, so later changes to the caller's list affect the
            // following calls.
            this.candidates = candidates;
        }


        // ------------------------------------------------------------
        // Private Methods;
        // ------------------------------------------------------------


        #region TechnicalHelpers

        /// <summary>
        /// Helper function which (recursively) applies a serializing escape search sequence
        /// </summary>
        private byte[] applyEscaping(byte[] ba, byte[] ba_search, byte[] ba_repl)
        {
            // Replaces left to right without overlap: each match is written as ba_repl, and the
            // scan resumes behind the match, so replacement bytes are never rescanned. Example:
            // with search Q and replacement QQ, aQb becomes aQQb. If either sequence is null, the
            // input is returned unchanged.
            if (ba_search != null && ba_repl != null)        // no check for empty strings!!!
            {
                using (MemoryStream s = new MemoryStream())
                {
                    int t = 0;
                    while (t < ba.Length)
                    {
                        if (!byteArraySlicesEqual(ba, t, ba_search, 0))
                        {
                            s.WriteByte(ba[t++]);
                        }
                        else
                        {
                            s.Write(ba_repl, 0, ba_repl.Length);
                            t += ba_search.Length;
                        }
                    }
                    ba = s.ToArray();
                }
            }

            return ba;
        }

        /// <summary>
        /// Helper function which (recursively) applies a deserializing escape search sequence
        /// </summary>
        private byte[] applyEscaping2(byte[] ba, int startBa, int lenInBa,
            byte[] ba_search, byte[] ba_repl, out int lenCorrected)
        {
            // Replaces only inside the window [startBa, startBa + lenInBa) and copies the bytes
            // before and after it unchanged. lenCorrected reports the new length minus the old
            // one. Example: the window aQQb, unescaped from QQ to Q, becomes aQb and gives -1,
            // which the caller adds to its field size.
            if (ba_search != null && ba_repl != null && startBa < ba.Length)        // no check for empty strings!!!
            {
                lenCorrected = -ba.Length;
                var s = new MemoryStream();
                int t = 0;
                while (t < startBa)
                {
                    s.WriteByte(ba[t++]);
                }

                t = startBa;
                lenInBa = Math.Min(lenInBa, ba.Length - startBa);
                // Stops once fewer bytes than the search length remain in the window; the tail
                // loop below copies those last bytes.
                while (t < startBa + lenInBa - ba_search.Length + 1)
                {
                    if (!byteArraySlicesEqual(ba, t, ba_search, 0))
                    {
                        s.WriteByte(ba[t++]);
                    }
                    else
                    {
                        s.Write(ba_repl, 0, ba_repl.Length);
                        t += ba_search.Length;
                    }
                }

                while (t < ba.Length)
                {
                    s.WriteByte(ba[t++]);
                }

                ba = s.ToArray();

                lenCorrected += ba.Length;
            }
            else
            {
                lenCorrected = 0;
            }

            return ba;
        }

        /// <summary>
        /// Helper function for adding to the diagnostic recurse count
        /// </summary>
        private void beginDiagRecurse()
        {
            // Raises the indent of diagnostic lines for nested containers. Both call sites pair it
            // with endDiagRecurse in a finally block.
            diagRecurseCnt++;
        }

        /// <summary>
        /// Helper function for subtracting from the diagnostic recurse count
        /// </summary>
        private void endDiagRecurse()
        {
            diagRecurseCnt--;
        }

        /// <summary>
        /// Helper function for garnering candidates with a maxLength pre-value
        /// </summary>
        private IList<Type> buildCandidateList<T>(ushort? determinedChunkLen, bool exactLength, bool useCandidates,
            out ushort maxLength)
        {
            // Returns the types to try, in list order, together with maxLength: the largest
            // IdMaxLen among them, which becomes the chunk size when the caller gives none. With a
            // known chunk length, types whose IdMinLen exceeds it are skipped, and with
            // exactLength also types whose IdMaxLen is below it. A maxLength of 0, from no match
            // or all IdMaxLen values being 0, becomes ushort.MaxValue.
            if (exactLength && determinedChunkLen == null)
            {
                throw new ArgumentException("exactLength can't be true without determinedChunkLen");
            }

            List<Type> l = new List<Type>();
            maxLength = 0;
            VSSerializableContainerAttribute ta;
            if (useCandidates)
            {
                if (candidates != null)
                {
                    foreach (Type ci in candidates)
                    {
                        // Only types assignable to T can be returned as T; other entries of the
                        // shared list are passed over silently.
                        if (typeof(T).IsAssignableFrom(ci))     // acceptable candidate
                        {
                            // Each accepted candidate must carry the container attribute. A
                            // missing one is treated as a configuration error, not as a mismatch.
                            ta = ci.GetCustomAttribute(typeof(VSSerializableContainerAttribute)) as VSSerializableContainerAttribute;
                            if (ta == null)
                            {
                                throw new VSException("Candidate " + ci.Name
                                    + " does not have the VSSerializableContainer attribute");
                            }
                            if (determinedChunkLen != null)
                            {
                                if (ta.IdMinLen > determinedChunkLen && (ushort?)ta.IdMinLen > determinedChunkLen)
                                {
                                    // this candidate is too small
                                    continue;
                                }
                                if (exactLength && ta.IdMaxLen < determinedChunkLen
                                    && (ushort?)ta.IdMaxLen < determinedChunkLen)
                                {
                                    // this candidate is too large
                                    continue;
                                }
                            }
                            l.Add(ci);
                            maxLength = Math.Max(maxLength, ta.IdMaxLen);
                        }
                    }
                }
            }
            else
            {
                // Without candidates only T itself is tried. Failing the length filter yields an
                // empty list, so reading finds nothing.
                Type xt = typeof(T);        // only one candidate
                ta = xt.GetCustomAttribute(typeof(VSSerializableContainerAttribute)) as VSSerializableContainerAttribute;
                if (ta == null)
                {
                    throw new VSException("Generic type " + xt.Name
                        + " does not have the VSSerializableContainer attribute");
                }
                if (determinedChunkLen != null)
                {
                    if (ta.IdMinLen > determinedChunkLen && (ushort?)ta.IdMinLen > determinedChunkLen)
                    {
                        goto EXIT;
                    }
                    if (exactLength && ta.IdMaxLen < determinedChunkLen
                        && (ushort?)ta.IdMaxLen < determinedChunkLen)
                    {
                        goto EXIT;
                    }
                }
                l.Add(xt);
                maxLength = ta.IdMaxLen;
            }
        EXIT:
            if (maxLength == 0)
            {
                maxLength = ushort.MaxValue;
            }
            return l;
        }

        /// <summary>
        /// Helper function for inspecting whether a subslice of a byte array
        /// contains the same byte as another fixed sized byte array
        /// </summary>
        private bool byteArraySlicesEqual(byte[] ba, int baIndex, byte[] subslice, int subsliceIndex)
        {
            // Compares subslice from subsliceIndex to its end against ba at baIndex. If ba has too
            // few bytes left, it returns false instead of reading past the end.
            if (ba.Length - baIndex < subslice.Length - subsliceIndex)
            {
                return false;
            }
            int subIndex = subsliceIndex;
            for (int i = baIndex; i < baIndex + subslice.Length - subsliceIndex; i++)
            {
                if (ba[i] != subslice[subIndex++])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Helper function for locating the first occurrence of a subslice within a byte array,
        /// starting at a given index
        /// </summary>
        /// <returns>The index of the subslice found, or -1</returns>
        private int findByteArraySlice(byte[] ba, int startIndex, byte[] subslice)
        {
            // Finds possible starts by their first byte with Array.IndexOf and confirms the rest
            // with byteArraySlicesEqual. An empty subslice, or a startIndex at or past the end,
            // yields -1.
            if (ba == null)
            {
                throw new ArgumentNullException("ba");
            }
            if (subslice == null)
            {
                throw new ArgumentNullException("subslice");
            }

            int found;
            int searchFrom = startIndex;
            if (subslice.Length > 0 && ba.Length >= subslice.Length && searchFrom < ba.Length)
            {
                do
                {
                    found = Array.IndexOf(ba, subslice[0], searchFrom);
                    if (found >= 0)
                    {
                        if (byteArraySlicesEqual(ba, found, subslice, 0))
                        {
                            return found;
                        }
                        // After a partial match the search resumes one byte further, so
                        // overlapping starts are not missed.
                        searchFrom = found + 1;
                    }
                } while (found >= 0 && searchFrom < ba.Length);
            }
            return -1;
        }

        /// <summary>
        /// Helper function for checking whether SOLRALOR attribute invocations are allowed
        /// (combination of individual attributes)
        /// </summary>
        private void checkAllowedAttributes(object[] attributes, Type containerClassAffected, FieldInfo fieldAffected)
        {
            // Counts per attribute kind; the four VSSerializable kinds are mutually exclusive on
            // one target.
            int scnt = 0;
            int bcnt = 0;
            int tcnt = 0;
            int fcnt = 0;
            int ecnt = 0;
            foreach (object x in attributes)
            {
                if (x is VSSerializableContainerAttribute)
                {
                    scnt++;
                }
                else if (x is VSSerializableBinaryAttribute)
                {
                    bcnt++;
                }
                else if (x is VSSerializableTextAttribute)
                {
                    tcnt++;
                }
                else if (x is VSSerializableSubContainerAttribute)
                {
                    fcnt++;
                }
                else if (x is VSEscapingAttribute)
                {
                    ecnt++;
                }
                else if (x is VSDeserializeCandidateAttribute)
                {
                    // A nominated candidate must be a concrete class assignable to the field's
                    // type. Only fields may carry this attribute; a null fieldAffected means the
                    // type itself is being checked.
                    VSDeserializeCandidateAttribute da = (VSDeserializeCandidateAttribute)x;
                    if (da.Candidate == null || da.Candidate.IsAbstract
                        || !da.Candidate.IsClass || da.Candidate.IsPrimitive
                        || fieldAffected == null || !fieldAffected.FieldType.IsAssignableFrom(da.Candidate))
                    {
                        throw new VSException("Illegal use of VSDeserializeCandidate attribute",
                            containerClassAffected, fieldAffected);
                    }
                }
            }

            // More than one distinct kind on the same target throws. Several attributes of a
            // single kind pass this check.
            if ((scnt > 0 ? 1 : 0) +
                (bcnt > 0 ? 1 : 0) +
                (tcnt > 0 ? 1 : 0) +
                (fcnt > 0 ? 1 : 0) > 1)
            {
                throw new VSException("Illegale combination of attribute derived from VSSerializable",
                    containerClassAffected, fieldAffected);
            }

            // The container attribute is required on the type and forbidden on fields. The XOR is
            // true exactly when its presence and the target level disagree.
            if (scnt > 0 ^ fieldAffected == null)
            {
                if (scnt > 0)
                {
                    throw new VSException("Illegale use of VSSerializableContainer attribute",
                        containerClassAffected, fieldAffected);
                }
                else
                {
                    throw new VSException("VSSerializableContainer attribute is missing",
                        containerClassAffected, fieldAffected);
                }
            }

            // fieldAffected cannot be null here when tcnt > 0. On the type level, a text attribute
            // either collides with the required container attribute or has already triggered the
            // missing-container exception.
            if (tcnt > 0 && typeof(IVSCustomizableMember).IsAssignableFrom(fieldAffected.FieldType))
            {
                throw new VSException("Illegal use of VSSerializableTextAttribute on a member supporting the IVSCustomizableMember interface",
                    containerClassAffected, fieldAffected);
            }
        }

        /// <summary>
        /// Helper function for inspecting whether SOLRALOR attribute invocations which are legal in general
        /// can be accepted on specific field types
        /// </summary>
        private void checkDisallowPropertiesOnNonInteger(VSSerializableMemberAttribute fieldAttrib, Type fieldType)
        {
            // Called only for non-integer types. Counters must be integers. BigEndian is accepted
            // for float, double and decimal and rejected for other non-integer types, such as
            // bool, char, string or translated enums.
            if (fieldAttrib.CounterMode != VSCounterMode.NoCounter)
            {
                throw new VSException("Only a integer type field can be utilized as a counter");
            }
            else if (fieldAttrib is VSSerializableBinaryAttribute
               && ((VSSerializableBinaryAttribute)fieldAttrib).BigEndian
               && !fieldType.Equals(typeof(float))
               && !fieldType.Equals(typeof(double))
               && !fieldType.Equals(typeof(decimal)))
            {
                throw new VSException("Only a integer or float|double|decimal typed field can be tagged BigEndian");
            }
        }

        /// <summary>
        /// In cases where the function caller can't specify a fixed size in advance
        /// (e.g. with subcontainer fields, or with CounterMode!=NoCounter), this
        /// function determines a size on basis of the size of the whole data to transform
        /// </summary>
        private ushort chunkLengthOfStream(Stream strm, bool mustUseAll)
        {
            // Returns the bytes remaining from the current position, capped at ushort.MaxValue
            // because every size here is a ushort. Example: with 70000 bytes remaining it gives
            // 65535 when partial use is allowed, and throws when the whole rest must form one
            // object.
            if (strm == null)
            {
                throw new ArgumentNullException("strm");
            }

            long diff = strm.Length - strm.Position;
            if (diff > ushort.MaxValue)
            {
                if (mustUseAll)
                {
                    throw new VSException("Data length in stream too long");
                }
                else
                {
                    return ushort.MaxValue;
                }
            }
            else
            {
                return (ushort)diff;
            }
        }

        /// <summary>
        /// Helper function delivering the serializable fields of a type in the order
        /// configured by MemberOrderingModel
        /// </summary>
        private FieldInfo[] getOrderedFieldInfos(Type type)
        {
            // Flat sorts all instance fields of the type together by MemberOrder; in that mode
            // reflection does not return private fields declared in base classes. Hierarchical
            // puts base-class fields first, recursing while the base type carries the container
            // attribute, and sorts each level on its own. Any other model returns null.
            switch (MemberOrderingModel)
            {
                case VSMemberOrderingModel.Flat:
                    FieldInfo[] allFis = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    sortFieldInfos(ref allFis);
                    return allFis;
                case VSMemberOrderingModel.Hierarchical:
                    FieldInfo[] baseFis = null;
                    Type baseType = type.BaseType;
                    if (type != null
                        && Attribute.GetCustomAttribute(baseType, typeof(VSSerializableContainerAttribute)) != null)
                    {
                        // Recursion stops at the first base class without the container attribute;
                        // its fields, and those of every class above it, are not included.
                        baseFis = getOrderedFieldInfos(baseType);
                    }
                    FieldInfo[] ownFis = type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance
                        | BindingFlags.Public | BindingFlags.NonPublic);
                    sortFieldInfos(ref ownFis);
                    int baseCnt = baseFis != null ? baseFis.Length : 0;
                    if (baseCnt > 0)
                    {
                        if (ownFis.Length > 0)
                        {
                            // Own fields are appended behind the base fields, so in this model
                            // MemberOrder only orders fields within one class level.
                            Array.Resize(ref baseFis, baseCnt + ownFis.Length);
                            for (int i = 0; i < ownFis.Length; i++)
                            {
                                baseFis[i + baseCnt] = ownFis[i];
                            }
                        }
                        return baseFis;
                    }
                    return ownFis;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Helper function returning the first object of a list being of type T
        /// </summary>
        private T getSingleMatchingObject<T>(object[] objlist) where T : class
        {
            // Returns the first attribute of type T, or null. When several match, the later ones
            // are ignored.
            foreach (object o in objlist)
            {
                if (typeof(T).IsInstanceOfType(o))
                {
                    return (T)o;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Helper function sorting fields by their MemberOrder, dropping the fields
        /// without serialization attribute
        /// </summary>
        private void sortFieldInfos(ref FieldInfo[] fieldInfos)
        {
            // A field without a member attribute gets a null key, sorts to the end and is cut off,
            // so the array shrinks to the attributed fields in ascending MemberOrder. Only the
            // first member attribute found on a field supplies its order.
            int?[] orders = new int?[fieldInfos.Length];
            int unattributedCnt = 0;
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                object[] attrs = fieldInfos[i].GetCustomAttributes(typeof(VSSerializableMemberBaseAttribute), true);
                if (attrs.Length == 0)
                {
                    orders[i] = null;
                    unattributedCnt++;
                }
                else
                {
                    orders[i] = ((VSSerializableMemberBaseAttribute)attrs[0]).MemberOrder;
                }
            }
            Array.Sort(orders, fieldInfos, nullsAtEndComparer);
            if (unattributedCnt > 0)
            {
                Array.Resize(ref fieldInfos, fieldInfos.Length - unattributedCnt);
            }
        }

        /// <summary>
        /// Helper function for applying the escaping sequences configured for a container
        /// to its serialized data
        /// </summary>
        private byte[] streamToBytesWithEscaping(MemoryStream ms, MemberInfo mi, Encoding encoding)
        {
            // Applies the container's VSEscaping pairs in ascending ApplyOrder, each replacing
            // Search by Replace over the whole payload. unescapeBytes undoes them in reverse
            // order: orders 1 then 2 on writing, 2 then 1 on reading.
            object[] allEscApplyAttr = mi.GetCustomAttributes(typeof(VSEscapingAttribute), true);
            byte[] ba = ms.ToArray();
            Array.Sort(allEscApplyAttr, delegate(object x, object y) { return ((VSEscapingAttribute)x).ApplyOrder - ((VSEscapingAttribute)y).ApplyOrder; });
            for (int i = 0; i < allEscApplyAttr.Length; i++)
            {
                VSEscapingAttribute attr = (VSEscapingAttribute)allEscApplyAttr[i];
                // Both halves are needed, because unescapeBytes applies the same pair with its
                // halves swapped.
                if (attr.Search == null || attr.Replace == null)
                {
                    throw new VSException("For the VSEscaping attribute, both Search and Replace must be assigned");
                }
                ba = applyEscaping(ba, VSSerializableAttribute.GetBytesOfSimpleObject(attr.Search, encoding),
                    VSSerializableAttribute.GetBytesOfSimpleObject(attr.Replace, encoding));
            }
            return ba;
        }

        /// <summary>
        /// Centralized diagnostic sink function (as a helper for this type of class)
        /// </summary>
        private void writeDiag(string msg, int addIndent)
        {
            // Indents by two spaces per nesting level plus addIndent. Example: inside one
            // subcontainer with addIndent 1, the line starts with 4 spaces. Callers check wantDiag
            // first because diagSink may be null.
            diagSink.Add(new string(' ', (diagRecurseCnt + addIndent) * 2) + msg);
        }


        /// <summary>
        /// Simple helper function for obtaining the numeric type operation table
        /// derived from System.Type information
        /// </summary>
        /// <param name="t">A numeric System.Type, e.g. typeof(System.Int32)</param>
        /// <returns>The operation table for the given numeric types</returns>
        internal static NumTypeInfo ntiByType(Type t)
        {
            // Linear search through the 11-entry table. A type not in the table gives the default
            // struct, recognisable by isValid being false.
            return Array.Find(numTypeInfos, x => x.type.Equals(t));
        }

        #endregion


        #region Deserialize

        /// <summary>
        /// Deserializes objects one after another from a stream as long as any candidate matches
        /// </summary>
        private IList<T> deserialize<T>(Stream strm, IList<Type> candidateList, ushort analyzeChunkLen,
            bool exactLength)
        {
            // Keeps reading objects as long as each attempt yields one. The first failure ends the
            // list and leaves the stream at the start of the data that failed, so trailing
            // unreadable data is not an error.
            List<T> res = new List<T>();
            bool haveResult;
            do
            {
                T t = deserializeOne<T>(strm, candidateList, analyzeChunkLen, exactLength, out haveResult);
                if (haveResult)
                {
                    res.Add(t);
                }
            } while (haveResult);
            return res;
        }

        /// <summary>
        /// Reads one chunk from the stream and attempts to deserialize one object from it;
        /// the stream is positioned behind the bytes consumed
        /// </summary>
        private T deserializeOne<T>(Stream strm, IList<Type> candidateList, ushort analyzeChunkLen,
            bool exactLength, out bool haveResult)
        {
            // Seeking is needed because the chunk read is usually larger than the object, and the
            // stream is moved back to just behind the consumed bytes.
            if (strm == null)
            {
                throw new ArgumentNullException("strm");
            }
            if (!strm.CanRead || !strm.CanSeek)
            {
                throw new ArgumentException("strm must support read and seek");
            }

            T res = default(T);
            haveResult = false;
            // A chunk length of zero reads nothing and reports no result.
            if (analyzeChunkLen > 0)
            {
                byte[] ba = new byte[analyzeChunkLen];
                ushort bytesUsed = 0;
                long startPos = strm.Position;
                try
                {
                    int bytesRead = 0;
                    int cnt;
                    // Stream.Read may return fewer bytes than requested, so reading loops until
                    // the chunk is full or the stream ends.
                    do
                    {
                        cnt = strm.Read(ba, bytesRead, ba.Length - bytesRead);
                        bytesRead += cnt;
                    } while (bytesRead < ba.Length && cnt != 0);

                    // With exactLength, a short read means the object cannot span the chunk, so no
                    // attempt is made. Otherwise the buffer is trimmed to the bytes actually read.
                    if (!exactLength || bytesRead == analyzeChunkLen)
                    {
                        if (bytesRead < analyzeChunkLen)
                        {
                            Array.Resize(ref ba, bytesRead);
                        }
                        res = deserializeOneFromBytes<T>(ba, candidateList, exactLength, out bytesUsed);
                        // Zero consumed bytes is how deserializeOneFromBytes signals failure; it
                        // also returns default(T) in that case.
                        if (bytesUsed != 0)
                        {
                            haveResult = true;
                        }
                        else
                        {
                            res = default(T);
                        }
                    }
                }
                finally
                {
                    // Runs on success, on failure and on exceptions. On failure bytesUsed is 0, so
                    // the stream goes back to startPos; when the whole chunk was consumed, the
                    // position is already right and no seek is needed.
                    if (bytesUsed != analyzeChunkLen)
                    {
                        strm.Seek(startPos + bytesUsed, SeekOrigin.Begin);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Helper function for attempting to deserialize one object of the given candidate datatype
        /// from a given chunk of data, may be larger than the expected container
        /// </summary>
        private T deserializeOneFromBytes<T>(byte[] baAnalyze, Type candidate, bool exactLength,
            out ushort bytesUsed)
        {
            // Returns the object and the number of bytes it spanned, header and trailer included,
            // or default(T) with bytesUsed 0 when the data does not fit this candidate. Mismatches
            // jump to EXIT, passing through the finally block, which disposes the half-built
            // object. Configuration errors throw VSException instead.
            if (wantDiag)
            {
                writeDiag(string.Format("Container Deserialization from {0} {1} bytes to candidate {2}",
                    exactLength ? "exactly" : "max.",
                    baAnalyze.Length, candidate.Name), 0);
            }

            DeserialResult? finalErrRes = null;
            bytesUsed = 0;
            int i;
            object[] allAttrs;
            int prefixByteCount;
            // Container-level attributes are checked on every attempt; after
            // checkAllowedAttributes the container attribute is known to be present.
            allAttrs = candidate.GetCustomAttributes(typeof(VSSerializableAttribute), true);
            checkAllowedAttributes(allAttrs, candidate, null);
            VSSerializableContainerAttribute attrCont
                = getSingleMatchingObject<VSSerializableContainerAttribute>(allAttrs);
            bool hasCounter = false;

            T res = default(T);
            bool reOut = false;
            object contObj;
            try
            {
                // A fresh instance is made for each attempt. Its constructor and field
                // initializers supply the preset values used by DefaultIdentifies and by pre-sized
                // arrays.
                contObj = Activator.CreateInstance(candidate);
            }
            catch (Exception e)
            {
                throw new VSException("Deserialization candidate " + candidate.Name
                    + " cannot be constructed (parameterless constructor missing?)", e);
            }
            IDisposable contObj_Disp = contObj as IDisposable;

            try
            {
                byte[] baContId = attrCont.GetIdHeaderBytes(candidate);
                int baContIdSize = baContId == null ? 0 : baContId.Length;
                // A configured header must open the data exactly; otherwise the candidate is
                // rejected without further work.
                if (baContIdSize > 0 && !byteArraySlicesEqual(baAnalyze, 0, baContId, 0))
                {
                    finalErrRes = DeserialResult.HeaderMismatch;
                    goto EXIT;
                }

                // Now we do have a defined memory region BA to analyze.
                baAnalyze = (byte[])baAnalyze.Clone();

                // The buffer was cloned just above because unescaping and BigEndian reversal later
                // modify it in place, while the caller retries other candidates on the same bytes.
                // Fields are visited in the same order as on writing.
                FieldInfo[] mbFieldInfo = getOrderedFieldInfos(candidate);

                // Only fields with a member or subcontainer attribute enter viList, so its indexes
                // match the serializer's IndexInList numbering.
                List<FieldDeserializeInfo> viList = new List<FieldDeserializeInfo>(mbFieldInfo.Length);
                FieldDeserializeInfo vtgBase;
                QuoteAndSeperatorInfo qasiBase = new QuoteAndSeperatorInfo(attrCont, candidate);
                int totByteCnt = 0;
                for (i = 0; i < mbFieldInfo.Length; i++)
                {
                    allAttrs
                        = mbFieldInfo[i].GetCustomAttributes(typeof(VSSerializableAttribute), true);
                    checkAllowedAttributes(allAttrs, candidate, mbFieldInfo[i]);

                    VSSerializableSubContainerAttribute attrSubCont
                        = getSingleMatchingObject<VSSerializableSubContainerAttribute>(allAttrs);
                    VSSerializableMemberAttribute attribVF
                        = getSingleMatchingObject<VSSerializableMemberAttribute>(allAttrs);
                    if (attrSubCont != null || attribVF != null)
                    {
                        if (attrSubCont != null)
                        {
                            vtgBase = new FieldDeserializeInfo(viList.Count, attrCont, attrSubCont,
                                mbFieldInfo[i], qasiBase);
                        }
                        else
                        {
                            vtgBase = new FieldDeserializeInfo(viList.Count, attrCont, attribVF,
                                mbFieldInfo[i], qasiBase);
                            if (attribVF.CounterMode != VSCounterMode.NoCounter)
                            {
                                hasCounter = true;
                            }
                            // A one-dimensional array already allocated by the constructor or an
                            // initializer fixes how many elements are read; for example, new
                            // int[4] makes the list stop after four entries.
                            if (vtgBase.Fi.FieldType.IsArray && !vtgBase.IsSubContainer
                                && vtgBase.Fi.FieldType.GetArrayRank() == 1)
                            {
                                object a = vtgBase.Fi.GetValue(contObj);
                                if (a != null)
                                {
                                    vtgBase.DeterminedEntityCount = (ushort)((Array)a).Length;
                                }
                            }
                        }
                        viList.Add(vtgBase);

                        // totByteCnt sums only the predictable sizes, which makes it a lower bound
                        // for where the trailer can start.
                        ushort? lw = vtgBase.DeterminedByteCountStored;
                        if (lw != null)
                        {
                            totByteCnt += lw.GetValueOrDefault();
                        }
                    }
                }

                baContId = attrCont.GetIdTrailerBytes(candidate);
                int baTrailerSize = baContId == null ? 0 : baContId.Length;
                if (baTrailerSize > 0)
                {
                    // The trailer is searched from behind the header plus the known field bytes.
                    // Example: a 2-byte header and 8 predicted field bytes start the search at
                    // offset 10.
                    int soffs = findByteArraySlice(baAnalyze, baContIdSize + totByteCnt, baContId);
                    if (soffs < 0)
                    {
                        // When an optional trailer is absent, the rest of the chunk belongs to
                        // this object, so the length becomes exact.
                        if (attrCont.IdTrailerIsOptional)
                        {
                            baTrailerSize = 0;
                            exactLength = true;     // no more search for additional containers possible
                        }
                        else
                        {
                            // If the buffer could not even hold the header, the known fields and
                            // the trailer, more data might help, so the result is LengthProblem;
                            // otherwise the trailer is simply wrong.
                            if (baAnalyze.Length
                                < baContIdSize + totByteCnt + baContId.Length)
                            {
                                finalErrRes = DeserialResult.LengthProblem;
                            }
                            else
                            {
                                finalErrRes = DeserialResult.TrailerMismatch;
                            }
                            goto EXIT;
                        }
                    }
                    else
                    {
                        // With exactLength, the trailer must end exactly at the end of the buffer.
                        if (exactLength && baAnalyze.Length != soffs + baContId.Length)
                        {
                            finalErrRes = DeserialResult.LengthProblem;
                            goto EXIT;
                        }
                        if (!exactLength)
                        {
                            // Without exactLength, the buffer is cut right behind the trailer that
                            // was found, and from here on the object's extent is known.
                            Array.Resize(ref baAnalyze, soffs + baTrailerSize);
                            exactLength = true;     // subsequent deserializing can't have a trailer any more
                        }
                    }
                }

                // bytesUsed starts as the full span, header and trailer included; unconsumed
                // payload bytes are subtracted at the end.
                bytesUsed = (ushort)baAnalyze.Length;
                IVSCustomizeDeserialization custDsz = contObj as IVSCustomizeDeserialization;
                if (custDsz != null)
                {
                    // PreAdjustExactLenByteArray is offered only when the length is exact, and a
                    // false return rejects the candidate.
                    if (exactLength)
                    {
                        // forward the unusual length settings to the emumerator. This may
                        // change the length, too. What's done by the enumerator, is
                        // what the deserialization routine is going to consider to be
                        // the active data, for value extraction as well as for
                        // length checking.
                        if (!custDsz.PreAdjustExactLenByteArray(ref baAnalyze))
                        {
                            finalErrRes = DeserialResult.RefusedByCustCode;
                            goto EXIT;
                        }
                    }
                }

                // Header and trailer bytes are removed so that field offsets count from 0 of the
                // payload.
                if (baContIdSize > 0)
                {
                    Array.Copy(baAnalyze, baContIdSize, baAnalyze, 0, baAnalyze.Length - baContIdSize);
                    Array.Resize(ref baAnalyze, baAnalyze.Length - baContIdSize);
                }

                if (baTrailerSize > 0)
                {
                    Array.Resize(ref baAnalyze, baAnalyze.Length - baTrailerSize);
                }

                bool didApplyEscaping;
                // Container-level unescaping changes byte counts, so it is only consistent once
                // the object's extent is already fixed.
                baAnalyze = unescapeBytes(baAnalyze, candidate, attrCont.GetTextEncodingToUse(null),
                    out didApplyEscaping);
                if (didApplyEscaping && !exactLength)
                {
                    throw new VSException("VSEscaping attribute cannot be used on container level without knowing an exact byte length");
                }

                i = 0;

                if (hasCounter)
                {
                    // Counter linking: each counter must point forward by CounterLooksAhead to a
                    // span that starts inside the field list, and its span must be at least 1.
                    for (; i < viList.Count; i++)
                    {
                        vtgBase = viList[i];
                        if (!vtgBase.IsSubContainer && vtgBase.AttrField.CounterMode != VSCounterMode.NoCounter)
                        {
                            if (vtgBase.AttrField.CounterMemberSpan < 1
                                || vtgBase.AttrField.CounterLooksAhead <= 0
                                || i + vtgBase.AttrField.CounterLooksAhead >= viList.Count)
                            {
                                throw new VSException("Invalid counter configuration",
                                    candidate, viList[i].Fi);
                            }
                            // Only a single-field counter or a parity counter gives each counted
                            // field its own value. A summed count over several fields cannot be
                            // split, so those fields stay unlinked and are sized by other means.
                            if (vtgBase.AttrField.CounterMemberSpan == 1
                                || vtgBase.AttrField.CounterMode == VSCounterMode.BytesStoredParity
                                || vtgBase.AttrField.CounterMode == VSCounterMode.EntitiesParity)
                            {
                                for (int x = i + vtgBase.AttrField.CounterLooksAhead;
                                        x < i + vtgBase.AttrField.CounterLooksAhead + vtgBase.AttrField.CounterMemberSpan; x++)
                                {
                                    FieldDeserializeInfo vt1 = viList[x];
                                    if (vt1.CountedBy != null)
                                    {
                                        throw new VSException("More than one counter on same field",
                                            candidate, viList[i].Fi);
                                    }
                                    vt1.CountedBy = vtgBase;
                                }
                            }
                        }
                    }
                }

                // prefixByteCount is the read cursor into the payload; each field reader advances
                // it past the bytes it consumed.
                prefixByteCount = 0;        // can be used for deserialization rejections after CheckMemberValueAcceptable() calls
                // Counts the fields actually read. A separator is expected only before the second
                // and later of them, so omitted fields do not demand one.
                int fieldsProcessed = 0;

                for (i = 0; i < viList.Count; i++)
                {
                    try
                    {
                        vtgBase = viList[i];

                        // The size for this field is either predicted or assigned by a counter; if
                        // it is neither, it is derived below.
                        int? exactByteSize = (int?)vtgBase.DeterminedByteCountStored;
                        if (exactByteSize == null)
                        {
                            // With an exact extent, an unknown field gets the rest of the payload
                            // minus what all later fields need. Example: 20 bytes, cursor at 4, a
                            // 1-byte separator and two later 4-byte fields give 20 - 4 - 1 - (4 +
                            // 1) - (4 + 1) = 5. A later field of unknown size leaves this one
                            // unknown too.
                            if (exactLength)
                            {
                                // consider all following fields which can't be dedetermined yet
                                exactByteSize = (ushort)baAnalyze.Length - prefixByteCount;
                                if (exactByteSize != 0)
                                {
                                    if (qasiBase.FieldSepSeq != null && fieldsProcessed > 0)
                                    {
                                        exactByteSize -= qasiBase.FieldSepSeq.Length;
                                    }
                                    for (int x = i + 1; x < viList.Count; x++)
                                    {
                                        ushort? bbb = viList[x].DeterminedByteCountStored;
                                        if (bbb != null)
                                        {
                                            exactByteSize -= viList[x].DeterminedByteCountStored;
                                            if (qasiBase.FieldSepSeq != null)
                                            {
                                                exactByteSize -= qasiBase.FieldSepSeq.Length;
                                            }
                                        }
                                        else
                                        {
                                            exactByteSize = null;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // The custom hook may change or clear the size; any value outside 0..65535
                        // throws.
                        if (custDsz != null)
                        {
                            // forward the unusual length settings to the emumerator. This may
                            // change the length, too. What's done by the enumerator, is
                            // what the deserialization routine is going to consider to be
                            // the active data, for value extraction as well as for
                            // length checking.
                            custDsz.AdjustExactByteCount(vtgBase.Fi, ref exactByteSize);
                            if ((exactByteSize < 0) || (exactByteSize > ushort.MaxValue))
                            {
                                throw new VSException(
                                    "Customizing method AdjustExactByteCount has specified illegal value in exactByteSize");
                            }
                        }

                        // An empty slot is accepted only for omittable fields. They are then
                        // skipped without moving the cursor or counting toward fieldsProcessed.
                        if ((exactByteSize == 0) || ((exactByteSize == null)
                            && (baAnalyze.Length - prefixByteCount == 0)))
                        {
                            // achivtungs: exactByteSize can never be 0 when a (longer) field separator has been specified
                            if (vtgBase.AttrFieldBase.OmitIfNullOrEmpty)
                            {
                                if (wantDiag)
                                {
                                    writeDiag("Field " + vtgBase.Fi.Name + " omitted", 1);
                                }
                                continue;
                            }
                            else
                            {
                                // leave an error indication
                                finalErrRes = DeserialResult.LengthProblem;
                                goto EXIT;
                            }
                        }

                        // Check for a field separator sequence we expected
                        if (qasiBase.FieldSepSeq != null && fieldsProcessed > 0)
                        {
                            // A missing separator rejects the candidate; finalErrRes stays null,
                            // and the finally block reports it as LengthProblem.
                            if (!checkExpectedSeq(baAnalyze, ref prefixByteCount, qasiBase.FieldSepSeq))
                            {
                                // mismatch
                                if (wantDiag)
                                {
                                    writeDiag("Field separator not found before field " + vtgBase.Fi.Name, 1);
                                }
                                goto EXIT;
                            }
                        }

                        // Accept filler prefix

                        if (vtgBase.AttrFieldBase.FillerBytesBefore > 0)
                        {
                            // Filler bytes are skipped, not checked. A known size shrinks by them
                            // because it included the fillers, and reaching the end of the payload
                            // here rejects the field.
                            prefixByteCount += vtgBase.AttrFieldBase.FillerBytesBefore;
                            exactByteSize = exactByteSize - vtgBase.AttrFieldBase.FillerBytesBefore;
                            if (prefixByteCount >= baAnalyze.Length)
                            {
                                finalErrRes = DeserialResult.LengthProblem;
                                goto EXIT;
                            }
                        }

                        // Set exact length
                        exactByteSize = exactByteSize - vtgBase.AttrFieldBase.FillerBytesAfter;
                        // FillerBytesAfter were subtracted just above. What remains must be
                        // non-negative and must fit into the bytes that are left.
                        if ((exactByteSize < 0)
                            || (exactByteSize > baAnalyze.Length - prefixByteCount)
                            || (prefixByteCount > baAnalyze.Length))
                        {
                            finalErrRes = DeserialResult.LengthProblem;
                            goto EXIT;
                        }

                        object valuePredefined = null;
                        // With DefaultIdentifies, the value set by the constructor acts as a
                        // required constant, and a different value read from the data rejects the
                        // candidate. Example: a type field preset to 3 only accepts data carrying
                        // 3, which lets sibling candidates be told apart.
                        if (!vtgBase.IsSubContainer && vtgBase.AttrField.DefaultIdentifies)
                        {
                            valuePredefined = vtgBase.Fi.GetValue(contObj);
                        }
                        // Start analysis
                        DeserialResult x1;
                        object v1;
                        // Subcontainers, lists (IList without the customizable interface) and
                        // single values each have their own reader. Every reader advances
                        // prefixByteCount, and the subcontainer and list readers may replace
                        // baAnalyze when they unescape in place.
                        if (vtgBase.IsSubContainer)
                        {
                            x1 = deserializeSubContainer(out v1, contObj, attrCont, vtgBase, qasiBase,
                                ref baAnalyze, ref prefixByteCount, exactByteSize);
                        }
                        else
                        {
                            if (vtgBase.SupportsIList && !vtgBase.SupportsIVSCustomizableMember)
                            {
                                x1 = deserializeMember_List(out v1, contObj, attrCont, vtgBase, qasiBase,
                                    ref baAnalyze, ref prefixByteCount, exactByteSize, vtgBase.DeterminedEntityCount);
                            }
                            else
                            {
                                x1 = deserializeMember(out v1, attrCont, vtgBase, qasiBase,
                                    baAnalyze, ref prefixByteCount, exactByteSize);
                                // A counter is read like any integer field, and its value then
                                // sizes the linked fields before they are read; this is why
                                // counters must come before what they count.
                                if (x1 == DeserialResult.OK && vtgBase.IsCounter && v1 != null)
                                {
                                    int cv;
                                    if (vtgBase.SupportsIVSCustomizableMemberCanCount)
                                    {
                                        cv = ((IVSCustomizableMemberCanCount)v1).AsInt32;
                                    }
                                    else if (v1 is IConvertible)
                                    {
                                        // IConvertible covers the built-in integer types; the
                                        // conversion uses no format provider.
                                        cv = (int)((IConvertible)v1).ToType(typeof(int), null);
                                    }
                                    else
                                    {
                                        throw new VSException("Counter field object doesn't support IConvertible or IVSCustomizableMemberCanCount");
                                    }
                                    for (int x = 0; x < viList.Count; x++)
                                    {
                                        if (viList[x].CountedBy == vtgBase)
                                        {
                                            viList[x].ApplyCounterValue(cv);
                                        }
                                    }
                                }
                            }
                        }

                        if (x1 == DeserialResult.OK)
                        {
                            // check customization filter
                            if (v1 != null)
                            {
                                // Enum fields get their value through Enum.Parse of the read
                                // value's text, so an underlying number read in binary mode
                                // becomes the enum member.
                                v1 = getValueSettableToField(contObj, vtgBase.Fi, v1);
                                // defaultAffected is true only when DefaultIdentifies captured a
                                // non-null preset and the value read differs from it.
                                bool defaultAffected = valuePredefined != null && !valuePredefined.Equals(v1);
                                if (custDsz != null)
                                {
                                    // The hook receives the value and whether the default check
                                    // passed. It can accept even a differing default, and a
                                    // refusal is reported as DefaultDoesNotMatch or
                                    // RefusedByCustCode depending on that check.
                                    if (custDsz.CheckMemberValueAcceptable(vtgBase.Fi, v1, !defaultAffected))
                                    {
                                        goto ACCPT1;                  // OK
                                    }
                                    else if (defaultAffected)
                                    {
                                        finalErrRes = DeserialResult.DefaultDoesNotMatch;
                                    }
                                    else
                                    {
                                        finalErrRes = DeserialResult.RefusedByCustCode;
                                    }
                                    goto EXIT;
                                }
                                else
                                {
                                    if (defaultAffected)
                                    {
                                        finalErrRes = DeserialResult.DefaultDoesNotMatch;
                                        // leave an error indication
                                        goto EXIT;
                                    }
                                }

                            ACCPT1:
                                vtgBase.Fi.SetValue(contObj, v1);
                            }

                            // FillerBytesAfter are skipped after a successful read, and
                            // overrunning the payload here rejects the candidate.
                            fieldsProcessed++;
                            prefixByteCount += vtgBase.AttrFieldBase.FillerBytesAfter;
                            if (prefixByteCount > baAnalyze.Length)
                            {
                                finalErrRes = DeserialResult.LengthProblem;
                                goto EXIT;
                            }

                            if (wantDiag)
                            {
                                object o = vtgBase.Fi.GetValue(contObj);
                                writeDiag("Field " + vtgBase.Fi.Name
                                    + "=" + (o == null ? "null" : o.ToString()), 1);
                            }
                        }
                        else
                        {
                            if (wantDiag)
                            {
                                writeDiag("Field " + vtgBase.Fi.Name + ": " + x1.ToString(), 1);
                            }
                            goto EXIT;
                        }
                    }
                    catch (VSException ve)
                    {
                        // A VSException from any reader gets the type and field attached before it
                        // is rethrown.
                        ve.ContainerAffected = candidate;
                        ve.MemberAffected = viList[i].Fi;
                        throw;
                    }
                }

                // Final checks
                if (!exactLength || prefixByteCount == baAnalyze.Length)
                {
                    // Ok, correctly identified object here
                    bytesUsed -= (ushort)(baAnalyze.Length - prefixByteCount);
                    // Unconsumed payload bytes were subtracted from bytesUsed just above. Example:
                    // 30 bytes read, a 2-byte header, no trailer, not exact, and fields consuming
                    // 20 of the 28 payload bytes give 30 - 8 = 22. With exactLength any leftover
                    // rejects the candidate, and a total of zero counts as no result.
                    if (bytesUsed > 0)
                    {
                        res = (T)contObj;
                        reOut = true;
                    }
                }
            }
            finally
            {
                // On every path without a result, bytesUsed is reset, the instance is disposed if
                // it is disposable, and an unspecified failure becomes LengthProblem for the
                // diagnostic line.
                if (!reOut)
                {
                    bytesUsed = 0;
                    if (contObj_Disp != null)
                    {
                        contObj_Disp.Dispose();
                    }
                    if (finalErrRes == null)
                    {
                        finalErrRes = DeserialResult.LengthProblem;
                    }
                }
            }
        EXIT:
            if (finalErrRes != null)
            {
                // EXIT is reached both by goto from inside the try block, after the finally block
                // has run, and by falling out of finally. The failure reason is only logged here.
                if (wantDiag)
                {
                    writeDiag("Container Level: " + finalErrRes.ToString(), 0);
                }
            }
            return res;
        }

        /// <summary>
        /// Attempts to deserialize one from a chunk of data
        /// by enumerating over a configurable list of candidates
        /// </summary>
        private T deserializeOneFromBytes<T>(byte[] ba, IList<Type> candidateList, bool exactLength,
            out ushort bytesUsed)
        {
            // Candidates are tried in list order, and the first non-null result wins. Each attempt
            // clones the input and resets bytesUsed, so a failed attempt leaves no trace for the
            // next one.
            bytesUsed = 0;
            T res = default(T);
            if (ba.Length > 0)
            {
                for (int i = 0; i < candidateList.Count; i++)
                {
                    // candidate found, try to deserialize it
                    res = deserializeOneFromBytes<T>(ba, candidateList[i], exactLength, out bytesUsed);
                    if (res != null)
                    {
                        break;            // ok, success
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Helper function for inspecting whether a given subslice of the data to analyze
        /// matches an expected sequence
        /// </summary>
        private bool checkExpectedSeq(byte[] baAnalyze, ref int offs, byte[] seq)
        {
            // Moves offs past seq only on a match and leaves it untouched otherwise.
            if (byteArraySlicesEqual(baAnalyze, offs, seq, 0))
            {
                offs = offs + seq.Length;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Analyzes the subslice of the byte array to analyze accordingly to the rules of
        /// VSQuoteSequence and VSSeparatorSequence
        /// </summary>
        private DeserialResult deserInspectFieldQuotesAndSeparator(ref bool? expectQuotes, QuoteAndSeperatorInfo qasi,
            ref byte[] baAnalyze, ref int offs, out int? exactByteSize)
        {
            // Works out a field's extent from quotes or separators. In quoted mode it consumes the
            // opening quote, finds the closing one and unescapes the content in place, leaving the
            // closing quote for the caller to consume. Otherwise the field runs to the next
            // unescaped separator or to the end of the buffer, and the separator is left for the
            // main loop.
            exactByteSize = null;
            // A null expectQuotes means optional: an opening quote switches to quoted mode, and
            // its absence to unquoted mode. If expectQuotes is true, a missing opening quote is a
            // FieldQuotesProblem.
            if ((expectQuotes ?? true) == true)
            {
                if (checkExpectedSeq(baAnalyze, ref offs, qasi.FieldQuoteSeq))
                {
                    // it started with a field quotes sub slice
                    expectQuotes = true;
                }
                else if (expectQuotes == true)      // started, and found no expected sub slice
                {
                    return DeserialResult.FieldQuotesProblem;
                }
                else                                // we had nothing to expect
                {
                    expectQuotes = false;
                }
            }

            int soffs;
            if (expectQuotes == true)
            {
                if (offs >= baAnalyze.Length)
                {
                    return DeserialResult.LengthProblem;
                }

                int srch = 0;
                while (true)
                {
                    // A quote that starts an escape sequence is skipped. Example with quote Q and
                    // escape QQ over QaQQbQ: from offset 1, the Q at 2 begins QQ, so the search
                    // resumes at 4 and finds the closing Q at 5, giving 4 content bytes.
                    soffs = findByteArraySlice(baAnalyze, offs + srch, qasi.FieldQuoteSeq);
                    if (soffs >= 0 && qasi.FieldQuoteEscSeq != null
                        && byteArraySlicesEqual(baAnalyze, soffs, qasi.FieldQuoteEscSeq, 0))
                    {
                        srch = soffs - offs + qasi.FieldQuoteEscSeq.Length;
                        continue;
                    }
                    break;
                }

                if (soffs < 0)
                {
                    return DeserialResult.FieldQuotesProblem;
                }
                exactByteSize = soffs - offs;      // remove length of surrounding quotes

                // Unescaping aQQb to aQb shrinks the array by one byte; lcor is -1, so the field
                // size becomes 3 and the closing quote now sits right behind the content.
                if (qasi.FieldQuoteEscSeq != null && exactByteSize > 0)
                {
                    int lcor;
                    baAnalyze = applyEscaping2(baAnalyze, offs, exactByteSize.Value, qasi.FieldQuoteEscSeq,
                        qasi.FieldQuoteSeq, out lcor);
                    exactByteSize += lcor;
                }
            }
            else if (qasi.FieldSepSeq != null)
            {
                int srch = 0;
                while (true)
                {
                    // The same escape skipping as for quotes, applied here to the separator
                    // sequence.
                    soffs = findByteArraySlice(baAnalyze, offs + srch, qasi.FieldSepSeq);
                    if (soffs >= 0 && qasi.FieldSepEscSeq != null
                        && byteArraySlicesEqual(baAnalyze, soffs, qasi.FieldSepEscSeq, 0))
                    {
                        srch = soffs - offs + qasi.FieldSepEscSeq.Length;
                        continue;
                    }
                    break;
                }


                if (soffs < 0)
                {
                    // Without a further separator this is the last field, and it extends to the
                    // end of the buffer.
                    soffs = baAnalyze.Length;
                }
                exactByteSize = soffs - offs;      // remove length of surrounding quotes

                if (qasi.FieldSepEscSeq != null && exactByteSize > 0)
                {
                    int lcor;
                    baAnalyze = applyEscaping2(baAnalyze, offs, exactByteSize.Value, qasi.FieldSepEscSeq,
                        qasi.FieldSepSeq, out lcor);
                    exactByteSize += lcor;
                }
            }

            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a subcontainer object
        /// </summary>
        private DeserialResult deserializeSubContainer(out object deserObj, object contObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            QuoteAndSeperatorInfo qasi, Type ft2use,
            ref byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Reads a nested container by recursing into the public DeserializeOne over a
            // MemoryStream window on the payload, with the candidates field temporarily replaced
            // by this field's nominees.
            deserObj = null;
            bool? expectQuotes = false;

            QuoteAndSeperatorInfo qasiLocal = qasi;
            if (qasiLocal.HasQuoteOrSepSeq)
            {
                expectQuotes = fdi.ExpectQuotes(qasiLocal);
                // WriteOnlyUse separators are not searched when reading, so the local copy drops
                // them; the caller's struct is unchanged.
                if (fdi.AttrSubContainer.SeparatorHandling == VSSeparatorHandling.WriteOnlyUse)
                {
                    qasiLocal.FieldSepSeq = qasiLocal.FieldSepEscSeq = null;
                }
                if (expectQuotes == true || expectQuotes == null || qasiLocal.FieldSepSeq != null)
                {
                    DeserialResult x
                        = deserInspectFieldQuotesAndSeparator(ref expectQuotes, qasiLocal, ref baAnalyze, ref offs,
                            out exactByteSize);
                    if (x != DeserialResult.OK)
                    {
                        return x;
                    }
                }
            }

            List<Type> candidates = new List<Type>();
            object[] otherCandidates = fdi.Fi.GetCustomAttributes(typeof(VSDeserializeCandidateAttribute), true);
            if (otherCandidates.Length > 0)
            {
                // Nominees are tried in ascending ApplyOrder, and the event may then adjust the
                // list; if no candidate remains, the given type ft2use is the only one.
                Array.Sort(otherCandidates,
                    delegate(object x, object y)
                {
                    return ((VSDeserializeCandidateAttribute)x).ApplyOrder
                        - ((VSDeserializeCandidateAttribute)y).ApplyOrder;
                }
                    );
                foreach (object x in otherCandidates)
                {
                    candidates.Add(((VSDeserializeCandidateAttribute)x).Candidate);
                }
            }
            if (OnNominateCandidates != null)
            {
                OnNominateCandidates(contObj, fdi.Fi, candidates);
            }
            if (candidates.Count == 0)
            {
                candidates.Add(ft2use);
            }


            // Without a known size, the window reaches to the end of the payload, and the nested
            // call works out how much it used.
            int cl = exactByteSize != null ? (int)exactByteSize.Value : baAnalyze.Length - offs;
            // Position in this stream counts from offs, so afterwards ms.Position equals the bytes
            // the nested object consumed.
            using (MemoryStream ms = new MemoryStream(baAnalyze, offs, cl))
            {
                // The nested call passes useCandidates true, so buildCandidateList draws from the
                // swapped-in list; the finally block restores the outer list even if the nested
                // read throws.
                IList<Type> swallowCandidates = this.candidates;
                this.candidates = candidates;
                bool mysteryOutcome;
                beginDiagRecurse();
                try
                {
                    deserObj = DeserializeOne<object>(ms, exactByteSize != null, true, out mysteryOutcome);
                }
                finally
                {
                    endDiagRecurse();
                    this.candidates = swallowCandidates;
                }
                // mysteryOutcome carries the nested haveResult; false means no nominee matched.
                if (mysteryOutcome)
                {
                    // A known size advances the cursor by that size even if the nested object used
                    // fewer bytes; otherwise it advances by what the stream consumed.
                    if (exactByteSize != null)
                    {
                        offs = offs + exactByteSize.Value;
                    }
                    else
                    {
                        offs = offs + (int)ms.Position;
                    }
                    // When quotes are in effect, the closing quote must follow the nested object
                    // directly.
                    if (expectQuotes == false || checkExpectedSeq(baAnalyze, ref offs, qasiLocal.FieldQuoteSeq))
                    {
                        return DeserialResult.OK;
                    }
                    else
                    {
                        return DeserialResult.FieldQuotesProblem;
                    }
                }
                else
                {
                    return DeserialResult.NoMatchingCandidate;
                }
            }
        }

        /// <summary>
        /// Attempts to deserialize a subcontainer object
        /// </summary>
        private DeserialResult deserializeSubContainer(out object deserObj, object contObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            QuoteAndSeperatorInfo qasi,
            ref byte[] baAnalyze, ref int offs, int? exactByteSize)
        {

            // Uses the declared field type as the fallback candidate; list elements call the other
            // overload with their element type instead.
            Type ft2use = fdi.Fi.FieldType;

            return deserializeSubContainer(out deserObj, contObj, contAttr, fdi, qasi, ft2use,
                ref baAnalyze, ref offs, exactByteSize);
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a list of contained entities
        /// </summary>
        private DeserialResult deserializeMember_List(out object deserObj, object contObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            QuoteAndSeperatorInfo qasi,
            ref byte[] baAnalyze, ref int offs, int? exactByteSize, ushort? entityCount)
        {
            // Reads arrays and IList fields: raw byte arrays in one piece, other lists element by
            // element until the counted number is reached or the data ends. Inside each element,
            // qasiAdjusted applies, which keeps quotes only for the QuoteSubFields modes and
            // separators only for FullUse.
            deserObj = null;
            Type fieldType = fdi.Fi.FieldType;
            IList l;
            Type et;
            object ok = null;
            MethodInfo objToArrMeth = null;
            bool? hasOuterQuotes = false;

            // Outer quotes around the whole list are handled first. With NoUse separators, the
            // whole list also ends at the next separator.
            if (qasi.HasQuoteOrSepSeq)
            {
                hasOuterQuotes = fdi.ExpectOuterQuotes(qasi);
                if (hasOuterQuotes == true || hasOuterQuotes == null
                    || qasi.FieldSepSeq != null && fdi.AttrField.SeparatorHandling == VSSeparatorHandling.NoUse)
                {
                    DeserialResult x
                        = deserInspectFieldQuotesAndSeparator(ref hasOuterQuotes, qasi, ref baAnalyze, ref offs,
                            out exactByteSize);
                    if (x != DeserialResult.OK)
                    {
                        return x;
                    }
                }
            }


            QuoteAndSeperatorInfo qasiAdjusted = qasi;
            if (fdi.AttrFieldBase.FieldQuotesHandling != VSFieldQuotesHandling.QuoteSubFields 
                && fdi.AttrFieldBase.FieldQuotesHandling != VSFieldQuotesHandling.QuoteSubFieldsOptional)
            {
                qasiAdjusted.FieldQuoteSeq = qasiAdjusted.FieldQuoteEscSeq = null;
            }
            if (fdi.AttrField.SeparatorHandling != VSSeparatorHandling.FullUse)
            {
                qasiAdjusted.FieldSepSeq = qasiAdjusted.FieldSepEscSeq = null;
            }

            if (fieldType.IsArray)
            {
                et = fieldType.GetElementType();
                if (fdi.IsByteArray)
                {
                    // A binary byte array's byte count and entity count describe the same thing,
                    // so they must agree when both are known.
                    if (exactByteSize != null && entityCount != null && fdi.IsFieldBinary)
                    {
                        // For a binary byte array, byte count and entity count describe the same
                        // thing, so both must agree when both are known.
                        if (exactByteSize != entityCount)
                        {
                            return DeserialResult.LengthProblem;
                        }
                    }
                    if (fdi.IsFieldText)
                    {
                        // A text byte array holds each byte formatted with FormatMask, without
                        // separators, so only a mask of one width for all bytes (as "X2") reads back.
                        DeserialResult dsr = deserializeMember_String(out deserObj, contAttr, fdi, baAnalyze,
                            ref offs, exactByteSize);
                        if (dsr != DeserialResult.OK)
                        {
                            return dsr;
                        }
                        string s = (string)deserObj;
                        string mask = fdi.AttrFieldText.FormatMask;
                        CultureInfo ci = contAttr.GetCultureToUse(fdi.AttrFieldText, defaultCulture);
                        // Example: mask X2 formats 0 as 00 and 255 as FF, a width of 2, so ABFF
                        // reads as two bytes. An empty mask gives widths 1 and 3 and is rejected.
                        int w = ((byte)0).ToString(mask, ci).Length;
                        if (w != ((byte)255).ToString(mask, ci).Length || s.Length % w != 0)
                        {
                            return DeserialResult.ParseProblem;
                        }
                        // Masks starting with X are read as hexadecimal; all others as plain
                        // integers.
                        NumberStyles ns = !string.IsNullOrEmpty(mask)
                            && mask.StartsWith("X", StringComparison.InvariantCultureIgnoreCase)
                            ? NumberStyles.HexNumber : NumberStyles.Integer;
                        byte[] bt = new byte[s.Length / w];
                        for (int i = 0; i < bt.Length; i++)
                        {
                            if (!byte.TryParse(s.Substring(i * w, w), ns, ci, out bt[i]))
                            {
                                return DeserialResult.ParseProblem;
                            }
                        }
                        deserObj = bt;
                    }
                    else
                    {
                        // Size precedence is the known byte size, then the entity count, then
                        // everything that is left. Example: with no size but a counter value of 6,
                        // exactly 6 bytes are copied.
                        int cl = exactByteSize != null ? exactByteSize.Value
                            : entityCount != null ? entityCount.Value : baAnalyze.Length - offs;
                        byte[] ba = new byte[cl];
                        Array.Copy(baAnalyze, offs, ba, 0, cl);
                        deserObj = ba;
                        offs = offs + cl;
                    }

                    // The closing outer quote, if any, must follow the data directly.
                    if (hasOuterQuotes == false || checkExpectedSeq(baAnalyze, ref offs, qasi.FieldQuoteSeq))
                    {
                        return DeserialResult.OK;
                    }
                    else
                    {
                        return DeserialResult.FieldQuotesProblem;
                    }
                }
                else
                {
                    if (fieldType.GetArrayRank() != 1)
                    {
                        throw new VSException("Arrays with Rank above 1 are not supported");
                    }

                    // Elements are collected in a List of the element type, which is turned into
                    // an array through reflection at the end.
                    Type t = typeof(List<>).GetGenericTypeDefinition();
                    t = t.MakeGenericType(et);
                    objToArrMeth = t.GetMethod("ToArray");
                    ok = Activator.CreateInstance(t);
                    l = (IList)ok;
                }
            }
            else    // not array
            {
                // An existing collection from the constructor is filled in place; otherwise one is
                // created with its parameterless constructor.
                deserObj = fdi.Fi.GetValue(contObj);
                if (deserObj == null)
                {
                    try
                    {
                        deserObj = Activator.CreateInstance(fieldType);
                    }
                    catch (Exception ex)
                    {
                        throw new VSException("Instance of IList-like field type " + fieldType.Name
                            + " cannot be constructed (parameterless constructor missing?)", ex);
                    }
                }

                et = null;
                Type t = typeof(IList<>).GetGenericTypeDefinition();
                // The element type comes from the first IList<T> interface found on the runtime
                // type.
                foreach (var x in deserObj.GetType().GetInterfaces())
                {
                    if (x.IsGenericType && x.GetGenericTypeDefinition().Equals(t))
                    {
                        et = x.GetGenericArguments()[0];
                        break;
                    }
                }
                if (et == null)
                {
                    throw new VSException("IList<T> interface seems not to be supported by field type "
                        + fieldType.Name);
                }
                l = deserObj as IList;
                if (l == null)
                {
                    throw new VSException("IList interface not supported by field type " + fieldType.Name);
                }
                if (l.IsReadOnly)
                {
                    throw new VSException("Cannot deserialize for field type " + fieldType.Name
                        + " due to read-only IList interface");
                }
            }


            // Elements are parsed from a private copy, so in-place unescaping inside an element
            // does not shift the outer payload.
            int cl2 = exactByteSize != null ? exactByteSize.Value : baAnalyze.Length - offs;
            byte[] ba2 = new byte[cl2];
            Array.Copy(baAnalyze, offs, ba2, 0, cl2);
            int baOffs = 0;
            // A null entityCount means no limit: the loop ends when the data runs out or the next
            // fixed-size element no longer fits. A known count that cannot be reached is a
            // LengthProblem, and a null element size never stops the loop early.
            while (entityCount != 0)
            {
                if (baOffs >= ba2.Length || fdi.DeterminedByteCountStoredOneElement > ba2.Length - baOffs)
                {
                    if (entityCount == null)
                    {
                        break;                  // we're done, according to our knowledge
                    }
                    // we are both looking for a (well-)defined number of entities per list, 
                    // and also we have an analyzebuffer which ended earlier, so we
                    // can't complete that list by the required number of entities
                    return DeserialResult.LengthProblem;
                }
                // Separators stand only between elements, so none is expected before the first
                // one.
                if (l.Count > 0 && qasi.FieldSepSeq != null
                    && fdi.AttrField.SeparatorHandling != VSSeparatorHandling.NoUse)
                {
                    if (!checkExpectedSeq(ba2, ref baOffs, qasi.FieldSepSeq))
                    {
                        return DeserialResult.FieldSeparatorProblem;
                    }
                }

                DeserialResult x;
                object oj;
                // Element types with the container attribute are read as nested subcontainers;
                // anything else is read as a single member of the element type.
                if (System.Attribute.IsDefined(et, typeof(VSSerializableContainerAttribute)))
                {
                    x = deserializeSubContainer(out oj, contObj, contAttr, fdi, qasiAdjusted, et,
                        ref ba2, ref baOffs, fdi.DeterminedByteCountStoredOneElement == null
                            ? null : (int?)fdi.DeterminedByteCountStoredOneElement);
                }
                else
                {
                    x = deserializeMember(out oj, contAttr, fdi, qasiAdjusted, et,
                        ref ba2, ref baOffs, fdi.DeterminedByteCountStoredOneElement == null
                            ? null : (int?)fdi.DeterminedByteCountStoredOneElement);
                }
                if (x != DeserialResult.OK)
                {
                    return x;
                }
                l.Add(oj);
                if (entityCount != null)
                {
                    entityCount -= 1;
                }
            }

            // Maps the consumed position back to the original bytes: cl2 - ba2.Length is how much
            // unescaping shrank the copy. Example: a copy of 10 bytes that shrank to 9, with 9
            // consumed, means 10 original bytes.
            int rcntToApply = baOffs + (cl2 - ba2.Length);
            // A known size must be consumed exactly.
            if (exactByteSize != null && exactByteSize != rcntToApply)
            {
                return DeserialResult.LengthProblem;
            }

            offs = offs + rcntToApply;

            if (ok != null)
            {
                deserObj = objToArrMeth.Invoke(ok, null);
            }

            if (hasOuterQuotes == false || checkExpectedSeq(baAnalyze, ref offs, qasi.FieldQuoteSeq))
            {
                return DeserialResult.OK;
            }
            else
            {
                return DeserialResult.FieldQuotesProblem;
            }
        }

        /// <summary>
        /// Attempts to deserialize a member object
        /// </summary>
        private DeserialResult deserializeMember(out object deserObj, VSSerializableContainerAttribute contAttr,
           FieldDeserializeInfo fdi, QuoteAndSeperatorInfo qasi, Type ft2use,
           ref byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Reads one value of ft2use: it unwraps Nullable, isolates the field through quotes or
            // separators, dispatches by type, and then consumes a closing quote. The dispatch
            // order is the numeric table, enum, customizable member, then the fixed list of other
            // types.
            deserObj = null;
            bool? expectQuotes = false;

            if (ft2use.IsGenericType && ft2use.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                ft2use = ft2use.GetGenericArguments()[0];
            }


            if (qasi.HasQuoteOrSepSeq)
            {
                expectQuotes = fdi.ExpectQuotes(qasi);
                if (expectQuotes == true || expectQuotes == null || qasi.FieldSepSeq != null)
                {
                    DeserialResult x
                        = deserInspectFieldQuotesAndSeparator(ref expectQuotes, qasi, ref baAnalyze, ref offs,
                            out exactByteSize);
                    if (x != DeserialResult.OK)
                    {
                        return x;
                    }
                }
            }

            DeserialResult dsr;
            NumTypeInfo nti = VSFactory.ntiByType(ft2use);

            if (nti.isValid)
            {
                if (nti.isInteger)
                {
                    dsr = deserializeMember_Integer(out deserObj, contAttr, nti, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else
                {
                    // Floating-point types: counters are rejected here, while BigEndian stays
                    // allowed.
                    checkDisallowPropertiesOnNonInteger(fdi.AttrField, ft2use);
                    dsr = deserializeMember_NonIntNumeric(out deserObj, contAttr, nti, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
            }
            else if (ft2use.IsEnum)
            {
                dsr = deserializeMember_Enum(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
            }
            else if (fdi.SupportsIVSCustomizableMember)
            {
                dsr = deserializeMember_VSCustomizableMember(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
            }
            else
            {
                checkDisallowPropertiesOnNonInteger(fdi.AttrField, ft2use);

                if (ft2use.Equals(typeof(bool)))
                {
                    dsr = deserializeMember_Boolean(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else if (ft2use.Equals(typeof(char)))
                {
                    dsr = deserializeMember_Char(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else if (ft2use.Equals(typeof(string)))
                {
                    dsr = deserializeMember_String(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else if (ft2use.Equals(typeof(DateTime)))
                {
                    dsr = deserializeMember_DateTime(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else if (ft2use.Equals(typeof(TimeSpan)))
                {
                    dsr = deserializeMember_TimeSpan(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else if (ft2use.Equals(typeof(Guid)))
                {
                    dsr = deserializeMember_Guid(out deserObj, contAttr, fdi, baAnalyze, ref offs,
                        exactByteSize);
                }
                else
                {
                    throw new VSException("Unsupported field data type");
                }
            }

            if (dsr == DeserialResult.OK)
            {
                // A quoted value must be followed directly by its closing quote.
                if (expectQuotes == true && !checkExpectedSeq(baAnalyze, ref offs, qasi.FieldQuoteSeq))
                {
                    dsr = DeserialResult.FieldQuotesProblem;
                }
            }

            return dsr;
        }

        /// <summary>
        /// Attempts to deserialize a member object
        /// </summary>
        private DeserialResult deserializeMember(out object deserObj, VSSerializableContainerAttribute contAttr,
           FieldDeserializeInfo fdi, QuoteAndSeperatorInfo qasi, byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Reads with the declared type of the field.
            Type ft2use = fdi.Fi.FieldType;

            return deserializeMember(out deserObj, contAttr, fdi, qasi, ft2use, ref baAnalyze, ref offs,
                exactByteSize);
        }

        /// <summary>
        /// Attempts to deserialize a VSCustomizableMember object
        /// </summary>
        private DeserialResult deserializeMember_VSCustomizableMember(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Customizable members exist only in binary form. If the member reports a constant
            // size, that many bytes are read and padding from a larger slot is skipped on the
            // configured side; otherwise the member decides itself how much to consume and reports
            // it through sizeConsumed.
            if (!fdi.IsFieldBinary)
            {
                throw new VSException("Customizable members can only be deserialized in binary mode");
            }

            deserObj = null;

            object oj;
            try
            {
                oj = System.Activator.CreateInstance(fdi.Fi.FieldType);
            }
            catch (Exception ex)
            {
                throw new VSException("Customizable Member " + fdi.Fi.Name
                    + " cannot be constructed (parameterless constructor missing?)", ex);
            }
            IVSCustomizableMember vtg = (IVSCustomizableMember)oj;
            VSCustomizationContext ctx
                = new VSCustomizationContext(contAttr, fdi.AttrFieldBinary, defaultCulture);
            int? pcExactByte = vtg.GetConstantBinByteSize(ctx);
            if (pcExactByte != null)
            {
                if (exactByteSize != null)
                {
                    // A slot smaller than the member's constant size cannot hold it.
                    if (exactByteSize.Value < pcExactByte.Value && exactByteSize != null && pcExactByte != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                    if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        offs = offs + (exactByteSize.Value - pcExactByte.Value);
                    }
                }
                else
                {
                    exactByteSize = pcExactByte;
                    if (baAnalyze.Length - offs < exactByteSize && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                }
                if (fdi.AttrFieldBinary.BigEndian)
                {
                    // The reversal happens in place on the working buffer, which is why the
                    // container reader works on a clone.
                    Array.Reverse(baAnalyze, offs, pcExactByte.Value);
                }
            }

            int sizeConsumed;
            if (!vtg.FromBinBytes(ctx, baAnalyze, offs, exactByteSize, out sizeConsumed))
            {
                return DeserialResult.LengthProblem;
            }
            offs = offs + sizeConsumed;

            // With right padding, the rest of a larger slot is skipped after the member's bytes.
            if (sizeConsumed < exactByteSize && exactByteSize != null
                && fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutRight)
            {
                offs = offs + (exactByteSize.Value - sizeConsumed);
            }

            deserObj = oj;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize an object of any numeric type
        /// </summary>
        private DeserialResult deserializeMember_AnyNum(out object deserObj,
            VSSerializableContainerAttribute contAttr, NumTypeInfo nti,
            FieldDeserializeInfo fdi, byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // In binary form this reads nti.size bytes and skips the padding of a larger slot on
            // the pad side. Example: an Int32 in a 6-byte slot padded left skips 2 bytes and then
            // reads 4; padded right, it reads 4 and then skips 2. In text form it parses the
            // string with the resolved culture.
            deserObj = null;
            object oj;
            if (fdi.IsFieldBinary)
            {
                if (exactByteSize != null)
                {
                    // A slot smaller than the type's size cannot be read.
                    if (exactByteSize.Value < nti.size && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                    else if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        offs = offs + (exactByteSize.Value - nti.size);
                    }
                }
                else
                {
                    // Without a slot size, the type's own size is used and must fit into the
                    // remaining bytes.
                    exactByteSize = nti.size;
                    if (baAnalyze.Length - offs < exactByteSize && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                }
                if (fdi.AttrFieldBinary.BigEndian)
                {
                    Array.Reverse(baAnalyze, offs, nti.size);
                }
                oj = nti.fromBinBytes(baAnalyze, offs);
                offs = offs + nti.size;
                if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutRight)
                {
                    offs = offs + (exactByteSize.Value - nti.size);
                }
            }
            else
            {
                DeserialResult dsr = deserializeMember_String(out oj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                string s = (string)oj;
                NumberStyles ns;
                // A mask starting with X means hexadecimal text, which HexNumber parses without a
                // 0x prefix; all other text is parsed with NumberStyles.Any.
                if (!string.IsNullOrEmpty(fdi.AttrFieldText.FormatMask)
                    && fdi.AttrFieldText.FormatMask.StartsWith("X", StringComparison.InvariantCultureIgnoreCase)
                    && !s.StartsWith("0x"))
                {
                    ns = NumberStyles.HexNumber;
                }
                else
                {
                    ns = NumberStyles.Any;
                }

                oj = nti.tryParse(s, ns, contAttr.GetCultureToUse(fdi.AttrFieldText, defaultCulture));
                if (oj == null)
                {
                    return DeserialResult.ParseProblem;
                }
            }

            deserObj = oj;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is an integer number
        /// </summary>
        private DeserialResult deserializeMember_Integer(out object deserObj,
            VSSerializableContainerAttribute contAttr, NumTypeInfo nti, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            return deserializeMember_AnyNum(out deserObj, contAttr, nti, fdi, baAnalyze, ref offs,
                exactByteSize);
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a non-integer number
        /// </summary>
        private DeserialResult deserializeMember_NonIntNumeric(out object deserObj,
            VSSerializableContainerAttribute contAttr, NumTypeInfo nti,
            FieldDeserializeInfo fdi, byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Non-native formatting reads the substitute integer type and converts it to the
            // field's type; ShiftDecimalPositions then divides by a power of ten. Example: shift 2
            // and a stored 12345 give 123.45.
            deserObj = null;
            object oj;
            if (fdi.AttrField.NumFormatting != VSNumFormatting.Native)
            {
                NumTypeInfo xnti = VSFactory.ntiByType(fdi.AttrField.NumFormattingSubstType);
                DeserialResult dsr = deserializeMember_Integer(out oj, contAttr, xnti, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                else if (oj is IConvertible)
                {
                    oj = System.Convert.ChangeType(oj, nti.type, null);
                }
                else
                {
                    throw new VSException("Object doesn't support IConvertible");
                }
            }
            else
            {
                DeserialResult dsr = deserializeMember_AnyNum(out oj, contAttr, nti, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
            }

            if (fdi.AttrField.ShiftDecimalPositions > 0)
            {
                if (nti.type.Equals(typeof(decimal)))
                {
                    oj = (decimal)oj / (decimal)Math.Pow(10, (double)fdi.AttrField.ShiftDecimalPositions);
                }
                else if (nti.type.Equals(typeof(double)))
                {
                    oj = (double)oj / Math.Pow(10, (double)fdi.AttrField.ShiftDecimalPositions);
                }
                else
                {
                    oj = (float)oj / (float)Math.Pow(10, (double)fdi.AttrField.ShiftDecimalPositions);
                }
            }
            deserObj = oj;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a boolean value
        /// </summary>
        private DeserialResult deserializeMember_Boolean(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Binary form reads one byte, and any nonzero byte is true. Text form accepts 1 or 0
            // when FormatMask is 0, and otherwise whatever bool.TryParse accepts, such as True or
            // false.
            deserObj = null;
            bool b;
            object oj;
            if (fdi.IsFieldBinary)
            {
                if (exactByteSize != null)
                {
                    if (exactByteSize < 1 && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                    else if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        offs = offs + (exactByteSize.Value - 1);
                    }
                }
                else
                {
                    exactByteSize = 1;
                    if (baAnalyze.Length - offs < exactByteSize && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                }
                b = BitConverter.ToBoolean(baAnalyze, offs);
                offs = offs + 1;
                if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutRight)
                {
                    offs = offs + (exactByteSize.Value - 1);
                }
            }
            else
            {
                DeserialResult dsr = deserializeMember_String(out oj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                string s = (string)oj;
                if (fdi.AttrFieldText.FormatMask == "0" && (s == "1" || s == "0"))
                {
                    b = s == "1";
                }
                else if (!bool.TryParse(s, out b))
                {
                    return DeserialResult.ParseProblem;
                }
            }

            deserObj = b;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a char
        /// </summary>
        private DeserialResult deserializeMember_Char(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Binary form needs a known size, and the slot must decode to exactly one character in
            // the container encoding. Text form checks PrefixConst and honours a zero terminator;
            // otherwise it keeps the prefix plus one character and recomputes the consumed bytes
            // from that text.
            deserObj = null;
            char c;
            if (fdi.IsFieldBinary)
            {
                if (exactByteSize == null)
                {
                    throw new VSException("Cannot deserialize a single char with unspecific byte size");
                }
                Encoding enc = contAttr.GetTextEncodingToUse(null);
                char[] ca = enc.GetChars(baAnalyze, offs, exactByteSize.Value);
                if (ca.Length != 1)
                {
                    return DeserialResult.ParseProblem;
                }
                c = ca[0];
                offs = offs + exactByteSize.Value;
            }
            else
            {
                int cl = exactByteSize == null ? baAnalyze.Length - offs : exactByteSize.Value;
                Encoding enc = contAttr.GetTextEncodingToUse(fdi.AttrFieldText);
                var s = enc.GetString(baAnalyze, offs, cl);
                int chLocated = 0;
                if (!string.IsNullOrEmpty(fdi.AttrFieldText.PrefixConst))
                {
                    if (s.StartsWith(fdi.AttrFieldText.PrefixConst))
                    {
                        chLocated = fdi.AttrFieldText.PrefixConst.Length;
                    }
                    else
                    {
                        return DeserialResult.ParseProblem;
                    }
                }
                if (fdi.AttrFieldText.ZeroTerminated)
                {
                    if (exactByteSize != null)
                    {
                        if (!s.EndsWith("\0") || s.Length <= chLocated)
                        {
                            return DeserialResult.ParseProblem;
                        }
                    }
                    else
                    {
                        int zch = s.IndexOf('\0', chLocated);
                        if (zch < 0)
                        {
                            return DeserialResult.ParseProblem;
                        }
                        else if (s.Length > zch + 1)
                        {
                            s = s.Remove(zch + 1);
                        }
                        exactByteSize = enc.GetByteCount(s);
                    }
                    s = s.Remove(s.Length - 1);
                }
                else if (s.Length > chLocated + 1)
                {
                    s = s.Remove(chLocated + 1);
                    exactByteSize = enc.GetByteCount(s);
                }
                if (chLocated > 0)
                {
                    s = s.Remove(0, chLocated);
                }


                if (s.Length != 1)
                {
                    return DeserialResult.ParseProblem;
                }

                c = s[0];
                if (exactByteSize != null)
                {
                    offs = offs + exactByteSize.Value;
                }
                else
                {
                    offs = offs + cl;
                }
            }

            deserObj = c;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a DateTime value
        /// </summary>
        private DeserialResult deserializeMember_DateTime(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Binary form reads the 8-byte DateTime.ToBinary form, which keeps the Kind. Text form
            // is parsed with the resolved culture and without FormatMask, so the written text must
            // be parseable by that culture.
            deserObj = null;
            DateTime dt;
            object oj;
            if (fdi.IsFieldBinary)
            {
                if (exactByteSize != null)
                {
                    if (exactByteSize < 8 && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                    else if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        offs = offs + (exactByteSize.Value - 8);
                    }
                }
                else
                {
                    exactByteSize = 8;
                    if (baAnalyze.Length - offs < exactByteSize && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                }
                dt = DateTime.FromBinary(BitConverter.ToInt64(baAnalyze, offs));
                offs = offs + 8;
                if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutRight)
                {
                    offs = offs + (exactByteSize.Value - 8);
                }
            }
            else
            {
                DeserialResult dsr = deserializeMember_String(out oj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                string s = (string)oj;
                if (!DateTime.TryParse(s, contAttr.GetCultureToUse(fdi.AttrFieldText, defaultCulture),
                    DateTimeStyles.None, out dt))
                {
                    return DeserialResult.ParseProblem;
                }
            }

            deserObj = dt;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is an enum value
        /// </summary>
        private DeserialResult deserializeMember_Enum(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Translated enums are matched against each member's VSTranslation. Untranslated ones
            // use the underlying integer in binary form, or Enum.Parse on the text. Once any
            // translation exists, finding no match gives NoMatchingTranslation, with no numeric
            // fallback.
            deserObj = null;
            Type ft = fdi.Fi.FieldType;
            if (ft.IsGenericType && ft.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                ft = ft.GetGenericArguments()[0];
            }

            object[] myAttrib;

            FieldInfo[] memberFis = ft.GetFields(BindingFlags.Public | BindingFlags.Static);

            int i;

            if (fdi.IsFieldBinary)
            {
                int nofTranslatedNames = 0;
                for (i = 0; i < memberFis.Length; i++)
                {
                    myAttrib = memberFis[i].GetCustomAttributes(typeof(VSTranslationAttribute), false);
                    if (myAttrib.Length > 0)
                    {
                        nofTranslatedNames++;
                        if (nofTranslatedNames == 1)
                        {
                            checkDisallowPropertiesOnNonInteger(fdi.AttrField, ft);
                        }

                        object tobj = ((VSTranslationAttribute)myAttrib[0]).Translation;
                        byte[] ba = VSSerializableAttribute.GetBytesOfSimpleObject(tobj, contAttr.GetTextEncodingToUse(null));
                        // In binary form, the translation's bytes must have exactly the slot's
                        // size and equal the data at the cursor; a null slot size never matches.
                        if (ba.Length == exactByteSize && byteArraySlicesEqual(baAnalyze, offs, ba, 0))
                        {
                            deserObj = Enum.Parse(ft, memberFis[i].Name);
                            offs = offs + exactByteSize.Value;
                            return DeserialResult.OK;
                        }
                    }
                }

                if (nofTranslatedNames > 0)
                {
                    return DeserialResult.NoMatchingTranslation;
                }

                Type et = Enum.GetUnderlyingType(ft);
                // A default QuoteAndSeperatorInfo has only null sequences, so the nested read does
                // not handle quotes or separators a second time.
                return deserializeMember(out deserObj, contAttr, fdi, default(QuoteAndSeperatorInfo), et, ref baAnalyze,
                    ref offs, exactByteSize);
            }
            else
            {
                object oj;
                DeserialResult dsr = deserializeMember_String(out oj, contAttr, fdi, baAnalyze, ref offs,
                     exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                string s = (string)oj;

                int nofTranslatedNames = 0;
                for (i = 0; i < memberFis.Length; i++)
                {
                    myAttrib = memberFis[i].GetCustomAttributes(typeof(VSTranslationAttribute), false);
                    if (myAttrib.Length > 0)
                    {
                        nofTranslatedNames++;
                        if (nofTranslatedNames == 1)
                        {
                            checkDisallowPropertiesOnNonInteger(fdi.AttrField, ft);
                        }

                        object tobj = ((VSTranslationAttribute)myAttrib[0]).Translation;
                        // Matches only when the translation is a string with identical text.
                        if (s.Equals(tobj))
                        {
                            deserObj = Enum.Parse(ft, memberFis[i].Name);
                            return DeserialResult.OK;
                        }
                    }
                }

                if (nofTranslatedNames > 0)
                {
                    return DeserialResult.NoMatchingTranslation;
                }

                try
                {
                    // Enum.Parse accepts member names as well as numeric text; an unknown name
                    // throws and is mapped to ParseProblem.
                    deserObj = Enum.Parse(ft, s);
                }
                catch
                {
                    return DeserialResult.ParseProblem;
                }

                return DeserialResult.OK;
            }
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a GUID value
        /// </summary>
        private DeserialResult deserializeMember_Guid(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Binary form reads 16 bytes in Guid.ToByteArray order; text form accepts whatever the
            // Guid string constructor accepts.
            deserObj = null;
            Guid g;
            byte[] ba;
            object oj;
            if (fdi.IsFieldBinary)
            {
                if (exactByteSize != null)
                {
                    if (exactByteSize < GUID_BIN_SIZEOF && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                    else if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        offs = offs + (exactByteSize.Value - GUID_BIN_SIZEOF);
                    }
                }
                else
                {
                    exactByteSize = GUID_BIN_SIZEOF;
                    if (baAnalyze.Length - offs < exactByteSize && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                }
                ba = new byte[GUID_BIN_SIZEOF];
                Array.Copy(baAnalyze, offs, ba, 0, GUID_BIN_SIZEOF);
                g = new Guid(ba);
                offs = offs + GUID_BIN_SIZEOF;
                if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutRight)
                {
                    offs = offs + (exactByteSize.Value - GUID_BIN_SIZEOF);
                }
            }
            else
            {
                DeserialResult dsr = deserializeMember_String(out oj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                string s = (string)oj;
                try
                {
                    g = new Guid(s);
                }
                catch
                {
                    return DeserialResult.ParseProblem;
                }
            }

            deserObj = g;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a string value
        /// </summary>
        private DeserialResult deserializeMember_String(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Binary form decodes the whole slot with the container encoding. Text form decodes
            // the slot, checks PrefixConst, cuts at a zero terminator or at FixedLen characters,
            // strips the prefix and, for fixed-length fields, trims PadChar on the pad side.
            deserObj = null;
            string s;
            // Without a size, the rest of the buffer is decoded.
            int cl = exactByteSize == null ? baAnalyze.Length - offs : exactByteSize.Value;
            if (fdi.IsFieldBinary)
            {
                Encoding enc = contAttr.GetTextEncodingToUse(null);
                s = enc.GetString(baAnalyze, offs, cl);
                offs = offs + cl;
            }
            else
            {
                Encoding enc = contAttr.GetTextEncodingToUse(fdi.AttrFieldText);
                s = enc.GetString(baAnalyze, offs, cl);
                int tlen = 0;
                if (!string.IsNullOrEmpty(fdi.AttrFieldText.PrefixConst))
                {
                    if (s.StartsWith(fdi.AttrFieldText.PrefixConst))
                    {
                        tlen = fdi.AttrFieldText.PrefixConst.Length;
                    }
                    else
                    {
                        return DeserialResult.ParseProblem;
                    }
                }
                if (fdi.AttrFieldText.ZeroTerminated)
                {
                    // A zero-terminated field without a terminator is rejected. When the slot size
                    // is unknown, only the bytes up to and including the terminator are consumed.
                    int zch = s.IndexOf('\0', tlen);
                    if (zch < 0)
                    {
                        return DeserialResult.ParseProblem;
                    }
                    else if (s.Length > zch + 1)
                    {
                        s = s.Remove(zch + 1);
                    }
                    if (exactByteSize == null)
                    {
                        exactByteSize = enc.GetByteCount(s);
                    }
                    s = s.Remove(s.Length - 1);
                }
                else if (fdi.AttrFieldText.FixedLen > 0 && fdi.AttrFieldText.FixedLen < s.Length)
                {
                    // FixedLen counts characters, and when the slot size was unknown the consumed
                    // bytes are recomputed from the cut text.
                    s = s.Remove((int)fdi.AttrFieldText.FixedLen);
                    if (exactByteSize == null)
                    {
                        exactByteSize = enc.GetByteCount(s);
                    }
                }
                if (tlen > 0)
                {
                    s = s.Remove(0, Math.Min(tlen, s.Length));
                }
                // A known slot is always consumed completely, including any padding after a
                // terminator.
                if (exactByteSize != null)
                {
                    offs = offs + exactByteSize.Value;
                }
                else
                {
                    offs = offs + cl;
                }

                if (fdi.AttrFieldText.FixedLen > 0)
                {
                    switch (fdi.AttrFieldText.PadOrCutDirection)
                    {
                        case VSPadOrCutDirection.PadOrCutLeft:
                            s = s.TrimStart(fdi.AttrFieldText.PadChar);
                            break;
                        case VSPadOrCutDirection.PadOrCutRight:
                            // Zero-terminated text was already cut at its terminator, so the
                            // right-side padding behind it is gone; for example, ab followed by a
                            // terminator and spaces becomes ab.
                            if (!fdi.AttrFieldText.ZeroTerminated)
                            {
                                s = s.TrimEnd(fdi.AttrFieldText.PadChar);
                            }
                            break;
                    }
                }
            }

            deserObj = s;
            return DeserialResult.OK;
        }

        /// <summary>
        /// Attempts to deserialize a member object which is a TimeSpan value
        /// </summary>
        private DeserialResult deserializeMember_TimeSpan(out object deserObj,
            VSSerializableContainerAttribute contAttr, FieldDeserializeInfo fdi,
            byte[] baAnalyze, ref int offs, int? exactByteSize)
        {
            // Binary form reads 8 bytes of ticks. Text form uses TimeSpan.TryParse without
            // FormatMask, matching the plain ToString written by the serializer.
            deserObj = null;
            TimeSpan ts;
            object oj;
            if (fdi.IsFieldBinary)
            {
                if (exactByteSize != null)
                {
                    if (exactByteSize < 8 && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                    else if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        offs = offs + (exactByteSize.Value - 8);
                    }
                }
                else
                {
                    exactByteSize = 8;
                    if (baAnalyze.Length - offs < exactByteSize && exactByteSize != null)
                    {
                        return DeserialResult.LengthProblem;
                    }
                }
                ts = new TimeSpan(BitConverter.ToInt64(baAnalyze, offs));
                offs = offs + 8;
                if (fdi.AttrField.PadOrCutDirection == VSPadOrCutDirection.PadOrCutRight)
                {
                    offs = offs + (exactByteSize.Value - 8);
                }
            }
            else
            {
                DeserialResult dsr = deserializeMember_String(out oj, contAttr, fdi, baAnalyze, ref offs,
                    exactByteSize);
                if (dsr != DeserialResult.OK)
                {
                    return dsr;
                }
                string s = (string)oj;
                if (!TimeSpan.TryParse(s, out ts))
                {
                    return DeserialResult.ParseProblem;
                }
            }

            deserObj = ts;
            return DeserialResult.OK;
        }

        #endregion


        #region Serialize

        /// <summary>
        /// Organizes garnering serialized data of members for a class which is serializable
        /// </summary>
        private MemoryStream finalizeMembersSerializedData(IList<byte[]> bal, FieldSerializeInfo fsi,
            QuoteAndSeperatorInfo qasi, bool isListOrArray)
        {
            // Turns a member's value slices into its stored bytes: filler before, then the slices
            // with separators, quotes and escaping, then filler after.
            MemoryStream res = new MemoryStream();
            int j;
            for (j = 0; j < fsi.AttrFieldBase.FillerBytesBefore; j++)
            {
                res.WriteByte(fsi.AttrFieldBase.FillerByte);
            }

            // genQuotes means a quote sequence exists and the field does not suppress it. Lists in
            // Default or Optional mode get one pair around all slices (useGlobalQuotes); in every
            // other case each slice is quoted (fixedQuotes).
            bool genQuotes = qasi.FieldQuoteSeq != null
                && fsi.AttrFieldBase.FieldQuotesHandling != VSFieldQuotesHandling.Suppress;
            bool useGlobalQuotes = genQuotes && isListOrArray
                && (fsi.AttrFieldBase.FieldQuotesHandling == VSFieldQuotesHandling.Default
                    || fsi.AttrFieldBase.FieldQuotesHandling == VSFieldQuotesHandling.Optional);
            bool fixedQuotes = genQuotes && !useGlobalQuotes;
            // The optional modes quote a slice only when it contains the separator or the quote
            // sequence. Example: with a comma separator, the value a,b is written quoted and the
            // value x is written plain.
            bool autoquoting = fixedQuotes 
                && (fsi.AttrFieldBase.FieldQuotesHandling == VSFieldQuotesHandling.Optional
                || fsi.AttrFieldBase.FieldQuotesHandling == VSFieldQuotesHandling.QuoteSubFieldsOptional);
            if (autoquoting && qasi.FieldSepSeq == null)
            {
                // no chance to detect if quoting is really required
                fixedQuotes = autoquoting = false;
            }

            // Separators inside values are escaped only when slices are not always quoted; quoted
            // and auto-quoted content keeps its separators as they are.
            bool escSepSequence = qasi.FieldSepSeq != null && qasi.FieldSepEscSeq != null && !fixedQuotes;

            for (int idx = 0; idx < bal.Count; idx++)
            {
                bool localQuoting
                    = autoquoting ? findByteArraySlice(bal[idx], 0, qasi.FieldSepSeq) >= 0
                        || findByteArraySlice(bal[idx], 0, qasi.FieldQuoteSeq) >= 0
                    : fixedQuotes;
                // Separator escaping runs before quote escaping, so the quote escape sees the
                // already escaped separator bytes.
                if (escSepSequence)
                {
                    bal[idx] = applyEscaping(bal[idx], qasi.FieldSepSeq, qasi.FieldSepEscSeq);
                }
                // Separators go between list slices unless the mode is NoUse; a subcontainer
                // always forms a single slice.
                if (idx > 0 && (!fsi.IsSubContainer)
                    && fsi.AttrField.SeparatorHandling != VSSeparatorHandling.NoUse && qasi.FieldSepSeq != null)
                {
                    res.Write(qasi.FieldSepSeq, 0, qasi.FieldSepSeq.Length);
                }
                // Quote sequences inside quoted content are escaped with FieldQuoteEscSeq; if that
                // sequence is null, the bytes stay unchanged.
                if (localQuoting || useGlobalQuotes)
                {
                    bal[idx] = applyEscaping(bal[idx], qasi.FieldQuoteSeq, qasi.FieldQuoteEscSeq);
                }
                // With global quotes, only the first slice opens the pair and only the last one
                // closes it.
                if (localQuoting || (idx == 0 && useGlobalQuotes))
                {
                    res.Write(qasi.FieldQuoteSeq, 0, qasi.FieldQuoteSeq.Length);
                }
                res.Write(bal[idx], 0, bal[idx].Length);
                if (localQuoting || (idx == bal.Count - 1 && useGlobalQuotes))
                {
                    res.Write(qasi.FieldQuoteSeq, 0, qasi.FieldQuoteSeq.Length);
                }
            }

            for (j = 0; j < fsi.AttrFieldBase.FillerBytesAfter; j++)
            {
                res.WriteByte(fsi.AttrFieldBase.FillerByte);
            }

            return res;
        }

        /// <summary>
        /// Function for serializing an object of a type which is serializable, and writing the
        /// prepared datastream to a target stream
        /// </summary>
        private void serializeContainer(Stream targetStream, object contObj)
        {
            // Writes one container: it validates attributes, collects the attributed fields,
            // serializes them with counters last, lets LateDataAdjust edit the slices, and then
            // writes the header, the joined and escaped payload, and the trailer.
            if (targetStream == null)
            {
                throw new ArgumentNullException("strm");
            }
            if (contObj == null)
            {
                throw new ArgumentNullException("contObj");
            }

            if (wantDiag)
            {
                writeDiag("Container Serialization for object of type " + contObj.GetType().Name, 0);
            }

            List<byte[]> baMem;
            object[] allAttrs;
            Type sourceType = contObj.GetType();

            allAttrs = sourceType.GetCustomAttributes(typeof(VSSerializableAttribute), true);
            // Throws if the runtime type lacks the container attribute or mixes attribute kinds.
            checkAllowedAttributes(allAttrs, sourceType, null);
            VSSerializableContainerAttribute attrCont
                = getSingleMatchingObject<VSSerializableContainerAttribute>(allAttrs);

            QuoteAndSeperatorInfo qasi = new QuoteAndSeperatorInfo(attrCont, sourceType);

            FieldInfo[] fieldInfos = getOrderedFieldInfos(sourceType);

            List<FieldSerializeInfo> fsiList = new List<FieldSerializeInfo>(fieldInfos.Length);
            FieldSerializeInfo vtgBase;
            int i;
            for (i = 0; i < fieldInfos.Length; i++)
            {
                try
                {
                    allAttrs = fieldInfos[i].GetCustomAttributes(typeof(VSSerializableAttribute), true);
                    checkAllowedAttributes(allAttrs, sourceType, fieldInfos[i]);
                    VSSerializableMemberBaseAttribute vtgChosen = getSingleMatchingObject<VSSerializableMemberBaseAttribute>(allAttrs);
                    if (vtgChosen == null)
                    {
                        continue;
                    }

                    // IndexInList equals the position in fsiList, which is also the field's slot
                    // in baMem.
                    fsiList.Add(vtgBase = new FieldSerializeInfo(fsiList.Count, vtgChosen, fieldInfos[i]));
                }
                catch (VSException ex)
                {
                    ex.ContainerAffected = sourceType;
                    ex.MemberAffected = fieldInfos[i];
                    throw;
                }
            }

            // Keeping the field count below 100000 stops the index part of each sort key from
            // reaching the next counter band used below.
            if (fsiList.Count >= 100000)
            {
                throw new VSException("Number of members to serialize is too high", sourceType, (MemberInfo)null);
            }

            // Prepare sorting
            int[] sortMod = new int[fsiList.Count];
            int[] sortValue = new int[fsiList.Count];
            int sortMod_CounterCntMax = 0;
            for (i = 0; i < fsiList.Count; i++)
            {
                // sortMod is the sort key and sortValue carries the field index along with it;
                // both start in identity order.
                sortMod[i] = sortValue[i] = i;
                vtgBase = fsiList[i];
                if (vtgBase.IsCounter)
                {
                    sortMod_CounterCntMax++;
                    // find fields which are counted by this one
                    try
                    {
                        // This is the same range rule as on reading: the counted range starts
                        // CounterLooksAhead fields further on, spans CounterMemberSpan fields, and
                        // is clipped at the last field. Example: a counter at 2 with LooksAhead 1
                        // and span 3, among 5 fields, counts fields 3 and 4. checked turns an int
                        // overflow into an OverflowException.
                        int chStart = checked(i + vtgBase.AttrField.CounterLooksAhead);
                        int chEnd = checked((int)Math.Min((long)fsiList.Count - 1,
                            (long)chStart + vtgBase.AttrField.CounterMemberSpan - 1));
                        if (chStart < 0 || chEnd >= fsiList.Count || chEnd < chStart)
                        {
                            throw new VSException("Invalid counter configuration");
                        }

                        // this assumes additionally that the counter counts forwards
                        for (int c = chStart; c <= chEnd; c++)
                        {
                            // Only counted fields that are counters themselves record this, which
                            // feeds CounterNestLevel.
                            fsiList[c].NoteCounterCountedBy(vtgBase);
                        }
                    }
                    catch (VSException ve)
                    {
                        ve.ContainerAffected = sourceType;
                        ve.MemberAffected = vtgBase.Fi;
                        throw;
                    }
                }
            }

            // Sort so that counters are serialized before the fields they apply to are serialized
            if (sortMod_CounterCntMax > 0)
            {
                for (i = 0; i < fsiList.Count; i++)
                {
                    vtgBase = fsiList[i];
                    try
                    {
                        if (vtgBase.IsCounter)
                        {
                            // Key = index + (1000 - nestLevel) * 100000, so every counter sorts
                            // after all plain fields, and deeper-nested counters sort before the
                            // counters measuring them. Example: plain field 1 keeps 1, a counter
                            // at 0 with level 0 gets 100000000, and a counter at 3 with level 1
                            // gets 99900003.
                            int nestLev = vtgBase.CounterNestLevel;
                            // it may already be > numFd at this point, but we don't depend on it
                            if (nestLev >= 1000)
                            {
                                throw new VSException("Counter nesting too deep");
                            }
                            sortMod[i] = sortMod[i] + (1000 - nestLev) * 100000;
                            // Stops early once every counter has its key; the later indexes are
                            // plain fields and keep theirs.
                            if (--sortMod_CounterCntMax == 0)
                            {
                                break;
                            }
                        }
                    }
                    catch (VSException ve)
                    {
                        ve.ContainerAffected = sourceType;
                        ve.MemberAffected = vtgBase.Fi;
                        throw;
                    }
                }
                // Sorting the keys reorders sortValue into the serialization order, so counted
                // fields are written before their counter reads their sizes.
                Array.Sort(sortMod, sortValue);
            }

            // One slot per field, filled by IndexInList, so the output keeps field order whatever
            // the serialization order was.
            baMem = new List<byte[]>(fsiList.Count);
            for (i = 0; i < fsiList.Count; i++)
            {
                baMem.Add(null);        // optimalized for use of List index operator
            }

            int j;
            for (i = 0; i < sortValue.Length; i++)
            {
                vtgBase = fsiList[sortValue[i]];
                try
                {
                    bool isListOrArray = false;
                    IList<byte[]> baLst = null;
                    if (vtgBase.IsSubContainer)
                    {
                        // A nested container is serialized completely through SerializeToBytes,
                        // and its byte length also serves as its EntityCount.
                        byte[] ba = serializeSubContainer(contObj, attrCont, vtgBase.Fi);
                        // A null or empty subcontainer is dropped when it is omittable; otherwise
                        // a null one is written as zero bytes.
                        if (vtgBase.AttrSubContainer.OmitIfNullOrEmpty)
                        {
                            if (ba == null || ba.Length == 0)
                            {
                                vtgBase.MemberOmitted = true;
                                if (wantDiag)
                                {
                                    writeDiag("Member " + vtgBase.Fi.Name + " omitted", 1);
                                }
                                continue;
                            }
                        }
                        if (ba == null)
                        {
                            ba = new byte[0];
                        }
                        vtgBase.EntityCount = ba.Length;
                        baLst = new List<byte[]>(1);
                        baLst.Add(ba);
                    }
                    else
                    {
                        if (vtgBase.IsCounter)
                        {
                            // The counted range is recomputed from IndexInList. The counted fields
                            // already have their slots in baMem because counters sort after them.
                            int chStart = checked(vtgBase.IndexInList + vtgBase.AttrField.CounterLooksAhead);
                            int chEnd = checked((int)Math.Min((long)fsiList.Count - 1, 
                                (long)chStart + vtgBase.AttrField.CounterMemberSpan - 1));
                            if (chStart < 0 || chEnd >= fsiList.Count || chEnd < chStart)
                            {
                                throw new VSException("Invalid counter configuration");
                            }
                            int cnt = 0;
                            for (int x = chStart; x <= chEnd; x++)
                            {
                                switch (vtgBase.AttrField.CounterMode)
                                {
                                    case VSCounterMode.BytesStored:
                                    case VSCounterMode.wByteCount:
                                        // Byte modes measure the finished slots, fillers and
                                        // quotes included; an omitted field counts as 0.
                                        cnt += baMem[x] == null ? 0 : baMem[x].Length;
                                        break;
                                    // Parity modes require all counted fields to agree and store
                                    // that common value. Example: slots of 4, 4 and 4 bytes store
                                    // 4, while 4 and 5 throw.
                                    case VSCounterMode.BytesStoredParity:
                                        {
                                            int cx = baMem[x] == null ? 0 : baMem[x].Length;
                                            if (x == chStart)
                                            {
                                                cnt = cx;
                                            }
                                            else if (cnt != cx)
                                            {
                                                throw new VSException("Byte size deviates with CounterMode configured as VSCounterMode.BytesStoredParity");
                                            }
                                            break;
                                        }
                                    case VSCounterMode.Entities:
                                        cnt += fsiList[x].EntityCount;
                                        break;
                                    case VSCounterMode.EntitiesParity:
                                        if (x == chStart)
                                        {
                                            cnt = fsiList[x].EntityCount;
                                        }
                                        else if (cnt != fsiList[x].EntityCount)
                                        {
                                            throw new VSException("Entity count deviates with CounterMode configured as VSCounterMode.EntitiesParity");
                                        }
                                        break;
                                }
                            }
                            // CounterCorrection is added here and subtracted again when reading.
                            cnt += vtgBase.AttrField.CounterCorrection;
                            if (vtgBase.SupportsIVSCustomizableMemberCanCount)
                            {
                                object o = vtgBase.Fi.GetValue(contObj);
                                ((IVSCustomizableMemberCanCount)o).AsInt32 = cnt;
                            }
                            else
                            {
                                // The count is written into the object's own counter field before
                                // that field is serialized like any other. Convert.ChangeType
                                // throws if the count does not fit the field's type.
                                object o = System.Convert.ChangeType(cnt, vtgBase.Fi.FieldType);
                                vtgBase.Fi.SetValue(contObj, o);
                            }
                            // process normal member serialization below
                        }

                        // Lists are serialized element by element, while byte arrays arrive as a
                        // single slice.
                        if (vtgBase.SupportsIList && !vtgBase.SupportsIVSCustomizableMember)
                        {
                            isListOrArray = true;
                            baLst = serializeMember_List(contObj, attrCont, vtgBase.Fi, vtgBase.AttrField, out vtgBase.EntityCount);
                            // A null or empty list is omitted when that is allowed. Appending to
                            // fsiList and baMem keeps the two the same length, and the loop,
                            // bounded by sortValue, never visits the appended entry.
                            if (vtgBase.AttrField.OmitIfNullOrEmpty && baLst.Count == 0)
                            {
                                vtgBase.MemberOmitted = true;
                                fsiList.Add(vtgBase);       // use a surrogate in order
                                baMem.Add(null);
                                if (wantDiag)
                                {
                                    writeDiag("Field " + vtgBase.Fi.Name + " omitted", 1);
                                }
                                continue;
                            }
                        }
                        else
                        {
                            byte[] ba = serializeMember(contObj, attrCont, vtgBase.Fi, vtgBase.AttrField,
                                out vtgBase.EntityCount);
                            // For single values, an EntityCount of 0 means null, an empty string
                            // or empty bytes.
                            if (vtgBase.AttrField.OmitIfNullOrEmpty && vtgBase.EntityCount == 0)
                            {
                                vtgBase.MemberOmitted = true;
                                fsiList.Add(vtgBase);       // use a surrogate in order
                                baMem.Add(null);
                                if (wantDiag)
                                {
                                    writeDiag("Field " + vtgBase.Fi.Name + " omitted", 1);
                                }
                                continue;
                            }
                            baLst = new List<byte[]>(1);
                            baLst.Add(ba);
                        }
                    }

                    // The finished slot is stored at the field's own index.
                    baMem[vtgBase.IndexInList] = finalizeMembersSerializedData(baLst, vtgBase, qasi,
                        isListOrArray).ToArray();
                    if (wantDiag)
                    {
                        int cnt = 0;
                        for (j = 0; j < baLst.Count; j++)
                        {
                            cnt += baLst[j].Length;
                        }
                        if (baLst.Count == 1)
                        {
                            writeDiag(string.Format("Member {0} was serialized into {1} raw byte(s)",
                                vtgBase.Fi.Name, cnt), 1);
                        }
                        else
                        {
                            writeDiag(string.Format(
                                "Member {0} was serialized into {1} slices of totally {2} raw byte(s)",
                                vtgBase.Fi.Name, baLst.Count, cnt), 1);
                        }
                    }
                }
                catch (VSException ve)
                {
                    ve.ContainerAffected = sourceType;
                    ve.MemberAffected = vtgBase.Fi;
                    throw;
                }
            }

            // LateDataAdjust receives the non-omitted fields and the full slot list, and may
            // rewrite slots before anything is written.
            if (contObj is IVSCustomizeSerialization)
            {
                IVSCustomizeSerialization isc = (IVSCustomizeSerialization)contObj;
                List<MemberInfo> mil = new List<MemberInfo>(baMem.Count);
                for (i = 0; i < fsiList.Count; i++)
                {
                    vtgBase = fsiList[i];
                    if (!vtgBase.MemberOmitted)
                    {
                        mil.Add(vtgBase.Fi);
                    }
                }

                try
                {
                    isc.LateDataAdjust(mil, baMem);
                }
                catch (VSException ve)
                {
                    ve.ContainerAffected = sourceType;
                    throw;
                }
                if (wantDiag)
                {
                    writeDiag("Called LateDataAdjust customization code", 1);
                }
            }
            // Recorded to report the written byte count, header and trailer included.
            long strmPreContIdHeader = targetStream.Position;
            byte[] baContId = attrCont.GetIdHeaderBytes(sourceType);
            if (baContId != null)
            {
                targetStream.Write(baContId, 0, baContId.Length);
            }

            MemoryStream wholeContMs = new MemoryStream();
            bool isFirstWholeContMsProc = false;
            // Null slots from omitted fields are skipped, and a separator appears only between
            // slots that are written.
            for (i = 0; i < baMem.Count; i++)
            {
                if (baMem[i] != null)
                {
                    if (!isFirstWholeContMsProc)
                    {
                        isFirstWholeContMsProc = true;
                    }
                    else if (qasi.FieldSepSeq != null)
                    {
                        wholeContMs.Write(qasi.FieldSepSeq, 0, qasi.FieldSepSeq.Length);
                    }
                    wholeContMs.Write(baMem[i], 0, baMem[i].Length);
                }
            }
            // Container escaping covers only the joined payload; the header and trailer are
            // written unescaped.
            baContId = streamToBytesWithEscaping(wholeContMs, sourceType, attrCont.GetTextEncodingToUse(null));
            targetStream.Write(baContId, 0, baContId.Length);
            baContId = attrCont.GetIdTrailerBytes(sourceType);
            if (baContId != null)
            {
                targetStream.Write(baContId, 0, baContId.Length);
            }

            if (wantDiag)
            {
                // let the user know how many bytes (net!) we are writing
                writeDiag(string.Format("Container Level: done serialization, written {0} net bytes",
                    targetStream.Position - strmPreContIdHeader), 0);
            }
        }

        /// <summary>
        /// Attempts to serialize a whole subcontainer object
        /// </summary>
        private byte[] serializeSubContainer(object contObj, VSSerializableContainerAttribute contAttr,
            FieldInfo fi)
        {
            // A null field value returns null, which the caller treats as omitted or empty.
            object subContObj = fi.GetValue(contObj);
            return serializeSubContainer(subContObj);
        }

        /// <summary>
        /// Attempts to serialize a whole subcontainer object
        /// </summary>
        private byte[] serializeSubContainer(object subContObj)
        {
            if (subContObj == null)
            {
                return null;
            }

            byte[] ba;
            // Recursion goes through the public SerializeToBytes, so nested containers get the
            // full container treatment, with the diagnostic indent raised in the meantime.
            beginDiagRecurse();
            try
            {
                ba = SerializeToBytes(subContObj);
            }
            finally
            {
                endDiagRecurse();
            }

            return ba;
        }

        /// <summary>
        /// Function for serializing a object field which is a list of entities
        /// </summary>
        private List<byte[]> serializeMember_List(object contObj, VSSerializableContainerAttribute contAttr,
           FieldInfo fi,
           VSSerializableMemberAttribute fieldAttrib, out int entityCount)
        {
            // Returns one slice per element together with the element count. A null collection
            // gives no slices and a count of 0; a byte[] is a single slice whose count is its
            // length.
            Type fieldType = fi.FieldType;
            object fo = fi.GetValue(contObj);
            List<byte[]> baLi = new List<byte[]>();
            entityCount = 0;
            if (fo == null)
            {
                return baLi;
            }

            if (fieldType.Equals(typeof(byte[])))
            {
                entityCount = ((byte[])fo).Length;
                baLi.Add(serializeMember_ByteArray(contAttr, (byte[])fo, fieldAttrib));
                return baLi;
            }
            if (fo is Array && ((Array)fo).Rank != 1)
            {
                throw new VSException("Arrays with Rank above 1 are not supported");
            }

            // Each element is serialized by its runtime type: containers as nested subcontainers,
            // everything else as a single member under the list field's attribute.
            System.Collections.IEnumerator ie = ((System.Collections.IEnumerable)fo).GetEnumerator();
            while (ie.MoveNext())
            {
                object o = ie.Current;
                byte[] ba;
                if (o == null)
                {
                    ba = null;
                }
                else if (System.Attribute.IsDefined(o.GetType(), typeof(VSSerializableContainerAttribute)))
                {
                    ba = serializeSubContainer(o);
                }
                else
                {
                    ba = serializeMember(contAttr, o.GetType(), o,
                        fieldAttrib);
                }
                // A null element has no byte form and throws, as does an element whose serializer
                // yields null.
                if (ba == null)
                {
                    throw new VSException("Array member must not contain nothing");
                }
                baLi.Add(ba);
                entityCount++;
            }
            return baLi;
        }

        /// <summary>
        /// Attempts to serialize a member object
        /// </summary>
        private byte[] serializeMember(VSSerializableContainerAttribute contAttr, Type ft, object fo,
            VSSerializableMemberAttribute fieldAttrib)
        {
            // A null value produces null, which callers treat as empty. The dispatch mirrors
            // deserializeMember.
            if (fo == null)
            {
                return null;
            }

            byte[] ba;
            // A boxed Nullable carries its inner type, so GetType yields the real value type.
            if (ft.IsGenericType && ft.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                ft = fo.GetType();
            }
            NumTypeInfo nti = ntiByType(ft);
            if (nti.isValid)
            {
                if (nti.isInteger)
                {
                    ba = serializeMember_Integer(contAttr, fo, nti, fieldAttrib);
                }
                else
                {
                    checkDisallowPropertiesOnNonInteger(fieldAttrib, ft);

                    ba = serializeMember_NonIntNumeric(contAttr, fo, nti, fieldAttrib);
                }
            }
            else if (ft.IsEnum)
            {
                ba = serializeMember_Enum(contAttr, (Enum)fo, ft, fieldAttrib);
            }
            else if (typeof(IVSCustomizableMember).IsAssignableFrom(ft))
            {
                ba = serializeMember_VSCustomizableMember(contAttr,
                    (IVSCustomizableMember)fo, (VSSerializableBinaryAttribute)fieldAttrib);
            }
            else
            {
                checkDisallowPropertiesOnNonInteger(fieldAttrib, ft);

                if (ft.Equals(typeof(bool)))
                {
                    ba = serializeMember_Boolean(contAttr, (bool)fo, fieldAttrib);
                }
                else if (ft.Equals(typeof(char)))
                {
                    ba = serializeMember_Char(contAttr, (char)fo, fieldAttrib);
                }
                else if (ft.Equals(typeof(string)))
                {
                    ba = serializeMember_String(contAttr, (string)fo, fieldAttrib);
                }
                else if (ft.Equals(typeof(DateTime)))
                {
                    ba = serializeMember_DateTime(contAttr, (DateTime)fo, fieldAttrib);
                }
                else if (ft.Equals(typeof(TimeSpan)))
                {
                    ba = serializeMember_TimeSpan(contAttr, (TimeSpan)fo, fieldAttrib);
                }
                else if (ft.Equals(typeof(Guid)))
                {
                    ba = serializeMember_Guid(contAttr, (Guid)fo, fieldAttrib);
                }
                else
                {
                    throw new VSException("Unsupported field data type " + ft.Name);
                }
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object
        /// </summary>
        private byte[] serializeMember(object contObj, VSSerializableContainerAttribute contAttr,
            FieldInfo fi, VSSerializableMemberAttribute fieldAttrib, out int entityCount)
        {
            Type fieldType = fi.FieldType;
            object fo = fi.GetValue(contObj);
            byte[] ba = serializeMember(contAttr, fieldType, fo, fieldAttrib);

            // Strings count characters and other values count their bytes; this feeds Entities
            // counters and the omission check.
            if (fo is string)
            {
                entityCount = ((string)fo).Length;
            }
            else if (ba != null)
            {
                entityCount = ba.Length;
            }
            else
            {
                entityCount = 0;
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a VSCustomizableMember object
        /// </summary>
        private byte[] serializeMember_VSCustomizableMember(VSSerializableContainerAttribute contAttr,
            IVSCustomizableMember member, VSSerializableBinaryAttribute attrib)
        {

            byte[] ba;
            // The member supplies its own bytes; FixedLen padding, cutting and BigEndian then
            // apply as for any binary value.
            VSCustomizationContext ctx = new VSCustomizationContext(contAttr, attrib, defaultCulture);
            ba = serializeFormatBinary(member.ToBytes(ctx), attrib);

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is an integer number
        /// </summary>
        private byte[] serializeMember_Integer(VSSerializableContainerAttribute contAttr, object fieldObj,
            NumTypeInfo nti, VSSerializableMemberAttribute attrib)
        {
            // Binary form takes machine-order bytes and applies fixed length and byte order. Text
            // form uses nti.toString with FormatMask and the resolved culture, followed by text
            // padding and prefix.
            byte[] ba;
            if (attrib is VSSerializableBinaryAttribute)
            {
                ba = serializeFormatBinary(nti.toBytes(fieldObj), (VSSerializableBinaryAttribute)attrib);
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                string s = nti.toString(fieldObj, fa2.FormatMask, contAttr.GetCultureToUse(fa2, defaultCulture));
                ba = serializeFormatText(s, contAttr, fa2);
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a non-interger number
        /// </summary>
        private byte[] serializeMember_NonIntNumeric(VSSerializableContainerAttribute contAttr, object fieldObj,
            NumTypeInfo nti, VSSerializableMemberAttribute attrib)
        {

            // apply shifting
            if (attrib.ShiftDecimalPositions > 0)
            {
                // Shifting multiplies by a power of ten and truncates. Example: 123.456 with shift
                // 2 becomes 12345, which is read back as 123.45.
                if (fieldObj.GetType().Equals(typeof(decimal)))
                {
                    fieldObj = decimal.Truncate((decimal)fieldObj * (decimal)Math.Pow(10, attrib.ShiftDecimalPositions));
                }
                else if (fieldObj.GetType().Equals(typeof(double)))
                {
                    fieldObj = (double)fieldObj * Math.Pow(10, attrib.ShiftDecimalPositions);
                    fieldObj = Math.Truncate((double)fieldObj);
                }
                else
                {
                    fieldObj = (float)fieldObj * (float)Math.Pow(10, attrib.ShiftDecimalPositions);
                    fieldObj = (float)Math.Truncate((float)fieldObj);
                }
            }

            byte[] ba;
            // Non-native formats convert to the substitute integer, and Convert rounds to the
            // nearest integer with halves going to even, so with shift 0, 2.5 becomes 2 and 3.5
            // becomes 4.
            switch (attrib.NumFormatting)
            {
                case VSNumFormatting.Native:
                    if (attrib is VSSerializableBinaryAttribute)
                    {
                        ba = serializeFormatBinary(nti.toBytes(fieldObj), (VSSerializableBinaryAttribute)attrib);
                    }
                    else
                    {
                        VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                        string s;
                        IFormatProvider fp = contAttr.GetCultureToUse(fa2, defaultCulture);
                        // Text form passes the culture's NumberFormat, or null, which falls back
                        // to the current culture.
                        s = nti.toString(fieldObj, fa2.FormatMask, fp != null ? ((CultureInfo)fp).NumberFormat : null);
                        ba = serializeFormatText(s, contAttr, fa2);
                    }
                    break;
                case VSNumFormatting.AsInt16:
                    Int16 i16 = Convert.ToInt16(fieldObj);
                    ba = serializeMember_Integer(contAttr, i16, ntiByType(typeof(Int16)), attrib);
                    break;
                case VSNumFormatting.AsUInt16:
                    UInt16 u16 = Convert.ToUInt16(fieldObj);
                    ba = serializeMember_Integer(contAttr, u16, ntiByType(typeof(UInt16)), attrib);
                    break;
                case VSNumFormatting.AsInt32:
                    Int32 i32 = Convert.ToInt32(fieldObj);
                    ba = serializeMember_Integer(contAttr, i32, ntiByType(typeof(Int32)), attrib);
                    break;
                case VSNumFormatting.AsUInt32:
                    UInt32 u32 = Convert.ToUInt32(fieldObj);
                    ba = serializeMember_Integer(contAttr, u32, ntiByType(typeof(UInt32)), attrib);
                    break;
                case VSNumFormatting.AsInt64:
                    Int64 i64 = Convert.ToInt64(fieldObj);
                    ba = serializeMember_Integer(contAttr, i64, ntiByType(typeof(Int64)), attrib);
                    break;
                case VSNumFormatting.AsUInt64:
                    UInt64 u64 = Convert.ToUInt64(fieldObj);
                    ba = serializeMember_Integer(contAttr, u64, ntiByType(typeof(UInt64)), attrib);
                    break;
                default:
                    ba = null;
                    break;
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a boolean value
        /// </summary>
        private byte[] serializeMember_Boolean(VSSerializableContainerAttribute contAttr, bool fieldAbj,
            VSSerializableMemberAttribute attrib)
        {

            byte[] ba;
            if (attrib is VSSerializableBinaryAttribute)
            {
                ba = serializeFormatBinary(BitConverter.GetBytes(fieldAbj),
                    (VSSerializableBinaryAttribute)attrib);
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                string s;
                // An empty mask writes True or False and mask 0 writes 1 or 0, the two forms the
                // reader accepts; any other mask throws.
                if (string.IsNullOrEmpty(fa2.FormatMask))
                {
                    s = fieldAbj.ToString();
                }
                else if (fa2.FormatMask == "0")
                {
                    s = fieldAbj ? "1" : "0";
                }
                else
                {
                    throw new VSException("Illegal FormatMask");
                }
                ba = serializeFormatText(s, contAttr, fa2);
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a char
        /// </summary>
        private byte[] serializeMember_Char(VSSerializableContainerAttribute contAttr, char fieldObj,
            VSSerializableMemberAttribute attrib)
        {
            // A char is written as a one-character string, which the char reader expects.
            return serializeMember_String(contAttr, fieldObj.ToString(), attrib);
        }

        /// <summary>
        /// Attempts to serialize a member object which is a string value
        /// </summary>
        private byte[] serializeMember_String(VSSerializableContainerAttribute contAttr, string fieldObj,
            VSSerializableMemberAttribute attrib)
        {
            // Binary form uses the container encoding plus binary formatting; text form goes
            // through padding, prefix and the text encoding.
            byte[] ba;
            if (attrib is VSSerializableBinaryAttribute)
            {
                Encoding enc = contAttr.GetTextEncodingToUse(null);
                ba = serializeFormatBinary(enc.GetBytes(fieldObj), (VSSerializableBinaryAttribute)attrib);
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                ba = serializeFormatText(fieldObj, contAttr, fa2);
            }
            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a byte array value
        /// </summary>
        private byte[] serializeMember_ByteArray(VSSerializableContainerAttribute contAttr, byte[] fieldObj,
            VSSerializableMemberAttribute attrib)
        {

            // Text form concatenates every byte formatted with FormatMask and adds no separators,
            // so the reader needs every byte to yield the same width, as X2 does.
            if (attrib is VSSerializableBinaryAttribute)
            {
                return serializeFormatBinary(fieldObj, (VSSerializableBinaryAttribute)attrib);
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                CultureInfo ci = contAttr.GetCultureToUse(fa2, defaultCulture);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < fieldObj.Length; i++)
                {
                    sb.Append(fieldObj[i].ToString(fa2.FormatMask, ci));
                }
                return serializeMember_String(contAttr, sb.ToString(), attrib);
            }
        }

        /// <summary>
        /// Attempts to serialize a member object which is an enum value
        /// </summary>
        private byte[] serializeMember_Enum(VSSerializableContainerAttribute contAttr, Enum fieldObj,
            Type fieldType, VSSerializableMemberAttribute attrib)
        {

            byte[] ba;
            object o = null;
            object[] myAttrib;

            // Flags enums are always written by value, as text through ToString(FormatMask) or in
            // binary as the underlying integer, and they may not carry translations. Other enums
            // use the translation of the matching member when one exists.
            Type ex = fieldObj.GetType();
            bool isflags = ex.IsDefined(typeof(FlagsAttribute), false);
            FieldInfo[] ofi;
            int i;
            string s;

            ofi = fieldType.GetFields(BindingFlags.Public | BindingFlags.Static);
            if (isflags)
            {
                for (i = 0; i < ofi.Length; i++)
                {
                    if (ofi[i].IsDefined(typeof(VSTranslationAttribute), false))
                    {
                        throw new VSException("Enums with FlagsAttribute must not use VSTranslation attribute");
                    }
                }

                goto ENUM_AS_NUM;
            }

            // Enum.GetName returns null for a value without a named member; no translation is
            // found then, and the number is written.
            s = Enum.GetName(ex, fieldObj);
            for (i = 0; i < ofi.Length; i++)
            {
                if (ofi[i].Name == s)
                {
                    myAttrib = ofi[i].GetCustomAttributes(typeof(VSTranslationAttribute), false);
                    if (myAttrib.Length > 0)
                    {
                        o = ((VSTranslationAttribute)myAttrib[0]).Translation;
                        break;
                    }
                    break;
                }
            }

        ENUM_AS_NUM:
            if (attrib is VSSerializableBinaryAttribute)
            {
                if (o != null)
                {
                    checkDisallowPropertiesOnNonInteger(attrib, ex);

                    ba = VSSerializableAttribute.GetBytesOfSimpleObject(o, contAttr.GetTextEncodingToUse(null));
                    if (ba == null)
                    {
                        throw new VSException("Unable to get bytes for enum Translation");
                    }

                    ba = serializeFormatBinary(ba, (VSSerializableBinaryAttribute)attrib);
                }
                else
                {
                    // An untranslated binary enum is written as its underlying integer type
                    // through the normal member path.
                    Type et = Enum.GetUnderlyingType(fieldObj.GetType());
                    o = Convert.ChangeType(fieldObj, et, null);
                    ba = serializeMember(contAttr, o.GetType(), o, attrib);
                }
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                if (isflags)
                {
                    s = fieldObj.ToString(fa2.FormatMask);
                }
                else if (o != null)
                {
                    checkDisallowPropertiesOnNonInteger(attrib, ex);

                    if (o is IFormattable)
                    {
                        // A formattable translation is formatted with FormatMask and the resolved
                        // culture; any other translation uses ToString.
                        s = ((IFormattable)o).ToString(fa2.FormatMask, contAttr.GetCultureToUse(fa2, defaultCulture));
                    }
                    else
                    {
                        s = o.ToString();
                    }
                }
                else
                {
                    s = fieldObj.ToString(fa2.FormatMask);
                }
                ba = serializeFormatText(s, contAttr, fa2);
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a DateTime value
        /// </summary>
        private byte[] serializeMember_DateTime(VSSerializableContainerAttribute contAttr, DateTime fieldObj,
            VSSerializableMemberAttribute attrib)
        {

            byte[] ba;
            if (attrib is VSSerializableBinaryAttribute)
            {
                // ToBinary's 8 bytes carry both ticks and Kind; the reader restores them with
                // DateTime.FromBinary.
                ba = BitConverter.GetBytes(fieldObj.ToBinary());
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                string s = fieldObj.ToString(fa2.FormatMask, contAttr.GetCultureToUse(fa2, defaultCulture));
                ba = serializeFormatText(s, contAttr, fa2);
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a TimeSpan value
        /// </summary>
        private byte[] serializeMember_TimeSpan(VSSerializableContainerAttribute contAttr, TimeSpan fieldObj,
            VSSerializableMemberAttribute attrib)
        {

            byte[] ba;
            if (attrib is VSSerializableBinaryAttribute)
            {
                // Stored as the 8-byte tick count that the reader passes to the TimeSpan
                // constructor.
                ba = BitConverter.GetBytes(fieldObj.Ticks);
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                string s = fieldObj.ToString();
                ba = serializeFormatText(s, contAttr, fa2);
            }

            return ba;
        }

        /// <summary>
        /// Attempts to serialize a member object which is a GUID value
        /// </summary>
        private byte[] serializeMember_Guid(VSSerializableContainerAttribute contAttr, Guid fieldObj,
            VSSerializableMemberAttribute attrib)
        {
            byte[] ba;
            if (attrib is VSSerializableBinaryAttribute)
            {
                // The 16 bytes of ToByteArray, which the reader passes to the Guid byte-array
                // constructor.
                ba = fieldObj.ToByteArray();
            }
            else
            {
                VSSerializableTextAttribute fa2 = (VSSerializableTextAttribute)attrib;
                string s = fieldObj.ToString(fa2.FormatMask, contAttr.GetCultureToUse(fa2, defaultCulture));
                ba = serializeFormatText(s, contAttr, fa2);
            }

            return ba;
        }

        /// <summary>
        /// Organizes binary specific serialization options (fixed size, endianness)
        /// </summary>
        private byte[] serializeFormatBinary(byte[] ba, VSSerializableBinaryAttribute attrib)
        {
            // Works on a clone, so the caller's array stays unchanged. BigEndian reverses the
            // machine-order bytes; a shorter value is padded with PadByte up to FixedLen, and a
            // longer one is cut only if CutToFixedLen allows it. Example: 01 02 with FixedLen 4,
            // padded left, gives 00 00 01 02.
            int cbOrg = ba.Length;
            ba = (byte[])ba.Clone();
            if (attrib.BigEndian)
            {
                Array.Reverse(ba);
            }
            if (attrib.FixedLen > cbOrg)
            {
                byte[] ba2 = new byte[attrib.FixedLen];
                for (int j = 0; j < attrib.FixedLen; j++)
                {
                    ba2[j] = attrib.PadByte;
                }
                if (attrib.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                {
                    ba.CopyTo(ba2, attrib.FixedLen - cbOrg);
                }
                else
                {
                    ba.CopyTo(ba2, 0);
                }
                ba = ba2;
            }
            else if (attrib.FixedLen > 0 && attrib.FixedLen < cbOrg)
            {
                if (attrib.CutToFixedLen)
                {
                    // esp. for subcontainers, this has to be handled quite different from the text variant above
                    if (attrib.PadOrCutDirection == VSPadOrCutDirection.PadOrCutLeft)
                    {
                        // A left cut keeps the last FixedLen bytes: 01 02 03 with FixedLen 1 keeps
                        // 03.
                        Array.Copy(ba, cbOrg - attrib.FixedLen, ba, 0, attrib.FixedLen);
                    }
                    Array.Resize(ref ba, attrib.FixedLen);
                }
                else
                {
                    throw new VSException("FixedLen < actual size and CutToFixedLen=false");
                }
            }

            return ba;
        }

        /// <summary>
        /// Organizes text specific serialization options (prefix, fixed size, null terminal char)
        /// and NOT including field separator or field quotes serialization
        /// </summary>
        private byte[] serializeFormatText(string s, VSSerializableContainerAttribute contAttr,
            VSSerializableTextAttribute attrib)
        {
            // FixedLen counts characters, including PrefixConst and any terminator. Example: 42
            // with FixedLen 5, pad character 0 and left padding gives 00042; with prefix # it
            // gives #0042.
            if (attrib.ZeroTerminated)
            {
                s = s + '\0';
            }

            int cch = s.Length;
            int prefixCount = string.IsNullOrEmpty(attrib.PrefixConst) ? 0 : attrib.PrefixConst.Length;
            if (attrib.FixedLen > cch + prefixCount)
            {
                StringBuilder sb;
                switch (attrib.PadOrCutDirection)
                {
                    case VSPadOrCutDirection.PadOrCutLeft:
                        sb = new StringBuilder(attrib.FixedLen);
                        sb.Append(attrib.PadChar, attrib.FixedLen - (cch + prefixCount));
                        sb.Append(s);
                        break;
                    case VSPadOrCutDirection.PadOrCutRight:
                        sb = new StringBuilder(s, attrib.FixedLen);
                        sb.Append(attrib.PadChar, attrib.FixedLen - (cch + prefixCount));
                        break;
                    default:
                        throw new VSException("Unexpected PadOrCutDirection value");
                }
                s = sb.ToString();
            }
            else if (attrib.FixedLen > 0 && attrib.FixedLen - prefixCount < cch)
            {
                // Cutting keeps a zero terminator by moving it into the constant part. Example:
                // abcd plus a terminator, with FixedLen 3 and a right cut, gives ab plus the
                // terminator.
                if (attrib.CutToFixedLen)
                {
                    if (attrib.ZeroTerminated)
                    {
                        // size limit case is already handled here
                        s = s.Remove(s.Length - 1);
                        cch--;
                        prefixCount++;    // for our calculations, we now take this as part of the constants
                    }

                    if (attrib.FixedLen < prefixCount)
                    {
                        throw new VSException("FixedLen < (length of PrefixConst plus term. zero)");
                    }

                    switch (attrib.PadOrCutDirection)
                    {
                        case VSPadOrCutDirection.PadOrCutLeft:
                            // A left cut drops leading characters and a right cut drops trailing
                            // ones: 12345 with FixedLen 3 gives 345 or 123.
                            s = s.Remove(0, cch - (attrib.FixedLen - prefixCount));
                            break;
                        case VSPadOrCutDirection.PadOrCutRight:
                            s = s.Remove(attrib.FixedLen - prefixCount);
                            break;
                        default:
                            throw new VSException("Unexpected PadOrCutDirection value");
                    }

                    if (attrib.ZeroTerminated)
                    {
                        s = s + '\0';
                    }
                }
                else
                {
                    throw new VSException("FixedLen < actual size and CutToFixedLen==false");
                }
            }

            if (!string.IsNullOrEmpty(attrib.PrefixConst))
            {
                s = attrib.PrefixConst + s;
            }

            Encoding enc = contAttr.GetTextEncodingToUse(attrib);
            return enc.GetBytes(s);
        }

        /// <summary>
        /// Helper function for resubstituting escaped data
        /// </summary>
        private byte[] unescapeBytes(byte[] ba, MemberInfo mi, Encoding encoding, out bool didApplyEscaping)
        {
            // Reverses container escaping by applying the pairs in descending ApplyOrder, each one
            // replacing Replace by Search. didApplyEscaping is set whenever any VSEscaping
            // attribute exists, even if nothing matched.
            didApplyEscaping = false;
            object[] allEscApplyAttr = mi.GetCustomAttributes(typeof(VSEscapingAttribute), true);
            Array.Sort(allEscApplyAttr, delegate(object x, object y) { return ((VSEscapingAttribute)y).ApplyOrder - ((VSEscapingAttribute)x).ApplyOrder; });
            for (int i = 0; i < allEscApplyAttr.Length; i++)
            {
                VSEscapingAttribute attr = (VSEscapingAttribute)allEscApplyAttr[i];
                if (attr.Search == null || attr.Replace == null)
                {
                    throw new VSException("For the VSEscaping attribute, both Search and Replace must be assigned");
                }
                else
                {
                    ba = applyEscaping(ba, VSSerializableAttribute.GetBytesOfSimpleObject(attr.Replace, encoding),
                        VSSerializableAttribute.GetBytesOfSimpleObject(attr.Search, encoding));
                    didApplyEscaping = true;
                }
            }
            return ba;
        }

        /// <summary>
        /// Helper function for making a deserialized value assignable to the data field requested
        /// </summary>
        private object getValueSettableToField(object contObj, FieldInfo fi, object valueToSet)
        {
            // handle generic Nullable type
            Type fieldType = fi.FieldType;
            // Enum and nullable-enum fields receive Enum.Parse of the value's text, which turns an
            // underlying integer read in binary form into the enum; all other values pass through
            // unchanged.
            if (fieldType.IsEnum || 
                (fieldType.IsGenericType &&
                fieldType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)) &&
                (fieldType = fieldType.GetGenericArguments()[0]).IsEnum))
            {
                return Enum.Parse(fieldType, valueToSet.ToString());
            }
            return valueToSet;
        }

        #endregion


        // ------------------------------------------------------------
        // Public Methods;
        // ------------------------------------------------------------


        /// <summary>
        /// Utility method for attempting to deserialize all objects of type T from a stream
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object which can be transparently
        /// converted to T</typeparam>
        /// <param name="strm">The input stream</param>
        /// <param name="analyzeChunkLen">0 means imply maximal length of all supported candidates,
        /// otherwise it's a hard upper limit for analyzing any single object - all objects of type T
        /// can have different length, but none shouldn't exceed this value</param>
        /// <param name="exactLength">If true, the whole analyze chunk needs to be filled by one candidate
        /// (casually streamed byte sequences are handled outside this function).
        /// If false, the function tries to detect whether a data chunk starts with an object of any T</param>
        /// <param name="useCandidates">If true, the candidates list is preset and
        /// the deserialization includes candidates being assignable to type T.
        /// If false, only the objects of type T are used</param>
        /// <returns>The List of T objects</returns>
        public IList<T> Deserialize<T>(Stream strm, ushort analyzeChunkLen, bool exactLength, bool useCandidates)
        {
            // The candidate list is used from this call. An explicit analyzeChunkLen stays the
            // chunk size; 0 takes the maximal candidate length.
            ushort analyzeChunkLenAdj;
            // A given length also filters candidates by IdMinLen, and by IdMaxLen when exactLength
            // is set. Example: candidates with IdMaxLen 40 and 60 and a chunk length of 0 read 60
            // bytes per attempt, with no length filtering.
            IList<Type> lt
                = this.buildCandidateList<T>(analyzeChunkLen == 0 ? (ushort?)null : analyzeChunkLen,
                    exactLength && analyzeChunkLen != 0, useCandidates, out analyzeChunkLenAdj);
            return deserialize<T>(strm, lt, analyzeChunkLen == 0 ? analyzeChunkLenAdj : analyzeChunkLen, exactLength);
        }

        /// <summary>
        /// Utility method for attempting to deserialize all objects of type T from a stream
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object which can be transparently
        /// converted to T</typeparam>
        /// <param name="strm">The input stream</param>
        /// <param name="useCandidates">If true, the candidates list is preset and
        /// the deserialization includes candidates being assignable to type T.
        /// If false, only the objects of type T are used</param>
        /// <returns>The List of T objects</returns>
        public IList<T> Deserialize<T>(Stream strm, bool useCandidates)
        {
            // The chunk size is the rest of the stream, capped at 65535 and shrunk to the largest
            // candidate IdMaxLen. Candidates whose IdMinLen exceeds the remaining bytes are
            // dropped up front.
            ushort analyzeChunkLen = this.chunkLengthOfStream(strm, false);
            ushort analyzeChunkLenAdj;
            IList<Type> lt
                = this.buildCandidateList<T>(analyzeChunkLen, false, useCandidates, out analyzeChunkLenAdj);
            return deserialize<T>(strm, lt, Math.Min(analyzeChunkLen, analyzeChunkLenAdj), false);
        }


        /// <summary>
        /// Utility method for attempting to deserialize any of several classes
        /// which are sharing a common interface or subclass,
        /// where the desired object is expected/wished to span 
        /// an area of the datastream (explicit analyzeChunkLen configuration)
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object 
        /// which can be transparently converted to T
        /// </typeparam>
        /// <param name="strm">The input stream</param>
        /// <param name="analyzeChunkLen">0 means imply maximal length of all supported candidates,
        /// otherwise it's a hard upper limit for analyzing any single object - all objects of type T
        /// can have different length, but none shouldn't exceed this value</param>
        /// <param name="exactLength">If true, the whole analyze chunk needs to be filled by one candidate
        /// (casually streamed byte sequences are handled outside this function).
        /// If false, the function tries to detect whether a data chunk starts with an object of any T</param>
        /// <param name="useCandidates">Include subclasses too?</param>
        /// <returns>First object matching, or null</returns>
        public T DeserializeOne<T>(Stream strm, ushort analyzeChunkLen, bool exactLength,
            bool useCandidates) where T : class
        {
            // Wraps the out variant and maps 'no result' to null, which is why T must be a class.
            T t = default(T);
            bool haveResult;
            t = DeserializeOne<T>(strm, analyzeChunkLen, exactLength, useCandidates, out haveResult);
            if (!haveResult)
            {
                t = null;
            }
            return t;
        }

        /// <summary>
        /// Utility method for attempting to deserialize any of several classes
        /// which are sharing a common interface or subclass,
        /// where the desired object is expected/wished to span 
        /// an area of the datastream (explicit analyzeChunkLen configuration)
        /// 
        /// Variant for class T being a value type or nullable
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object 
        /// which can be transparently converted to T
        /// </typeparam>
        /// <param name="strm">The input stream</param>
        /// <param name="analyzeChunkLen">0 means imply maximal length of all supported candidates,
        /// otherwise it's a hard upper limit for analyzing any single object - all objects of type T
        /// can have different length, but none shouldn't exceed this value</param>
        /// <param name="exactLength">If true, the whole analyze chunk needs to be filled by one candidate
        /// (casually streamed byte sequences are handled outside this function).
        /// If false, the function tries to detect whether a data chunk starts with an object of any T</param>
        /// <param name="useCandidates">Include subclasses too?</param>
        /// <param name="haveResult">output bool accepting whether there could be synthesized any object 
        /// of the desired type</param>
        /// <returns>First object matching</returns>
        public T DeserializeOne<T>(Stream strm, ushort analyzeChunkLen, bool exactLength,
            bool useCandidates, out bool haveResult)
        {
            // Uses the same chunk and candidate rules as Deserialize with an explicit length, but
            // reads a single object.
            ushort analyzeChunkLenAdj;
            IList<Type> lt
                = this.buildCandidateList<T>(analyzeChunkLen == 0 ? (ushort?)null : analyzeChunkLen,
                    exactLength && analyzeChunkLen != 0, useCandidates, out analyzeChunkLenAdj);
            return deserializeOne<T>(strm, lt, analyzeChunkLen == 0 ? analyzeChunkLenAdj : analyzeChunkLen,
                exactLength, out haveResult);
        }

        /// <summary>
        /// Utility method for attempting to deserialize one objects of type T from a stream
        /// (by detecting the chunk size by the stream length)
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object 
        /// which can be transparently converted to T
        /// </typeparam>
        /// <param name="strm">The input stream</param>
        /// <param name="containsExactlyOne">Specify true if you're anyway sure that
        /// the stream chunked to you for deserialization contains exactly one
        /// serialized candidate instance (otherwise, tolerance behaviour is applied
        /// analogue to Deserialize method), otherwise, analyze behaviour is applied
        /// similar to Deserialize() method (tolerant behaviour)</param>
        /// <param name="useCandidates">If true, the candidates list is preset and
        /// the deserialization includes candidates being assignable to type T.
        /// If false, only the objects of type T are used</param>
        /// <returns>An object instance or null</returns>
        public T DeserializeOne<T>(Stream strm, bool containsExactlyOne, bool useCandidates) where T : class
        {
            T t = default(T);
            bool haveResult;
            t = DeserializeOne<T>(strm, containsExactlyOne, useCandidates, out haveResult);
            if (!haveResult)
            {
                t = null;
            }
            return t;
        }

        /// <summary>
        /// Utility method for attempting to deserialize one objects of type T from a stream
        /// (by detecting the chunk size by the stream length)
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object 
        /// which can be transparently converted to T
        /// </typeparam>
        /// <param name="data">The input data</param>
        /// <param name="useCandidates">If true, the candidates list is preset and
        /// the deserialization includes candidates being assignable to type T.
        /// If false, only the objects of type T are used</param>
        /// <returns>An object instance or null</returns>
        public T DeserializeOne<T>(byte[] data, bool useCandidates) where T : class
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // The whole array must hold exactly one object, and arrays longer than 65535 bytes
            // throw.
            using (MemoryStream ms = new MemoryStream(data))
            {
                return DeserializeOne<T>(ms, true, useCandidates);
            }
        }

        /// <summary>
        /// Utility method for attempting to deserialize one objects of type T from a stream
        /// (by detecting the chunk size by the stream length)
        /// </summary>
        /// <typeparam name="T">The function attempts to deserialize any object 
        /// which can be transparently converted to T
        /// </typeparam>
        /// <param name="data">The input data</param>
        /// <param name="useCandidates">If true, the candidates list is preset and
        /// the deserialization includes candidates being assignable to type T.
        /// If false, only the objects of type T are used</param>
        /// <param name="haveResult">output param which hints whether successful</param>
        /// <returns>An object instance or null</returns>
        public T DeserializeOne<T>(byte[] data, bool useCandidates, out bool haveResult)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            using (MemoryStream ms = new MemoryStream(data))
            {
                return DeserializeOne<T>(ms, true, useCandidates, out haveResult);
            }
        }

        /// <summary>
        /// Utility method for attempting to deserialize all objects of type T from a stream
        /// 
        /// Variant which assigns the IsOK param
        /// </summary>
        public T DeserializeOne<T>(Stream strm, bool containsExactlyOne, bool useCandidates, out bool haveResult)
        {
            // With containsExactlyOne, the rest of the stream must be one object: a rest longer
            // than 65535 bytes throws, and candidates whose IdMaxLen is below the length are
            // dropped.
            ushort analyzeChunkLen = this.chunkLengthOfStream(strm, containsExactlyOne);
            ushort analyzeChunkLenAdj;
            IList<Type> lt
                = this.buildCandidateList<T>(analyzeChunkLen, containsExactlyOne, useCandidates, out analyzeChunkLenAdj);
            return deserializeOne<T>(strm, lt, analyzeChunkLen, containsExactlyOne, out haveResult);
        }

        /// <summary>
        /// Provides the ability of SOLRALOR to serialize any object which includes the
        /// VSSerializable SOLRALOR attribute
        /// </summary>
        public void Serialize(Stream strm, object contObj)
        {
            // Writes at the stream's current position.
            this.serializeContainer(strm, contObj);
        }

        /// <summary>
        /// Provides the ability of SOLRALOR to serialize any object which includes the
        /// VSSerializable SOLRALOR attribute
        /// </summary>
        public byte[] SerializeToBytes(object contObj)
        {
            // Each call serializes into a fresh MemoryStream and returns its contents.
            using (MemoryStream ms = new MemoryStream())
            {
                this.serializeContainer(ms, contObj);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Creates the diagnostic sink, or clears it if it already exists. An existing sink
        /// enables garnering diagnostic information in the SOLRALOR serializing and
        /// deserializing functions.
        /// </summary>
        public void CreateOrClearDiagSink()
        {
            // Clearing keeps the same list instance, so references that callers hold stay valid.
            if (diagSink != null)
            {
                diagSink.Clear();
            }
            else
            {
                DiagSink = new List<string>();
            }
        }

        /// <summary>
        /// Checks whether diagnostic garnering is activated. For performance reasons,
        /// this should be inspected before diagnostic writing.
        /// </summary>
        private bool wantDiag
        {
            get { return diagSink != null; }
        }

        /// <summary>
        /// Accessor to the garnered diagnostic information. Assigning a non-null value
        /// enables garnering diagnostic information in the SOLRALOR serializing and
        /// deserializing functions. Read-only collections are rejected.
        /// </summary>
        public IList<string> DiagSink
        {
            get { return this.diagSink; }
            set
            {
                if (value != null && value.IsReadOnly)
                {
                    throw new VSException("DiagSink must not be read-only");
                }
                this.diagSink = value;
            }
        }

        /// <summary>
        /// Accessor to the candidates list. This is usually only to be configured for
        /// deserialization.
        /// </summary>
        public IList<Type> Candidates
        {
            // Read on every deserialization with useCandidates true; subcontainer reads replace it
            // temporarily.
            get { return this.candidates; }
            set { this.candidates = value; }
        }

        /// <summary>
        /// Accessor to the culture which is assumed for non-formatted object
        /// serialization formatting where no particular culture is configured.
        /// Assign null to users' CultureInfo.CurrentCulture value.
        /// </summary>
        public CultureInfo DefaultCulture
        {
            // Null is passed on as the fallback argument to GetCultureToUse.
            get { return this.defaultCulture; }
            set { this.defaultCulture = value; }
        }

        /// <summary>
        /// Accessor to the whole-object serializing order of fields
        /// </summary>
        public VSMemberOrderingModel MemberOrderingModel
        {
            get { return this.memberOrderingModel; }
            set { this.memberOrderingModel = value; }
        }


        /// <summary>
        /// For being able to interject at the right point without using the stream focus
        /// </summary>
        public delegate void NominateCandidatesDeleg(object contObj, MemberInfo memberInfo, IList<Type> candidates);
    }
}
