/*
 * Shows that a user service implementing only search and plain distinguished-name resolution still
 * answers ResolveUserByDistinguishedNameFreshAsync by falling back to the plain resolve. The
 * attribute list passed to the fresh call has no parameter to reach in this stub.
 */
using ADChangePro.Core.Interfaces;
using ADChangePro.Core.Models.Directory;

namespace ADChangePro.Core.Tests;

public sealed class DirectoryUserServiceTests
{
    /// <summary>
    /// Search returns nothing and resolve echoes the DN it is given, so a matching DN in the result
    /// shows that the plain resolve path ran.
    /// </summary>
    private sealed class PlainLookupService : IDirectoryUserService
    {
        public Task<IReadOnlyList<DirectoryUserLookupResult>> SearchUsersAsync(string query, CancellationToken ct)
            => Task.FromResult<IReadOnlyList<DirectoryUserLookupResult>>([]);

        public Task<DirectoryUserLookupResult?> ResolveUserByDistinguishedNameAsync(string distinguishedName, CancellationToken ct)
            => Task.FromResult<DirectoryUserLookupResult?>(new DirectoryUserLookupResult { DistinguishedName = distinguishedName });
    }

    [Fact]
    public async Task FreshLookupFallsBackToThePlainLookup()
    {
        IDirectoryUserService service = new PlainLookupService();

        var user = await service.ResolveUserByDistinguishedNameFreshAsync("CN=Jane Doe,DC=example,DC=local", ["mail"], CancellationToken.None);

        Assert.Equal("CN=Jane Doe,DC=example,DC=local", user!.DistinguishedName);
    }
}
