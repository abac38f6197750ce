/*
 * A theme hands out its resources as one ResourceDictionary.
 */
using System.Windows;

namespace SoldeNor.Wpf.Styles;

public interface IThemeResources
{
    ResourceDictionary Resources { get; }
}
