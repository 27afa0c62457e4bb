/*
 * Carries one consignment between the device and the web service as an object that XmlSerializer
 * can read and write. Each public property reads and writes its own private field, and the XmlType
 * attribute places the type in the service's XML namespace so that both sides agree on the element
 * names.
 */
namespace WincePda_EN.pdaYanShi {
    /// <summary>
    /// The debugger steps over these accessors, and the designer treats the class as code rather
    /// than as a component.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class baseItem {
        
        /// <summary>
        /// String fields start as null, and XmlSerializer writes no element for a null string, so
        /// the service sees an unset value as missing rather than empty.
        /// </summary>
        private string barcodeField;
        
        private string send_gongsiField;
        
        private string send_addrField;
        
        private string send_peopleField;
        
        private string send_phoneField;
        
        private string rec_gongsiField;
        
        private string rec_addrField;
        
        private string rec_peopleField;
        
        private string rec_phoneField;
        
        /// <summary>
        /// This count and the charge below default to zero and are always serialized, so an unset
        /// count is sent as 0.
        /// </summary>
        private int numberField;
        
        private string fukuanField;
        
        /// <summary>
        /// Single precision keeps only about seven significant digits, so a charge of 12345.67 fits
        /// but larger amounts lose their cents.
        /// </summary>
        private float moneyField;
        
        /// <summary>
        /// Setters store the value exactly as given, with no trimming or validation, so any format
        /// check on barcodes or phone numbers must happen before assignment.
        /// </summary>
        public string barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        public string send_gongsi {
            get {
                return this.send_gongsiField;
            }
            set {
                this.send_gongsiField = value;
            }
        }
        
        public string send_addr {
            get {
                return this.send_addrField;
            }
            set {
                this.send_addrField = value;
            }
        }
        
        public string send_people {
            get {
                return this.send_peopleField;
            }
            set {
                this.send_peopleField = value;
            }
        }
        
        public string send_phone {
            get {
                return this.send_phoneField;
            }
            set {
                this.send_phoneField = value;
            }
        }
        
        public string rec_gongsi {
            get {
                return this.rec_gongsiField;
            }
            set {
                this.rec_gongsiField = value;
            }
        }
        
        public string rec_addr {
            get {
                return this.rec_addrField;
            }
            set {
                this.rec_addrField = value;
            }
        }
        
        public string rec_people {
            get {
                return this.rec_peopleField;
            }
            set {
                this.rec_peopleField = value;
            }
        }
        
        public string rec_phone {
            get {
                return this.rec_phoneField;
            }
            set {
                this.rec_phoneField = value;
            }
        }
        
        /// <summary>
        /// Zero or negative piece counts are accepted and sent unchanged.
        /// </summary>
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string fukuan {
            get {
                return this.fukuanField;
            }
            set {
                this.fukuanField = value;
            }
        }
        
        public float money {
            get {
                return this.moneyField;
            }
            set {
                this.moneyField = value;
            }
        }
    }
}
