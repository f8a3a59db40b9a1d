/*
 * Provisioning progress states, written to JSON as names; unlike migrations, these include Failed.
 */
using System.Text.Json.Serialization;

namespace Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ProvisioningState
{
    NotStarted,
    CurrentlyExecuting,
    PreviouslyExecuted,
    Failed
}
