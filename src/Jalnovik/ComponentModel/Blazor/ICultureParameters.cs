using System.Globalization;

namespace Jalnovik.ComponentModel.Blazor;

/// <summary>
/// Culture parameters of a component.
/// </summary>
public interface ICultureParameters
{
    /// <summary>
    /// Gets or sets the default culture.
    /// </summary>
    CultureInfo DefaultCulture { get; set; }

    /// <summary>
    /// Sets the default culture from its name.
    /// </summary>
    void SetDefaultCulture(string culture);
}
