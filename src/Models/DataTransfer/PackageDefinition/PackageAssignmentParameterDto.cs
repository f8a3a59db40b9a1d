/*
 * Name/value pair; validation caps the name at 500 and the value at 2000 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

public record PackageAssignmentParameterDto()
{
    [Required]
    [MaxLength(500)]
    public string Name { get; init; } = null!;

    [Required]
    [MaxLength(2000)]
    public string Value { get; init; } = null!;
}
