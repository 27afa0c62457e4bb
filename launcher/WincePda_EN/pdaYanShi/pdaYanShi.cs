/*
 * A SOAP client for the demo cloud service: cloud backups of scanned barcodes kept per phone number
 * and day, and the device configuration kept per MAC address. Only the operations the forms call
 * are declared.
 */
namespace WincePda_EN.pdaYanShi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="pdaYanShiSoap", Namespace="http://tempuri.org/")]
    public class pdaYanShi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public pdaYanShi() {
            // Every instance starts on this fixed endpoint. To reach another server, set Url on
            // the instance before a call, since each call builds its request from the Url it holds
            // at that moment.
            this.Url = "http://203.0.113.10:9099/Services/pdaYanShi.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_cloudid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string get_cloudid(string phone) {
            // Invoke finds the SOAP metadata by the method name passed in, so this string must
            // match the method's own name. The call blocks until the reply arrives, and it throws
            // a SoapException on a server fault or a WebException when the host cannot be reached.
            object[] results = this.Invoke("get_cloudid", new object[] {
                        phone});
            // The reply's return value is the first element of results; any out parameters would
            // follow it, and there are none here.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/add_cloudLogById", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool add_cloudLogById(string cloudid, string barcode, int num) {
            // The arguments are written as request elements in this array's order, which must
            // follow the signature, or values go out under the wrong names.
            object[] results = this.Invoke("add_cloudLogById", new object[] {
                        cloudid,
                        barcode,
                        num});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_dt_cloudid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable get_dt_cloudid(string phone) {
            // This takes the same phone as get_cloudid but answers with a whole table instead of a
            // single id.
            object[] results = this.Invoke("get_dt_cloudid", new object[] {
                        phone});
            // The XML serializer rebuilds the table from the schema and rows in the reply, so its
            // columns are whatever the service sends.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_cloudlog", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable get_cloudlog(string num, string cloudid) {
            // Here num travels as text, unlike the int num of add_cloudLogById, and it comes
            // before cloudid in both the signature and the array.
            object[] results = this.Invoke("get_cloudlog", new object[] {
                        num,
                        cloudid});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_pda_peizhi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable get_pda_peizhi(string mac) {
            // The MAC goes out exactly as the caller formats it.
            object[] results = this.Invoke("get_pda_peizhi", new object[] {
                        mac});
            return ((System.Data.DataTable)(results[0]));
        }
    }
}
