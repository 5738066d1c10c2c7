/*
 * Drives ListViewModelBase<T> through a small string-list subclass, checking that each command
 * reaches its override and that property changes raise PropertyChanged in order.
 */
using Jalnovik.AppComponent;
using Xunit;

namespace Jalnovik.Tests;

public class ListViewModelBaseTests
{
    [Fact]
    public void CommandsReachTheOverridesAndPropertiesRaisePropertyChanged()
    {
        var viewModel = new NameListViewModel();
        var changed = new List<string>();
        viewModel.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        viewModel.StartAddCommand.Execute(null);
        viewModel.StartEditCommand.Execute("Ada");
        viewModel.SaveCommand.Execute(null);
        viewModel.SelectedItem = "Ada";
        viewModel.RemoveCommand.Execute("Ada");

        // StartAdd and StartEdit set EditingItem to "" then "Ada", Save appends "Ada" to Items,
        // and Remove replaces Items with a list that drops it, leaving it empty.
        Assert.Equal(["EditingItem", "EditingItem", "Items", "SelectedItem", "Items"], changed);
        Assert.Empty(viewModel.Items);
    }

    /// <summary>
    /// A list page's view model, as the base class's example writes one.
    /// </summary>
    private sealed class NameListViewModel : ListViewModelBase<string>
    {
        public override Task LoadDataAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

        public override void StartAdd() => this.EditingItem = string.Empty;

        public override void StartEdit(string item) => this.EditingItem = item;

        /// <summary>
        /// Assigning a new list, rather than adding in place, routes the change through the Items
        /// setter.
        /// </summary>
        public override void Save() => this.Items = [.. this.Items, this.EditingItem];

        public override void Remove(string item) => this.Items = this.Items.Where(i => i != item).ToList();
    }
}
