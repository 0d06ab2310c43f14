/*
 * Searches directory groups by a query string and resolves a single group by its sAMAccountName,
 * whose nullable result allows for no match.
 */
using ADChangePro.Core.Models.Directory;

namespace ADChangePro.Core.Interfaces;

public interface IDirectoryGroupService
{
    Task<IReadOnlyList<DirectoryGroup>> SearchGroupsAsync(
        string query,
        CancellationToken ct);

    Task<DirectoryGroup?> ResolveBySamAccountNameAsync(
        string samAccountName,
        CancellationToken ct);
}
