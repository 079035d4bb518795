/*
 * Client proxy for a remote license endpoint that offers a version query and a logon call, each
 * sent as its own SOAP request to the URL built in the constructor.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVLicenseManagerSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVLicenseManager : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVLicenseManager(string hostName, int port) {
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVLicenseManager.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetVersionNumber", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVersionNumber() {
            object[] results = this.Invoke("GetVersionNumber", new object[0]);
            // The version comes back as a string, so it is not parsed or compared numerically
            // here.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/Logon", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logon(string networkLicense, string password) {
            // Both strings are sent as given and nothing is returned; a failure the service
            // reports as a SOAP fault surfaces as a SoapException from Invoke.
            this.Invoke("Logon", new object[] {
                        networkLicense,
                        password});
        }
    }
}
