/*
 * Declares the calls of a client for an operations service: token and key lookup, package
 * definitions and provisionings, companies, products, product environments and instances, feature
 * flags, company affiliations, provisioning settings, provisionings and user migrations. Most
 * calls wrap their data in ResultDto, while the delete calls and UpdateProvisioningsAsync return
 * only a bool, so those give no error detail. Most reads take a flag marked UseCaching, and the
 * calls that change data are marked InvalidatesCache, so whatever honors those attributes can
 * serve reads from a cache and drop entries after writes. Each method takes an optional
 * CancellationToken as its last parameter.
 */
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Polly;
using Refit;
using Evvitor.Base.Caching;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.Options;
using Evvitor.Service.Operations.Models.Services;
using Polly.Retry;
using System.ComponentModel.DataAnnotations;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
using System.Linq.Expressions;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

namespace Evvitor.Service.Operations.Client;

public partial interface IOperationServiceClient
{
    /// <summary>
    /// Read-only access to the options object this client carries.
    /// </summary>
    OperationServiceOptions Options { get; }
    /// <summary>
    /// The content is typed only as object, so a caller must cast or re-serialize it to read any
    /// field.
    /// </summary>
    Task<ResultDto<object>> GetOpenIdConfigurationAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// The key set comes back as a raw string, and the caller has to parse it.
    /// </summary>
    Task<ResultDto<string>> GetJsonWebKeySetsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// The key is returned as a plain string with no parsing done here.
    /// </summary>
    Task<ResultDto<string>> GetPublicKeyAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// Exchanges client credentials for a token aimed at targetAudience. The token string is the
    /// result content.
    /// Takes the client secret as a plain argument, so callers must keep it out of logs and
    /// exceptions.
    /// </summary>
    Task<ResultDto<string>> CreateInteropTokenAsync(string targetAudience, string accessGrants, string clientId, string clientSecret, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns a second client that authenticates with a token obtained for the given grants. A
    /// null accessGrants falls back to the configured default grants; an empty or whitespace value,
    /// from either source, yields a failed result instead of a request.
    /// Returns another client instead of data, so a caller must use the returned client, not this
    /// one, for calls that need the granted access.
    /// </summary>
    Task<ResultDto<IOperationServiceClient>> GetElevatedClient(string accessGrants = null, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// Deployment details arrive typed as DeploymentOptions rather than as a separate transfer
    /// type.
    /// </summary>
    Task<ResultDto<DeploymentOptions>> GetDeploymentInfoAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    
        
    #region Package Definitions 

    /// <summary>
    /// The caller sends an input DTO and gets a different result DTO back, so fields set by the
    /// service appear only in the result.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<PackageDefinitionResultDto>> CreatePackageDefinitionAsync(PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default);
    /// <summary>
    /// Unlike most entities here, package definitions are keyed by an int id, and the id travels
    /// beside the input DTO rather than inside it.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<PackageDefinitionResultDto>> UpdatePackageDefinitionAsync(int packageDefinitionId, PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default);
    /// <summary>
    /// Looks up by the same int id that the update call takes.
    /// </summary>
    Task<ResultDto<PackageDefinitionResultDto>> GetPackageDefinitionByIdAsync(int packageDefinitionId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns the full list, since no filter or paging parameter exists.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<PackageDefinitionResultDto>>> GetPackageDefinitionsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    
    #endregion

    #region Package Provisioning

    /// <summary>
    /// Returns a start result type, not the PackageProvisioningResultDto that the listing call
    /// yields.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<StartPackageProvisioningResultDto>> CreatePackageProvisioningAsync(PackageProvisioningInputDto packageProvisioningInputDto, CancellationToken cancellationToken = default);
    /// <summary>
    /// This read has no caching flag and no filter or paging, so each call asks for the whole list.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<PackageProvisioningResultDto>>> GetPackageProvisioningsAsync(CancellationToken cancellationToken = default);
    
    #endregion

    /// <summary>
    /// Takes only the DTO, so the user and flag it links must be set inside it, unlike the update
    /// call, which takes both ids separately.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<UserFeatureFlagDto>> AddUserFeatureFlagAsync(UserFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);    
    /// <summary>
    /// The flag id is passed beside the DTO, so the target is chosen by that argument.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<AvailableFeatureFlagDto>> UpdateAvailableFeatureFlagAsync(string featureFlagId, AvailableFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);
    /// <summary>
    /// No user id is passed here; only the company narrows the result.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfCurrentUserWithinCompany(string companyId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Same lookup as the previous call, but for the user named by userId.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfUserWithinCompany(string companyId, string userId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns all companies in one collection, with no paging.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetCompaniesAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<CompanyDto>> AddCompanyAsync(CompanyDto company, CancellationToken cancellationToken = default);
    /// <summary>
    /// Companies are keyed by a string id, unlike package definitions.
    /// </summary>
    Task<ResultDto<CompanyDto>> GetCompanyAsync(string companyId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<CompanyDto>> UpdateCompanyAsync(string companyId, CompanyDto company, CancellationToken cancellationToken = default);
    /// <summary>
    /// A bool is the only outcome, so a caller cannot tell why a delete did not succeed.
    /// </summary>
    [InvalidatesCache]
    Task<bool> DeleteCompanyAsync(string companyId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Defines a flag that can later be linked to users or companies through the add calls for
    /// those links.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<AvailableFeatureFlagDto>> AddAvailableFeatureFlagAsync(AvailableFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);
    /// <summary>
    /// This single read has no caching flag, unlike the company and product reads.
    /// </summary>
    Task<ResultDto<AvailableFeatureFlagDto>> GetAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default);
    /// <summary>
    /// The list read also has no caching flag.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<AvailableFeatureFlagDto>>> GetAvailableFeatureFlagsAsync(CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<bool> DeleteAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default);

    /// <summary>
    /// A user flag link is addressed by the pair of user id and flag id, not by an id of its own.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<UserFeatureFlagDto>> UpdateUserFeatureFlagAsync(string userId, string featureFlagId, UserFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns the user as UserV2Dto, the same type the affiliation calls use.
    /// </summary>
    Task<ResultDto<UserV2Dto>> GetUserAsync(string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<bool> DeleteUserFeatureFlagAsync(string userId, string featureFlagId, CancellationToken cancellationToken = default);
    /// <summary>
    /// As with the user link, the company and flag ids must be set inside the DTO.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<CompanyFeatureFlagDto>> AddCompanyFeatureFlagAsync(CompanyFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);    
    /// <summary>
    /// A company flag link is addressed by the pair of company id and flag id.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<CompanyFeatureFlagDto>> UpdateCompanyFeatureFlagAsync(string companyId, string featureFlagId, CompanyFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<bool> DeleteCompanyFeatureFlagAsync(string companyId, string featureFlagId, CancellationToken cancellationToken = default);
    /// <summary>
    /// includeDetails carries the UseCaching attribute even though it selects detail level, so any
    /// caching keyed on that attribute will treat this flag as its switch.
    /// Here the UseCaching marker sits on includeDetails rather than on a caching flag, so whatever
    /// reads that attribute treats includeDetails as the caching switch.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByCompanyIdAsync(string companyId, [UseCaching] bool includeDetails = false, CancellationToken cancellationToken = default);
    /// <summary>
    /// Same attribute placement as the by-company variant: includeDetails, not a caching flag, is
    /// marked UseCaching.
    /// As above, includeDetails carries the UseCaching marker, so it is the parameter that caching
    /// logic reads.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, [UseCaching] bool includeDetails = false, CancellationToken cancellationToken = default);
    /// <summary>
    /// The user flag lookups also place UseCaching on includeDetails, so this flag is what that
    /// attribute marks.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>> GetUserFeatureFlagsByUserIdAsync(string userId, [UseCaching] bool includeDetails = false, CancellationToken cancellationToken = default);
    /// <summary>
    /// Same attribute placement as the lookup by user id.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>> GetUserFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, [UseCaching] bool includeDetails = false, CancellationToken cancellationToken = default);
    /// <summary>
    /// Deletes a product environment although the declaration sits outside the product environment
    /// region.
    /// </summary>
    [InvalidatesCache]
    Task<bool> DeleteProductEnvironmentAsync(string productEnvironmentId, CancellationToken cancellationToken = default);

    #region product

    /// <summary>
    /// Products are keyed by a string id.
    /// </summary>
    Task<ResultDto<ProductDto>> GetProductAsync(string productId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<ProductDto>> UpdateProductAsync(string productId, ProductDto product, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<ProductDto>> AddProductAsync(ProductDto product, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<bool> DeleteProductAsync(string productId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Returns every product, with no filter or paging parameter.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<ProductDto>>> GetProductsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    #endregion product

    #region companyAffiliation

    /// <summary>
    /// Lists the users linked to one company.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<UserV2Dto>>> GetAffiliatedUsersAsync(string companyId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// The reverse lookup of the previous call: the companies linked to one user.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetAffiliatedCompaniesAsync(string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// One affiliation is addressed by company id plus user id and comes back as the user record.
    /// </summary>
    Task<ResultDto<UserV2Dto>> GetCompanyAffiliationAsync(string companyId, string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// The user to link travels in the body, while the company comes from companyId.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<UserV2Dto>> AddCompanyAffiliationAsync(string companyId, UserV2Dto user, CancellationToken cancellationToken = default);
    /// <summary>
    /// Removes the link named by the company and user pair; the bool is the only outcome.
    /// </summary>
    [InvalidatesCache]
    Task<bool> DeleteCompanyAffiliationAsync(string companyId, string userId, CancellationToken cancellationToken = default);

    #endregion companyAffiliation

    #region productEnvironment

    /// <summary>
    /// Product environments are keyed by a string id.
    /// </summary>
    Task<ResultDto<ProductEnvironmentDto>> GetProductEnvironmentAsync(string productEnvironmentId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// productId is optional, so the call can be made without naming a product.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<ProductEnvironmentDto>>> GetProductEnvironmentsAsync(string productId = default, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<ProductEnvironmentDto>> UpdateProductEnvironmentAsync(string productEnvironmentId, ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<ProductEnvironmentDto>> AddProductEnvironmentAsync(ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default);

    #endregion productEnvironment

    #region product instance

    /// <summary>
    /// Instances are keyed by a string id.
    /// </summary>
    Task<ResultDto<ProductInstanceDto>> GetProductInstanceAsync(string productInstanceId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// All three filters are optional and sit before the caching flag, so a caller setting only
    /// useCaching must name it.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstancesAsync(string companyId = default, string productEnvironmentId = default, string productId = default, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// Lists the instances linked as clients of the given instance, with optional environment and
    /// product filters; only clientProductId is marked nullable.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceClientsAsync(string productInstanceId, string clientProductEnvironmentId = default, string? clientProductId = default, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// The mirror of the client lookup, listing the instances linked as servers of the given one.
    /// </summary>
    Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceServersAsync(string productInstanceId, string serverProductEnvironmentId = default, string? serverProductId = default, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<ProductInstanceDto>> UpdateProductInstanceAsync(string productInstanceId, ProductInstanceDto productInstance, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<ResultDto<ProductInstanceDto>> AddProductInstanceAsync(ProductInstanceDto productInstance, CancellationToken cancellationToken = default);
    [InvalidatesCache]
    Task<bool> DeleteProductInstanceAsync(string productInstanceId, CancellationToken cancellationToken = default);

    #endregion product instance

    #region provisioning setting

    /// <summary>
    /// A setting is addressed by its environment id and setting name, with no id of its own.
    /// </summary>
    Task<ResultDto<ProvisioningSettingDto>> GetProvisioningSettingAsync(string productEnvironmentId, string settingName, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    Task<ResultDto<IReadOnlyCollection<ProvisioningSettingDto>>> GetProvisioningSettingsAsync(string productEnvironmentId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// The environment comes from productEnvironmentId, and the setting itself travels in the body.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<ProvisioningSettingDto>> AddProvisioningSettingAsync(string productEnvironmentId, ProvisioningSettingDto provisioningSetting, CancellationToken cancellationToken = default);
    /// <summary>
    /// Uses the same environment and name pair as the read.
    /// </summary>
    [InvalidatesCache]
    Task<bool> DeleteProvisioningSettingAsync(string productEnvironmentId, string settingName, CancellationToken cancellationToken = default);

    #endregion provisioning setting

    #region provisioning

    /// <summary>
    /// Provisionings are keyed by an int id.
    /// </summary>
    Task<ResultDto<ProductInstanceProvisioningDto>> GetProvisioningAsync(int provisioningId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// state has no default, so every caller must pass it, though null is allowed; pageIndex and
    /// pageSize are optional.
    /// </summary>
    Task<ResultDto<ProductInstanceProvisioningResultPage>> GetProvisioningsAsync(ProvisioningState? state, int? pageIndex = default, int? pageSize = default, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
    Task<ResultDto<ProductInstanceProvisioningDto>> GetProvisioningStatusAsync(int provisioningId, string callbackToken, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a full provisioning DTO and returns a start result type rather than the provisioning
    /// itself.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<StartProductInstanceProvisioningResult>> StartProvisioningAsync(ProductInstanceProvisioningDto provisioning, CancellationToken cancellationToken = default);
    /// <summary>
    /// Success and failure are set by separate calls, each needing only the provisioning id.
    /// </summary>
    [InvalidatesCache]
    [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
    Task<ResultDto<FinishProductInstanceProvisioningResult>> SetProvisioningToSuccessAsync(int provisioningId, CancellationToken cancellationToken = default);
    /// <summary>
    /// The counterpart of the success call, returning the same finish result type.
    /// </summary>
    [InvalidatesCache]
    [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
    Task<ResultDto<FinishProductInstanceProvisioningResult>> SetProvisioningToFailureAsync(int provisioningId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes an environment id and returns that environment rather than the provisionings it
    /// touched.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<ProductEnvironmentDto>> UpdateInstanceProvisioningsAsync(string productEnvironmentId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Works per product instance and gives only a bool outcome.
    /// </summary>
    [InvalidatesCache]
    Task<bool> UpdateProvisioningsAsync(string productInstanceId, CancellationToken cancellationToken = default);
    /// <summary>
    /// The card comes back as a raw string, and the caller must parse it.
    /// </summary>
    Task<ResultDto<string>> GetProvisioningAdaptiveCardAsync(string productEnvironmentId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    #endregion provisioning

    #region evvitor user migration

    /// <summary>
    /// The returned DTO is of the same type as the one sent in.
    /// </summary>
    [InvalidatesCache]
    Task<ResultDto<EvvitorUserMigrationDto>> StartEvvitorUserMigrationAsync(EvvitorUserMigrationDto evvitorUserMigration, CancellationToken cancellationToken = default);
    /// <summary>
    /// Migrations are keyed by an int id, like provisionings.
    /// </summary>
    Task<ResultDto<EvvitorUserMigrationDto>> GetEvvitorUserMigrationAsync(int migrationId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);
    /// <summary>
    /// Same paging shape as the provisioning list: a required nullable state filter plus optional
    /// page index and size.
    /// </summary>
    Task<ResultDto<EvvitorUserMigrationResultPage>> GetEvvitorUserMigrationsAsync(MigrationState? state, int? pageIndex = default, int? pageSize = default, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default);

    #endregion evvitor user migration
}
