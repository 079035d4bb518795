/*
 * Client proxy for a remote live-TV endpoint. Except for GetSessions, every operation takes a
 * session Guid that selects the session it acts on. GetSessions lists sessions as property bags,
 * and the per-session calls read or change the channel, read signal strength, the recording flag
 * and properties, or end the session. Each method is a separate blocking SOAP request, and the
 * proxy holds no session itself, so the caller must keep the Guid and pass it on each call.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVLiveTVManagerSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVLiveTVManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVLiveTVManager(string hostName, int port) {
            // Only the .asmx name distinguishes this URL from the other proxies; proxies built
            // with the same host and port reach the same server.
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVLiveTVManager.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/EndSession", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EndSession(System.Guid sessionGUID) {
            // The Guid is written as text in the wrapped request element, and the results of
            // Invoke are ignored.
            this.Invoke("EndSession", new object[] {
                        sessionGUID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetChannel", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetChannel(System.Guid sessionGUID) {
            object[] results = this.Invoke("GetChannel", new object[] {
                        sessionGUID});
            // The channel is returned as a plain string, with no parsing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetSessionProps", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag GetSessionProps(System.Guid sessionGUID) {
            object[] results = this.Invoke("GetSessionProps", new object[] {
                        sessionGUID});
            // Returns the property bag for one session; a null response value passes through the
            // cast as null.
            return ((PVSPropertyBag)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetSessions", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetSessions() {
            object[] results = this.Invoke("GetSessions", new object[0]);
            // Takes no arguments; a null array at index 0 passes through as null, so callers
            // should test it before iterating.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetSignalStrength", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSignalStrength(System.Guid sessionGUID) {
            object[] results = this.Invoke("GetSignalStrength", new object[] {
                        sessionGUID});
            // Returned as a signed int; this code defines neither its range nor its units.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/IsRecording", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsRecording(System.Guid sessionGUID) {
            object[] results = this.Invoke("IsRecording", new object[] {
                        sessionGUID});
            // Unboxed to bool; each call reads the value once, so repeated polling means repeated
            // requests.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SetChannel", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetChannel(System.Guid sessionGUID, string uniqueChannelID) {
            // The array order must match the parameter order, session first and channel identifier
            // second, because Invoke serializes the arguments by position.
            this.Invoke("SetChannel", new object[] {
                        sessionGUID,
                        uniqueChannelID});
        }
    }
}
