/*
 * Carries the outcome of a single directory operation: a success flag, an error code, messages,
 * the affected distinguished name and, for failures, which attribute value was rejected and why.
 * Instances are meant to come from the Success and Failure factories below.
 */
namespace ADChangePro.Core.Models.Directory;

public sealed class DirectoryOperationResult
{
    public bool IsSuccess { get; set; }

    public string ErrorCode { get; set; } = string.Empty;

    public string Message { get; set; } = string.Empty;

    public string? DistinguishedName { get; set; }

    public string DiagnosticMessage { get; set; } = string.Empty;

    public string? FailedAttributeName { get; set; }

    public string? FailedAttributeValue { get; set; }

    public string? FailedAttributeReason { get; set; }

    /// <summary>
    /// Leaves ErrorCode empty and the FailedAttribute fields null, and turns a null diagnostic
    /// message into an empty string.
    /// </summary>
    public static DirectoryOperationResult Success(
        string message = "",
        string? distinguishedName = null,
        string? diagnosticMessage = null)
        => new()
        {
            IsSuccess = true,
            Message = message,
            DistinguishedName = distinguishedName,
            DiagnosticMessage = diagnosticMessage ?? string.Empty
        };

    /// <summary>
    /// A null error code, message or diagnostic message is stored as an empty string, so consumers
    /// can read these three without null checks.
    /// </summary>
    public static DirectoryOperationResult Failure(
        string errorCode,
        string message,
        string? distinguishedName = null,
        string? diagnosticMessage = null,
        string? failedAttributeName = null,
        string? failedAttributeValue = null,
        string? failedAttributeReason = null)
        => new()
        {
            IsSuccess = false,
            ErrorCode = errorCode ?? string.Empty,
            Message = message ?? string.Empty,
            DistinguishedName = distinguishedName,
            DiagnosticMessage = diagnosticMessage ?? string.Empty,
            FailedAttributeName = failedAttributeName,
            FailedAttributeValue = failedAttributeValue,
            FailedAttributeReason = failedAttributeReason
        };
}
