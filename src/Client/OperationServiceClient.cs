/*
 * Wraps a Refit-generated operations service API in a client that returns results in a ResultDto
 * or as success flags. Add calls go through ExecuteWithRetries, delete calls make one request and
 * report only whether the status code was a success, and the get overloads with a caching flag
 * delegate to overloads that take only a cancellation token. GetElevatedClient validates the
 * configured credentials, requests an interop token, and builds a second client of this type. That
 * second client shares the same options and rest service but carries an InteropTokenHandler for
 * the obtained token.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using Evvitor.Base.Caching;
using Evvitor.Service.Operations.Client.Security;
using Evvitor.Service.Operations.Models.Options;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

namespace Evvitor.Service.Operations.Client;

internal partial class OperationServiceClient : IOperationServiceClient
{
    /// <summary>
    /// Handles the ordinary requests of this instance; in an elevated client it is whatever API
    /// Create builds around the token handler.
    /// </summary>
    private readonly IOperationServiceApi _operationServiceApi;
    /// <summary>
    /// Builds a separate API for the token request against the base URL and is passed on to
    /// elevated clients so they can do the same.
    /// </summary>
    private readonly IRestService _restService;

    /// <summary>
    /// Private, so instances come from Create, which GetElevatedClient calls with the same options
    /// and rest service.
    /// </summary>
    private OperationServiceClient(OperationServiceOptions options, IOperationServiceApi operationServiceApi, IRestService restService)
    {
        Options = options;
        _operationServiceApi = operationServiceApi;
        _restService = restService;
    }

    /// <summary>
    /// Set once in the constructor and shared by reference with every elevated client created from
    /// this instance.
    /// </summary>
    public OperationServiceOptions Options { get; }

    /// <summary>
    /// Delegates to the overload taking only a cancellation token; the caching flag is not passed
    /// on.
    /// </summary>
    public async Task<ResultDto<object>> GetOpenIdConfigurationAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetOpenIdConfigurationAsync(cancellationToken).ConfigureAwait(false);
    }

    public async Task<ResultDto<string>> GetJsonWebKeySetsAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetJsonWebKeySetsAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Each required setting is checked before any network call, and the first missing one decides
    /// the failure message. No status code is passed to these failures.
    /// </summary>
    public async Task<ResultDto<IOperationServiceClient>> GetElevatedClient(string accessGrants = null, [UseCaching] bool useCaching = true,
        CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(Options.BaseUrl))
        {
            return ResultDto<IOperationServiceClient>.Failed("The base url was null or contains only whitespaces.");
        }

        if (string.IsNullOrWhiteSpace(Options.ClientId))
        {
            return ResultDto<IOperationServiceClient>.Failed("The client identifier was null or contains only whitespaces.");
        }

        if (string.IsNullOrWhiteSpace(Options.ClientSecret))
        {
            return ResultDto<IOperationServiceClient>.Failed("The client secret was null or contains only whitespaces.");
        }

        // Only null falls back to the configured default. An empty or whitespace argument, such as
        // "  ", is kept and then rejected by the check below, rather than replaced by
        // DefaultAccessGrants.
        accessGrants ??= Options.DefaultAccessGrants;

        if (string.IsNullOrWhiteSpace(accessGrants))
        {
            return ResultDto<IOperationServiceClient>.Failed("The access grants were null or contains only whitespaces.");
        }

        // Uses a fresh API from the rest service rather than the injected field, and passes the
        // base URL as the target audience. The token request therefore goes to the same service
        // the elevated client will call.
        var response = await _restService.For<IOperationServiceApi>(Options.BaseUrl)
            .CreateInteropTokenAsync(Options.BaseUrl, accessGrants, Options.ClientId, Options.ClientSecret, cancellationToken);

        // A success status with no content is still treated as a failure, since no handler can be
        // built without a token. The failure carries the response's status code.
        if (!response.IsSuccessStatusCode || response.Content == null)
        {
            return ResultDto<IOperationServiceClient>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        // Success returns a new client and leaves this one unchanged, so callers can keep using
        // both.
        return new ResultDto<IOperationServiceClient>
        {
            Success = true,
            StatusCode = response.StatusCode,
            Content = Create(Options, new InteropTokenHandler(response.Content), _restService, true)
        };
    }

    /// <summary>
    /// Unlike GetElevatedClient, this sends whatever audience, grants and credentials the caller
    /// supplies, with no validation or default grants.
    /// </summary>
    public async Task<ResultDto<string>> CreateInteropTokenAsync(string targetAudience, string accessGrants, string clientId, string clientSecret,
        CancellationToken cancellationToken = default)
    {
        // The explicit 3 sets the count passed to ExecuteWithRetries; the add methods below use
        // its default instead.
        return await ExecuteWithRetries(() => _operationServiceApi.CreateInteropTokenAsync(targetAudience, accessGrants, clientId, clientSecret, cancellationToken), 3);
    }

    /// <summary>
    /// Same caching-flag delegation as GetOpenIdConfigurationAsync.
    /// </summary>
    public async Task<ResultDto<DeploymentOptions>> GetDeploymentInfoAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetDeploymentInfoAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Retried through ExecuteWithRetries, which wraps the API response in a ResultDto.
    /// </summary>
    public async Task<ResultDto<AvailableFeatureFlagDto>> AddAvailableFeatureFlagAsync(AvailableFeatureFlagDto featureFlag, CancellationToken cancellationToken = default)
    {
        return await ExecuteWithRetries(() => _operationServiceApi.AddAvailableFeatureFlagAsync(featureFlag, cancellationToken)).ConfigureAwait(false);
    }

    /// <summary>
    /// Makes a single attempt with no retry. Any non-success status, such as a not-found, yields
    /// false, and the error content is dropped.
    /// </summary>
    public async Task<bool> DeleteAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteAvailableFeatureFlagAsync(featureFlagId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    public async Task<ResultDto<CompanyFeatureFlagDto>> AddCompanyFeatureFlagAsync(CompanyFeatureFlagDto featureFlag, CancellationToken cancellationToken = default)
    {
        return await ExecuteWithRetries(() => _operationServiceApi.AddCompanyFeatureFlagAsync(featureFlag, cancellationToken)).ConfigureAwait(false);
    }

    /// <summary>
    /// The flag is removed from the given company only, addressed by both identifiers.
    /// </summary>
    public async Task<bool> DeleteCompanyFeatureFlagAsync(string companyId, string featureFlagId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteCompanyFeatureFlagAsync(companyId, featureFlagId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteUserFeatureFlagAsync(string userId, string featureFlagId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteUserFeatureFlagAsync(userId, featureFlagId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// Follows the same retry path as the other add methods.
    /// </summary>
    public async Task<ResultDto<ProductDto>> AddProductAsync(ProductDto product, CancellationToken cancellationToken = default)
    {
        return await ExecuteWithRetries(() => _operationServiceApi.AddProductAsync(product, cancellationToken)).ConfigureAwait(false);
    }

    public async Task<bool> DeleteProductAsync(string productId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteProductAsync(productId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteProductEnvironmentAsync(string productEnvironmentId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteProductEnvironmentAsync(productEnvironmentId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteProductInstanceAsync(string productInstanceId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteProductInstanceAsync(productInstanceId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// The setting is addressed by its product environment identifier plus its name.
    /// </summary>
    public async Task<bool> DeleteProvisioningSettingAsync(string productEnvironmentId, string settingName, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteProvisioningSettingAsync(productEnvironmentId, settingName, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// Follows the same retry path as the other add methods.
    /// </summary>
    public async Task<ResultDto<CompanyDto>> AddCompanyAsync(CompanyDto company, CancellationToken cancellationToken = default)
    {
        return await ExecuteWithRetries(() => _operationServiceApi.AddCompanyAsync(company, cancellationToken)).ConfigureAwait(false);
    }

    public async Task<bool> DeleteCompanyAsync(string companyId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteCompanyAsync(companyId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// The caching flag is dropped here as in the other get overloads; the returned collection is
    /// read-only.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetCompaniesAsync([UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetCompaniesAsync(cancellationToken).ConfigureAwait(false);
    }

    public async Task<ResultDto<CompanyDto>> GetCompanyAsync(string companyId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetCompanyAsync(companyId, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The user object is posted under the company identifier, and the result holds the affiliated
    /// user as the service returns it.
    /// </summary>
    public async Task<ResultDto<UserV2Dto>> AddCompanyAffiliationAsync(string companyId, UserV2Dto user, CancellationToken cancellationToken = default)
    {
        return await ExecuteWithRetries(() => _operationServiceApi.AddCompanyAffiliationAsync(companyId, user, cancellationToken)).ConfigureAwait(false);
    }

    /// <summary>
    /// As with the other deletes, only the success flag of the status code reaches the caller.
    /// </summary>
    public async Task<bool> DeleteCompanyAffiliationAsync(string companyId, string userId, CancellationToken cancellationToken = default)
    {
        var response = await _operationServiceApi.DeleteCompanyAffiliationAsync(companyId, userId, cancellationToken);
        return response.IsSuccessStatusCode;
    }

    public async Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetAffiliatedCompaniesAsync(string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetAffiliatedCompaniesAsync(userId, cancellationToken).ConfigureAwait(false);
    }

    public async Task<ResultDto<IReadOnlyCollection<UserV2Dto>>> GetAffiliatedUsersAsync(string companyId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetAffiliatedUsersAsync(companyId, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Looks up one affiliation by the company and user pair, delegating like the other cached
    /// gets.
    /// </summary>
    public async Task<ResultDto<UserV2Dto>> GetCompanyAffiliationAsync(string companyId, string userId, [UseCaching] bool useCaching = true, CancellationToken cancellationToken = default)
    {
        return await GetCompanyAffiliationAsync(companyId, userId, cancellationToken).ConfigureAwait(false);
    }

}
