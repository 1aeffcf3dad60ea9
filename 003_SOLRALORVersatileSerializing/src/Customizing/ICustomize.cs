using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SOLRALOR.VersatileSerializing.Customizing {
    /// <summary>
    /// Interface to enable user customization of the deserialization process,
    /// e.g. restore field contents
    /// </summary>
    public interface IVSCustomizeDeserialization {
        /// <summary>
        /// For custom string classes, called after telling the member its binary
        /// length, but before telling it
        /// NOTE: there may be classes that define ExactByteCount for more than one member! (GUID[] e.g.)
        /// NOTE: groups will never receive this notification!
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <param name="exactByteSize"></param>
        void AdjustExactByteCount(MemberInfo memberInfo, ref int? exactByteSize);
        /// <summary>
        /// For primitives and string classes, called while loading
        /// the member after reading in the member data from the input stream.
        /// NOTE: this is not called for groups!
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <returns></returns>
        bool CheckMemberValueAcceptable(MemberInfo memberInfo, object value, bool acceptDefault);
        /// <summary>
        /// For custom string classes, called with the exact-length byte array of the member.
        /// </summary>
        /// <param name="baAnalyze"></param>
        /// <returns></returns>
        bool PreAdjustExactLenByteArray(ref byte[] baAnalyze);
    }

    /// <summary>
    /// Interface to enable user customization of the serialization process,
    /// e.g. stamp checksums or count hashes
    /// </summary>
    public interface IVSCustomizeSerialization {
        /// <summary>
        /// For custom string classes, called before storing the members (Containers or
        /// subtypes) in the output file, with the binary data after encoding (if
        /// encoding any data is given at all). Perform changes here e.g. if a hash
        /// has to be calculated over all encoded data members
        /// NOTE: groups will also fire this event!
        /// </summary>
        /// <param name="members"></param>
        /// <param name="serializedData"></param>
        void LateDataAdjust(IList<MemberInfo> members, IList<byte[]> serializedData);
    }
}
