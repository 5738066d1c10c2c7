using Jalnovik.JalnovikBlazor.ComponentModel.Models;

namespace Jalnovik.AppComponent.Models;

/// <summary>
/// Announcement payload read from an API.
/// </summary>
public record Announcement
{
    /// <summary>
    /// Gets or sets the title.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// Gets or sets the content in markdown.
    /// </summary>
    public string ContentMarkdown { get; set; }

    /// <summary>
    /// Gets or sets the absolute URI of the image.
    /// </summary>
    public string Image { get; set; }

    /// <summary>
    /// Gets or sets the display settings.
    /// </summary>
    public AnnouncementExperience AnnouncementExperience { get; set; }
}
