/*
 * Shows an announcement dialog like its base, but always renders the content as Markdown.
 */
using Jalnovik.AppComponent;
using Jalnovik.JalnovikBlazor.Display;

namespace Jalnovik.AppComponent;

public partial class AnnouncementMarkdown : AnnouncementText
{
    /// <inheritdoc />
    protected override void OnInitialized()
    {
        // Runs before the base opens the dialog, overriding any ContentType passed in.
        this.ContentType = ContentType.Markdown;
    }
}
