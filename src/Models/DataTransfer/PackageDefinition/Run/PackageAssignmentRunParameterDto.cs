/*
 * One named parameter, held as a name and value string pair.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.Run;

public record PackageAssignmentRunParameterDto
{
    public string? Name { get; init; }
    public string? Value { get; init; }
}
