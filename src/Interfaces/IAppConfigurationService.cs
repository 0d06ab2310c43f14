/*
 * Loads and saves the application configuration asynchronously and picks the active domain profile
 * from a loaded configuration.
 */
using ADChangePro.Core.Models;

namespace ADChangePro.Core.Interfaces;

public interface IAppConfigurationService
{
    Task<AppConfiguration> LoadAsync(CancellationToken ct = default);

    Task SaveAsync(AppConfiguration configuration, CancellationToken ct = default);

    DomainProfile GetActiveProfile(AppConfiguration configuration);
}
