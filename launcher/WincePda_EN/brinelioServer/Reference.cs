/*
 * Calls a remote SOAP web service over HTTP that has five operations. They list downloadable files
 * by flag or by login, fetch a configuration string for a MAC, and report a MAC, or a MAC with
 * IMEI and note. Each operation has a blocking method that passes its arguments through Invoke and
 * casts the first element of the returned object array. Each also has a Begin/End pair that does
 * the same asynchronously. itemDown holds one file entry, which XML serialization fills from the
 * list responses.
 */
namespace WincePda_EN.brinelioServer {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="pdafiledownloadSoap", Namespace="http://tempuri.org/")]
    public class pdafiledownload : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public pdafiledownload() {
            // Sets the default endpoint. Url is a settable base-class property, so callers can
            // point the proxy at another server before calling any operation.
            this.Url = "http://203.0.113.10:9099/Services/pdafiledownload.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDownFiles", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetDownFiles(int flag) {
            // Invoke sends the arguments in array order as the wrapped request elements, using the
            // action and namespaces from the attribute above. It throws a SoapException when the
            // service returns a fault.
            object[] results = this.Invoke("GetDownFiles", new object[] {
                        flag});
            // results[0] is the deserialized return value, and the XmlArrayItem attribute marks
            // its itemDown elements as not nillable.
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDownFiles(int flag, System.AsyncCallback callback, object asyncState) {
            // Starts the same call without blocking, and callback and asyncState pass through to
            // the returned IAsyncResult.
            return this.BeginInvoke("GetDownFiles", new object[] {
                        flag}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetDownFiles(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginGetDownFiles. EndInvoke waits if needed and
            // rethrows any error from the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/myPeiZhi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string myPeiZhi(string mac) {
            // The string result is returned as received, with no parsing here.
            object[] results = this.Invoke("myPeiZhi", new object[] {
                        mac});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmyPeiZhi(string mac, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of myPeiZhi; pair it with EndmyPeiZhi to get the string.
            return this.BeginInvoke("myPeiZhi", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndmyPeiZhi(System.IAsyncResult asyncResult) {
            // Waits for and returns the string from a call started by BeginmyPeiZhi.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/upMyMAC", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool upMyMAC(string mac) {
            // Returns the boolean the service sends back. A SOAP fault or network error is thrown
            // rather than turned into false.
            object[] results = this.Invoke("upMyMAC", new object[] {
                        mac});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupMyMAC(string mac, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of upMyMAC; EndupMyMAC yields the boolean.
            return this.BeginInvoke("upMyMAC", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndupMyMAC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/upMyMAC_scb", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool upMyMAC_scb(string mac) {
            // Same shape as upMyMAC, but bound to the upMyMAC_scb operation.
            object[] results = this.Invoke("upMyMAC_scb", new object[] {
                        mac});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupMyMAC_scb(string mac, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of upMyMAC_scb; pair it with EndupMyMAC_scb.
            return this.BeginInvoke("upMyMAC_scb", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndupMyMAC_scb(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFilesByLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetFilesByLogin(string userName, string pwd) {
            // Both credentials travel as elements of the wrapped request body, in the order
            // userName then pwd.
            object[] results = this.Invoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd});
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFilesByLogin(string userName, string pwd, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of GetFilesByLogin, with the same argument order.
            return this.BeginInvoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetFilesByLogin(System.IAsyncResult asyncResult) {
            // Returns the itemDown array from a call started by BeginGetFilesByLogin.
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/up_imei", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool up_imei(string mac, string imei, string bz) {
            // The arguments go in the order mac, imei, bz, matching the method signature that
            // defines the request elements.
            object[] results = this.Invoke("up_imei", new object[] {
                        mac,
                        imei,
                        bz});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginup_imei(string mac, string imei, string bz, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of up_imei, taking the three values in the same order as the
            // blocking call.
            return this.BeginInvoke("up_imei", new object[] {
                        mac,
                        imei,
                        bz}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endup_imei(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
    
    /// <remarks/>
    public partial class itemDown {
        
        /// <summary>
        /// Backing fields for the public properties. XmlSerializer reads and writes through the
        /// properties, whose names give the elements CODE, VER, FILENAME, F_LENFIELD and MEMO.
        /// </summary>
        private string cODEField;
        
        private string vERField;
        
        private string fILENAMEField;
        
        /// <summary>
        /// An absent element leaves this at 0, while a non-numeric value makes deserialization
        /// throw.
        /// </summary>
        private int f_LENFIELDField;
        
        private string mEMOField;
        
        /// <remarks/>
        public string CODE {
            // Plain get and set with no validation, and a missing element leaves the value null.
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
            }
        }
        
        /// <remarks/>
        public string VER {
            get {
                return this.vERField;
            }
            set {
                this.vERField = value;
            }
        }
        
        /// <remarks/>
        public string FILENAME {
            get {
                return this.fILENAMEField;
            }
            set {
                this.fILENAMEField = value;
            }
        }
        
        /// <remarks/>
        public int F_LENFIELD {
            get {
                return this.f_LENFIELDField;
            }
            set {
                this.f_LENFIELDField = value;
            }
        }
        
        /// <remarks/>
        public string MEMO {
            get {
                return this.mEMOField;
            }
            set {
                this.mEMOField = value;
            }
        }
    }
}
