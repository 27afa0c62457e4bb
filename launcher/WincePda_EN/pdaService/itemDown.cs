/*
 * Holds one record as four private fields, each exposed through a plain get/set property, so XML
 * serialization can build and fill instances under the namespace set in the XmlType attribute.
 */
namespace WincePda_EN.pdaService {
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/")]
    public partial class itemDown {
        
        /// <summary>
        /// Each private field backs exactly one public property; the serializer reads and writes
        /// the public property names, not these field names.
        /// </summary>
        private string fileNameField;
        
        private string urlField;
        
        /// <summary>
        /// As an int, an unset iconIndex is 0 rather than null, unlike the three string fields.
        /// </summary>
        private int iconIndexField;
        
        private string bzField;
        
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public int iconIndex {
            get {
                return this.iconIndexField;
            }
            set {
                this.iconIndexField = value;
            }
        }
        
        /// <summary>
        /// Setters store values unchecked, so null or empty strings pass through unchanged.
        /// </summary>
        public string bz {
            get {
                return this.bzField;
            }
            set {
                this.bzField = value;
            }
        }
    }
}
