/*
 * Client proxy for a remote recording scheduler. Its operations fall into four groups: reads with
 * no arguments that return arrays of PVSPropertyBag, a conflict lookup for one job Guid, paired
 * Add/Remove calls that send arrays of bags for blocked, forced and recent recordings, and job
 * calls that add, edit, remove or reprioritize a job. Each method is one synchronous request
 * through the inherited Invoke to the URL fixed in the constructor. The proxy keeps no record of
 * jobs or bags between calls, and AddRecordingJob returns nothing, so the shown code gives no Guid
 * for a new job.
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
    [System.Web.Services.WebServiceBindingAttribute(Name="BTVSchedulerSoap", Namespace="http://www.snapstream.com/WebService")]
    public class BTVScheduler : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public BTVScheduler(string hostName, int port) {
            this.Url = string.Format("http://{0}:{1}/wsdl/BTVScheduler.asmx", hostName, port);
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetRecentRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetRecentRecordings() {
            // Each read is a fresh request, so two calls may return different arrays if the
            // schedule changes in between.
            object[] results = this.Invoke("GetRecentRecordings", new object[0]);
            // Invoke's index 0 holds the response array; a null there stays null after the cast.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetUpcomingRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetUpcomingRecordings() {
            object[] results = this.Invoke("GetUpcomingRecordings", new object[0]);
            // Same shape as GetRecentRecordings; only the operation name in the Invoke call and
            // the SOAP action attribute select which list the service returns.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetJobs", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetJobs() {
            object[] results = this.Invoke("GetJobs", new object[0]);
            // Jobs come back as bags rather than as a typed job class, so any field of a job has
            // to be read from the bag itself.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetRejectedRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetRejectedRecordings() {
            object[] results = this.Invoke("GetRejectedRecordings", new object[0]);
            // Rejected recordings come back in the same array-of-bags shape as the other lists.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetForcedRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetForcedRecordings() {
            object[] results = this.Invoke("GetForcedRecordings", new object[0]);
            // The cast checks only the runtime array type; an element of any other type at index 0
            // would throw InvalidCastException.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/GetExistingConflicts", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PVSPropertyBag[] GetExistingConflicts(System.Guid jobGUID) {
            // The job Guid is the only argument and is written as text inside the wrapped request
            // element.
            object[] results = this.Invoke("GetExistingConflicts", new object[] {
                        jobGUID});
            // Whatever array the response holds, empty or null included, is passed through
            // unchanged by the cast.
            return ((PVSPropertyBag[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/AddBlockedRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddBlockedRecordings(PVSPropertyBag[] bags) {
            // The whole array is sent as one argument. Wrapping it in a new object[] matters
            // because PVSPropertyBag[] converts implicitly to object[], so passing bags directly
            // would make Invoke treat each bag as a separate parameter.
            this.Invoke("AddBlockedRecordings", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/AddForcedRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddForcedRecordings(PVSPropertyBag[] bags) {
            // Uses the same single-argument wrapping as AddBlockedRecordings; an empty array still
            // causes a request.
            this.Invoke("AddForcedRecordings", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/AddRecentRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddRecentRecordings(PVSPropertyBag[] bags) {
            // Adds to the recent list by sending the bags; the proxy does not check them for
            // duplicates against GetRecentRecordings.
            this.Invoke("AddRecentRecordings", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/RemoveBlockedRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveBlockedRecordings(PVSPropertyBag[] bags) {
            // Removal takes bags rather than Guids or indexes, so the identity of each entry
            // travels inside the bag that is sent.
            this.Invoke("RemoveBlockedRecordings", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/RemoveForcedRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveForcedRecordings(PVSPropertyBag[] bags) {
            // Mirrors AddForcedRecordings, with the same single-array argument layout.
            this.Invoke("RemoveForcedRecordings", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/RemoveRecentRecordings", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveRecentRecordings(PVSPropertyBag[] bags) {
            // Mirrors AddRecentRecordings; nothing is returned, so only an exception from Invoke
            // indicates failure.
            this.Invoke("RemoveRecentRecordings", new object[] {
                        bags});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/AddRecordingJob", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddRecordingJob(PVSPropertyBag bag, int priority) {
            // bag and priority are sent in declaration order. priority is a signed int here while
            // ReprioritizeJob takes a uint, so only this call accepts a negative value.
            this.Invoke("AddRecordingJob", new object[] {
                        bag,
                        priority});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/EditRecordingJob", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EditRecordingJob(System.Guid jobGUID, PVSPropertyBag bag) {
            // The Guid comes first and the replacement bag second; the array order must match the
            // parameter order because Invoke serializes by position.
            this.Invoke("EditRecordingJob", new object[] {
                        jobGUID,
                        bag});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/RemoveRecordingJob", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveRecordingJob(System.Guid jobGUID) {
            // Takes only the job Guid, and the results of Invoke are ignored.
            this.Invoke("RemoveRecordingJob", new object[] {
                        jobGUID});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.snapstream.com/WebService/ReprioritizeJob", RequestNamespace="http://www.snapstream.com/WebService", ResponseNamespace="http://www.snapstream.com/WebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReprioritizeJob(System.Guid jobGUID, uint priority) {
            // priority is a uint, so values from 0 to 4294967295 can be sent, and passing an int
            // priority from AddRecordingJob needs an explicit conversion.
            this.Invoke("ReprioritizeJob", new object[] {
                        jobGUID,
                        priority});
        }
    }
}
