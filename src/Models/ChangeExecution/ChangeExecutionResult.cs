/*
 * Holds the outcome of checking or running a plan: its id and mode, start and end times, an
 * overall status, per-operation step results, and plan-level warnings and errors.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public sealed class ChangeExecutionResult
{
    public string PlanId { get; init; } = string.Empty;

    public ChangeExecutionMode Mode { get; init; }

    public DateTimeOffset StartedUtc { get; init; }

    public DateTimeOffset CompletedUtc { get; init; }

    public ChangeExecutionStatus OverallStatus { get; init; }

    public IReadOnlyList<ChangeExecutionStepResult> OperationResults { get; init; } = [];

    public IReadOnlyList<string> Warnings { get; init; } = [];

    public IReadOnlyList<string> Errors { get; init; } = [];
}
