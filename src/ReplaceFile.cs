/*
 * Holds an action that replaces an image: a WPF Image control, a frozen copy of its ImageSource,
 * and the target property name. Assigning Source takes the image's source at once when it is
 * already set, or else waits for the control's Initialized event to read it, unhooking the handler
 * from any previous control first. Clone reuses the control only when called on that control's
 * dispatcher thread, and otherwise carries over just the frozen image source.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a replacing of File action to perform when input object conditions are satisfied.
    /// </summary>
    [Serializable()]
    public class ReplaceFile : ActionType {

        private System.Windows.Controls.Image source;
        private System.Windows.Media.ImageSource imageSource = null;

        public ReplaceFile() {
        }

        public ReplaceFile(Image image)
            : this() {
            this.Source = image;
        }

        public System.Windows.Controls.Image Source {
            get { return this.source; }
            set {
                // Detaching from the old control stops a late Initialized event from overwriting
                // the image source that belongs to the new control.
                if(null != this.source) {
                    this.source.Initialized -= new EventHandler(source_Initialized);
                }

                this.source = value;

                if(null != this.source) {
                    if(null != this.source.Source) {
                        SetImageSource(this.source.Source);
                    }
                    else {
                        this.source.Initialized += new EventHandler(source_Initialized);
                    }
                }
                else {
                    SetImageSource(null);
                }
            }
        }

        private void source_Initialized(object sender, EventArgs e) {
            System.Windows.Controls.Image image = sender as System.Windows.Controls.Image;
            if(null != image) {
                this.SetImageSource(image.Source);
            }
        }

        public bool ShouldSerializeSource() {
            return null != this.source;
        }

        /// <summary>
        /// Gets the image source for Image.
        /// </summary>
        /// <value>The source.</value>
        public ImageSource ImageSource {
            get { return this.imageSource; }
        }

        public bool ShouldSerializeImageSource() {
            return false;
        }

        /// <summary>
        /// Freezing the image source lets it be read from threads other than its creator's, which
        /// is what Clone uses when it cannot touch the control.
        /// </summary>
        private void SetImageSource(ImageSource src) {
            this.imageSource = src;
            if(null != this.imageSource && this.imageSource.CanFreeze) {
                this.imageSource.Freeze();
            }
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
            ReplaceFile replaceFile = null;
            // Passing the control to the new instance reads its Source property, which WPF allows
            // only on the control's own dispatcher thread; from any other thread only the
            // previously frozen image source is copied.
            if (this.Source != null &&
                System.Windows.Threading.Dispatcher.CurrentDispatcher.Thread == this.Source.Dispatcher.Thread)
            {
                replaceFile = new ReplaceFile(this.Source);
            }
            else
            {
                replaceFile = new ReplaceFile();                
                replaceFile.SetImageSource(this.ImageSource);
            }
            replaceFile.PropertyName = this.PropertyName;
            base.ClonePropety(replaceFile);
            return replaceFile;
        }
    }
}
