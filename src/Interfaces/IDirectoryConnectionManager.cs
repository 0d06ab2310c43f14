/*
 * Exposes the current directory connection state and an asynchronous connect attempt that returns
 * a connection state.
 */
using ADChangePro.Core.Models;

namespace ADChangePro.Core.Interfaces;

public interface IDirectoryConnectionManager
{
    DirectoryConnectionState Current { get; }

    Task<DirectoryConnectionState> TryConnectAsync(CancellationToken ct = default);
}
