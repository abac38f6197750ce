/*
 * Declares a public class with no members, excluded from code coverage measurement.
 */
using System.Diagnostics.CodeAnalysis;

namespace SoldeNor.SmartBrowser.Mui;

[ExcludeFromCodeCoverage]
public class SmartBrowserMuiHack {
}
