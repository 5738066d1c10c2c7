namespace Jalnovik.JalnovikBlazor.Display;

/// <summary>
/// How announcement content is rendered.
/// </summary>
public enum ContentType
{
    /// <summary>
    /// Plain text.
    /// </summary>
    Raw,

    /// <summary>
    /// Markdown rendered as HTML.
    /// </summary>
    Markdown,
}
