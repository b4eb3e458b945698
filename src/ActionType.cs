using System;
using System.ComponentModel;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Abstract class representing action to perform when input object conditions are satisfied.
    /// </summary>
    public abstract class ActionType : ICloneable, INotifyPropertyChanged {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionType"/> class.
        /// </summary>
        public ActionType() {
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

        /// <summary>
        /// Determines whether [should serialize is using property path].
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeIsUsingPropertyPath() {
            // Always false, so XmlSerializer never writes this flag; it survives only through
            // Clone and is lost on an XML round trip.
            return false;
        }

        /// <summary>
        /// Clones the propety.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        protected virtual void ClonePropety(ActionType actionType) {
            // Called by every derived Clone so the base-class flag is copied along with the
            // subclass fields.
            actionType.IsUsingPropertyPath = this.IsUsingPropertyPath;
        }

        /// <summary>
        /// Each action returns a new instance of its own type; ActionTypeList.Clone relies on this
        /// to build a deep copy.
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void NotifyPropertyChanged(String propertyName) {
            // Checked so that raising a change before any handler is attached does nothing instead
            // of throwing.
            if(PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
