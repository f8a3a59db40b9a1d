/*
 * Immutable record of one product instance's provisioning: its company, environment and instance
 * ids, its current state and its tokens.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

[DisplayName("ProductInstanceProvisioning")]
public record ProductInstanceProvisioningDto(
    int Id,
    string CompanyId,
    string ProductEnvironmentId,
    string ProductInstanceId,
    ProvisioningState State,
    ICollection<TokenDto> Tokens);
