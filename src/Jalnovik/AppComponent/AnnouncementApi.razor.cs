using Microsoft.AspNetCore.Components;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Jalnovik.JalnovikBlazor.Display;

namespace Jalnovik.AppComponent;

/// <example>
/// <!-- Example 1 -->
/// <code lang="cshtml">
/// <![CDATA[
/// <AnnouncementApi RequestUri="@(new Uri($"{BaseAddress}data/news.json"))" ApiKey="" />
/// ]]>
/// </code>
/// </example>
public partial class AnnouncementApi : AnnouncementText
{
    /// <summary>
    /// Holds the last fetched payload; the display parameters below are copied out of it once, on
    /// initialization.
    /// </summary>
    private Models.Announcement announcement;

    /// <summary>
    /// Gets or sets the <see cref="Http"/> instance.
    /// </summary>
    [Inject]
    private HttpClient Http { get; set; }

    /// <summary>
    /// The URI to get the announcement from
    /// </summary>
    [Parameter, EditorRequired]
    public Uri RequestUri { get; set; }

    /// <summary>
    /// AP_API_KEY. Otherwise you will get a 403.
    /// </summary>
    [Parameter, EditorRequired]
    public Uri ApiKey { get; set; }

    /// <inheritdoc />
    protected override async Task OnInitializedAsync()
    {
        // Sets no-cache on the injected client's default headers, so later requests through the
        // same client carry the header too.
        this.Http.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
        {
            NoCache = true
        };

        // Reads the JSON from RequestUri; every field mapped below comes from this one response.
        this.announcement = await this.Http.GetFromJsonAsync<Models.Announcement>(this.RequestUri).ConfigureAwait(false);

        this.Title = announcement.Title;
        this.Content = announcement.ContentMarkdown;
        this.FullScreen = announcement.AnnouncementExperience.FullScreen;
        this.IsDisplayCloseButton = announcement.AnnouncementExperience.CloseButton;
        this.CloseButtonLabel = announcement.AnnouncementExperience.CloseButtonLabel;
        this.IsDisplayRememberedCheckbox = announcement.AnnouncementExperience.RememberedCheckbox;
        this.RememberedLabel = announcement.AnnouncementExperience.RememberedCheckboxLabel;

        // Image is optional in the payload; null or empty leaves the Image parameter unchanged,
        // and a non-empty value must be an absolute URI or the Uri constructor throws.
        if (!string.IsNullOrEmpty(announcement.Image))
        {
            this.Image = new Uri(announcement.Image);
        }

        // Payload content is always treated as markdown, whatever ContentType was passed in.
        this.ContentType = ContentType.Markdown;
    }

}
