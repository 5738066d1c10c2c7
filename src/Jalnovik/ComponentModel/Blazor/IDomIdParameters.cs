namespace Jalnovik.ComponentModel.Blazor;

/// <summary>
/// DOM id parameter of a component.
/// </summary>
public interface IDomIdParameters
{
    /// <summary>
    /// Gets or sets the element id.
    /// </summary>
    string Id { get; set; }
}
