/*
 * Client proxy for a remote guide-update endpoint. Each method is a blocking call through the
 * inherited Invoke, which serializes the arguments, posts them to the URL fixed in the constructor
 * and unpacks the response. The proxy keeps no state between calls apart from the inherited
 * connection settings, and nothing here enforces an order of calls, such as StartUpdate before
 * GetProgress.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVGuideUpdaterSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVGuideUpdater : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVGuideUpdater(string hostName, int port) {
            // Uses the same URL pattern as the other proxies, differing only in the .asmx name;
            // the port is not range-checked here.
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVGuideUpdater.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetNextAttemptedUpdate", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ulong GetNextAttemptedUpdate() {
            object[] results = this.Invoke("GetNextAttemptedUpdate", new object[0]);
            // Index 0 is the return value; it is already a ulong because the serializer reads it
            // against this method's return type.
            return ((ulong)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetProgress", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public uint GetProgress(out string stage, out string message) {
            object[] results = this.Invoke("GetProgress", new object[0]);
            // When there is a return value, Invoke puts it at index 0 and the out parameters after
            // it in declaration order, so stage is at 1 and message at 2; reordering the out
            // parameters means changing these indexes too.
            stage = ((string)(results[1]));
            message = ((string)(results[2]));
            return ((uint)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SetProperty", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetProperty(string propertyName, string propertyValue) {
            // Goes to this endpoint's SetProperty, not BTVSettings.SetProperty, because the
            // request URL differs even though the SOAP action name is the same.
            this.Invoke("SetProperty", new object[] {
                        propertyName,
                        propertyValue});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/StartUpdate", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StartUpdate() {
            // This operation returns void, so the results array from Invoke is discarded and only
            // a thrown exception signals failure.
            this.Invoke("StartUpdate", new object[0]);
        }
    }
}
