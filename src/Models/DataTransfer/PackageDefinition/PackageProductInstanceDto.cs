/*
 * Product instance entry identified by a positive reference id and a product id, with an optional
 * environment, condition, required level and tokens.
 */
using System.ComponentModel.DataAnnotations;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

public record PackageProductInstanceDto()
{
    [Required]
    [Range(1, int.MaxValue)]
    public int RefId { get; init; }

    [Required]
    [MaxLength(500)]
    public string ProductId { get; init; } = null!;

    /// <summary>
    /// Optional: unlike ProductId, it has no Required or length check.
    /// </summary>
    public string? ProductEnvironmentId { get; init; } = null!;
    public string? Condition { get; init; }

    [Required]
    public string Level { get; init; } = null!;

    /// <summary>
    /// Starts as an empty list when a payload omits it.
    /// </summary>
    public List<ProductInstanceTokenDto> Tokens { get; init; } = [];
}
