/*
 * Declares the typed HTTP contract for the operations service as a Refit interface, so Refit
 * supplies the implementation and each method becomes one request built from its verb attribute
 * and route template. Route placeholders are filled from parameters of the same name, and
 * arguments that are neither in the route nor marked as body or header are sent as query
 * parameters. Every call returns an IApiResponse, which carries the status code together with
 * either the deserialized content or an error, so callers must check success rather than rely on
 * an exception. The trailing CancellationToken is used by Refit to abort the request and is never
 * sent to the server.
 */
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
using Evvitor.Service.Operations.Models.Options;

namespace Evvitor.Service.Operations.Client
{
    /// <summary>
    /// Has no access modifier, so the interface is internal and clients for it can only be created
    /// inside its own assembly or one granted access; the public modifiers on members are allowed
    /// on interface members since C# 8.
    /// </summary>
    interface IOperationServiceApi
    {
        /// <summary>
        /// Requests the service root and reads the body as DeploymentOptions; it is the only call
        /// here that takes no route, query or body arguments.
        /// </summary>
        [Get("/")]
        public Task<IApiResponse<DeploymentOptions>> GetDeploymentInfoAsync(CancellationToken cancellationToken = default);

        #region Company

        /// <summary>
        /// Returns the whole set without filters or paging, wrapped as a read-only collection so
        /// callers cannot add to the deserialized result.
        /// </summary>
        [Get("/companies")]
        public Task<IApiResponse<IReadOnlyCollection<CompanyDto>>> GetCompaniesAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The companyId value is escaped before it is put into the path, so an id such as "a/b"
        /// becomes "/companies/a%2Fb" and stays a single segment.
        /// </summary>
        [Get("/companies/{companyId}")]
        public Task<IApiResponse<CompanyDto>> GetCompanyAsync(string companyId, CancellationToken cancellationToken = default);
        [Post("/companies")]
        public Task<IApiResponse<CompanyDto>> AddCompanyAsync([Body] CompanyDto company, CancellationToken cancellationToken = default);
        /// <summary>
        /// The id travels twice, once in the path and once inside the serialized body; the two are
        /// sent independently and nothing in this contract checks that they match.
        /// </summary>
        [Put("/companies/{companyId}")]
        public Task<IApiResponse<CompanyDto>> UpdateCompanyAsync(string companyId, [Body] CompanyDto company, CancellationToken cancellationToken = default);
        /// <summary>
        /// Uses the non-generic IApiResponse because no body is read back; success can only be
        /// judged from the status code.
        /// </summary>
        [Delete("/companies/{companyId}")]
        public Task<IApiResponse> DeleteCompanyAsync(string companyId, CancellationToken cancellationToken = default);
        #endregion

        #region Product

        [Get("/products")]
        public Task<IApiResponse<IReadOnlyCollection<ProductDto>>> GetProductsAsync(CancellationToken cancellationToken = default);
        [Get("/products/{productId}")]
        public Task<IApiResponse<ProductDto>> GetProductAsync(string productId, CancellationToken cancellationToken = default);
        [Post("/products")]
        public Task<IApiResponse<ProductDto>> AddProductAsync([Body] ProductDto product, CancellationToken cancellationToken = default);
        [Put("/products/{productId}")]
        public Task<IApiResponse<ProductDto>> UpdateProductAsync(string productId, [Body] ProductDto product, CancellationToken cancellationToken = default);
        [Delete("/products/{productId}")]
        public Task<IApiResponse> DeleteProductAsync(string productId, CancellationToken cancellationToken = default);

        #endregion

        #region ProductEnvironment

