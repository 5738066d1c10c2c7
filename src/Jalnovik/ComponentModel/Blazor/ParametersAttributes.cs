namespace Jalnovik.ComponentModel.Blazor;

/// <summary>
/// Marks a component that takes the <see cref="IUIThemeParameters"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class UIThemeParametersAttribute : Attribute;

/// <summary>
/// Marks a component that takes the <see cref="ICultureParameters"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class CultureParametersAttribute : Attribute;

/// <summary>
/// Marks a component that takes the <see cref="IDomIdParameters"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class DomIdParametersAttribute : Attribute;
