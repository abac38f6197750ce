namespace SoldeNor.Wpf.Extensions
{
    /// <summary>Created to make this assembly load</summary>
    public class WpfStylesPreload
    {
    }
}
