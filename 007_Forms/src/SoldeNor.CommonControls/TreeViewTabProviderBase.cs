/*
 * Holds what a tree view tab shows: a key, names, two image paths, a visibility flag and an
 * attached data object. Only the two image paths raise PropertyChanged, so bindings follow changes
 * to them but not to the other properties.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SoldeNor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>A tab of the configuration tree window, with its inner and outer images</summary>
    public class TreeViewTabProviderBase : INotifyPropertyChanged
    {
        private string _tabInnerImage;
        private string _tabOutterImage;

        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string TabInnerImage
        {
            get { return _tabInnerImage; }
            set { _tabInnerImage = value; OnPropertyChanged(); }
        }

        public string TabOutterImage
        {
            get { return _tabOutterImage; }
            set { _tabOutterImage = value; OnPropertyChanged(); }
        }

        public bool TabOutterImageVisible { get; set; } = true;

        public string GroupBoxDisplayName { get; set; }

        public object Data { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters pass no argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
