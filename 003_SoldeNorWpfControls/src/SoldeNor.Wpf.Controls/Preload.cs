namespace SoldeNor.Wpf.Controls;

/// <summary>Created to make this assembly load</summary>
public class Preload
{
}
