/*
 * Positional record reporting whether finishing a product instance provisioning succeeded, along
 * with the provisioning data.
 */
using System;

namespace Evvitor.Service.Operations.Models.DataTransfer.Provisionings
{
    [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
    public record FinishProductInstanceProvisioningResult(
        bool Success,
        ProductInstanceProvisioningDto Provisioning);
}
