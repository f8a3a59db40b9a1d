/*
 * Page of provisioning results giving the total count and this page's index and size alongside its
 * read-only items.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

public record ProductInstanceProvisioningResultPage(
    int                               TotalCount,
    int                               PageIndex,
    int                               PageSize,
    IReadOnlyCollection<ProductInstanceProvisioningDto>   Items);
