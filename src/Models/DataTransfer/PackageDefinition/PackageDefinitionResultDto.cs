/*
 * Returns a stored package definition with its identifier, name and full input payload.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

public record PackageDefinitionResultDto
{
    public int Id { get; init; }
    public string Name { get; init; }
    public PackageDefinitionInputDto PackageDefinition { get; init; } = new();
}
