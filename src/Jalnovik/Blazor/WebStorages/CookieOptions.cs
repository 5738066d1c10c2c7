namespace Jalnovik.Blazor.WebStorages;

/// <summary>
/// Attributes of a cookie.
/// </summary>
public class CookieOptions
{
    /// <summary>
    /// Gets or sets whether the cookie is sent over HTTPS only.
    /// </summary>
    public bool Secure { get; set; }

    /// <summary>
    /// Gets or sets the SameSite value: Strict, Lax or None.
    /// </summary>
    public string SameSite { get; set; }

    /// <summary>
    /// Gets or sets the domain.
    /// </summary>
    public string Domain { get; set; }

    /// <summary>
    /// Gets or sets whether scripts are kept from the cookie.
    /// </summary>
    public bool HttpOnly { get; set; }

    /// <summary>
    /// Gets or sets the expiry date.
    /// </summary>
    public DateTime ExpiresAt { get; set; }
}
