// Stand-in for Blazing.Mvvm's ViewModelBase (Blazing.Mvvm is not served here): an ObservableObject and nothing more.
using CommunityToolkit.Mvvm.ComponentModel;

namespace Blazing.Mvvm.ComponentModel;

/// <summary>
/// Base class of view models.
/// </summary>
public abstract class ViewModelBase : ObservableObject;
