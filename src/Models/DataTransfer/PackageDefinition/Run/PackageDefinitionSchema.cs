/*
 * Immutable records that describe one package run: the definition's id and name, string
 * parameters, product instances with their typed tokens, assignments, company feature flags and
 * the company. Init-only properties mean values are set only when a record is created.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.Run;

public record PackageRunProductInstanceDto
{
    public int RefId { get; init; }

    public string? ProductId { get; init; }

    public string? ProductEnvironmentId { get; init; }

    public Enums.SupportLevel Level { get; init; }

    /// <summary>
    /// Starts as an empty list, so an instance given no tokens enumerates nothing instead of being
    /// null.
    /// </summary>
    public List<ProductInstanceRunTokenDto> Tokens { get; init; } = new List<ProductInstanceRunTokenDto>();
}

public record ProductInstanceRunTokenDto
{
    public string? Type { get; init; }

    public string? Value { get; init; }
}

public record PackageRunDto
{
    public int PackageDefinitionId { get; init; }

    public string? PackageDefinitionName { get; init; }

    public Dictionary<string, string>? Parameters { get; init; } = new();

    public List<PackageRunProductInstanceDto> ProductInstances { get; init; } = new();

    public List<PackageRunAssignmentDto> Assignments { get; init; } = new();

    public List<PackageRunCompanyFeatureFlagDto> CompanyFeatureFlags { get; init; } = new();

    public PackageRunCompanyDto? Company { get; init; }
}
