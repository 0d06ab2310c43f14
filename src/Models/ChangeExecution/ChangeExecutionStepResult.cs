/*
 * Records what happened to one operation during execution: its targets, the servers used for
 * writing and verifying, timing, before and after values, and any warning or error text.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public sealed class ChangeExecutionStepResult
{
    public string OperationId { get; init; } = string.Empty;

    public string OperationName { get; init; } = string.Empty;

    public string TargetFieldOrObject { get; init; } = string.Empty;

    public string TargetDistinguishedName { get; init; } = string.Empty;

    public string TargetGroupDistinguishedName { get; init; } = string.Empty;

    public string LdapAttributeName { get; init; } = string.Empty;

    public string WriterServerIdentity { get; init; } = string.Empty;

    public string VerificationServerIdentity { get; init; } = string.Empty;

    /// <summary>
    /// Zero unless set, since the property has no initializer.
    /// </summary>
    public int VerificationAttemptCount { get; init; }

    /// <summary>
    /// Starts as Skipped, so a result built without setting Status reads as Skipped.
    /// </summary>
    public ChangeExecutionStatus Status { get; init; } = ChangeExecutionStatus.Skipped;

    public DateTimeOffset StartedUtc { get; init; }

    public DateTimeOffset CompletedUtc { get; init; }

    /// <summary>
    /// Before and after values are held as text and stay empty when not set.
    /// </summary>
    public string BeforeValue { get; init; } = string.Empty;

    public string AfterValue { get; init; } = string.Empty;

    public string WarningMessage { get; init; } = string.Empty;

    public string ErrorMessage { get; init; } = string.Empty;
}
