/*
 * Bundles a named set of property links with a main Modifier, optional group and mandatory
 * modifiers, and a MovableArea holding position data. The constructor creates the link list, an
 * AlwaysExecute modifier and an empty movable area, so those three are non-null unless replaced.
 * Only the name, a non-empty link list, a main modifier with conditions and non-null optional
 * modifiers reach XML. Clone deep-copies each part and skips the optional modifiers when they are
 * null.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a list of links to object property names when calculating with the graphic object.
    /// </summary>
    [Serializable()]
    public class DataLinkModifier : ICloneable {

        public DataLinkModifier()
            : base() {
            this.dataLinks = new DataLinkList();
            // Starts with an empty condition list, so ShouldSerializeModifier returns false until
            // a condition is added.
            this.modifier = new Modifier(TYPE_EXECUTIONMODE.AlwaysExecute);
            this.MovableArea = new MovableArea();
        }

        public DataLinkModifier(string name) : this() {
            this.name = name;
        }


        private string name;
        [XmlElement]
        public string Name {
            get { return this.name; }
            set { this.name = value; }
        }

        public bool ShouldSerializeName() {
            return !string.IsNullOrEmpty(this.name);
        }

        private DataLinkList dataLinks;
        [XmlArray]
        public DataLinkList DataLinks {
            get { return this.dataLinks; }
            set { this.dataLinks = value; }
        }

        public bool ShouldSerializeDataLinks() {
            return dataLinks.Count > 0;
        }

        private Modifier modifier;
        /// <summary>
        /// Gets or sets a calculation map defined by user.
        /// </summary>
        /// <value>The calculation map.</value>
        [XmlElement]
        public Modifier Modifier {
            get { return this.modifier; }
            set { this.modifier = value; }
        }

        public bool ShouldSerializeModifier() {
            // Reads Conditions.Count without null checks, so it depends on both Modifier and its
            // Conditions list being set.
            return this.modifier.Conditions.Count > 0; 
        }

        private Modifier groupModifier;
        [XmlElement]
        public Modifier GroupModifier {
            get { return this.groupModifier; }
            set { this.groupModifier = value; }
        }

        public bool ShouldSerializeGroupModifier() {
            return this.groupModifier != null;
        }

        private Modifier mandatoryModifier;
        [XmlElement]
        public Modifier MandatoryModifier {
            get { return this.mandatoryModifier; }
            set { this.mandatoryModifier = value; }
        }

        public bool ShouldSerializeMandatoryModifier() {
            return this.mandatoryModifier != null;
        }

        private bool debugSetData;
        [XmlElement]
        public bool DebugSetData {
            get { return this.debugSetData; }
            set { this.debugSetData = value; }
        }

        public bool ShouldSerializeDebugSetData() {
            return false;
        }

        private bool tagObject;

        /// <summary>
        /// Gets the tag object.
        /// </summary>
        /// <value>The tag object.</value>
        [XmlElement]
        public bool TagObject {
            get { return this.tagObject; }
            set { this.tagObject = value; }
        }

        public bool ShouldSerializeTagObject() {
            return false;
        }

        /// <summary>
        /// Held only in memory and never written to XML, so a deserialized instance keeps the empty
        /// area created by the constructor.
        /// </summary>
        public MovableArea MovableArea { get; set; }

        public bool ShouldSerializeMovableArea() {
            return false;
        }

        public object Clone() {
            DataLinkModifier dlm = new DataLinkModifier(this.Name);
            dlm.DataLinks = this.DataLinks.Clone() as DataLinkList;
            // Modifier.Clone copies the execution mode and conditions but not IsExecuted, so the
            // copy starts as not yet executed.
            dlm.Modifier = this.Modifier.Clone() as Modifier;
            if(this.GroupModifier != null) {
                dlm.GroupModifier = this.GroupModifier.Clone() as Modifier;
            }
            if(this.MandatoryModifier != null) {
                dlm.MandatoryModifier = this.MandatoryModifier.Clone() as Modifier;
            }
            dlm.DebugSetData = this.DebugSetData;
            dlm.TagObject = this.TagObject;
            // The main modifier, link list and movable area are dereferenced unconditionally in
            // this method; a null in any of them would make Clone throw.
            dlm.MovableArea = this.MovableArea.Clone() as MovableArea;
            return dlm;
        }
    }
}
