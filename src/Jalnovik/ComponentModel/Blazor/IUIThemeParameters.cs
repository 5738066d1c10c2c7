namespace Jalnovik.ComponentModel.Blazor;

/// <summary>
/// UI theme parameter of a component.
/// </summary>
public interface IUIThemeParameters
{
    /// <summary>
    /// Gets or sets whether the dark theme is used.
    /// </summary>
    bool IsDarkTheme { get; set; }
}
