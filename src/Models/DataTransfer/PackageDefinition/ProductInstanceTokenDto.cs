namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

/// <summary>
/// A token that the package gives its product instance, named by its type.
/// </summary>
public record ProductInstanceTokenDto()
{
    public string? Type { get; init; }

    public string? Value { get; init; }
}
