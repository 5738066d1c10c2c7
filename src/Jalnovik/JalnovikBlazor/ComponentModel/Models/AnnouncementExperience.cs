using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Jalnovik.AppComponent.Resources;
using Jalnovik.JalnovikBlazor.Inputs.DynamicForms;

namespace Jalnovik.JalnovikBlazor.ComponentModel.Models
{
    /// <summary>
    /// Represents an announcement experience with various display settings.
    /// </summary>
    [RenderObject]
    [RenderValidationSummary]
    [RenderDataAnnotationsValidator]
    public record AnnouncementExperience
    {
        /// <summary>
        /// Gets or sets a value indicating whether to fill the screen.
        /// </summary>
        [Display(
            ResourceType = typeof(AnnouncementResource),
            Name = "FullScreen_Name",
            Prompt = "FullScreen_Prompt")]
        [RenderSRichSwitch]
        public bool FullScreen { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to close button.
        /// </summary>
        [Display(
            ResourceType = typeof(AnnouncementResource),
            Name = "Close_Button_Name",
            Prompt = "Close_Button_Prompt")]
        [RenderSRichSwitch]
        public bool CloseButton { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to close button label.
        /// </summary>
        [Display(
            ResourceType = typeof(AnnouncementResource),
            Name = "Close_Button_Label_Name",
            Prompt = "Close_Button_Label_Prompt")]
        [RenderSRichTextField]
        public string CloseButtonLabel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to remembered checkbox.
        /// </summary>
        [Display(
            ResourceType = typeof(AnnouncementResource),
            Name = "Remembered_Checkbox_Name",
            Prompt = "Remembered_Checkbox_Prompt")]
        [RenderSRichSwitch]
        public bool RememberedCheckbox { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to remembered checkbox label.
        /// </summary>
        [Display(
            ResourceType = typeof(AnnouncementResource),
            Name = "Remembered_Checkbox_Label_Name",
            Prompt = "Remembered_Checkbox_Label_Prompt")]
        [RenderSRichTextField]
        public string RememberedCheckboxLabel { get; set; }
    }
}
