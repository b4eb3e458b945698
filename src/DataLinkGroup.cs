/*
 * A property link that also owns a list of child links; the child list is created in the
 * constructor, written to XML as an array only when it has entries, and deep-copied by Clone,
 * while the group's own Value is shared by reference.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a list of links to object property names when calculating with the graphic object.
    /// </summary>
    [Serializable()]
    public class DataLinkGroup : DataLink, ICloneable {

        public DataLinkGroup()
            : base() {
            this.dataLinks = new DataLinkList();
        }

        private DataLinkList dataLinks;
        [XmlArray]
        public DataLinkList DataLinks {
            get { return this.dataLinks; }
            set {
                this.dataLinks = value;
            }
        }

        /// <summary>
        /// Assumes DataLinks is non-null, which the constructor ensures until null is assigned.
        /// </summary>
        public bool ShouldSerializeDataLinks() {
            return dataLinks.Count > 0;
        }

        public override object Clone()
        {
            DataLinkGroup clone = new DataLinkGroup();
            clone.PropertyName = this.PropertyName;
            clone.Value = this.Value;
            clone.DataType = this.DataType;
            clone.IsUsingPropertyPath = this.IsUsingPropertyPath;
            // The child links are deep-copied.
            clone.DataLinks = this.DataLinks.Clone() as DataLinkList;
            return clone;
        }
    }
}
