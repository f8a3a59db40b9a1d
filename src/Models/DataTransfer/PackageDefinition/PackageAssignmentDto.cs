/*
 * Immutable record linking a client reference id to a server reference id, with an optional
 * condition and named parameters.
 */
using System.ComponentModel.DataAnnotations;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

public record PackageAssignmentDto()
{
    public string? Condition { get; init; }

    /// <summary>
    /// Range rejects zero and negative ids.
    /// </summary>
    [Required]
    [Range(1, int.MaxValue)]
    public int ClientRefId { get; init; }

    [Required]
    [Range(1, int.MaxValue)]
    public int ServerRefId { get; init; }

    public List<PackageAssignmentParameterDto> Parameters { get; init; } = [];
}
