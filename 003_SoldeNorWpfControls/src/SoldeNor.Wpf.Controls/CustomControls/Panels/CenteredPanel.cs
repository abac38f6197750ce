namespace SoldeNor.Wpf.Controls.CustomControls.Panels;

/// <summary>
/// Controls where free space goes: at the ends, between items, or both.
/// </summary>
public enum SpacingMode
{
    None,           // Нет спейсинга - элементы вплотную
    Uniform,        // Спейсинг между И по бокам единообразно
    BetweenItemsOnly, // Спейсинг только между элементами
    StartAndEndOnly // Спейсинг только по бокам, между - минимум
}

/// <summary>
/// The axis items are stacked and scrolled along.
/// </summary>
public enum ScrollDirection
{
    Vertical,    // Скролл по вертикали (элементы вертикально)
    Horizontal   // Скролл по горизонтали (элементы горизонтально)
}
