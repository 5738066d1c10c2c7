using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Jalnovik.Blazor.WebStorages;
using Jalnovik.ComponentModel.Blazor;
using Jalnovik.JalnovikBlazor.Display;

namespace Jalnovik.AppComponent;

/// <summary>
/// Notice with markdown support.
/// </summary>
/// <example>
/// <!-- Example 3: Simple -->
/// <code lang="cshtml">
/// <![CDATA[
/// <AnnouncementText Title="@(Locale["title"])" Content="@(Locale["simpleContent"])" ContentType="Markdown" />
/// ]]>
/// </code>
/// </example>
/// <example>
/// <!-- Example 2: More -->
/// <code lang="cshtml">
/// <![CDATA[
/// <AnnouncementText
///   Title="@(Locale["title"])"
///   Content="@(Locale["markdownContent"])"
///   ContentType="Markdown"
///   DialogMaxWidth="MaxWidth.Small"
///   Image="@(new Uri(Path.Combine(BaseAddress, "image/testnotice.jpg")))"
///   ClassImage=""
///   CloseButtonLabel="@(Locale["close"])"
///   RememberedLabel="@(Locale["dontShow"])"
///   IsDisplayCloseButton="@(true)"
///   IsDisplayRememberedCheckbox="@(true)"
///   FullScreen="@(false)"
///  />
/// ]]>
/// </code>
/// </example>
/// <example>
/// <!-- Example 1: More customized -->
/// <code lang="cshtml">
/// <![CDATA[
/// <AnnouncementText Title="@(Locale["title"])" Content="@(Locale["markdownContent"])" ContentType="Markdown"
///   DefaultCulture="@(CultureInfo.GetCultureInfo("fa"))" />
/// ]]>
/// </code>
/// </example>
[UIThemeParameters]
[CultureParameters]
[DomIdParameters]
public partial class AnnouncementText : ComponentBase, ICultureParameters, IDomIdParameters, IUIThemeParameters
{
    /// <summary>
    /// Gets or sets the dialog service.
    /// </summary>
    [Inject]
    private IDialogService DialogService { get; set; }

    /// <summary>
    /// Gets or sets cookieStorage.
    /// </summary>
    [Inject]
    private ICookieStorage CookieStorage { get; set; }

    /// <summary>
    /// Gets or sets the key of class image.
    /// </summary>
    [Parameter]
    public string ClassImage { get; set; } = "mx-6";

