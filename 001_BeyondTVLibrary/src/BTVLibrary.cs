/*
 * Client proxy for a remote media library endpoint that addresses media items by a full-name
 * string. Lookups return PVSPropertyBag objects decoded from the response, and EditMedia sends a
 * bag for the item named by fullName. Each call is an independent synchronous request to the URL
 * built in the constructor.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVLibrarySoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVLibrary : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVLibrary(string hostName, int port) {
            // Builds the same host:port URL as the sibling proxies; a hostName that already
            // contains a port or scheme would produce a malformed URL.
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVLibrary.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/DeleteMedia", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMedia(string fullName) {
            // fullName is sent as the single element of the wrapped request. The method-name
            // string must match this C# method's name, because Invoke looks up the operation's
            // metadata by that name.
            this.Invoke("DeleteMedia", new object[] {
                        fullName});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/EditMedia", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EditMedia(string fullName, PVSPropertyBag bag) {
            // Arguments go into the array in parameter order, which is the order in which the
            // wrapped request writes its child elements.
            this.Invoke("EditMedia", new object[] {
                        fullName,
                        bag});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/FlatViewByDate", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] FlatViewByDate() {
            object[] results = this.Invoke("FlatViewByDate", new object[0]);
            // The whole list comes back as one array at index 0; a null there stays null after the
            // cast.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetMediaByFullName", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag GetMediaByFullName(string fullName) {
            object[] results = this.Invoke("GetMediaByFullName", new object[] {
                        fullName});
            // Returns a single bag, not an array; a null result passes through the cast unchanged.
            return ((PVSPropertyBag)(results[0]));
        }
    }
}
