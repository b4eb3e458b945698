using System;
using System.Windows;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a link of input object to a specific object property name.
    /// </summary>
    [Serializable()]
    public class DataLink : System.ICloneable {

        private String propertyName;
        private object value;
        private string dataType;

        public DataLink() {
            this.value = null;
        }

        public DataLink(string propertyName)
            : this() {
            this.propertyName = propertyName;
        }

        [XmlElement]
        public String PropertyName {
            get { return this.propertyName; }
            set { this.propertyName = value; }
        }

        public bool ShouldSerializePropertyName() {
            // Null and empty names are both left out of the XML, so either comes back as null
            // after a round trip.
            return !String.IsNullOrEmpty(this.propertyName);
        }

        [XmlElement]
        public object Value {
            get { return this.value; }
            set { this.value = value; }
        }

        public bool ShouldSerializeValue() {
            // A null value writes no element; a value that XmlSerializer cannot handle as an
            // object element fails serialization instead.
            return this.value != null;
        }

        [XmlElement]
        public String DataType {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        public bool ShouldSerializeDataType() {
            return !String.IsNullOrEmpty(this.dataType);
        }

        private bool isUsingPropertyPath;

        /// <summary>
        /// Gets or sets a value indicating whether to treat value in property name as a path 
        /// in case of xaml-based object.(For hiding with using the Attached Property: "IAWorkspace.IsUsingPropertyPath")
        /// </summary>
        /// <value>
        /// 	<c>true</c> if value in property name is used as a path; otherwise, <c>false</c>.
        /// </value>
        public bool IsUsingPropertyPath {
            get { return this.isUsingPropertyPath; }
            set { this.isUsingPropertyPath = value; }
        }

        public bool ShouldSerializeIsUsingPropertyPath() {
            // Never serialized; the flag is kept only in memory and across Clone.
            return false;
        }

        public virtual object Clone() {
            DataLink dataLink = new DataLink(this.PropertyName);
            // The value is copied by reference, so a mutable value object is shared between the
            // original and the clone.
            dataLink.Value = this.Value;
            dataLink.DataType = this.DataType;
            dataLink.IsUsingPropertyPath = this.IsUsingPropertyPath; 
            return dataLink;
        }
    }
}
