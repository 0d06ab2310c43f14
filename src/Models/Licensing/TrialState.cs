/*
 * Records the trial's first run time and machine id, plus a Version that defaults to "1".
 */
namespace ADChangePro.Core.Models.Licensing;

public sealed class TrialState
{
    public DateTimeOffset FirstRunUtc { get; set; }

    public string MachineId { get; set; } = string.Empty;

    public string Version { get; set; } = "1";
}
