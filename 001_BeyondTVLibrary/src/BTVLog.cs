/*
 * Client proxy for a remote log endpoint. GetNextError reads one error entry for a given time
 * stamp, and DismissError takes the same pair of values, first occurrence and error code, that
 * GetNextError returns.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVLogSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVLog : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVLog(string hostName, int port) {
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVLog.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetNextError", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void GetNextError(ulong timeStamp, out ulong firstOccurrence, out uint errorCode) {
            // GetNextError returns void, so Invoke's results hold only the out parameters,
            // starting at index 0.
            object[] results = this.Invoke("GetNextError", new object[] {
                        timeStamp});
            // firstOccurrence is at index 0 and errorCode at index 1, in declaration order; the
            // pair can be passed unchanged to DismissError, whose parameters have the same types
            // and order.
            firstOccurrence = ((ulong)(results[0]));
            errorCode = ((uint)(results[1]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/DismissError", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DismissError(ulong firstOccurrence, uint errorCode) {
            // Sends the ulong and the uint as separate elements; nothing comes back, so success is
            // just the absence of an exception.
            this.Invoke("DismissError", new object[] {
                        firstOccurrence,
                        errorCode});
        }
    }
}
