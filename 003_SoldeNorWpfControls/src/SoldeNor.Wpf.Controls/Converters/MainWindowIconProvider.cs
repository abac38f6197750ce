/*
 * A markup extension that also acts as a value converter, supplying a window icon image from this
 * library's embedded resources. In XAML, ProvideValue hands out one shared instance that is
 * created on first use. Convert returns the default icon image and, when the value is a Window,
 * also assigns it to that window's Icon. GetIcon is a separate static path that loads the default
 * icon and returns it as a System.Drawing.Icon.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using SoldeNor.Utilities;
using Application = System.Windows.Application;

namespace SoldeNor.Wpf.Controls.Converters;

public class MainWindowIconProvider : MarkupExtension, IValueConverter
{
    #region Private Fields

    private static MainWindowIconProvider _converter;

    private BitmapImage _default;
    private BitmapImage _modelingAndDesign; 
    private BitmapImage _draftingAndDocumentation;
    private BitmapImage _designDataAndExchange;
    private BitmapImage _platforms;

    #endregion

    #region Constructor

    public MainWindowIconProvider()
    {
        _default = new BitmapImage(new Uri("pack://application:,,,/SoldeNor.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
        _modelingAndDesign = new BitmapImage(new Uri("pack://application:,,,/SoldeNor.Wpf.Controls;component/Resources/3d_modeling_icon16.ico", UriKind.RelativeOrAbsolute));
        _draftingAndDocumentation = new BitmapImage(new Uri("pack://application:,,,/SoldeNor.Wpf.Controls;component/Resources/2d_drafting_icon16.ico", UriKind.RelativeOrAbsolute));
        _designDataAndExchange = new BitmapImage(new Uri("pack://application:,,,/SoldeNor.Wpf.Controls;component/Resources/data_managament_icon16.ico", UriKind.RelativeOrAbsolute));
        _platforms = new BitmapImage(new Uri("pack://application:,,,/SoldeNor.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));
    }
    #endregion

    #region IValueConverter

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        // The static field is filled on first use and returned for every later use in markup. The
        // instance this method runs on is not itself returned.
        return _converter ?? (_converter = new MainWindowIconProvider());
    }

    public object Convert(
        object value = null,
        Type targetType = null,
        object parameter = null,
        CultureInfo culture = null)
    {
        try
        {
            var imageSource = _default;

            // Only a Window gets its Icon set as a side effect. Any other value, null included,
            // just receives the image as the result.
            if (value is Window win)
            {
                win.Icon = imageSource;
            }

            return imageSource;
        }
        catch (Exception)
        {
        }
        
        // Reached only when the block above throws, for example while assigning the icon. The
        // input value is then passed through unchanged.
        return value;
    }

    public object ConvertBack(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    #endregion

    /// <summary>
    /// Builds a new BitmapImage on each call rather than reusing the instance fields, then converts
    /// it with the ToIcon16 extension.
    /// </summary>
    public static System.Drawing.Icon GetIcon()
    {
        var imageSource = new BitmapImage(new Uri("pack://application:,,,/SoldeNor.Wpf.Controls;component/Resources/default_icon16.ico", UriKind.RelativeOrAbsolute));

        return imageSource.ToIcon16();
    }
}

public enum ProductBrand
{
    None,
    ModelingAndDesign,
    DraftingAndDocumentation,
    DesignDataAndExchange,
    Platforms
}
