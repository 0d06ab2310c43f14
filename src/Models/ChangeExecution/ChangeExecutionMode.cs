/*
 * Distinguishes a dry-run plan, the default on ChangeExecutionPlan, from a live one.
 */
namespace ADChangePro.Core.Models.ChangeExecution;

public enum ChangeExecutionMode
{
    DryRun,
    Live
}
