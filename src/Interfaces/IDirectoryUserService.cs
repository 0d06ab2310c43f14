using ADChangePro.Core.Models.Directory;

namespace ADChangePro.Core.Interfaces;

public interface IDirectoryUserService
{
    /// <summary>
    /// Resolved domain controller or configured read-only directory server ADChangePro would
    /// prefer for bounded read-only verification. Empty when unavailable.
    /// </summary>
    string ServerIdentity => string.Empty;

    Task<IReadOnlyList<DirectoryUserLookupResult>> SearchUsersAsync(
        string query,
        CancellationToken ct);

    Task<DirectoryUserLookupResult?> ResolveUserByDistinguishedNameAsync(
        string distinguishedName,
        CancellationToken ct);

    /// <summary>
    /// The default implementation ignores additionalAttributes, so implementers that do not
    /// override it return only the standard lookup.
    /// </summary>
    Task<DirectoryUserLookupResult?> ResolveUserByDistinguishedNameAsync(
        string distinguishedName,
        IEnumerable<string> additionalAttributes,
        CancellationToken ct)
        => ResolveUserByDistinguishedNameAsync(distinguishedName, ct);

    /// <summary>
    /// Resolve the selected user with a narrowly scoped fresh LDAP read of the
    /// supplied additional attributes, bypassing any normal lookup cache. Used
    /// before custom-attribute diff preview so the snapshot reflects current
    /// directory state rather than prior lookup-time enrichment. Read-only.
    /// </summary>
    Task<DirectoryUserLookupResult?> ResolveUserByDistinguishedNameFreshAsync(
        string distinguishedName,
        IEnumerable<string> additionalAttributes,
        CancellationToken ct)
        => ResolveUserByDistinguishedNameAsync(distinguishedName, additionalAttributes, ct);
}
