using Microsoft.JSInterop;

namespace Jalnovik.Tests;

/// <summary>
/// Test adapter: hands GetValueAsync and SetValueAsync, which bunit's JS runtime leaves unimplemented, to its
/// InvokeAsync under the same identifier, so bunit's JSInterop answers and records them.
/// </summary>
internal sealed class ValueJSRuntime(IJSRuntime inner) : IJSRuntime
{
    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object[] args) => inner.InvokeAsync<TValue>(identifier, args);

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object[] args) =>
        inner.InvokeAsync<TValue>(identifier, cancellationToken, args);

    public ValueTask<TValue> GetValueAsync<TValue>(string identifier) => inner.InvokeAsync<TValue>(identifier);

    public async ValueTask SetValueAsync<TValue>(string identifier, TValue value) => await inner.InvokeVoidAsync(identifier, value);
}
