/*
 * Runtime license outcomes, covering a valid license, trial states and failure states.
 */
namespace ADChangePro.Core.Models.Licensing;

public enum LicenseRuntimeState
{
    Licensed,
    TrialActive,
    TrialExpired,
    LicenseExpired,
    InvalidLicense,
    ProductNotLicensed
}
