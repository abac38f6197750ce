/*
 * Base for rule-parameter tabs: plain settable properties for the provider interface, of which
 * only DisplayName tells bindings when it changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using SoldeNor.Revit.FramingExtensions4D.Classes.Mark;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>A tab of rule parameters, named by its stud type</summary>
    public class RuleParameterExtendedProviderBase : IRuleParameterExtendedProvider, INotifyPropertyChanged
    {
        private string _displayName;

        public string TAG { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// Defaults to INVALID, the enum's first member, until set.
        /// </summary>
        public StudType StudsType { get; set; }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