    /// <summary>
    /// Gets or sets the key of title.
    /// </summary>
    [Parameter]
    public string Title { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the key of content.
    /// </summary>
    [Parameter]
    public string Content { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the key of close button.
    /// </summary>
    [Parameter]
    public string CloseButtonLabel { get; set; } = "Close";

    /// <summary>
    /// Gets or sets the key of remembered label.
    /// </summary>
    [Parameter]
    public string RememberedLabel { get; set; } = "Don't show again";

    /// <summary>
    /// Gets or sets the key of image.
    /// </summary>
    [Parameter]
    public Uri Image { get; set; }

    /// <summary>
    /// Caps the dialog width; it goes both into the DialogOptions and straight to the announcement
    /// call.
    /// </summary>
    [Parameter]
    public MaxWidth DialogMaxWidth { get; set; } = MaxWidth.ExtraExtraLarge;

    /// <summary>
    /// Raw by default; AnnouncementMarkdown and AnnouncementApi switch it to Markdown.
    /// </summary>
    [Parameter]
    public ContentType ContentType { get; set; } = ContentType.Raw;

    /// <summary>
    /// Gets or sets whether the header footer fixed.
    /// </summary>
    [Parameter]
    public bool HeaderFooterFixed { get; set; }

    /// <summary>
    /// Gets or sets show no header.
    /// </summary>
    [Parameter]
    public bool NoHeader { get; set; }

    /// <summary>
    /// Gets or sets the cookie name.
    /// </summary>
    [Parameter]
    public string CookieName { get; set; } = "DoNotShowAnnouncement";

    /// <summary>
    /// Gets or sets the default culture.
    /// </summary>
    [Parameter]
    public CultureInfo DefaultCulture { get; set; } = new("en-US");

    /// <summary>
    /// Gets or sets the value that determines to display information in fill screen.
    /// </summary>
    [Parameter]
    public bool FullScreen { get; set; }

    [Parameter]
    public bool IsRemembered { get; set; }

    [Parameter]
    public bool IsDisplayCloseButton { get; set; }

    [Parameter]
    public bool IsDisplayRememberedCheckbox { get; set; }

    /// <summary>
    /// A new GUID per instance unless the caller supplies one, so each dialog gets its own id.
    /// </summary>
    [Parameter]
    public string Id { get; set; } = Guid.NewGuid().ToString();

    [Parameter]
    public bool IsDarkTheme { get; set; } = false;

    /// <inheritdoc />
    protected override async Task OnParametersSetAsync()
    {
        // Reads the dismissal flag that OnRememberChanged writes under CookieName.
        var isDoNotShowAgainValue = await CookieStorage.GetItemAsync<string>(CookieName).ConfigureAwait(false);
        // Only the text "True", in any letter case, suppresses the dialog; a missing cookie, null
        // or any other value shows it. This runs on every parameter set, so the dialog can open
        // again each time parameters change.
        if (!string.Equals(isDoNotShowAgainValue, bool.TrueString, StringComparison.OrdinalIgnoreCase))
        {
            await this.OpenDialog().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Builds the dialog options from the current parameters and shows the announcement; it can
    /// also be called directly to bypass the cookie check.
    /// </summary>
    public async Task OpenDialog()
    {
        // The header is hidden when the title is null or empty, even if NoHeader is false.
        var options = new DialogOptions
        {
            MaxWidth = this.DialogMaxWidth,
            FullWidth = true,
            BackdropClick = true,
            CloseOnEscapeKey = true,
            FullScreen = this.FullScreen,
            CloseButton = this.IsDisplayCloseButton,
            NoHeader = string.IsNullOrEmpty(this.Title) || this.NoHeader,
        };

        // The callback is created with this component as receiver, so the checkbox result comes
        // back to OnRememberChanged.
        await this.DialogService.Announcement(
            this.Id,
            this.Title,
            this.Content,
            this.DialogMaxWidth,
            this.Image,
            this.ContentType,
            this.ClassImage,
            EventCallback.Factory.Create<bool>(this, this.OnRememberChanged),
            this.CloseButtonLabel,
            this.RememberedLabel,
            this.IsDisplayRememberedCheckbox,
            this.HeaderFooterFixed,
            options).ConfigureAwait(false);
    }

    /// <summary>
    /// Checked stores bool.TrueString for one year from local time; unchecked deletes the cookie,
    /// so the dialog shows again on the next check.
    /// </summary>
    private async Task OnRememberChanged(bool rememberChecked)
    {
        // The cookie is marked Secure and SameSite Strict, and names no domain, so the browser keeps
        // it for the site's own host.
        if (rememberChecked)
        {
            // Declare parameter cookie
            var cookie = new CookieOptions
            {
                Secure = true,
                SameSite = "Strict",
                HttpOnly = false,
                ExpiresAt = DateTime.Now.AddYears(1),
            };

            // Saving cookie
            await this.CookieStorage.SetItemAsync(this.CookieName, bool.TrueString, cookie).ConfigureAwait(false);
        }
        else
        {
            // Cleaning cookie with same name
            await this.CookieStorage.RemoveItemAsync(this.CookieName).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Right-to-left layout follows DefaultCulture, for example true for "fa" and false for the
    /// default "en-US".
    /// </summary>
    private bool IsRTL => this.DefaultCulture.TextInfo.IsRightToLeft;

    /// <inheritdoc />
    public void SetDefaultCulture(string culture)
    {
        CultureInfo cultureInfo;

        // GetCultureInfo throws CultureNotFoundException for a name it does not know, and that
        // case falls back to "en-US". A null name throws ArgumentNullException, which is not
        // caught here.
        try
        {
            cultureInfo = CultureInfo.GetCultureInfo(culture);
        }
        catch (CultureNotFoundException)
        {
            cultureInfo = CultureInfo.GetCultureInfo("en-US");
        }

        // Cultures from GetCultureInfo are cached instances, so the value is reassigned only when
        // it actually changes.
        if (!Equals(this.DefaultCulture, cultureInfo))
        {
            this.DefaultCulture = cultureInfo;
        }
    }
}
