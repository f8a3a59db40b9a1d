/*
 * Support tiers sent to JSON as names; numeric values 0, 10, 20.
 */
using System.Text.Json.Serialization;

namespace Evvitor.Service.Operations.Models.Enums;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SupportLevel
{
    Productive,
    Test = 10,
    Sandbox = 20
}
