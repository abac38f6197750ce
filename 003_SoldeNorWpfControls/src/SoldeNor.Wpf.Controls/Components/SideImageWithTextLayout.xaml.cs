/*
 * A XAML-backed user control whose code-behind only declares dependency properties and loads its
 * markup in the constructor. The properties cover an image with its width and height, a text
 * label, a notification flag with tooltip text, a second text with its own visibility, and
 * visibilities for a vertical and a horizontal menu. None of them has a change callback, coercion
 * or validation, so values are stored as set, and any reaction to them has to come from the
 * markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SoldeNor.Wpf.Controls.Components;

/// <summary>
/// Interaction logic for SideImageWithTextLayout.xaml
/// </summary>
public partial class SideImageWithTextLayout
{
    /// <summary>
    /// Null by default, so the control starts with no image until one is set or bound.
    /// </summary>
    public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(
        "ImageSource",
        typeof(ImageSource),
        typeof(SideImageWithTextLayout),
        new PropertyMetadata(null));

    /// <summary>
    /// Width and height each default to 48.0. With no validation callback, a negative or NaN value
    /// is stored exactly as given.
    /// </summary>
    public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(
        "ImageWidth",
        typeof(double),
        typeof(SideImageWithTextLayout),
        new PropertyMetadata(48.0));

    public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(
        "ImageHeight",
        typeof(double),
        typeof(SideImageWithTextLayout),
        new PropertyMetadata(48.0));

    /// <summary>
    /// Defaults to an empty string rather than null, so reading Text on a fresh instance gives "".
    /// An explicit null set is still kept.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        "Text",
        typeof(string),
        typeof(SideImageWithTextLayout),
        new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ShowNotificationProperty = DependencyProperty.Register(
        "ShowNotification",
        typeof(bool),
        typeof(SideImageWithTextLayout),
        new PropertyMetadata(false));

    public static readonly DependencyProperty NotificationToolTipTextProperty = DependencyProperty.Register(
        "NotificationToolTipText",
        typeof(string),
        typeof(SideImageWithTextLayout),
        new PropertyMetadata(string.Empty));

    /// <summary>
    /// Nothing in this class ties TextObsolete to ObsoleteTextVisibility. The visibility starts
    /// Collapsed whatever text is set.
    /// </summary>
    public static readonly DependencyProperty TextObsoleteProperty =
        DependencyProperty.Register("TextObsolete", typeof(string), typeof(SideImageWithTextLayout),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ObsoleteTextVisibilityProperty =
        DependencyProperty.Register("ObsoleteTextVisibility", typeof(Visibility), typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Collapsed));

    /// <summary>
    /// The two menu visibilities default opposite ways, vertical Collapsed and horizontal Visible.
    /// They are independent values, so both can be visible or both collapsed at once.
    /// </summary>
    public static readonly DependencyProperty VisibilityVerticalMenuProperty =
        DependencyProperty.Register("VisibilityVerticalMenu", typeof(Visibility), typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Collapsed));

    public static readonly DependencyProperty VisibilityHorizontalMenuProperty =
        DependencyProperty.Register("VisibilityHorizontalMenu", typeof(Visibility), typeof(SideImageWithTextLayout),
            new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// The CLR wrappers only forward to GetValue and SetValue. XAML and bindings set the dependency
    /// property directly, so logic added to a wrapper would be skipped.
    /// </summary>
    public ImageSource ImageSource
    {
        get => GetValue(ImageSourceProperty) as ImageSource;
        set => SetValue(ImageSourceProperty, value);
    }

    public double ImageWidth
    {
        get => (double)GetValue(ImageWidthProperty);
        set => SetValue(ImageWidthProperty, value);
    }

    public double ImageHeight
    {
        get => (double)GetValue(ImageHeightProperty);
        set => SetValue(ImageHeightProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public bool ShowNotification
    {
        get => (bool)GetValue(ShowNotificationProperty);
        set => SetValue(ShowNotificationProperty, value);
    }

    public string NotificationToolTipText
    {
        get => (string)GetValue(NotificationToolTipTextProperty);
        set => SetValue(NotificationToolTipTextProperty, value);
    }

    public string TextObsolete
    {
        get => (string)GetValue(TextObsoleteProperty);
        set => SetValue(TextObsoleteProperty, value);
    }

    public Visibility ObsoleteTextVisibility
    {
        get => (Visibility)GetValue(ObsoleteTextVisibilityProperty);
        set => SetValue(ObsoleteTextVisibilityProperty, value);
    }

    public Visibility VisibilityVerticalMenu
    {
        get => (Visibility)GetValue(VisibilityVerticalMenuProperty);
        set => SetValue(VisibilityVerticalMenuProperty, value);
    }

    public Visibility VisibilityHorizontalMenu
    {
        get => (Visibility)GetValue(VisibilityHorizontalMenuProperty);
        set => SetValue(VisibilityHorizontalMenuProperty, value);
    }

    public SideImageWithTextLayout()
    {
        InitializeComponent();
    }
}
