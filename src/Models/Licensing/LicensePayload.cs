/*
 * License content: an id, the licensee, a license type, the issue time, an optional expiry and the
 * products covered.
 */
namespace ADChangePro.Core.Models.Licensing;

public sealed class LicensePayload
{
    public string LicenseId { get; set; } = string.Empty;

    public string LicensedTo { get; set; } = string.Empty;

    public string LicenseType { get; set; } = string.Empty;

    public DateTimeOffset IssuedUtc { get; set; }

    public DateTimeOffset? ExpiresUtc { get; set; }

    public List<string> Products { get; set; } = new();
}
