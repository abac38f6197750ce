/*
 * A pass-through converter usable directly as a markup extension. Convert returns the value
 * unchanged, and ProvideValue returns the extension instance itself, so each XAML use gets its own
 * object.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using Ac.Mui;

namespace SoldeNor.Wpf.Controls.Converters;

public class TooltipConverter : MarkupExtension, IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
