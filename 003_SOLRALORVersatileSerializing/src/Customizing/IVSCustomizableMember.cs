using System;
using System.Linq;
using System.Text;

namespace SOLRALOR.VersatileSerializing.Customizing {
    /// <summary>
    /// Interface for entity customizations that can be applied to containers, members or
    /// aspect-of-member markers
    /// </summary>
    public interface IVSCustomizableMember {
        /// <summary>
        /// For binary serialization and sizes (file or list sizes)
        /// </summary>
        int? GetConstantBinByteSize(VSCustomizationContext context);
        /// <summary>
        /// For binary serialization and sizes (file or list sizes)
        /// </summary>
        bool FromBinBytes(VSCustomizationContext context,
            byte[] data, int startIndex,
            int? byteLenHint, out int bytesUsed);
        /// <summary>
        /// For binary serialization and sizes (file or list sizes)
        /// </summary>
        byte[] ToBytes(VSCustomizationContext context);
    }

    /// <summary>
    /// Abstrace base class for types customizable by Versatile Serialization
    /// New types should be derived from this class or from VSCustomizableNumBase
    /// </summary>
    public abstract class VSCustomizableTypeBase<T> : IVSCustomizableMember {
        // Value go here
        #region Value reading and writing
        protected T value;
        /// <summary>
        /// Accesses the value, the base class and most other object may store.
        /// Activates the virtual methods getValue and setValue.
        /// </summary>
        public T Value {
            // Always routed through the virtual accessor, so an override of getValue changes what
            // callers see even though the protected field stays untouched.
            get {
                return getValue();
            }
            set {
                setValue(value);
            }
        }
        /// <summary>
        /// Override if you want to provide parsed data dynamically.
        /// If you override this method, the "value" member is not used!
        /// </summary>
        protected virtual T getValue() {
            // Overrides that supply data dynamically bypass this field, so code reading "value"
            // directly in derived classes may see stale data.
            return value;
        }
        /// <summary>
        /// Override if you want to use updated data dynamically.
        /// If you override this method, the "value" member is not used!
        /// </summary>
        protected virtual void setValue(T value) {
            this.value = value;
        }
        #endregion

        /// <summary>
        /// Leaves value at default(T); for reference types such as string that is null, and
        /// ToString would then throw.
        /// </summary>
        public VSCustomizableTypeBase() {}
        public VSCustomizableTypeBase(T initValue) {
            // Goes through the Value setter, so a derived setValue override already runs here,
            // before the derived constructor body.
            Value = initValue;
        }

        #region Debugging
        public override string ToString() {
            // Throws if Value is null, which is the case for a string member created without an
            // initial value.
            return Value.ToString();
        }
        #endregion


        // Customization methods
        #region Calculate relevant byte length and extract/convert relevant objects

        /// <summary>
        /// If fixed length, provide the fixed length (like 4 for Int32)
        /// If length might vary depending on attributes and binary data read/write hints,
        /// return null here.
        /// </summary>
        /// <returns></returns>
        public abstract int? GetConstantBinByteSize(VSCustomizationContext context);
        /// <summary>
        /// Read data from file or stream and store it. Check byteLenHint to see if
        /// this member shall read more than usual. Return number of bytes used in
        /// the out parameter and true in case of success.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="data"></param>
        /// <param name="startIndex"></param>
        /// <param name="byteLenHint"></param>
        /// <param name="bytesUsed"></param>
        /// <returns></returns>
        public abstract bool FromBinBytes(VSCustomizationContext context,
            byte[] data, int startIndex, int? byteLenHint, out int bytesUsed);
        /// <summary>
        /// Serialize the internal data of this typed member
        /// </summary>
        /// <returns></returns>
        public abstract byte[] ToBytes(VSCustomizationContext context);

        #endregion
    }

