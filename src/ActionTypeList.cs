/*
 * Observable collection of actions whose Clone builds a new list and fills it with each element's
 * own Clone, so a copied condition gets its own action objects rather than sharing them.
 */
using System;
using System.Collections.ObjectModel;

namespace Welbetor.IA.iPCS.Platform.View.Graphic.DataLink.DataModel {
    /// <summary>
    /// Represents a list of <see cref="ActionType"/> objects.
    /// </summary>
    [Serializable()]
    public class ActionTypeList : ObservableCollection<ActionType>, ICloneable {
        public object Clone() {
            ActionTypeList actionTypes = new ActionTypeList();
            foreach(ICloneable action in this) {
                actionTypes.Add(action.Clone() as ActionType);
            }

            return actionTypes;
        }
    }
}
