/*
 * Wraps one SOAP operation on a remote dispatcher endpoint. The constructor fixes the endpoint URL
 * from a host and port, and GetActiveRecordings sends a request with no arguments and returns the
 * decoded array.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVDispatcherSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVDispatcher : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVDispatcher(string hostName, int port) {
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVDispatcher.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetActiveRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetActiveRecordings() {
            object[] results = this.Invoke("GetActiveRecordings", new object[0]);
            // Invoke puts the return value at index 0; if that element is null, the array cast
            // passes null through.
            return ((PVSPropertyBag[])(results[0]));
        }
    }
}
