/*
 * Browses the organizational unit tree one level at a time: root nodes first, then the children of
 * a parent given by distinguished name.
 */
using ADChangePro.Core.Models.Directory;

namespace ADChangePro.Core.Interfaces;

public interface IDirectoryOuService
{
    Task<IReadOnlyList<DirectoryOuNode>> GetRootNodesAsync(
        CancellationToken ct);

    Task<IReadOnlyList<DirectoryOuNode>> GetChildrenAsync(
        string parentDn,
        CancellationToken ct);
}
