/*
 * Client proxy for a remote settings endpoint. It exposes device lists as arrays of
 * PVSPropertyBag, named properties that are read and written as string, bool or unsigned integer
 * through separate Get/Set operations, and two lineup queries that return strings. Each typed
 * getter is its own service operation, so the value arrives already typed in the response and the
 * proxy only casts it. Calls are independent synchronous requests to the URL set in the
 * constructor.
 */
namespace BeyondTVLibrary {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVSettingsSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVSettings : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVSettings(string hostName, int port) {
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVSettings.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetDevices", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetDevices() {
            object[] results = this.Invoke("GetDevices", new object[0]);
            // The device list arrives as one array at index 0 and is returned as it is.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SetDevices", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDevices(PVSPropertyBag[] bags) {
            // The array is wrapped as a single argument so Invoke sends it as one parameter;
            // without the wrapper, PVSPropertyBag[] would convert implicitly to object[] and its
            // elements would be spread as separate arguments.
            this.Invoke("SetDevices", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetProperty", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProperty(string propertyName) {
            // propertyName is sent as text; this code does not define which names the service
            // recognises.
            object[] results = this.Invoke("GetProperty", new object[] {
                        propertyName});
            // Returned as a string with no conversion; GetPropertyAsBool and GetPropertyAsInt give
            // typed readings through separate requests.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SetProperty", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetProperty(string propertyName, string propertyValue) {
            // Has the same SOAP action name as BTVGuideUpdater.SetProperty but is sent to this
            // proxy's own URL, so the two reach different endpoints.
            this.Invoke("SetProperty", new object[] {
                        propertyName,
                        propertyValue});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetPropertyAsBool", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPropertyAsBool(string propertyName) {
            object[] results = this.Invoke("GetPropertyAsBool", new object[] {
                        propertyName});
            // Unboxed straight to bool; the response element is read as bool because this method's
            // return type is bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SetPropertyAsBool", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPropertyAsBool(string propertyName, bool propertyValue) {
            // The bool is serialized as an XML boolean element, true or false.
            this.Invoke("SetPropertyAsBool", new object[] {
                        propertyName,
                        propertyValue});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetPropertyAsInt", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public uint GetPropertyAsInt(string propertyName) {
            // Despite the Int name, the value is typed uint, so a caller storing it in an int must
            // convert it, and values above 2147483647 will not fit.
            object[] results = this.Invoke("GetPropertyAsInt", new object[] {
                        propertyName});
            // Index 0 is unboxed as uint, so the response carries a value between 0 and
            // 4294967295.
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SetPropertyAsInt", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetPropertyAsInt(string propertyName, uint propertyValue) {
            // Sends the name, then the value, in parameter order; because the value is a uint, it
            // cannot be negative.
            this.Invoke("SetPropertyAsInt", new object[] {
                        propertyName,
                        propertyValue});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetUnifiedLineup", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUnifiedLineup() {
            object[] results = this.Invoke("GetUnifiedLineup", new object[0]);
            // The lineup is returned as an unparsed string, and interpreting it is left to the
            // caller.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetUserLineups", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserLineups() {
            object[] results = this.Invoke("GetUserLineups", new object[0]);
            // Same shape as GetUnifiedLineup: one request with no arguments and a single string
            // result.
            return ((string)(results[0]));
        }
    }
}
