using System;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a replacing of text action to perform when input object conditions are satisfied.
    /// </summary>
    [Serializable()]
    public class ReplaceText : ActionType {

        public ReplaceText() {
        }

        public ReplaceText(String text)
            : this() {
            this.text = text;
        }

        private String text;
        [XmlElement]
        public String Text {
            get { return this.text; }
            set { this.text = value; }
        }

        private bool isTreatAsText;
        [XmlElement]
        public bool IsTreatAsText
        {
            get { return this.isTreatAsText; }
            set { this.isTreatAsText = value; }
        }

        public bool ShouldSerializeText() {
            return !String.IsNullOrEmpty(this.text);
        }

        public bool ShouldSerializeIsTreatAsText() {
            // Written only when true; false is the default.
            return this.IsTreatAsText;
        }

        private string propertyName;

        /// <summary>
        /// Gets or sets the name of the property to be changed.
        /// </summary>
        /// <value>The name of the property.</value>
        [XmlElement]
        public string PropertyName {
            get { return this.propertyName; }
            set {
                this.propertyName = value;
            }
        }

        public bool ShouldSerializePropertyName() {
            return !String.IsNullOrEmpty(this.propertyName);
        }

        public override object Clone() {
            ReplaceText rt = new ReplaceText(this.Text);
            rt.PropertyName = this.PropertyName;
            // The backing field is set directly; no change notification is raised either way.
            rt.isTreatAsText = this.isTreatAsText;
            base.ClonePropety(rt);
            return rt;
        }
    }
}
