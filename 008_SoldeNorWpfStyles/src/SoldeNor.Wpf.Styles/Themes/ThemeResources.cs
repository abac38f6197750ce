/*
 * Each theme class names a XAML file under this assembly's Themes folder; the base turns the name
 * into a relative pack URI and loads the dictionary the first time Resources is read.
 */
using System;
using System.Windows;

namespace SoldeNor.Wpf.Styles;

/// <summary>A theme whose resources are loaded from a XAML file of this assembly</summary>
public abstract class ThemeResourcesFromXaml : IThemeResources
{
    private readonly Uri _source;
    private ResourceDictionary _resources;

    protected ThemeResourcesFromXaml(string fileName)
    {
        _source = new Uri($"/SoldeNor.Wpf.Styles;component/src/SoldeNor.Wpf.Styles/Themes/{fileName}", UriKind.Relative);
    }

    /// <summary>
    /// The ??= operator keeps the first dictionary, so later reads share one instance.
    /// </summary>
    public ResourceDictionary Resources => _resources ??= new ResourceDictionary { Source = _source };
}

public class CommonTheme : ThemeResourcesFromXaml
{
    public CommonTheme() : base("CommonTheme.xaml")
    {
    }
}

public class LightTheme : ThemeResourcesFromXaml
{
    public LightTheme() : base("LightTheme.xaml")
    {
    }
}

public class DarkTheme : ThemeResourcesFromXaml
{
    public DarkTheme() : base("DarkTheme.xaml")
    {
    }
}
