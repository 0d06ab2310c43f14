/*
 * Pairs a license payload with the signature string stored alongside it.
 */
namespace ADChangePro.Core.Models.Licensing;

public sealed class SignedLicenseFile
{
    public LicensePayload Payload { get; set; } = new();

    public string Signature { get; set; } = string.Empty;
}
