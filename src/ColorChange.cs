/*
 * Describes a color change action: which kind of change to make, the target property name, a
 * brush, a brush style name and two raw colors. Serialization is trimmed to meaningful values, so
 * the kind is written only when it is not NoColorChange, the raw colors only when not all-zero
 * ARGB, and the brush and names only when set. The brush is frozen when assigned, and
 * PropertyChanged is raised for the kind, brush and property name.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Enumerator of color changing types.
    /// </summary>
    [Serializable()]
    public enum TYPE_COLORCHANGE {
        NoColorChange,
        NormalColorChange,
        ChangeAlarmSpecificColor,
        OverviewColor
    }

    /// <summary>
    /// Represents changing color action to perform for example if value turns true.
    /// </summary>
    [Serializable()]
    public class ColorChange : ActionType {

        public ColorChange() {
            this.colorChangeType = TYPE_COLORCHANGE.NoColorChange;
            this.brushStyle = null;
            // Both raw colors start as all-zero ARGB, which the ShouldSerialize checks below treat
            // as unset.
            this.rawColor1 = System.Windows.Media.Color.FromArgb(0, 0, 0, 0);
            this.rawColor2 = System.Windows.Media.Color.FromArgb(0, 0, 0, 0); 
        }

        private String brushStyle;        
        [XmlElement]
        public String BrushStyle {
            get { return this.brushStyle; }
            set { this.brushStyle = value; }
        }

        public bool ShouldSerializeBrushStyle() {
            return null != this.brushStyle;
        }

        private System.Windows.Media.Color rawColor1;
        [XmlElement]
        public System.Windows.Media.Color RawColor1 {
            get { return this.rawColor1; }
            set { this.rawColor1 = value; }
        }

        /// <summary>
        /// Written when any channel is non-zero; for example ARGB (255, 0, 0, 0), opaque black, is
        /// written, while (0, 0, 0, 0) is left out, so an explicitly set transparent black reads
        /// back as the default after an XML round trip.
        /// </summary>
        public bool ShouldSerializeRawColor1() {
            return
                this.rawColor1.A != 0 ||
                this.rawColor1.R != 0 ||
                this.rawColor1.G != 0 ||
                this.rawColor1.B != 0;
        }

        private System.Windows.Media.Color rawColor2;
        [XmlElement]
        public System.Windows.Media.Color RawColor2 {
            get { return this.rawColor2; }
            set { this.rawColor2 = value; }
        }

        public bool ShouldSerializeRawColor2() {
            return
                this.rawColor2.A != 0 ||
                this.rawColor2.R != 0 ||
                this.rawColor2.G != 0 ||
                this.rawColor2.B != 0;
        }
       
        private TYPE_COLORCHANGE colorChangeType;

        /// <summary>
        /// Gets or sets the type of the color.
        /// </summary>
        /// <value>The type of the color.</value>
        [XmlElement]
        public TYPE_COLORCHANGE ColorChangeType {
            get { return this.colorChangeType; }
            set {
                this.colorChangeType = value;
                this.NotifyPropertyChanged("ColorChangeType");
            }
        }

        public bool ShouldSerializeColorChangeType() {
            return this.colorChangeType != TYPE_COLORCHANGE.NoColorChange;
        }
        
        private Brush color;

        /// <summary>
        /// Gets or sets the color to change to.
        /// </summary>
        /// <value>The color.</value>
        [XmlElement]
        public Brush Color {
            get { return this.color; }
            set {
                this.color = value;
                // Freezing makes the brush immutable and usable across threads; the caller's brush
                // instance is frozen too, and brushes that cannot be frozen are stored as they
                // are.
                if(null != this.color && this.color.CanFreeze) {
                    this.color.Freeze();
                }
                this.NotifyPropertyChanged("Color");
            }
        }

        public bool ShouldSerializeColor() {
            return null != this.color;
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
                this.NotifyPropertyChanged("PropertyName");
            }
        }

        public bool ShouldSerializePropertyName() {
            return !string.IsNullOrEmpty(this.propertyName);
        }

        /// <summary>
        /// Going through the setters raises PropertyChanged on the new object, which has no
        /// listeners yet; the brush reference is shared with the original rather than copied, and
        /// base.ClonePropety carries over IsUsingPropertyPath.
        /// </summary>
        public override object Clone() {
            ColorChange cc = new ColorChange();
            cc.Color = this.Color;
            cc.ColorChangeType = this.ColorChangeType;
            cc.PropertyName = this.PropertyName;
            cc.BrushStyle = this.BrushStyle;
            cc.RawColor1 = this.RawColor1;
            cc.RawColor2 = this.RawColor2;
            base.ClonePropety(cc);
            return cc;
        }

    }
}
