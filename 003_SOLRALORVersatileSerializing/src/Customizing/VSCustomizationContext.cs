/*
 * Bundles the container attribute, member attribute and default culture passed to each
 * customizable member's size, read and write methods; VSCustomizableStringBase, for one, takes its
 * text encoding from ContainerAttr.
 */
namespace SOLRALOR.VersatileSerializing.Customizing {
    public struct VSCustomizationContext {
        private VSSerializableContainerAttribute containerAttr;
        public VSSerializableContainerAttribute ContainerAttr {
            get { return containerAttr; }
        }
        private VSSerializableBinaryAttribute memberAttr;
        public VSSerializableBinaryAttribute MemberAttr {
            get { return memberAttr; }
        }
        private System.Globalization.CultureInfo defaultCulture;
        /// <summary>
        /// All three fields are set only here, so a default-constructed context holds null for
        /// each.
        /// </summary>
        public VSCustomizationContext(VSSerializableContainerAttribute containerAttr,
            VSSerializableBinaryAttribute memberAttr, System.Globalization.CultureInfo defaultCulture) {
            this.containerAttr = containerAttr;
            this.memberAttr = memberAttr;
            this.defaultCulture = defaultCulture;
        }
    }
}
