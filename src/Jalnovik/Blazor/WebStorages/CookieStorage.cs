/*
 * Reads and writes browser cookies through the JS runtime's document.cookie property. A read
 * fetches the whole cookie string, finds the named entry and converts its unescaped value; a write
 * builds one attribute string per cookie, and removal writes an empty value that has already
 * expired.
 */
using System.Globalization;
using Microsoft.JSInterop;

namespace Jalnovik.Blazor.WebStorages;

/// <summary>
/// Cookie storage on the browser's document.cookie.
/// </summary>
public class CookieStorage(IJSRuntime jsRuntime) : ICookieStorage
{
    /// <summary>
    /// The browser's JS runtime.
    /// </summary>
    private readonly IJSRuntime jsRuntime = jsRuntime;

    /// <inheritdoc />
    public async Task<T> GetItemAsync<T>(string name)
    {
        // document.cookie returns every cookie as "a=1; b=2"; a null answer becomes empty, whose
        // split yields one empty entry that matches no name.
        var cookies = await this.jsRuntime.GetValueAsync<string>("document.cookie").ConfigureAwait(false);
        foreach (var cookie in (cookies ?? string.Empty).Split(';'))
        {
            // Splitting at the first '=' only keeps values that contain '=' whole: "k=a=b" gives
            // "k" and "a=b". Entries without '=' give one part and are skipped.
            var parts = cookie.Split('=', 2);
            if (parts.Length == 2 && parts[0].Trim() == name)
            {
                // The unescape undoes the EscapeDataString in SetItemAsync; conversion uses the
                // invariant culture, so "TRUE" and "True" both become true for bool, and a value
                // that fails conversion throws.
                return (T)Convert.ChangeType(Uri.UnescapeDataString(parts[1].Trim()), typeof(T), CultureInfo.InvariantCulture);
            }
        }

        // No match gives the type's default, such as false for bool or null for string.
        return default;
    }

    /// <inheritdoc />
    public Task SetItemAsync(string name, string value, CookieOptions options)
    {
        var domain = string.IsNullOrEmpty(options.Domain) ? string.Empty : $"; domain={options.Domain}";
        // The "R" format gives the RFC 1123 GMT form that cookies expect; path=/ makes the cookie
        // visible on every path, and the domain part is added only when one is set.
        var cookie = $"{name}={Uri.EscapeDataString(value)}; expires={options.ExpiresAt.ToUniversalTime():R}; path=/{domain}; samesite={options.SameSite}";
        return this.WriteAsync(options.Secure ? cookie + "; secure" : cookie);
    }

    /// <inheritdoc />
    public Task RemoveItemAsync(string name) => this.WriteAsync($"{name}=; expires={DateTime.UnixEpoch:R}; path=/");

    /// <summary>
    /// Writes one cookie string to document.cookie.
    /// </summary>
    private async Task WriteAsync(string cookie) =>
        await this.jsRuntime.SetValueAsync("document.cookie", cookie).ConfigureAwait(false);
}
