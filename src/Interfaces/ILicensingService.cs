using ADChangePro.Core.Models.Licensing;

namespace ADChangePro.Core.Interfaces;

/// <summary>
/// Offline licensing contract used by desktop runtime wiring. License decisions never call AD or an online service.
/// </summary>
public interface ILicensingService
{
    /// <summary>
    /// The last evaluated status. RefreshAsync re-evaluates it.
    /// </summary>
    RuntimeLicenseStatus Current { get; }

    Task<RuntimeLicenseStatus> RefreshAsync(CancellationToken ct = default);

    /// <summary>
    /// Checks a given licence file.
    /// </summary>
    Task<RuntimeLicenseStatus> EvaluateLicenseFileAsync(
        string path,
        CancellationToken ct = default);
}
