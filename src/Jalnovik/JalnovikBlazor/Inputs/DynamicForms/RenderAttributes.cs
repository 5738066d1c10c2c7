namespace Jalnovik.JalnovikBlazor.Inputs.DynamicForms;

/// <summary>
/// Marks a class rendered as a form object.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class RenderObjectAttribute : Attribute;

/// <summary>
/// Marks a form that renders a validation summary.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class RenderValidationSummaryAttribute : Attribute;

/// <summary>
/// Marks a form that renders a data annotations validator.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class RenderDataAnnotationsValidatorAttribute : Attribute;

/// <summary>
/// Marks a property rendered as a switch.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class RenderSRichSwitchAttribute : Attribute;

/// <summary>
/// Marks a property rendered as a text field.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class RenderSRichTextFieldAttribute : Attribute;
