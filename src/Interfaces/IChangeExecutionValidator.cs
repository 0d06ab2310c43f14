/*
 * Validates a change plan as a dry run, given whether LDAPS is available for a later live run.
 */
using ADChangePro.Core.Models.ChangeExecution;

namespace ADChangePro.Core.Interfaces;

public interface IChangeExecutionValidator
{
    ChangeExecutionResult ValidateDryRun(
        ChangeExecutionPlan plan,
        bool isLdapsAvailableForFutureLive = false);
}
