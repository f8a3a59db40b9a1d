/*
 * Adds overloads of the read operations that take an extra useCaching flag marked with UseCaching.
 * Nearly every method awaits a same-named overload that lacks the flag, passing its other
 * arguments and the token through unchanged. None of these method bodies reads the flag.
 * GetProductInstancesAsync is the exception: it calls _operationServiceApi directly through
 * ExecuteWithRetries. The file keeps no state of its own and relies only on that field and helper
 * from the rest of the partial class.
 */
using Newtonsoft.Json;
using Refit;
using Evvitor.Base.Caching;
using Evvitor.Service.Operations.Models;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

namespace Evvitor.Service.Operations.Client;

internal partial class OperationServiceClient : IOperationServiceClient
{
    /// <summary>
    /// The forwarding call passes only the id and the token. A CancellationToken cannot convert to
    /// bool, so the call binds to the overload without the flag rather than back to this method,
    /// and there is no recursion. The same overload resolution holds for every forwarding method
    /// below.
    /// </summary>
    public async Task<ResultDto<PackageDefinitionResultDto>> GetPackageDefinitionByIdAsync(int provisioningPackageId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetPackageDefinitionByIdAsync(provisioningPackageId, cancellationToken);

    public async Task<ResultDto<IReadOnlyCollection<PackageDefinitionResultDto>>> GetPackageDefinitionsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetPackageDefinitionsAsync(cancellationToken);
    
    public async Task<ResultDto<ProductDto>> GetProductAsync(string productId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductAsync(productId, cancellationToken);

    public async Task<ResultDto<ProductEnvironmentDto>> GetProductEnvironmentAsync(string productEnvironmentId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductEnvironmentAsync(productEnvironmentId, cancellationToken);

    /// <summary>
    /// A null productId is forwarded as null, so any filtering on it is left to the overload being
    /// called.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<ProductEnvironmentDto>>> GetProductEnvironmentsAsync(string? productId = null, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductEnvironmentsAsync(productId, cancellationToken);

    public async Task<ResultDto<ProductInstanceDto>> GetProductInstanceAsync(string productInstanceId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductInstanceAsync(productInstanceId, cancellationToken);

    /// <summary>
    /// Both client filters default to null and are forwarded in the order they are declared, after
    /// the instance id.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceClientsAsync(string productInstanceId, string? clientProductEnvironmentId = null,
        string? clientProductId = null, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductInstanceClientsAsync(productInstanceId, clientProductEnvironmentId, clientProductId, cancellationToken);

    /// <summary>
    /// The API call is wrapped in a lambda, so the request is issued only when ExecuteWithRetries
    /// invokes it, not before the helper is entered. Null filters reach the API unchanged, and
    /// useCaching is not passed along.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstancesAsync(string? companyId = null,
        string? productEnvironmentId = null, string? productId = null, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
        => await ExecuteWithRetries(async () => await _operationServiceApi.GetProductInstancesAsync(companyId, productEnvironmentId, productId, cancellationToken));
    
    public async Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceServersAsync(string productInstanceId, string? serverProductEnvironmentId = null,
        string? serverProductId = null, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductInstanceServersAsync(productInstanceId, serverProductEnvironmentId, serverProductId, cancellationToken);

    public async Task<ResultDto<IReadOnlyCollection<ProductDto>>> GetProductsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProductsAsync(cancellationToken);

    /// <summary>
    /// The result type is a plain string rather than a DTO, returned exactly as the called overload
    /// produces it.
    /// </summary>
    public async Task<ResultDto<string>> GetProvisioningAdaptiveCardAsync(string productEnvironmentId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProvisioningAdaptiveCardAsync(productEnvironmentId, cancellationToken);

    public async Task<ResultDto<ProductInstanceProvisioningDto>> GetProvisioningAsync(int provisioningId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProvisioningAsync(provisioningId, cancellationToken);

    /// <summary>
    /// state has no default, so callers must supply it even though null is allowed. pageIndex and
    /// pageSize stay null unless given, and all three values are forwarded as they are.
    /// </summary>
    public async Task<ResultDto<ProductInstanceProvisioningResultPage>> GetProvisioningsAsync(ProvisioningState? state, int? pageIndex = null, int? pageSize = null,
        [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProvisioningsAsync(state, pageIndex, pageSize, cancellationToken);

    public async Task<ResultDto<ProvisioningSettingDto>> GetProvisioningSettingAsync(string productEnvironmentId, string settingName, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProvisioningSettingAsync(productEnvironmentId, settingName, cancellationToken);

    public async Task<ResultDto<IReadOnlyCollection<ProvisioningSettingDto>>> GetProvisioningSettingsAsync(string productEnvironmentId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProvisioningSettingsAsync(productEnvironmentId, cancellationToken);

    /// <summary>
    /// Both the provisioning id and the callbackToken are forwarded to the overload without the
    /// flag, in that order.
    /// </summary>
    [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
    public async Task<ResultDto<ProductInstanceProvisioningDto>> GetProvisioningStatusAsync(int provisioningId, string callbackToken, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetProvisioningStatusAsync(provisioningId, callbackToken, cancellationToken);

    /// <summary>
    /// Takes no lookup key at all, only the flag and the token, and forwards just the token.
    /// </summary>
    public async Task<ResultDto<string>> GetPublicKeyAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetPublicKeyAsync(cancellationToken);

    public async Task<ResultDto<EvvitorUserMigrationDto>> GetEvvitorUserMigrationAsync(int migrationId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetEvvitorUserMigrationAsync(migrationId, cancellationToken);

    /// <summary>
    /// Follows the same pattern as GetProvisioningsAsync, with a MigrationState filter that must be
    /// given explicitly and may be null. The optional paging values are forwarded unchanged.
    /// </summary>
    public async Task<ResultDto<EvvitorUserMigrationResultPage>> GetEvvitorUserMigrationsAsync(MigrationState? state, int? pageIndex = null, int? pageSize = null, 
        [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetEvvitorUserMigrationsAsync(state, pageIndex, pageSize, cancellationToken);

    /// <summary>
    /// The userId is forwarded as given, and the result is a UserV2Dto wrapped in ResultDto.
    /// </summary>
    public async Task<ResultDto<UserV2Dto>> GetUserAsync(string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default) => await GetUserAsync(userId, cancellationToken);

}
