/*
 * Extends the base property link with limit, offset and transform values plus animation and
 * conversion settings, and tells XmlSerializer which of them to write. Object-typed members are
 * written only when non-null and the converter only when non-empty, while the original range,
 * animation duration, repeat count and transform kind strings are held in memory but never
 * written. Freezable transform values are frozen as they are assigned, and Clone copies the
 * members onto a fresh instance through the same setters.
 */
using System;
using System.Windows;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents advance link of input object to a specific object property name.
    /// </summary>
    [Serializable()]
    public class AdvanceDataLink : DataLink, ICloneable {

        /// <summary>
        /// Nullable so that an unset range can be told apart from zero; both start null and are
        /// never written to XML because their ShouldSerialize methods return false.
        /// </summary>
        private double? originalFrom;
        private double? originalTo;

        /// <summary>
        /// Limit, offset and transform fields are typed as object so any value XmlSerializer can
        /// handle may be stored; null means unset and keeps the element out of the XML.
        /// </summary>
        private object highLimit;
        private object altHighLimit;
        private object lowLimit;
        private object altLowLimit;
        private object offSet;
        private object tranformFrom;
        private object transformTo;
        private int animateDuration;
        private int repeatCount;
        private string transformAttributeType;
        private string transformType;
        private string converter;

        public AdvanceDataLink() {
            this.highLimit = null;
            this.altHighLimit = null;
            this.lowLimit = null;
            this.altLowLimit = null;
            this.offSet = null;
            this.tranformFrom = null;
            this.transformTo = null;

            this.originalFrom = null;
            this.originalTo = null;
        }

        public double? OriginalFrom {
            get { return this.originalFrom; }
            set { this.originalFrom = value; }
        }

        /// <summary>
        /// XmlSerializer calls a ShouldSerialize method named after the property before writing it;
        /// returning false here keeps OriginalFrom out of the XML in every case.
        /// </summary>
        public bool ShouldSerializeOriginalFrom() {
            return false;
        }

        public double? OriginalTo {
            get { return this.originalTo; }
            set { this.originalTo = value; }
        }

        public bool ShouldSerializeOriginalTo() {
            return false;
        }

        [XmlElement]
        public object HighLimit {
            get { return this.highLimit; }
            set { this.highLimit = value; }
        }

        public bool ShouldSerializeHighLimit() {
            return null != this.highLimit;
        }

        [XmlElement]
        public object AltHighLimit {
            get { return this.altHighLimit; }
            set { this.altHighLimit = value; }
        }

        public bool ShouldSerializeAltHighLimit() {
            return null != this.altHighLimit;
        }

        [XmlElement]
        public object LowLimit {
            get { return this.lowLimit; }
            set { this.lowLimit = value; }
        }

        public bool ShouldSerializeLowLimit() {
            return null != this.lowLimit;
        }

        [XmlElement]
        public object AltLowLimit {
            get { return this.altLowLimit; }
            set { this.altLowLimit = value; }
        }

        public bool ShouldSerializeAltLowLimit() {
            return null != this.altLowLimit;
        }

        [XmlElement]
        public object OffSet {
            get { return this.offSet; }
            set { this.offSet = value; }
        }

        public bool ShouldSerializeOffSet() {
            return null != this.offSet;
        }

        [XmlElement]
        public object TransformFrom {
            get { return this.tranformFrom; }
            set {
                this.tranformFrom = value;
                // Freezing the assigned Freezable, such as a brush or transform, makes it
                // read-only and usable from threads other than its creator's; the caller's own
                // object is frozen because the field holds the same reference. The CanFreeze check
                // skips objects that cannot be frozen, whose Freeze call would throw.
                Freezable freezeObj = this.tranformFrom as Freezable;
                if (null != freezeObj && freezeObj.CanFreeze) {
                    freezeObj.Freeze();
                }
            }
        }

        public bool ShouldSerializeTransformFrom() {
            return null != this.tranformFrom;
        }

        [XmlElement]
        public object TransformTo {
            get { return this.transformTo; }
            set {
                this.transformTo = value;
                // Same freeze step as TransformFrom, applied to the target value.
                Freezable freezeObj = this.transformTo as Freezable;
                if (null != freezeObj && freezeObj.CanFreeze) {
                    freezeObj.Freeze();
                }
            }
        }

        public bool ShouldSerializeTransformTo() {
            return null != this.transformTo;
        }

        [XmlElement]
        public int AnimateDuration {
            get { return this.animateDuration; }
            set { this.animateDuration = value; }
        }

        public bool ShouldSerializeAnimateDuration() {
            return false;
        }

        [XmlElement]
        public int RepeatCount {
            get { return this.repeatCount; }
            set { this.repeatCount = value; }
        }

        public bool ShouldSerializeRepeatCount() {
            return false;
        }

        [XmlElement]
        public String TransformAttributeType {
            get { return this.transformAttributeType; }
            set { this.transformAttributeType = value; }
        }

        public bool ShouldSerializeTransformAttributeType() {
            return false;
        }

        [XmlElement]
        public string TransformType {
            get { return this.transformType; }
            set { this.transformType = value; }
        }

        public bool ShouldSerializeTransformType() {
            return false;
        }

        [XmlElement]
        public String Converter {
            get { return this.converter; }
            set { this.converter = value; }
        }

        public bool ShouldSerializeConverter() {
            // Unlike the other string members of this class, the converter name is written
            // whenever it holds text; null and empty both leave it out.
            return !String.IsNullOrEmpty(this.converter);
        }

        /// <summary>
        /// Limits and transforms are shared by reference.
        /// </summary>
        public override object Clone() {
            // Only the members written to XML plus IsUsingPropertyPath are copied; OriginalFrom
            // and OriginalTo start at null on the copy, and going through the setters keeps frozen
            // transform values frozen.
            AdvanceDataLink dataLink = new AdvanceDataLink();
            dataLink.PropertyName = this.PropertyName;
            dataLink.Value = this.Value;
            dataLink.DataType = this.DataType;
            dataLink.IsUsingPropertyPath = this.IsUsingPropertyPath;
            dataLink.HighLimit = this.HighLimit;
            dataLink.LowLimit = this.LowLimit;
            dataLink.OffSet = this.OffSet;
            dataLink.TransformFrom = this.TransformFrom;
            dataLink.TransformTo = this.TransformTo;
            dataLink.AnimateDuration = this.AnimateDuration;
            dataLink.RepeatCount = this.RepeatCount;
            dataLink.TransformAttributeType = this.TransformAttributeType;
            dataLink.TransformType = this.TransformType;
            dataLink.AltLowLimit = this.AltLowLimit;
            dataLink.AltHighLimit = this.AltHighLimit;
            dataLink.Converter = this.Converter;
            return dataLink;
        }
    }
}
