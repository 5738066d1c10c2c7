/*
 * Shows AnnouncementDialog through MudBlazor's IDialogService with each of its parameters passed
 * as a plain argument. The arguments are packed into typed dialog parameters, and the title and
 * options go straight to ShowAsync, whose dialog reference is returned to the caller.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Jalnovik.JalnovikBlazor.Display;

/// <summary>
/// Announcement dialogs on the <see cref="IDialogService"/>.
/// </summary>
public static class DialogServiceExtensions
{
    /// <summary>
    /// Shows the announcement dialog with the given title and options.
    /// </summary>
    public static Task<IDialogReference> Announcement(
        this IDialogService dialogService,
        string id,
        string title,
        string content,
        MaxWidth maxWidth,
        Uri image,
        ContentType contentType,
        string classImage,
        EventCallback<bool> onRememberChanged,
        string closeButtonLabel,
        string rememberedLabel,
        bool isDisplayRememberedCheckbox,
        bool headerFooterFixed,
        DialogOptions options)
    {
        // The lambda keys bind each value to the AnnouncementDialog property they name, so
        // renaming a property breaks the build here instead of silently dropping a value. The
        // title is not among them, because AnnouncementDialog has no Title parameter; the dialog
        // frame shows it.
        var parameters = new DialogParameters<AnnouncementDialog>
        {
            { x => x.Id, id },
            { x => x.Content, content },
            { x => x.MaxWidth, maxWidth },
            { x => x.Image, image },
            { x => x.ContentType, contentType },
            { x => x.ClassImage, classImage },
            { x => x.OnRememberChanged, onRememberChanged },
            { x => x.CloseButtonLabel, closeButtonLabel },
            { x => x.RememberedLabel, rememberedLabel },
            { x => x.IsDisplayRememberedCheckbox, isDisplayRememberedCheckbox },
            { x => x.HeaderFooterFixed, headerFooterFixed },
        };

        // The caller receives the reference and can await it to learn when and how the dialog
        // closed.
        return dialogService.ShowAsync<AnnouncementDialog>(title, parameters, options);
    }
}
