/*
 * Record describing one product environment: its id, support level, owning product id, two
 * provisioning URLs and an optional maximum capacity.
 */
using System.ComponentModel;
using Evvitor.Service.Operations.Models.Enums;
using Evvitor.Service.Operations.Models.Security;

namespace Evvitor.Service.Operations.Models.DataTransfer;

/// <summary>
/// Both URL parameters carry Confidential attributes whose text states the reason, and MaxCapacity
/// defaults to null, so callers may leave it out.
/// </summary>
[DisplayName("ProductEnvironment")]
public record ProductEnvironmentDto(
    string Id,
    SupportLevel Level,
    string ProductId,
    [Confidential("The provisioning URL might contain confidential information necessary to provision a new instance in the environment; it might disclose the inner workings of the OpsService.")]
    string ProvisioningUrl,
    [Confidential("The provisioning UI URL might contain confidential information necessary to provision a new instance in the environment; it might disclose the inner workings of the OpsService.")]
    string ProvisioningUiUrl,
    int? MaxCapacity = null);
