namespace Jalnovik.Blazor.WebStorages;

/// <summary>
/// Reads and writes the browser's cookies.
/// </summary>
public interface ICookieStorage
{
    /// <summary>
    /// Gets the value of the named cookie, or default when there is none.
    /// </summary>
    Task<T> GetItemAsync<T>(string name);

    /// <summary>
    /// Stores the value under the name with the given options.
    /// </summary>
    Task SetItemAsync(string name, string value, CookieOptions options);

    /// <summary>
    /// Removes the named cookie.
    /// </summary>
    Task RemoveItemAsync(string name);
}
