using System;
using System.Windows;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents an action that swaps the colors of two properties.
    /// </summary>
    public class InvertColor : ActionType {

        public InvertColor() {
        }

        /// <summary>
        /// The two property names name the pair whose colours are swapped.
        /// </summary>
        public InvertColor(string firstProperty, string secondProperty)
            : this() {
            this.firstProperty = firstProperty;
            this.secondProperty = secondProperty;
        }
        
        private String firstProperty;
        public String FirstProperty {
            get { return this.firstProperty; }
            set { this.firstProperty = value; }
        }

        public bool ShouldSerializeFirstProperty() {
            return !String.IsNullOrEmpty(this.firstProperty);
        }

        private String secondProperty;
        public String SecondProperty {
            get { return this.secondProperty; }
            set { this.secondProperty = value; }
        }

        public bool ShouldSerializeSecondProperty() {
            return !String.IsNullOrEmpty(this.secondProperty);
        }

        private bool isSecondPropertyPath;

        /// <summary>
        /// Gets or sets a value indicating whether to treat value in property name as a path 
        /// in case of xaml-based object.(For hiding with using the Attached Property: "IAWorkspace.IsUsingPropertyPath")
        /// </summary>
        /// <value>
        /// 	<c>true</c> if value in property name is used as a path; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecondPropertyPath
        {
            get { return this.isSecondPropertyPath; }
            set { this.isSecondPropertyPath = value; }
        }

        public bool ShouldSerializeIsSecondPropertyPath()
        {
            // Never written to XML; only Clone keeps it.
            return false;
        }

        public override object Clone() {
            // The second-path flag is copied here; the base flag is copied by ClonePropety.
            InvertColor ic = new InvertColor(this.FirstProperty, this.SecondProperty);
            ic.IsSecondPropertyPath = this.IsSecondPropertyPath;
            base.ClonePropety(ic);
            return ic;
        }
    }
}