        /// <summary>
        /// The optional productId is sent under the query name "product", and a null value leaves
        /// the key out, so null requests "/environments" while "p1" requests
        /// "/environments?product=p1".
        /// </summary>
        [Get("/environments")]
        public Task<IApiResponse<IReadOnlyCollection<ProductEnvironmentDto>>> GetProductEnvironmentsAsync([Query, AliasAs("product")] string? productId, CancellationToken cancellationToken = default);
        [Get("/environments/{productEnvironmentId}")]
        public Task<IApiResponse<ProductEnvironmentDto>> GetProductEnvironmentAsync(string productEnvironmentId, CancellationToken cancellationToken = default);
        [Post("/environments")]
        public Task<IApiResponse<ProductEnvironmentDto>> AddProductEnvironmentAsync([Body] ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default);
        [Put("/environments/{productEnvironmentId}")]
        public Task<IApiResponse<ProductEnvironmentDto>> UpdateProductEnvironmentAsync(string productEnvironmentId, [Body] ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default);
        [Delete("/environments/{productEnvironmentId}")]
        public Task<IApiResponse> DeleteProductEnvironmentAsync(string productEnvironmentId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Sends a PUT with no body, so only the environment id in the route tells the server what
        /// to act on.
        /// </summary>
        [Put("/environments/{productEnvironmentId}/update-instance-provisionings")]
        public Task<IApiResponse> UpdateInstanceProvisioningsAsync(string productEnvironmentId, CancellationToken cancellationToken = default);

        #endregion

        #region ProductInstance

        /// <summary>
        /// Each of the three filters is optional and aliased to a short query key; with companyId
        /// "c1", productEnvironmentId null and productId "p2" the request is
        /// "/instances?company=c1&amp;product=p2".
        /// </summary>
        [Get("/instances")]
        public Task<IApiResponse<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstancesAsync([Query, AliasAs("company")] string? companyId, [Query, AliasAs("environment")] string? productEnvironmentId, [Query, AliasAs("product")] string? productId, CancellationToken cancellationToken = default);
        [Get("/instances/{productInstanceId}")]
        public Task<IApiResponse<ProductInstanceDto>> GetProductInstanceAsync(string productInstanceId, CancellationToken cancellationToken = default);
        [Post("/instances")]
        public Task<IApiResponse<ProductInstanceDto>> AddProductInstanceAsync([Body] ProductInstanceDto productInstance, CancellationToken cancellationToken = default);
        [Put("/instances/{productInstanceId}")]
        public Task<IApiResponse<ProductInstanceDto>> UpdateProductInstanceAsync(string productInstanceId, [Body] ProductInstanceDto productInstance, CancellationToken cancellationToken = default);
        [Delete("/instances/{productInstanceId}")]
        public Task<IApiResponse> DeleteProductInstanceAsync(string productInstanceId, CancellationToken cancellationToken = default);
        [Put("/instances/{productInstanceId}/update-provisionings")]
        public Task<IApiResponse> UpdateProvisioningsAsync(string productInstanceId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sends a POST with no body; both filter strings are non-nullable and go out under
        /// lowercase aliases, so instance "i1" with environment "e1" and product "p1" becomes
        /// "/instances/i1/clients?clientenvironment=e1&amp;clientproduct=p1".
        /// </summary>
        [Post("/instances/{productInstanceId}/clients")]
        public Task<IApiResponse<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceClientsAsync(string productInstanceId
                                                  , [Query, AliasAs("clientenvironment")] string clientProductEnvironmentId
                                                  , [Query, AliasAs("clientproduct")] string clientProductId
                                                  , CancellationToken cancellationToken = default);

        /// <summary>
        /// Mirrors the clients call with the server-side query keys, so the same inputs give
        /// "/instances/i1/servers?serverenvironment=e1&amp;serverproduct=p1".
        /// </summary>
        [Post("/instances/{productInstanceId}/servers")]
        public Task<IApiResponse<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceServersAsync(string productInstanceId
                                                  , [Query, AliasAs("serverenvironment")] string serverProductEnvironmentId
                                                  , [Query, AliasAs("serverproduct")] string serverProductId
                                                  , CancellationToken cancellationToken = default);

        #endregion

        #region ProductEnvironmentProvisionings

        /// <summary>
        /// Declared as string, so the response body is handed back as raw text and is not parsed as
        /// JSON; any parsing is up to the caller.
        /// </summary>
        [Get("/provisionings/adaptivecard/{productEnvironmentId}")]
        public Task<IApiResponse<string>> GetProvisioningAdaptiveCardAsync(string productEnvironmentId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The state argument has no default and must always be passed, though null is allowed;
        /// null values are left out of the query, so state null, pageIndex 2 and pageSize 50 give
        /// "/provisionings?pageIndex=2&amp;pageSize=50".
        /// </summary>
        [Get("/provisionings")]
        public Task<IApiResponse<ProductInstanceProvisioningResultPage>> GetProvisioningsAsync(ProvisioningState? state, int? pageIndex = null, int? pageSize = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Provisionings are keyed by int, unlike the string ids used for companies, products,
        /// environments and instances.
        /// </summary>
        [Get("/provisionings/{provisioningId}")]
        public Task<IApiResponse<ProductInstanceProvisioningDto>> GetProvisioningAsync(int provisioningId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!
        /// </summary>
        [Get("/provisionings/status/{provisioningId}")]
        [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
        public Task<IApiResponse<ProductInstanceProvisioningDto>> GetProvisioningStatusAsync(int provisioningId, [Query] string callbackToken, CancellationToken cancellationToken = default);
        /// <summary>
        /// Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!
        /// </summary>
        [Get("/provisionings/success/{provisioningId}")]
        [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
        public Task<IApiResponse<FinishProductInstanceProvisioningResult>> SetProvisioningToSuccessAsync(int provisioningId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!
        /// </summary>
        [Get("/provisionings/failure/{provisioningId}")]
        [Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
        public Task<IApiResponse<FinishProductInstanceProvisioningResult>> SetProvisioningToFailureAsync(int provisioningId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Starting a provisioning returns the new provisioning's id and callback token.
        /// </summary>
        [Post("/provisionings")]
        public Task<IApiResponse<StartProductInstanceProvisioningResult>> StartProvisioningAsync([Body] ProductInstanceProvisioningDto provisioning, CancellationToken cancellationToken = default);

        #endregion

        #region AvailableFeatureFlags

        /// <summary>
        /// The feature-flag catalog group follows the same list, get, add, update, delete route
        /// shape as the company and product groups above.
        /// </summary>
        [Get("/availableFeatureFlags")]
        public Task<IApiResponse<IReadOnlyCollection<AvailableFeatureFlagDto>>> GetAvailableFeatureFlagsAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The featureFlagId string is escaped into the path the same way as the other string ids.
        /// </summary>
        [Get("/availableFeatureFlags/{featureFlagId}")]
        public Task<IApiResponse<AvailableFeatureFlagDto>> GetAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the flag as the server stored it, so callers should use the returned object
        /// rather than the one they sent.
        /// </summary>
        [Post("/availableFeatureFlags")]
        public Task<IApiResponse<AvailableFeatureFlagDto>> AddAvailableFeatureFlagAsync([Body] AvailableFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);
        /// <summary>
        /// As with the other updates, the flag id is sent both in the route and inside the body.
        /// </summary>
        [Put("/availableFeatureFlags/{featureFlagId}")]
        public Task<IApiResponse<AvailableFeatureFlagDto>> UpdateAvailableFeatureFlagAsync(string featureFlagId, [Body] AvailableFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns only status, since no content is read back after the delete.
        /// </summary>
        [Delete("/availableFeatureFlags/{featureFlagId}")]
        public Task<IApiResponse> DeleteAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default);

        #endregion

        #region CompanyFeatureFlags

        /// <summary>
        /// The includeDetails bool is not in the route, so it is sent as a query parameter; a bool
        /// is never null, so it goes out even when left at false.
        /// </summary>
        [Get("/companyFeatureFlags/byCompanyId/{companyId}")]
        public Task<IApiResponse<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByCompanyIdAsync(string companyId, bool includeDetails = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Same query handling as the company lookup, but the link records are looked up from the
        /// flag's side.
        /// </summary>
        [Get("/companyFeatureFlags/byFeatureFlagId/{featureFlagId}")]
        public Task<IApiResponse<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// The new link is identified by its body alone, because this route has no path parameters.
        /// </summary>
        [Post("/companyFeatureFlags")]
        public Task<IApiResponse<CompanyFeatureFlagDto>> AddCompanyFeatureFlagAsync([Body] CompanyFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);

        /// <summary>
        /// A company flag link is addressed by the pair companyId and featureFlagId, in that order
        /// in the path, so swapping the two arguments targets a different link.
        /// </summary>
        [Put("/companyFeatureFlags/{companyId}/{featureFlagId}")]
        public Task<IApiResponse<CompanyFeatureFlagDto>> UpdateCompanyFeatureFlagAsync(string companyId, string featureFlagId, [Body] CompanyFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);

        /// <summary>
        /// Uses the same two-part key as the update, again with companyId first.
        /// </summary>
        [Delete("/companyFeatureFlags/{companyId}/{featureFlagId}")]
        public Task<IApiResponse> DeleteCompanyFeatureFlagAsync(string companyId, string featureFlagId, CancellationToken cancellationToken = default);

        #endregion

        #region UserFeatureFlags

        /// <summary>
        /// Differs from the next call only in having no userId in the route, so which user is meant
        /// is not stated by any argument.
        /// </summary>
        [Get("/featureFlags/{companyId}")]
        public Task<IApiResponse<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfCurrentUserWithinCompany(string companyId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns FeatureFlagsDto items rather than the link records returned by the
        /// userFeatureFlags calls below.
        /// </summary>
        [Get("/featureFlags/{companyId}/{userId}")]
        public Task<IApiResponse<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfUserWithinCompany(string companyId, string userId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The includeDetails flag is sent as a query parameter, as it is in the company lookups.
        /// </summary>
        [Get("/userFeatureFlags/byUserId/{userId}")]
        public Task<IApiResponse<IReadOnlyCollection<UserFeatureFlagDto>>> GetUserFeatureFlagsByUserIdAsync(string userId, bool includeDetails = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Looks the links up from the flag's side; includeDetails is again sent as a query value.
        /// </summary>
        [Get("/userFeatureFlags/byFeatureFlagId/{featureFlagId}")]
        public Task<IApiResponse<IReadOnlyCollection<UserFeatureFlagDto>>> GetUserFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// The new user link is described entirely by its body, with no route parameters.
        /// </summary>
        [Post("/userFeatureFlags")]
        public Task<IApiResponse<UserFeatureFlagDto>> AddUserFeatureFlagAsync([Body] UserFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);

        /// <summary>
        /// User links are keyed by userId then featureFlagId, and the order of those two arguments
        /// decides the path.
        /// </summary>
        [Put("/userFeatureFlags/{userId}/{featureFlagId}")]
        public Task<IApiResponse<UserFeatureFlagDto>> UpdateUserFeatureFlagAsync(string userId, string featureFlagId, [Body] UserFeatureFlagDto featureFlag, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes the link named by the same two-part key and returns status only.
        /// </summary>
        [Delete("/userFeatureFlags/{userId}/{featureFlagId}")]
        public Task<IApiResponse> DeleteUserFeatureFlagAsync(string userId, string featureFlagId, CancellationToken cancellationToken = default);

        #endregion


        #region InteropTokens

        /// <summary>
        /// The audience and grants travel as query values under hyphenated aliases, while the
        /// client id and secret are put into request headers named client-id and client-secret
        /// rather than into the URL; the token comes back as raw string content.
        /// </summary>
        [Post("/interop/tokens")]
        public Task<IApiResponse<string>> CreateInteropTokenAsync([Query, AliasAs("target-audience")] string targetAudience, [Query, AliasAs("access-grants")] string accessGrants, [Header("client-id")] string clientId, [Header("client-secret")] string clientSecret, CancellationToken cancellationToken = default);

        /// <summary>
        /// The key set is returned as unparsed text, so callers must read the JSON themselves.
        /// </summary>
        [Get("/interop/tokens/jwks")]
        public Task<IApiResponse<string>> GetJsonWebKeySetsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Shares its route with the token creation call and is told apart from it only by using
        /// GET instead of POST.
        /// </summary>
        [Get("/interop/tokens")]
        public Task<IApiResponse<string>> GetPublicKeyAsync(CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Typed as object, so the response has no fixed shape and callers must inspect it
        /// themselves.
        /// </summary>
        [Get("/.well-known/openid-configuration")]
        public Task<IApiResponse<object>> GetOpenIdConfigurationAsync(CancellationToken cancellationToken = default);

        #endregion


        #region PackageDefinitions

        /// <summary>
        /// Package definitions sit under the "/v2" prefix and use int ids.
        /// </summary>
        [Get("/v2/packageDefinitions")]
        public Task<IApiResponse<IReadOnlyCollection<PackageDefinitionResultDto>>> GetPackageDefinitionsAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// The int id is placed straight into the path.
        /// </summary>
        [Get("/v2/packageDefinitions/{packageDefinitionId}")]
        public Task<IApiResponse<PackageDefinitionResultDto>> GetPackageDefinitionByIdAsync(int packageDefinitionId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes an input DTO and returns a separate result DTO, so the returned object is not the
        /// one that was sent.
        /// </summary>
        [Post("/v2/packageDefinitions")]
        public Task<IApiResponse<PackageDefinitionResultDto>> CreatePackageDefinitionAsync([Body] PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default);

        /// <summary>
        /// The int id goes in the path while the changes travel as the input DTO in the body.
        /// </summary>
        [Put("/v2/packageDefinitions/{packageDefinitionId}")]
        public Task<IApiResponse<PackageDefinitionResultDto>> UpdatePackageDefinitionAsync(int packageDefinitionId, [Body] PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default);

        #endregion

        #region PackageProvisioning
        /// <summary>
        /// Returns the new package provisioning's id; its instances are visible through the list call.
        /// </summary>
        [Post("/v2/packageProvisionings")]
        public Task<IApiResponse<StartPackageProvisioningResultDto>> CreatePackageProvisioningAsync([Body] PackageProvisioningInputDto packageProvisioningInputDto, CancellationToken cancellationToken = default);

        /// <summary>
        /// Lists every package provisioning with no filter or paging arguments.
        /// </summary>
        [Get("/v2/packageProvisionings")]
        public Task<IApiResponse<IReadOnlyCollection<PackageProvisioningResultDto>>> GetPackageProvisioningsAsync(CancellationToken cancellationToken = default);

        #endregion

        #region Provisioning settings

        /// <summary>
        /// Settings are nested under an environment's route, so every settings call needs the
        /// environment id first.
        /// </summary>
        [Get("/environments/{productEnvironmentId}/settings")]
        public Task<IApiResponse<IReadOnlyCollection<ProvisioningSettingDto>>> GetProvisioningSettingsAsync(string productEnvironmentId, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Both the environment id and the setting name are escaped into the path, so a name
        /// containing "/" stays one segment.
        /// </summary>
        [Get("/environments/{productEnvironmentId}/settings/{settingName}")]
        public Task<IApiResponse<ProvisioningSettingDto>> GetProvisioningSettingAsync(string productEnvironmentId, string settingName, CancellationToken cancellationToken = default);

        /// <summary>
        /// The environment comes from the route and the setting from the body; the result is the
        /// setting as returned by the server.
        /// </summary>
        [Post("/environments/{productEnvironmentId}/settings")]
        public Task<IApiResponse<ProvisioningSettingDto>> AddProvisioningSettingAsync(string productEnvironmentId, [Body] ProvisioningSettingDto provisioningSetting, CancellationToken cancellationToken = default);

        /// <summary>
        /// Identifies the setting by environment and name, and returns status only.
        /// </summary>
        [Delete("/environments/{productEnvironmentId}/settings/{settingName}")]
        public Task<IApiResponse> DeleteProvisioningSettingAsync(string productEnvironmentId, string settingName, CancellationToken cancellationToken = default);
        
        #endregion

        #region Migration settings
        /// <summary>
        /// Types in the migrations namespace are written with a partial namespace path because
        /// there is no using directive for it; the name resolves against the enclosing namespaces,
        /// and the route segment "symbiouser" is used as it stands.
        /// </summary>
        [Get("/migrations/symbiouser/{migrationId}")]
        public Task<IApiResponse<Models.DataTransfer.Migrations.EvvitorUserMigrationDto>> GetEvvitorUserMigrationAsync(int migrationId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Uses the same paging pattern as the provisioning list: state is required but may be
        /// null, and null page values are left out of the query.
        /// </summary>
        [Get("/migrations/symbiouser")]
        public Task<IApiResponse<Models.DataTransfer.Migrations.EvvitorUserMigrationResultPage>> GetEvvitorUserMigrationsAsync(Models.DataTransfer.Migrations.MigrationState? state, int? pageIndex = null, int? pageSize = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the same DTO type that was sent rather than a separate start result, so the
        /// server's copy comes back.
        /// </summary>
        [Post("/migrations/symbiouser")]
        public Task<IApiResponse<Models.DataTransfer.Migrations.EvvitorUserMigrationDto>> StartEvvitorUserMigrationAsync([Body] Models.DataTransfer.Migrations.EvvitorUserMigrationDto evvitorUserMigration, CancellationToken cancellationToken = default);
        #endregion

        #region User v2

        /// <summary>
        /// Reads a single user through the "/v2" route.
        /// </summary>
        [Get("/v2/users/{userId}")]
        public Task<IApiResponse<UserV2Dto>> GetUserAsync(string userId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns CompanyDto items, the same shape the company list returns, but sits on a
        /// "/companies" route without the "/v2" prefix.
        /// </summary>
        [Get("/companies/users/{userId}")]
        public Task<IApiResponse<IReadOnlyCollection<CompanyDto>>> GetAffiliatedCompaniesAsync(string userId, CancellationToken cancellationToken = default);

        #endregion

        #region User v2 Company Affiliation
        /// <summary>
        /// Lists the users linked to one company as UserV2Dto items.
        /// </summary>
        [Get("/v2/companies/{companyId}/users")]
        public Task<IApiResponse<IReadOnlyCollection<UserV2Dto>>> GetAffiliatedUsersAsync(string companyId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Addresses a single affiliation by companyId then userId.
        /// </summary>
        [Get("/v2/companies/{companyId}/users/{userId}")]
        public Task<IApiResponse<UserV2Dto>> GetCompanyAffiliationAsync(string companyId, string userId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The company comes from the route and the user from the body; the affiliated user is
        /// returned.
        /// </summary>
        [Post("/v2/companies/{companyId}/users")]
        public Task<IApiResponse<UserV2Dto>> AddCompanyAffiliationAsync(string companyId, [Body] UserV2Dto user, CancellationToken cancellationToken = default);

        /// <summary>
        /// Addresses the affiliation by the same companyId and userId pair as the lookup and
        /// returns status only.
        /// </summary>
        [Delete("/companies/{companyId}/users/{userId}")]
        public Task<IApiResponse> DeleteCompanyAffiliationAsync(string companyId, string userId, CancellationToken cancellationToken = default);
        #endregion
    }
}
