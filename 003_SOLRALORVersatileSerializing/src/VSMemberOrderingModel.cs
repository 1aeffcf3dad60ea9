using SOLRALOR.VersatileSerializing.Customizing;

namespace SOLRALOR.VersatileSerializing {
    /// <summary>
    /// Order in which class members are returned when requested for serialization or deserialization
    /// Subtypes: 
    /// 
    /// Hierarchical: fetches members of most basic class types to most derived types.
    /// 
    /// Flat: Handles all members before any subtype (all one level deeper),
    ///       uses inheritance order for subtypes.
    /// 
    /// NOTE: containers accessible via indexers (VSIndexer) are always stored after all
    /// basic members.
    /// </summary>
    public enum VSMemberOrderingModel {
        /// <summary>
        /// Basic members first, and (almost) deeper structures later
        /// 
        /// Subtypes: 
        /// Hierarchical: fetches members of most basic class types to most derived types.
        /// </summary>
        Hierarchical = 0,
        /// <summary>
        /// Members of direct descendents listed first
        /// 
        /// Subtypes: 
        /// Flat: Handles all members before any subtype (all one level deeper),
        /// uses inheritance order for subtypes.
        /// </summary>
        Flat,
    }
}
