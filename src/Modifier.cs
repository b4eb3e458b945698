/*
 * Groups a list of conditions with an execution mode that says whether they run every time or only
 * the first time, plus a runtime IsExecuted flag. The mode is written to XML only when it is
 * ExecuteFirstTimeOnly, the conditions only when the list is non-empty, and IsExecuted never.
 * Clone copies the mode and deep-copies the conditions, leaving IsExecuted false on the copy.
 */
using System;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents an execution mode type.
    /// </summary>
    [Serializable()]
    public enum TYPE_EXECUTIONMODE {
        AlwaysExecute,
        ExecuteFirstTimeOnly
    };

    /// <summary>
    /// Represents a calculation group of actions.
    /// </summary>
    [Serializable()]
    public class Modifier : ICloneable {

        public Modifier() {
            this.conditions = new ConditionsList();
            this.executionMode = TYPE_EXECUTIONMODE.AlwaysExecute;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the condition list exists before the
        /// mode is overwritten.
        /// </summary>
        public Modifier(TYPE_EXECUTIONMODE mode)
            : this() {
            this.executionMode = mode;
        }

        private TYPE_EXECUTIONMODE executionMode;
        /// <summary>
        /// Gets or sets the execution mode.
        /// </summary>
        /// <value>The execution mode.</value>
        [XmlElement]
        public TYPE_EXECUTIONMODE ExecutionMode {
            get { return this.executionMode; }
            set { this.executionMode = value; }
        }

        public bool ShouldSerializeExecutionMode() {
            return this.executionMode != TYPE_EXECUTIONMODE.AlwaysExecute;
        }

        private ConditionsList conditions;
        [XmlArray]
        public ConditionsList Conditions {
            get { return this.conditions; }
            set { this.conditions = value; }
        }

        public bool ShouldSerializeConditions() {
            return this.conditions.Count > 0;
        }

        /// <summary>
        /// Runtime state only; it is neither serialized nor cloned, so it resets to false after
        /// loading or copying.
        /// </summary>
        private bool isExecuted;
        public bool IsExecuted {
            get { return this.isExecuted; }
            set { this.isExecuted = value; }
        }

        public bool ShouldSerializeIsExecuted() {
            return false;
        }

        public object Clone() {
            Modifier mod = new Modifier(this.ExecutionMode);
            mod.Conditions = this.Conditions.Clone() as ConditionsList;
            return mod;
        }
    }
}
