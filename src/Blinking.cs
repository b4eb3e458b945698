using System;
using System.Windows;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Enumerator for visual types of blinking values.
    /// </summary>
    [Serializable()]
    public enum TYPE_BLINKING {
        /// <summary>
        /// No is the default, and it is the value left out of XML by ShouldSerializeTypeBlinking.
        /// </summary>
        No,
        Yes,
        AlarmSpecificBlinking,
        ScreenBlinking,
        OverviewBlinking
    }

    /// <summary>
    /// Represents blinking action to perform for example if value turns true.
    /// </summary>
    [Serializable()]
    public class Blinking : ActionType {

        private TYPE_BLINKING typeBlinking;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Blinking"/> class.
        /// </summary>
        public Blinking() : base() {
            this.typeBlinking = TYPE_BLINKING.No;           
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Blinking"/> class,
        /// which turns blinking to the value specified by parameter.
        /// </summary>
        /// <param name="blinking">The blinking parameter.</param>
        public Blinking(TYPE_BLINKING blinking) : this() {
            this.typeBlinking = blinking;            
        }

        /// <summary>
        /// Gets or sets the type of blinking.
        /// </summary>
        /// <value>The type of blinking.</value>
        [XmlElement]
        public TYPE_BLINKING TypeBlinking {
            get { return this.typeBlinking; }
            set {
                this.typeBlinking = value;
                NotifyPropertyChanged("TypeBlinking");
            }
        }

        public bool ShouldSerializeTypeBlinking() {
            // No is never written, so a missing element reads back as No through the constructor
            // default.
            return this.typeBlinking != TYPE_BLINKING.No; 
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
                NotifyPropertyChanged("PropertyName");
            }
        }

        public bool ShouldSerializePropertyName() {
            return !string.IsNullOrEmpty(this.propertyName);
        }

        public override object Clone() {
            // The type is passed to the constructor, so setting it raises no PropertyChanged on
            // the new instance.
            Blinking blinking = new Blinking(this.TypeBlinking);
            blinking.PropertyName = this.PropertyName;
            base.ClonePropety(blinking);
            return blinking;
        }
    }
}
