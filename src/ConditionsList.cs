/*
 * List of conditions whose Clone returns a new list holding each condition's own Clone, so the
 * copies, and the action lists inside them, are independent of the originals.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a list of conditions.
    /// </summary>
    [Serializable()]
    public class ConditionsList : List<Condition>, ICloneable {

        public object Clone() {
            ConditionsList conditions = new ConditionsList();
            foreach(Condition condition in this) {
                conditions.Add(condition.Clone() as Condition);
            }

            return conditions;
        }
    }
}
