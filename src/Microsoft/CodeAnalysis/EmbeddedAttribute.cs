using System;

namespace Microsoft.CodeAnalysis;

/// <summary>
/// Marker attribute with no members; being internal, it is only visible inside this assembly.
/// </summary>
internal sealed partial class EmbeddedAttribute : Attribute;
