/*
 * Defines the XML-serializable argument of the task submissions: a bag of name/value string pairs,
 * with both types placed in the service's XML namespace.
 */
namespace BeyondTVLibrary {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.snapstream.com/WebService")]
    public class PVSPropertyBag {
        
        /// <summary>
        /// Starts out null. The array is stored and returned as given, so callers share it, and
        /// duplicate names are not checked.
        /// </summary>
        private PVSProperty[] propertiesField;
        
        /// <remarks/>
        public PVSProperty[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.snapstream.com/WebService")]
    public class PVSProperty {
        
        /// <summary>
        /// Both strings are sent as-is, and nothing here requires them to be non-null.
        /// </summary>
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
