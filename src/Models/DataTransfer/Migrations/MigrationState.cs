/*
 * Migration progress states, written to JSON as their names, not as numbers.
 */
using System.Text.Json.Serialization;

namespace Evvitor.Service.Operations.Models.DataTransfer.Migrations;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum MigrationState
{
    NotStarted,
    CurrentlyExecuting,
    PreviouslyExecuted
}
