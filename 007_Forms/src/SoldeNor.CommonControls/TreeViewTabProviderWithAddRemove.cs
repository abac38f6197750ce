/*
 * Adds two commands to the tab that pass the tab itself to add and remove callbacks, each held
 * weakly so the tab doesn't keep their owners alive.
 */
using System.Windows.Input;
using SoldeNor.Wpf.Extensions.Base;
using SoldeNor.Wpf.Extensions.EventsHandlers.WeakAction;

namespace SoldeNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>A tab that can add another tab like it, or remove itself</summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        /// <summary>
        /// Without predicates, both commands are always enabled.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            // A null callback does nothing and a null predicate enables the command; a predicate
            // whose owner was collected gives false and disables it.
            AddTabCommand = new RelayCommandWithRS(param => addTabAction?.Execute(this), param => canAddTab?.Execute() ?? true);
            RemoveTabCommand = new RelayCommandWithRS(param => removeTabAction?.Execute(this), param => canRemoveTab?.Execute() ?? true);
        }

        /// <summary>
        /// Keeps the commands out of XML serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ICommand AddTabCommand { get; }

        [System.Xml.Serialization.XmlIgnore]
        public ICommand RemoveTabCommand { get; }
    }
}
