/*
 * An ObservableCollection subclass that adds no members.
 */
using System.Collections.ObjectModel;

namespace SoldeNor.Wpf.Extensions.ObservableCollections
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
