/*
 * Describes one planned change: its target, before and after values, policy state, and flags for
 * clearing, high impact and LDAPS. Strings default to empty and Warnings to an empty list.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public sealed class ChangeExecutionOperation
{
    public string OperationId { get; init; } = string.Empty;

    public string OperationName { get; init; } = string.Empty;

    public ChangeOperationType OperationType { get; init; }

    public string TargetFieldOrObject { get; init; } = string.Empty;

    public string BeforeValue { get; init; } = string.Empty;

    public string AfterValue { get; init; } = string.Empty;

    /// <summary>
    /// The tests show that when this is true, an unresolved token in AfterValue does not block an
    /// attribute update.
    /// </summary>
    public bool IsClearValue { get; init; }

    public ChangeOperationPolicyState PolicyState { get; init; }

    public bool IsHighImpact { get; init; }

    public bool RequiresLdaps { get; init; }

    public IReadOnlyList<string> Warnings { get; init; } = [];
}
