/*
 * Snapshot of the current licensing state, with the license or trial data behind it, a user-facing
 * message and where the license was loaded from.
 */
namespace ADChangePro.Core.Models.Licensing;

public sealed class RuntimeLicenseStatus
{
    public LicenseRuntimeState State { get; set; }

    public LicensePayload? License { get; set; }

    public TrialState? Trial { get; set; }

    public int? TrialDaysRemaining { get; set; }

    /// <summary>
    /// True only for Licensed or TrialActive; every other state gives false.
    /// </summary>
    public bool AllowsProtectedActions => State is LicenseRuntimeState.Licensed or LicenseRuntimeState.TrialActive;

    public string Message { get; set; } = string.Empty;

    public string LicenseSource { get; set; } = string.Empty;

    public string LicenseSourcePath { get; set; } = string.Empty;

    public string SharedLicensePath { get; set; } = string.Empty;

    public string SharedLicensePathStatus { get; set; } = string.Empty;
}
