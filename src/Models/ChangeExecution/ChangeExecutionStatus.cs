/*
 * Outcome states a step result can report, with Skipped as the step default.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public enum ChangeExecutionStatus
{
    Skipped,
    Validated,
    Blocked,
    Warning,
    Failed,
    Succeeded,
    DryRunPassed
}
