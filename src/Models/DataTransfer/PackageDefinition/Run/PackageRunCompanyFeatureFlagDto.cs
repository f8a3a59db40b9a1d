/*
 * Feature flag setting for a company in a package run, with changeability and a minimum override
 * role.
 */
using System.Text.Json.Serialization;
using Evvitor.Service.Operations.Models.Enums;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.Run;

public record PackageRunCompanyFeatureFlagDto
{
    public string FeatureFlagId { get; init; }
    public bool IsActive { get; init; }
    public bool IsChangeable { get; init; }
    /// <summary>
    /// JSON carries the enum member name, not its number.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public UserRole MinimumOverrideRole { get; init; }
}
