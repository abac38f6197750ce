namespace SoldeNor.Wpf.Common
{
    /// <summary>Created to make this assembly load</summary>
    public class Preload
    {
    }
}
