using System.Collections;

namespace SoldeNor.Wpf.Controls.CustomControls.TextBoxes;

/// <summary>
/// Интерфейс для предоставления данных для выпадающих подсказок
/// </summary>
public interface ISuggestionProvider
{
    /// <summary>
    /// Получить данные для подсказок на основе введенного текста
    /// </summary>
    /// <param name="filter">Введенный пользователем текст</param>
    /// <returns>Коллекция данных для отображения в подсказках</returns>
    IEnumerable GetSuggestions(string filter);
}

/// <summary>Устройство размещения иконок в текстбоксе</summary>
public enum IconPlacement
{
    /// <summary>Слева от текста</summary>
    Left,
    /// <summary>Справа от текста</summary>
    Right
}
