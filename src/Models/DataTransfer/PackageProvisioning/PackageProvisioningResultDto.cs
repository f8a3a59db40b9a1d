/*
 * Defines the result shape of a package provisioning, with its definition, company, creation
 * details, state and per-instance entries.
 */
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

/// <summary>
/// Provisioning result DTO
/// </summary>
public record PackageProvisioningResultDto
{
    public required int    Id                   { get; init; }
    public required int    PackageDefinitionId  { get; init; }
    public required string PackageDefinitionName { get; init; }
    public required string CompanyName          { get; init; }
    public required DateTime CreatedAt          { get; init; }
    public required string CreatedBy            { get; init; }
    
    public required ProvisioningState Status { get; init; }

    /// <summary>
    /// Because it is required, callers must set Instances when creating the record, so the
    /// empty-list default is always replaced.
    /// </summary>
    public required List<PackageProvisioningInstanceDto> Instances { get; init; } = [];
}
