/*
 * List of property links whose Clone calls each element's virtual Clone, so every subclass, such
 * as a group or advanced link, is copied as its own type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a list of DataLink.
    /// </summary>
    [Serializable()]
    public class DataLinkList : List<DataLink>, ICloneable {
        public object Clone() {
            DataLinkList dataLinks = new DataLinkList();
            foreach(ICloneable dataLink in this) {
                dataLinks.Add(dataLink.Clone() as DataLink);
            }

            return dataLinks;
        }
    }
}
