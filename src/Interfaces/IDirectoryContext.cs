/*
 * Exposes the directory connection options as a read-only property.
 */
using ADChangePro.Core.Models.Directory;

namespace ADChangePro.Core.Interfaces;

public interface IDirectoryContext
{
    DirectoryConnectionOptions ConnectionOptions { get; }
}
