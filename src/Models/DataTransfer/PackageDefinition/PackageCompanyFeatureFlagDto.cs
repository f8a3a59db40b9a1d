/*
 * Feature flag entry in which activity, changeability and minimum override role are all required
 * strings rather than typed values.
 */
using System.ComponentModel.DataAnnotations;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

public record PackageCompanyFeatureFlagDto()
{
    [Required]
    [MaxLength(500)]
    public string FeatureFlagId { get; init; } = null!;

    [Required]
    public string IsActive { get; init; } = null!;

    [Required]
    public string IsChangeable { get; init; } = null!;

    [Required]
    public string MinimumOverrideRole { get; init; } = null!;
}
