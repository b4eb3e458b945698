/*
 * List of link modifiers whose Clone fills a new list with each element's own Clone, giving copies
 * with their own links, modifiers and movable areas.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a list of modifiers.
    /// </summary>
    [Serializable()]
    public class DataLinkModifiers : List<DataLinkModifier>, ICloneable {
        public object Clone() {
            DataLinkModifiers modifiers = new DataLinkModifiers();
            foreach (DataLinkModifier modifier in this) {
                modifiers.Add(modifier.Clone() as DataLinkModifier);
            }

            return modifiers;
        }
    }

}