    /// <summary>
    /// Further method to expose an int count (e.g. I can be number of subelements)
    /// </summary>
    public interface IVSCustomizableMemberCanCount : IVSCustomizableMember {
        /// <summary>
        /// If appropriate, convert the data stored to Int32 or receive same from a value
        /// </summary>
        int AsInt32 { get; set; }
    }
    /// <summary>
    /// Basic support for customizable numbers. For signed and unsigned Int16, 32, 64
    /// and floats also. Inherit for speciality classes like, e.g., floats using string
    /// length to denote the number of digits after the decimal point.
    /// In general: Inherit from VSCustomizableTypeBase&laquo;T&raquo; for new data types
    /// </summary>
    public abstract class VSCustomizableNumBase<T> : VSCustomizableTypeBase<T>, IVSCustomizableMemberCanCount
        where T : struct {
        /// <summary>
        /// Size and converters for T, looked up once per instance.
        /// </summary>
        private VSFactory.NumTypeInfo nti;

        public VSCustomizableNumBase() {
            initNti();
        }
        public VSCustomizableNumBase(T initValue)
            : base(initValue) {
                // The base constructor has already stored the value before the type check runs, so
                // an unsupported T still throws here, only later.
                initNti();
        }

        private void initNti() {
            nti = VSFactory.ntiByType(typeof(T));
            // Rejects type arguments the factory cannot describe, so a bad T fails at construction
            // rather than on the first read or write.
            if (!nti.isValid) {
                throw new ArgumentException("Type parameter " + typeof(T).Name +
                                            " not allowed for VSCustomizableType<T>");
            }
        }

        #region Provide n as Int32
        // May need customization depending on type parameter
        /// <summary>
        /// For IVSCustomizableMemberCanCount. Overwrite to implement "checked" conversions
        /// for mapping n to Int32. Overwrite SetInt32 to check mappings of n to T.
        /// Default just performs value conversions.
        /// </summary>
        /// <returns></returns>
        protected virtual int GetInt32() {
            // Reads the field, not Value, so a getValue override is ignored here; an out-of-range
            // value such as a UInt32 of 3000000000 makes Convert throw OverflowException.
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// For IVSCustomizableMemberCanCount. Overwrite to implement "checked" mappings n
        /// to type T. Overwrite GetInt32 to check mappings of T to Int32.
        /// Default just performs value conversions.
        /// </summary>
        /// <param name="value"></param>
        protected virtual void SetInt32(int value) {
            // Writes the field directly, bypassing setValue; a negative count into an unsigned T
            // makes ChangeType throw OverflowException.
            this.value = (T)Convert.ChangeType(value, typeof(T));
        }
        #endregion

        #region Methods from VSCustomizableTypeBase<T>
        public override int? GetConstantBinByteSize(VSCustomizationContext context) {
            // Always the type's fixed width, e.g. 4 for Int32, so the caller can reserve space
            // before reading.
            return nti.size;
        }
        public override byte[] ToBytes(VSCustomizationContext context) {
            return nti.toBytes(value);
        }
        public override bool FromBinBytes(VSCustomizationContext context,
            byte[] data, int startIndex, int? byteLenHint, out int bytesUsed) {
            bytesUsed = nti.size;
            // A hint that differs from the fixed width fails the read instead of truncating or
            // padding; null means no constraint.
            if (byteLenHint.HasValue && (byteLenHint != bytesUsed)) return false;
            // Needs at least the full width left in the buffer, e.g. 3 bytes left for an Int32
            // fails without touching the value.
            if (data.Length - startIndex < bytesUsed) return false;
            // On success, bytesUsed already equals the fixed width set above.
            value = (T)nti.fromBinBytes(data, startIndex);
            return true;
        }
        #endregion

        /// <summary>
        /// Convenience property for IVSCustomizableMemberCanCount typed access
        /// </summary>
        public int AsInt32 {
            get {
                return GetInt32();
            }
            set {
                SetInt32(value);
            }
        }
    }
    /// <summary>
    /// Basic support for customizable strings. Inherit for speciality classes like, e.g.,
    /// check for length etc.
    /// </summary>
    public abstract class VSCustomizableStringBase : VSCustomizableTypeBase<string> {
        #region Conversions from string and to bytes
        public override bool FromBinBytes(VSCustomizationContext context, byte[] data,
            int startIndex, int? byteLenHint, out int bytesUsed) {
            // The encoding comes from the container attribute, so ContainerAttr must be set in the
            // context, otherwise this throws.
            var enc = context.ContainerAttr.GetTextEncodingToUse(null);
            // With no hint the string swallows everything to the end of the buffer, e.g. 10 bytes
            // at index 4 gives 6 bytes.
            bytesUsed = (byteLenHint.HasValue ? byteLenHint.Value : (data.Length - startIndex));
            // Always reports success; a hint larger than the remaining data makes GetString throw
            // instead.
            value = enc.GetString(data, startIndex, bytesUsed);
            return true;
        }
        public override int? GetConstantBinByteSize(VSCustomizationContext context) {
            // Null marks a variable length, so the caller has to supply the length from counters
            // or hints.
            return null;
        }
        public override byte[] ToBytes(VSCustomizationContext context) {
            var enc = context.ContainerAttr.GetTextEncodingToUse(null);
            // A null value makes GetBytes throw, so a string member must be assigned before
            // writing.
            return enc.GetBytes(value);
        }
        #endregion

        public VSCustomizableStringBase() {}
        public VSCustomizableStringBase(string initValue) : base(initValue) {}
    }
}
