/*
 * A SOAP client for the factory test-log service: the device clock, test logs and test statuses,
 * kept per MAC address. Only the operations the forms call are declared.
 */
namespace WincePda_EN.pda_test_self {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="pda_test_logSoap", Namespace="http://dorvator.org/")]
    public class pda_test_log : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public pda_test_log() {
            this.Url = "http://203.0.113.10:9099/Services/pda_test_log.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/getSysTime", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getSysTime(string deviceName) {
            // As in the other client, the name string passed to Invoke must match this method's
            // name. A failed call throws instead of returning a value.
            object[] results = this.Invoke("getSysTime", new object[] {
                        deviceName});
            // The clock comes back as text, so parsing it into a DateTime, and relying on its
            // format, is left to the caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/add_log", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string add_log(string mac, string log, string type) {
            // The request elements are written in the order mac, log, type, as they sit in this
            // array, so the array must follow the signature.
            object[] results = this.Invoke("add_log", new object[] {
                        mac,
                        log,
                        type});
            // The answer is a status string, not a bool, so callers tell success from failure by
            // its text.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/set_kawei", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string set_kawei(string mac, string kawei) {
            // kawei goes out unchanged as a string, after the mac.
            object[] results = this.Invoke("set_kawei", new object[] {
                        mac,
                        kawei});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/get_Task", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] get_Task(string mac) {
            // Invoke reads the reply through the XmlArrayItem attribute above, as a list of string
            // items that are not sent as nil.
            object[] results = this.Invoke("get_Task", new object[] {
                        mac});
            // The cast hands back the array the serializer built from those items, so callers must
            // check its length before indexing.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/set_pda_status", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool set_pda_status(string mac, string test_status) {
            // Unlike add_log and set_kawei, this setter answers with a bool instead of a status
            // string.
            object[] results = this.Invoke("set_pda_status", new object[] {
                        mac,
                        test_status});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/get_pz_by_mac", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_pz_by_mac(string mac) {
            // The configuration for the MAC arrives as one string, and splitting it into settings
            // is up to the caller.
            object[] results = this.Invoke("get_pz_by_mac", new object[] {
                        mac});
            return ((string)(results[0]));
        }
    }
}
