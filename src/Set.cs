using System;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a setting a value to specific object attribute.
    /// </summary>
    [Serializable()]
    public class Set : ActionType {

        public Set() {
        }

        private String attributeName;

        /// <summary>
        /// Gets or sets the name of the attribute.
        /// </summary>
        /// <value>The name of the attribute.</value>
        [XmlElement]
        public String AttributeName {
            get { return this.attributeName; }
            set { this.attributeName = value; }
        }

        public bool ShouldSerializeAttributeName() {
            return !String.IsNullOrEmpty(this.attributeName);
        }

        private String attributeType;

        /// <summary>
        /// Gets or sets the type of the attribute.
        /// </summary>
        /// <value>The type of the attribute.</value>
        [XmlElement]
        public String AttributeType {
            get { return this.attributeType; }
            set { this.attributeType = value; }
        }

        public bool ShouldSerializeAttributeType() {
            return !String.IsNullOrEmpty(this.attributeType);
        }

        private object to;

        /// <summary>
        /// Gets or sets the value of the attribute.
        /// </summary>
        /// <value>The value.</value>
        [XmlElement]
        public object To {
            get { return this.to; }
            // Only To raises PropertyChanged; changes to the attribute name and type are silent.
            set { this.to = value; this.NotifyPropertyChanged("To"); }
        }

        public bool ShouldSerializeTo() {
            return this.to != null;
        }

        public override object Clone() {
            Set set = new Set();
            set.AttributeName = this.AttributeName;
            set.AttributeType = this.AttributeType;
            // The value is copied by reference, so a mutable To object is shared with the clone.
            set.To = this.To;
            base.ClonePropety(set);
            return set;
        }
    }
}
