/*
 * Input model for a package definition: trimmed name, adaptive card payload, at least one product
 * instance, and optional assignments and company feature flags.
 */
using System.ComponentModel.DataAnnotations;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

public record PackageDefinitionInputDto
{
    private string _name = string.Empty;

    [Required]
    [MaxLength(200)]
    public string Name
    {
        get => _name;
        // Validation and storage see the name without surrounding whitespace.
        init => _name = value.Trim();
    }

    [Required]
    public object? AdaptiveCard { get; init; }

    [Required]
    [MinLength(1)]
    public List<PackageProductInstanceDto> ProductInstances { get; init; } = new();

    public List<PackageAssignmentDto> Assignments { get; init; } = new();
    public List<PackageCompanyFeatureFlagDto> CompanyFeatureFlags { get; init; } = new();
}
