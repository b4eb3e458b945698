using System;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Enumerator of boolean changing types.
    /// </summary>
    [Serializable()]
    public enum TYPE_BOOLEANCHANGE {
        False,
        True,
        /// <summary>
        /// Invert sits alongside the fixed False and True values as a third option.
        /// </summary>
        Invert
    }
}
