using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SoldeNor.SmartBrowser.Mui;

[ExcludeFromCodeCoverage]
public static class SmartBrowserMui {

    /// <summary>
    /// Obtains the localized text corresponding to the given code.
    /// </summary>
    /// <param name="mlCode">The code to search for.</param>
    /// <param name="defaultValue">The value to return if no text is found.</param>
    /// <returns>
    /// The localized text if found; otherwise the default value.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(
        string mlCode,
        string defaultValue = "") {

        // Assembly.GetExecutingAssembly reports whichever assembly the running code sits in.
        // NoInlining keeps that this assembly, so codes are looked up against it rather than the
        // caller's. An unfound code returns defaultValue, empty by default.
        var value = Ac.Mui.Localization.GetString(
             Assembly.GetExecutingAssembly(),
            mlCode,
            defaultValue: defaultValue);
        return value;
    }

    public static void SetControlsText(System.Windows.Forms.Control container) {
        Ac.Mui.Localization.SetControlsText(container);
    }


}
