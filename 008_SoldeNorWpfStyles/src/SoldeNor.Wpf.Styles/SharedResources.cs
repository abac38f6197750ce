using SoldeNor.Wpf.Styles;

namespace SoldeNor.Wpf;

public static class SharedResources
{
    private static readonly AvailableThemeResources _themes = new AvailableThemeResources();

    /// <summary>The resource from the common theme, else from the Light theme</summary>
    public static object GetResource(string key)
    {
        var common = _themes.CommonResources.Resources;
        return common.Contains(key) ? common[key] : _themes.ThemesResources[ThemeType.Light].Resources[key];
    }
}
