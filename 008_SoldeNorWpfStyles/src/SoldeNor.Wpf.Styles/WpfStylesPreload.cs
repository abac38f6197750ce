namespace SoldeNor.Wpf.Styles;

/// <summary>Created to make this assembly load</summary>
public class WpfStylesPreload
{
}
