/*
 * A SOAP client for the factory test service of the "auto" test forms: the planned number of
 * test rounds per item. Only the operations the forms call are declared.
 */
namespace WincePda_EN.auto {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="auto_baseWebClassSoap", Namespace="http://dorvator.org/")]
    public class auto_baseWebClass : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public auto_baseWebClass() {
            this.Url = "http://203.0.113.10:9099/Services/auto_baseWebClass.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/Read_Test_Number", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Read_Test_Number(string item) {
            object[] results = this.Invoke("Read_Test_Number", new object[] {
                        item});
            return ((int)(results[0]));
        }
    }
}
