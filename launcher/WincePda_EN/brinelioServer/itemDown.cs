/*
 * Holds one file entry for XML exchange with the web service: each public property reads or writes
 * its own backing field with no checks, so values pass through unchanged and unset strings stay
 * null.
 */
namespace WincePda_EN.brinelioServer {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class itemDown {
        
        private string fileNameField;
        
        private string urlField;
        
        private bool isLocalField;
        
        private string bzField;
        
        /// <summary>
        /// XML serialization uses this exact property name by default, so renaming it changes the
        /// element the service reads and writes.
        /// </summary>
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
        
        /// <summary>
        /// Reads false when never set, since a bool field starts false.
        /// </summary>
        public bool isLocal {
            get {
                return this.isLocalField;
            }
            set {
                this.isLocalField = value;
            }
        }
        
        /// <summary>
        /// Returned as stored; nothing here limits its format or content.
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
