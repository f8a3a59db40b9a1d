using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evvitor.Base.Caching;
using Evvitor.Service.Operations.Models.Options;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

namespace Evvitor.Service.Operations.Client;

/// <summary>
/// Contract for calls to the operations service. Most operations return a ResultDto carrying
/// success, status code and content; delete operations return only whether the response had a
/// success status code.
/// </summary>
public interface IOperationServiceClient
{
    OperationServiceOptions Options { get; }

    /// <summary>
    /// The content is typed as object, so callers receive the configuration without a fixed shape
    /// and must read its fields themselves.
    /// </summary>
    Task<ResultDto<object>> GetOpenIdConfigurationAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    /// <summary>
    /// The key set comes back as a raw string; parsing it into keys is left to the caller.
    /// </summary>
    Task<ResultDto<string>> GetJsonWebKeySetsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns a second client that authenticates with a token obtained for the given grants. A
    /// null accessGrants falls back to the configured default grants; an empty or whitespace value,
    /// from either source, yields a failed result instead of a request.
    /// </summary>
    Task<ResultDto<IOperationServiceClient>> GetElevatedClient(string accessGrants = null,
        [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    /// <summary>
    /// Exchanges client credentials for a token aimed at targetAudience. The token string is the
    /// result content.
    /// </summary>
    Task<ResultDto<string>> CreateInteropTokenAsync(string targetAudience, string accessGrants, string clientId, string clientSecret,
        CancellationToken cancellationToken = default);

    Task<ResultDto<DeploymentOptions>> GetDeploymentInfoAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    Task<ResultDto<AvailableFeatureFlagDto>> AddAvailableFeatureFlagAsync(AvailableFeatureFlagDto featureFlag,
        CancellationToken cancellationToken = default);

    Task<ResultDto<IReadOnlyCollection<AvailableFeatureFlagDto>>> GetAvailableFeatureFlagsAsync(CancellationToken cancellationToken = default);

    Task<ResultDto<AvailableFeatureFlagDto>> GetAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns true only for a success status code; the reason for a failure is not exposed.
    /// </summary>
    Task<bool> DeleteAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default);

    Task<ResultDto<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfUserWithinCompany(string companyId, string userId, CancellationToken cancellationToken = default);

    Task<ResultDto<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfCurrentUserWithinCompany(string companyId, CancellationToken cancellationToken = default);

    Task<ResultDto<CompanyFeatureFlagDto>> AddCompanyFeatureFlagAsync(CompanyFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);

    Task<bool> DeleteCompanyFeatureFlagAsync(string companyId, string featureFlagId, CancellationToken cancellationToken = default);

    /// <summary>
    /// includeDetails carries the UseCaching attribute even though it selects detail level, so any
    /// caching keyed on that attribute will treat this flag as its switch.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByCompanyIdAsync(string companyId, [UseCaching] bool includeDetails = false, CancellationToken cancellationToken = default);

    /// <summary>
    /// Same attribute placement as the by-company variant: includeDetails, not a caching flag, is
    /// marked UseCaching.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, [UseCaching] bool includeDetails = false,
        CancellationToken cancellationToken = default);

    Task<ResultDto<UserFeatureFlagDto>> AddUserFeatureFlagAsync(UserFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);

    Task<bool> DeleteUserFeatureFlagAsync(string userId, string featureFlagId, CancellationToken cancellationToken = default);

    Task<ResultDto<ProductDto>> AddProductAsync(ProductDto product, CancellationToken cancellationToken = default);

    Task<bool> DeleteProductAsync(string productId, CancellationToken cancellationToken = default);

    Task<ResultDto<ProductEnvironmentDto>> AddProductEnvironmentAsync(ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default);

    Task<bool> DeleteProductEnvironmentAsync(string productEnvironmentId, CancellationToken cancellationToken = default);

    Task<ResultDto<ProductInstanceDto>> AddProductInstanceAsync(ProductInstanceDto productInstance, CancellationToken cancellationToken = default);

    /// <summary>
    /// This is the only delete whose token has no default, so callers of the interface must pass
    /// one explicitly.
    /// </summary>
    Task<bool> DeleteProductInstanceAsync(string productInstanceId, CancellationToken cancellationToken);

    /// <summary>
    /// The setting is attached to the environment named by productEnvironmentId; the DTO alone does
    /// not select the target.
    /// </summary>
    Task<ResultDto<ProvisioningSettingDto>> AddProvisioningSettingAsync(string productEnvironmentId,
        ProvisioningSettingDto provisioningSetting,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Settings are addressed by environment and name together, so a name is unique only within one
    /// environment.
    /// </summary>
    Task<bool> DeleteProvisioningSettingAsync(string productEnvironmentId, string settingName,
        CancellationToken cancellationToken = default);

    Task<ResultDto<CompanyDto>> AddCompanyAsync(CompanyDto company, CancellationToken cancellationToken = default);

    Task<bool> DeleteCompanyAsync(string companyId, CancellationToken cancellationToken = default);

    Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetCompaniesAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    Task<ResultDto<CompanyDto>> GetCompanyAsync(string companyId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    /// <summary>
    /// Links an existing user record to a company; the user is sent as the body and the company
    /// comes from the route argument.
    /// </summary>
    Task<ResultDto<UserV2Dto>> AddCompanyAffiliationAsync(string companyId, UserV2Dto user, CancellationToken cancellationToken = default);

    Task<bool> DeleteCompanyAffiliationAsync(string companyId, string userId, CancellationToken cancellationToken = default);

    Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetAffiliatedCompaniesAsync(string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    Task<ResultDto<IReadOnlyCollection<UserV2Dto>>> GetAffiliatedUsersAsync(string companyId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    Task<ResultDto<UserV2Dto>> GetCompanyAffiliationAsync(string companyId, string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    Task<ResultDto<PackageDefinitionResultDto>> CreatePackageDefinitionAsync(PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default);

    Task<ResultDto<StartPackageProvisioningResultDto>> CreatePackageProvisioningAsync(PackageProvisioningInputDto packageProvisioningInputDto,
        CancellationToken cancellationToken = default);
}
