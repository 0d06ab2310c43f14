/*
 * Tracks whether directory access is enabled and connected, its security mode, and the last error
 * and attempt time.
 */
namespace ADChangePro.Core.Models;

public sealed class DirectoryConnectionState
{
    public bool IsEnabled { get; set; }

    public bool IsConnected { get; set; }

    public DirectorySecurityMode SecurityMode { get; set; }

    public string? LastError { get; set; }

    public DateTimeOffset? LastAttemptUtc { get; set; }
}
