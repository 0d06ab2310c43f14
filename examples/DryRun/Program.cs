/*
 * Reads a change execution plan from the JSON file named by the first argument, validates it as a
 * dry run and prints the result as indented JSON. With no argument it prints usage and exits with
 * 1.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using ADChangePro.Core.Models.ChangeExecution;
using ADChangePro.Core.Services;

if (args.Length < 1)
{
    Console.Error.WriteLine("Usage: DryRun <plan.json>");
    return 1;
}

var options = new JsonSerializerOptions(JsonSerializerDefaults.Web) { WriteIndented = true };
// Enums are read and written as their names rather than numbers, both for the plan and for the
// result.
options.Converters.Add(new JsonStringEnumConverter());

var plan = JsonSerializer.Deserialize<ChangeExecutionPlan>(File.ReadAllText(args[0]), options)
    ?? throw new InvalidDataException($"{args[0]} holds no plan.");
var result = new ChangeExecutionValidator().ValidateDryRun(plan);

Console.WriteLine(JsonSerializer.Serialize(result, options));
return 0;
