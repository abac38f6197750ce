/*
 * A markup extension that turns a key into a localized string once, when the XAML is loaded, with
 * an optional fallback, suffix and upper-casing. It returns a plain string, not a binding.
 */
using System;
using System.Windows.Markup;
using Ac.Mui;

namespace SoldeNor.Wpf.Controls.Converters;

/// <summary>Translate xaml controls contents</summary>

public class TranslateExtension : MarkupExtension
{
    private string _key;
    private string _defaultValue;

    [ConstructorArgument("key")]
    public string Key
    {
        get { return _key; }
        set { _key = value; }
    }

    [ConstructorArgument("defaultValue")]
    public string DefaultValue
    {
        get { return _defaultValue; }
        set { _defaultValue = value; }
    }

    private string _postfix = "";

    [ConstructorArgument("postfix")]
    public string Postfix
    {
        get { return _postfix; }
        set { _postfix = value; }
    }

    /// <summary>
    /// Переводим в верхний регистр
    /// </summary>
    public bool ToUpper { get; set; }

    public TranslateExtension()
    {
    }

    public TranslateExtension(string key, string defaultValue)
    {
        _key = key;
        _defaultValue = defaultValue;
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // A non-null DefaultValue selects the two-argument lookup, and Postfix, empty by default,
        // is appended in both cases. For example, a lookup giving "Name" with Postfix ":" yields
        // "Name:".
        var result = _defaultValue != null ? Localization.GetString(_key, _defaultValue) + _postfix : Localization.GetString(_key) + _postfix;

        if (ToUpper)
        {
            // string.ToUpper() follows the current culture's casing rules. It runs after the
            // postfix is appended, so the postfix is upper-cased too.
            result = result.ToUpper();
        }

        return result;
    }
}
