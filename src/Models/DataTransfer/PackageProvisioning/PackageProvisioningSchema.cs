/*
 * Records for asking to provision a package for a company, for reporting each provisioned product
 * instance with its state, and for returning a finish result with a success flag.
 */
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

public record PackageProvisioningInputDto
{
    public string? CompanyId { get; init; }

    public int PackageDefinitionId { get; init; }

    /// <summary>
    /// Defaults to an empty dictionary, but because it is nullable, a null can still be set
    /// explicitly.
    /// </summary>
    public Dictionary<string, string>? Parameters { get; init; } = new();
}

public record PackageProvisioningInstanceDto
{
    public int Id { get; init; }

    public string? ProductInstanceId { get; init; }

    public ProvisioningState State { get; init; }
}

[Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
public record FinishPackageProvisioningResultDto(bool Success, PackageProvisioningResultDto PackageProvisioningResultDto);
