/*
 * Pairs a display name with the connection options for one domain.
 */
using ADChangePro.Core.Models.Directory;

namespace ADChangePro.Core.Models;

public sealed class DomainProfile
{
    /// <summary>
    /// Each new profile gets a fresh GUID in the 32-digit "N" form, without hyphens.
    /// </summary>
    public string Id { get; set; } = Guid.NewGuid().ToString("N");

    public string DisplayName { get; set; } = string.Empty;

    public DirectoryConnectionOptions DirectoryConnectionOptions { get; set; } = new();
}
