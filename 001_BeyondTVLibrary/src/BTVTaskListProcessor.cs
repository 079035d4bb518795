/*
 * Calls a remote SOAP web service over HTTP. The constructor points the client at a fixed .asmx
 * path on a given host and port. Each of the two methods then sends one property bag as the single
 * wrapped, literal-encoded argument of a named operation. Neither method returns a value, and
 * SoapHttpClientProtocol serializes the bag to XML and throws on transport errors or SOAP faults.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVTaskListProcessorSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVTaskListProcessor : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVTaskListProcessor(string hostName, int port) {
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVTaskListProcessor.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SubmitChapterList", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitChapterList(PVSPropertyBag bag) {
            // Invoke finds this method by the name given, so the string must match the method's
            // own name.
            this.Invoke("SubmitChapterList", new object[] {
                        bag});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/SubmitRecompress", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SubmitRecompress(PVSPropertyBag bag) {
            this.Invoke("SubmitRecompress", new object[] {
                        bag});
        }
    }
}
