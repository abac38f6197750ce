/*
 * A tree node whose name, image and visibility raise PropertyChanged for bindings, plus a tag and
 * a collection of the tabs it holds. Replacing the tag or the collection is not announced; the
 * collection reports its own adds and removals.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SoldeNor.Wpf.Extensions.ObservableCollections;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>A node of the configuration tree and the tabs it holds</summary>
    public class NameIRuleParameterProviderExtended : INotifyPropertyChanged
    {
        private string _name;
        private string _imageResourceName;
        /// <summary>
        /// Visible until set otherwise.
        /// </summary>
        private bool _isVisible = true;

        public string TAG { get; set; }

        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(); }
        }

        public string ImageResourceName
        {
            get { return _imageResourceName; }
            set { _imageResourceName = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Not created here: it stays null until a caller assigns one.
        /// </summary>
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
