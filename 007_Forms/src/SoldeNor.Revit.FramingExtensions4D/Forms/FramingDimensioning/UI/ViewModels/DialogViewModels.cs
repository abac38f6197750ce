using System.Collections.ObjectModel;
using SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Has no members and isn't a ViewModelBaseForDetails, so it has no Close event for a view to
    /// listen to.
    /// </summary>
    public class AsyncMainViewModel
    {
    }

    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        private bool _isLoaded;

        /// <summary>Set once the dialog is shown; the dialog's content is enabled by it</summary>
        public bool IsLoaded
        {
            get { return _isLoaded; }
            // Only Load sets it, and always to true.
            private set { _isLoaded = value; OnPropertyChanged(); }
        }

        /// <summary>The measure details in the order the user puts them in; whoever opens the dialog fills it</summary>
        public ObservableCollection<object> OrderedMeasureDetails { get; } = new ObservableCollection<object>();

        /// <summary>
        /// The view calls this once, from its first Loaded event.
        /// </summary>
        public void Load()
        {
            IsLoaded = true;
        }
    }
}
