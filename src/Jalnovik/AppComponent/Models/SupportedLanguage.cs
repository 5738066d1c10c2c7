/*
 * Lists the languages the application supports, and gives each member a human-readable name
 * through the Display attribute for use wherever a language is shown.
 */
using System.ComponentModel.DataAnnotations;

namespace Jalnovik.AppComponent.Models;

/// <summary>
/// Represents the supported UI/content languages.
/// </summary>
public enum SupportedLanguage
{
    /// <summary>
    /// English is the first member, with value zero, so it is what an uninitialized
    /// SupportedLanguage holds.
    /// </summary>
    [Display(Name = "English")]              English,
    [Display(Name = "العربية")]              Arabic,
    [Display(Name = "简体中文")]             ChineseSimplified,
    [Display(Name = "Français")]             French,
    [Display(Name = "Русский")]              Russian,
    [Display(Name = "Español")]              Spanish,
}
