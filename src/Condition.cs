/*
 * Holds one condition: an expression string, grouping and identity values, and the list of actions
 * to run when it is met. Only Expression, Continuous when true, ID and a non-empty ActionTypes
 * list reach XML; the rest, including the runtime flags for acknowledgement, satisfaction and
 * screen blinking, are kept in memory only. Expression, Continuous, Group, ID, ActionTypes and
 * ConditionType raise PropertyChanged when set, while the other setters do not. Clone deep-copies
 * the action list but shares the ColorChange object.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a condition to satisfy.
    /// </summary>
    [Serializable()]
    public class Condition : ICloneable, INotifyPropertyChanged {

        private bool invertColorSet;

        /// <summary>
        /// Gets or sets a value indicating whether the colors should be inverted.
        /// Only for NRM Context
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the colors should be inverted; otherwise, <c>false</c>.
        /// </value>
        public bool InvertColorSet {
            get { return this.invertColorSet; }
            set { this.invertColorSet = value; }
        }

        /// <summary>
        /// Never written; this flag together with ReplacementText, Group, ConditionType,
        /// ColorChange and Blinking holds its default value after an XML round trip.
        /// </summary>
        public bool ShouldSerializeInvertColorSet() {
            return false;
        }

        private string replacementText;
        public string ReplacementText {
            get { return this.replacementText; }
            set { this.replacementText=value; }
        }

        public bool ShouldSerializeReplacementText() {
            return false;
        }

        private string expression;
        /// <summary>
        /// Gets or sets an expression definition of condition. For example '{x} gt 5'.
        /// </summary>
        /// <value>The expression.</value>
        [XmlElement]
        public string Expression {
            get { return this.expression; }
            set { this.expression = value; NotifyPropertyChanged("Expression"); }
        }

        public bool ShouldSerializeExpression() {
            return !string.IsNullOrEmpty(this.expression);
        }

        private bool continuous;
        /// <summary>
        /// Gets or sets a value indicating whether the blinking should be switched off after just one blink.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if blinking is continuous; otherwise, <c>false</c>.
        /// </value>
        [XmlElement]
        public bool Continuous {
            get { return this.continuous; }
            // Raising PropertyChanged lets bound views refresh when the flag is edited.
            set { this.continuous = value; NotifyPropertyChanged("Continuous"); }
        }

        /// <summary>
        /// Returns the flag itself, so false, the default, is left out and only true is written.
        /// </summary>
        public bool ShouldSerializeContinuous() {
            return this.continuous;
        }

        private string group;
        [XmlElement]
        public String Group {
            get { return this.group; }
            set { this.group = value; NotifyPropertyChanged("Group"); }
        }

        public bool ShouldSerializeGroup() {
            return false;
        }

        /// <summary>
        /// ID has no ShouldSerialize method, so XmlSerializer writes it every time, including the
        /// default 0.
        /// </summary>
        private int id;
        [XmlElement]
        public int ID {
            get { return this.id; }
            set { this.id = value; NotifyPropertyChanged("ID"); }
        }

        /// <summary>
        /// NonSerialized affects only binary serialization; for XML it is the false-returning
        /// ShouldSerialize method below that keeps these runtime flags out.
        /// </summary>
        [NonSerialized]
        private bool continueScreenBlinking;
        public bool ContinueScreenBlinking {
            get { return this.continueScreenBlinking; }
            set { this.continueScreenBlinking = value; }
        }

        public bool ShouldSerializeContinueScreenBlinking() {
            return false;
        }

        [NonSerialized]
        private bool isAcknowledged;

        public bool IsAcknowledged {
            get { return this.isAcknowledged; }
            set { this.isAcknowledged = value; }
        }

        public bool ShouldSerializeIsAcknowledged() {
            return false;
        }

        [NonSerialized]
        private bool isSatisfied;

        public bool IsSatisfied {
            get { return this.isSatisfied; }
            set { this.isSatisfied = value; }
        }

        public bool ShouldSerializeIsSatisfied() {
            return false;
        }

        /// <summary>
        /// The action list is created here so ShouldSerializeActionTypes and Clone can read Count
        /// and call Clone without a null check; assigning null to ActionTypes would make both
        /// throw.
        /// </summary>
        public Condition() {
            this.actionTypes = new ActionTypeList();
        }

        /// <summary>
        /// Assigns the field directly, so no PropertyChanged is raised during construction.
        /// </summary>
        public Condition(string expression)
            : this() {
            this.expression = expression;
        }
      
        private ActionTypeList actionTypes;

        /// <summary>
        /// Gets or sets the action types to be called when condition is satisfied.
        /// </summary>
        /// <value>The action types.</value>
        public ActionTypeList ActionTypes {
            get { return this.actionTypes; }
            set { this.actionTypes = value; NotifyPropertyChanged("ActionTypes"); }
        }

        public bool ShouldSerializeActionTypes() {
            // An empty action list is left out of the XML; this relies on the list being non-null.
            return this.actionTypes.Count > 0;
        }

        private string conditionType;
        [XmlElement]
        public string ConditionType {
            get { return this.conditionType; }
            set { this.conditionType = value; NotifyPropertyChanged("ConditionType"); }
        }

        public bool ShouldSerializeConditionType() {
            return false;
        }

        private ColorChange colorChange;
        public ColorChange ColorChange {
            get { return this.colorChange; }
            set { this.colorChange = value; }
        }
        public bool ShouldSerializeColorChange() {
            return false;
        }

        private TYPE_BLINKING blinking;
        public TYPE_BLINKING Blinking
        {
            get { return this.blinking; }
            set { this.blinking = value; }
        }
        public bool ShouldSerializeBlinking() {
            return false;
        }

        /// <summary>
        /// Runtime flags are copied too, so a clone carries over the current acknowledged and
        /// satisfied state. The action list is cloned element by element through
        /// ActionTypeList.Clone, but ColorChange is assigned by reference, so both conditions share
        /// one instance.
        /// </summary>
        public object Clone() {
            Condition condition = new Condition();
            condition.Expression = this.Expression;
            condition.Continuous = this.Continuous;
            condition.Group = this.Group;
            condition.ID = this.ID;
            condition.continueScreenBlinking = this.continueScreenBlinking;
            condition.IsAcknowledged = this.IsAcknowledged;
            condition.IsSatisfied = this.IsSatisfied;            
            condition.ActionTypes = this.ActionTypes.Clone() as ActionTypeList;
            condition.ConditionType = this.ConditionType;
            condition.InvertColorSet = this.InvertColorSet;
            condition.ReplacementText = this.ReplacementText;
            condition.ColorChange = this.ColorChange;
            condition.Blinking = this.Blinking;
            return condition;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; the setters call it after the
        /// field is updated, so handlers read the new value.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName) {
            if(PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
