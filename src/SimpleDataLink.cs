/*
 * Property link with an extra alternate value that is written to XML only when non-null; Clone
 * copies the base members and the alternate value onto a new instance, sharing object values by
 * reference.
 */
using System;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    [Serializable()]
    public class SimpleDataLink : DataLink, ICloneable {

        private object alternateValue = null;

        public SimpleDataLink() {
            this.alternateValue = null;
        }

        /// <summary>
        /// Skips the parameterless constructor; the field initializer still leaves the alternate
        /// value null.
        /// </summary>
        public SimpleDataLink(string propertyName)
            : base(propertyName) {
        }

        public override object Clone() {
            SimpleDataLink dataLink = new SimpleDataLink();
            dataLink.PropertyName = this.PropertyName;
            dataLink.Value = this.Value;
            dataLink.DataType = this.DataType;
            dataLink.IsUsingPropertyPath = this.IsUsingPropertyPath;
            dataLink.AlternateValue = this.AlternateValue;
            return dataLink;
        }

        public object AlternateValue {
            get { return this.alternateValue; }
            set { this.alternateValue = value; }
        }

        public bool ShouldSerializeAlternateValue() {
            return this.alternateValue != null;
        }
    }
}
