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
            object[] results = this.Invoke("getSysTime", new object[] {
                        deviceName});
            return ((string)(results[0]));
        }
    }
}
