/*
 * Pairs client and server reference identifiers with the parameters for one package run
 * assignment.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.Run;

public record PackageRunAssignmentDto
{
    public int ClientRefId { get; init; }
    public int ServerRefId { get; init; }
    public List<PackageAssignmentRunParameterDto> Parameters { get; init; } = new();
}
