using Blazing.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Jalnovik.AppComponent;

/// <summary>
/// Base ViewModel for data lists with selection and editing state.
/// </summary>
/// <typeparam name="T">The type of items in the list</typeparam>
/// <example>
/// <!-- Example: creating a product list view model -->
/// <code lang="csharp">
/// <![CDATA[
/// using Blazing.Mvvm.ComponentModel;
/// using System.Collections.Generic;
/// using System.Threading.Tasks;
///
/// public class Product
/// {
///     public string Name { get; set; }
/// }
///
/// public class ProductListViewModel : ListViewModelBase<Product>
/// {
///     public override async Task LoadDataAsync(CancellationToken cancellationToken = default)
///     {
///         // Load Items, set SelectedItem etc.
///         await Task.CompletedTask.ConfigureAwait(false);
///     }
///
///     public override void StartAdd()
///     {
///         EditingItem = new Product();
///     }
///
///     public override void StartEdit(Product item)
///     {
///         EditingItem = item;
///     }
///
///     public override void Remove(Product item)
///     {
///         Items.Remove(item);
///     }
///
///     public override void Save()
///     {
///         // Save logic
///     }
/// }
/// ]]>
/// </code>
/// </example>
public abstract partial class ListViewModelBase<T> : ViewModelBase
{
    /// <summary>
    /// Gets or sets the Collection of items loaded from the data source.
    /// </summary>
    [ObservableProperty]
    private List<T> items = [];

    /// <summary>
    /// Gets or sets the Currently selected item in the list.
    /// </summary>
    [ObservableProperty]
    private T? selectedItem;

    /// <summary>
    /// Gets or sets the Item being added or edited in the form.
    /// </summary>
    [ObservableProperty]
    private T? editingItem = default;

    /// <summary>
    /// Loads all required data asynchronously (e.g., from API, database).
    /// Call this in OnInitializedAsync() in your Blazor component.
    /// </summary>
    /// <returns>A task representing the asynchronous operation.</returns>
    public abstract Task LoadDataAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Starts adding a new item by preparing the editing state.
    /// Creates a new instance of T as the editing item.
    /// </summary>
    [RelayCommand]
    public abstract void StartAdd();

    /// <summary>
    /// Starts editing an existing item by passing it to the editing state.
    /// </summary>
    /// <param name="item">The item to be edited</param>
    [RelayCommand]
    public abstract void StartEdit(T item);

    /// <summary>
    /// Saves the changes made to the currently edited item.
    /// Typically adds new items or updates existing ones in the collection.
    /// Must be implemented by derived classes.
    /// </summary>
    [RelayCommand]
    public abstract void Save();

    /// <summary>
    /// Removes the specified item from the Items collection.
    /// </summary>
    /// <param name="item">The item to be removed</param>
    [RelayCommand]
    public abstract void Remove(T item);
}
