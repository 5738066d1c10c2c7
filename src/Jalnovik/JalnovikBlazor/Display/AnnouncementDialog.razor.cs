using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Jalnovik.JalnovikBlazor.Display;

/// <summary>
/// The announcement shown by <see cref="DialogServiceExtensions.Announcement"/>.
/// </summary>
public partial class AnnouncementDialog : ComponentBase
{
    /// <summary>
    /// Whether the remembered checkbox is checked.
    /// </summary>
    private bool remembered;

    /// <summary>
    /// Gets or sets the dialog that shows this content.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    /// <summary>
    /// Gets or sets the element id of the dialog.
    /// </summary>
    [Parameter]
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the content.
    /// </summary>
    [Parameter]
    public string Content { get; set; }

    /// <summary>
    /// Gets or sets the maximum width of the body.
    /// </summary>
    [Parameter]
    public MaxWidth MaxWidth { get; set; }

    /// <summary>
    /// Gets or sets the image shown above the content.
    /// </summary>
    [Parameter]
    public Uri Image { get; set; }

    /// <summary>
    /// Gets or sets how the content is rendered.
    /// </summary>
    [Parameter]
    public ContentType ContentType { get; set; }

    /// <summary>
    /// Gets or sets the class of the image.
    /// </summary>
    [Parameter]
    public string ClassImage { get; set; }

    /// <summary>
    /// Gets or sets the callback that takes each change of the remembered checkbox.
    /// </summary>
    [Parameter]
    public EventCallback<bool> OnRememberChanged { get; set; }

    /// <summary>
    /// Gets or sets the label of the close button.
    /// </summary>
    [Parameter]
    public string CloseButtonLabel { get; set; }

    /// <summary>
    /// Gets or sets the label of the remembered checkbox.
    /// </summary>
    [Parameter]
    public string RememberedLabel { get; set; }

    /// <summary>
    /// Gets or sets whether the remembered checkbox is shown.
    /// </summary>
    [Parameter]
    public bool IsDisplayRememberedCheckbox { get; set; }

    /// <summary>
    /// Gets or sets whether the body scrolls between a fixed title and actions.
    /// </summary>
    [Parameter]
    public bool HeaderFooterFixed { get; set; }

    /// <summary>
    /// Keeps the checked state and hands it to <see cref="OnRememberChanged"/>.
    /// </summary>
    private Task OnRememberedChanged(bool value)
    {
        this.remembered = value;
        return this.OnRememberChanged.InvokeAsync(value);
    }
}
