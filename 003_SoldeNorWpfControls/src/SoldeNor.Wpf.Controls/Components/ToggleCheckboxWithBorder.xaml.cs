/*
 * A XAML-backed bordered check box whose code-behind holds a Text string, empty by default, and an
 * IsChecked flag, false by default, then loads its markup in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace SoldeNor.Wpf.Controls.Components;

/// <summary>
/// Interaction logic for ToggleCheckboxWithBorder.xaml
/// </summary>
public partial class ToggleCheckboxWithBorder
{
    #region Свойство Text

    /// <summary>
    /// Текст подсказки
    /// </summary>
    public string Text
    {
        get => (string) GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// Текст подсказки
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(ToggleCheckboxWithBorder),
                                    new PropertyMetadata(string.Empty));

    #endregion

    #region Свойство IsChecked

    /// <summary>
    /// Значение признака состояния чекбокса
    /// </summary>
    public bool IsChecked
    {
        // The metadata adds only AffectsRender, not BindsTwoWayByDefault, so a binding on
        // IsChecked is one-way unless it sets Mode=TwoWay. Each change invalidates rendering.
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    /// <summary>
    /// Значение признака состояния чекбокса
    /// </summary>
    public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToggleCheckboxWithBorder),
                                    new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));

    #endregion

    public ToggleCheckboxWithBorder()
    {
        InitializeComponent();
    }
}
