/*
 * Positional record returned when a product instance provisioning starts, holding its numeric id
 * and a callback token string.
 */
using System;

namespace Evvitor.Service.Operations.Models.DataTransfer.Provisionings
{
    [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
    public record StartProductInstanceProvisioningResult(
        int ProvisioningId,
        string CallbackToken);
}
