/*
 * A SOAP client for one web service. Each remote operation appears as a blocking method plus a
 * Begin/End pair, and all of them pass the operation name and an argument array to
 * SoapHttpClientProtocol.Invoke or BeginInvoke. The first element of the returned array is cast to
 * the method's return type. rfidItem is the record type that the tag lookup operation returns,
 * with every field carried as a string. An instance holds the endpoint URL and connection
 * settings, so one object can be reused for many calls, either synchronous or paired Begin/End.
 */
namespace WincePda_EN.pdaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="pdaServiceSoap", Namespace="http://dorvator.org/")]
    public class pdaService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public pdaService() {
            // Every call uses the Url value at the moment it is made, so assigning Url on an
            // instance points later calls at another server.
            this.Url = "http://203.0.113.10:9099/Services/pdaService.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/Total_xf", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Total_xf(string rfid) {
            // The name passed to Invoke must match the method carrying the SoapDocumentMethod
            // attribute. The call blocks until the reply arrives; a SOAP fault surfaces as a
            // SoapException and a transport failure as a WebException.
            object[] results = this.Invoke("Total_xf", new object[] {
                        rfid});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginTotal_xf(string rfid, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The callback runs when the reply arrives, not on the UI thread, so
            // form updates from it need Control.Invoke.
            return this.BeginInvoke("Total_xf", new object[] {
                        rfid}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndTotal_xf(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any exception from it. It
            // must receive the IAsyncResult from the matching Begin call on this same instance.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetRFIDRecors", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public rfidItem[] GetRFIDRecors(string rfid) {
            // The returned array is deserialized as repeated rfidItem elements. IsNullable=false
            // means no nil items are expected in the array.
            object[] results = this.Invoke("GetRFIDRecors", new object[] {
                        rfid});
            return ((rfidItem[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetRFIDRecors(string rfid, System.AsyncCallback callback, object asyncState) {
            // Same operation as GetRFIDRecors, started without blocking; finish it with
            // EndGetRFIDRecors.
            return this.BeginInvoke("GetRFIDRecors", new object[] {
                        rfid}, callback, asyncState);
        }
        
        /// <remarks/>
        public rfidItem[] EndGetRFIDRecors(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((rfidItem[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/getUserName", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getUserName(string userName, string pwd) {
            // The array order must follow the parameter order, userName then pwd, because Invoke
            // maps the elements onto the parameters by position.
            object[] results = this.Invoke("getUserName", new object[] {
                        userName,
                        pwd});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetUserName(string userName, string pwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getUserName", new object[] {
                        userName,
                        pwd}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetUserName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetFilesByLogin", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetFilesByLogin(string userName, string pwd) {
            // Takes the same two arguments in the same order as getUserName, but the reply is read
            // as an itemDown array instead of a string.
            object[] results = this.Invoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd});
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFilesByLogin(string userName, string pwd, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFilesByLogin", new object[] {
                        userName,
                        pwd}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetFilesByLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetDownFilesByStr", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetDownFilesByStr(string miaoshu) {
            // miaoshu is sent unchanged as the single argument.
            object[] results = this.Invoke("GetDownFilesByStr", new object[] {
                        miaoshu});
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDownFilesByStr(string miaoshu, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDownFilesByStr", new object[] {
                        miaoshu}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetDownFilesByStr(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/GetDownFiles", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public itemDown[] GetDownFiles(int flag) {
            // flag is serialized as an XML integer.
            object[] results = this.Invoke("GetDownFiles", new object[] {
                        flag});
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDownFiles(int flag, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDownFiles", new object[] {
                        flag}, callback, asyncState);
        }
        
        /// <remarks/>
        public itemDown[] EndGetDownFiles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((itemDown[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/addNew_xf", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool addNew_xf(string rfid, float xf) {
            // xf travels as a float, and the reply is cast to bool. A reply of any other type
            // makes the cast throw InvalidCastException.
            object[] results = this.Invoke("addNew_xf", new object[] {
                        rfid,
                        xf});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddNew_xf(string rfid, float xf, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addNew_xf", new object[] {
                        rfid,
                        xf}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndaddNew_xf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/addUHF_0", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string addUHF_0(string tag, string num) {
            // Both arguments are strings, so any number in num must already be formatted as text
            // by the caller.
            object[] results = this.Invoke("addUHF_0", new object[] {
                        tag,
                        num});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddUHF_0(string tag, string num, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("addUHF_0", new object[] {
                        tag,
                        num}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndaddUHF_0(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorvator.org/myPeiZhi", RequestNamespace="http://dorvator.org/", ResponseNamespace="http://dorvator.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string myPeiZhi(string mac) {
            // The single string argument is sent as given, and the string reply is returned
            // unchanged.
            object[] results = this.Invoke("myPeiZhi", new object[] {
                        mac});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginmyPeiZhi(string mac, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("myPeiZhi", new object[] {
                        mac}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndmyPeiZhi(System.IAsyncResult asyncResult) {
            // Finishes a BeginmyPeiZhi call and rethrows any error raised during it.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
    
 
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dorvator.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rfidItem {
        
        /// <summary>
        /// The three backing fields are filled by the XML serializer through the public properties,
        /// one element per property in the service namespace.
        /// </summary>
        private string tagField;
        
        private string riqiField;
        
        /// <summary>
        /// The xf value arrives as text here even though addNew_xf sends a float, so callers must
        /// parse it before doing arithmetic.
        /// </summary>
        private string xfField;
        
        /// <remarks/>
        public string tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        public string riqi {
            get {
                return this.riqiField;
            }
            set {
                this.riqiField = value;
            }
        }
        
        /// <remarks/>
        public string xf {
            get {
                return this.xfField;
            }
            set {
                this.xfField = value;
            }
        }
    }
}
