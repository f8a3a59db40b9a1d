/*
 * Turns read calls on _operationServiceApi into ResultDto values for JSON web key sets, OpenID
 * configuration, deployment options, company and user feature flags, and provisioning package
 * definitions. Each method awaits one API call and returns a successful result holding the content
 * and status code. If the status is not a success or the content is null, it returns Failed with
 * GetMessage(apiResponse.Error) and that status code. Methods that take string identifiers reject
 * null or whitespace values before any API call is made.
 */
using System.Security.Claims;
using Evvitor.Base;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.Options;

namespace Evvitor.Service.Operations.Client;

/// <inheritdoc />
internal partial class OperationServiceClient : IOperationServiceClient
{
    /// <summary>
    /// The key sets come back as raw string content, so callers parse the JSON themselves.
    /// </summary>
    public async Task<ResultDto<string>> GetJsonWebKeySetsAsync(CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.GetJsonWebKeySetsAsync(cancellationToken);

        // Success needs both conditions: a 200 response whose content is null still takes the
        // Failed branch and keeps status 200, with its message built from apiResponse.Error.
        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<string> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<string>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    /// <summary>
    /// The content is typed as object, so callers get the configuration document without a fixed
    /// shape.
    /// </summary>
    public async Task<ResultDto<object>> GetOpenIdConfigurationAsync(CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.GetOpenIdConfigurationAsync(cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<object> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<object>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    /// <summary>
    /// The deployment information is read directly into DeploymentOptions.
    /// </summary>
    public async Task<ResultDto<DeploymentOptions>> GetDeploymentInfoAsync(CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.GetDeploymentInfoAsync(cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<DeploymentOptions> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<DeploymentOptions>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    public async Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByCompanyIdAsync(string companyId, bool includeDetails = false, CancellationToken cancellationToken = default)
    {
        // Values such as "" or "   " are rejected here, so no request is sent. This Failed call
        // passes no status code, unlike the API failure branch below.
        if (string.IsNullOrWhiteSpace(companyId))
        {
            return ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>.Failed("The company identifier was null or contains only whitespaces.");
        }

        // includeDetails is forwarded unchanged; this method does not change the result shape
        // based on it.
        var apiResponse = await _operationServiceApi.GetCompanyFeatureFlagsByCompanyIdAsync(companyId, includeDetails, cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    /// <summary>
    /// Mirrors the company lookup but selects by feature flag, so it returns one entry per company
    /// linked to that flag.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails = false, CancellationToken cancellationToken = default)
    {
        // Same blank check as the company lookup, with a message naming the feature flag
        // identifier.
        if (string.IsNullOrWhiteSpace(featureFlagId))
        {
            return ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>.Failed("The feature flag identifier was null or contains only whitespaces.");
        }

        var apiResponse = await _operationServiceApi.GetCompanyFeatureFlagsByFeatureFlagIdAsync(featureFlagId, includeDetails, cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    /// <summary>
    /// Only companyId is validated and sent; no user identifier is passed, so this method does not
    /// choose which user the flags belong to.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfCurrentUserWithinCompany(string companyId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(companyId))
        {
            return ResultDto<IReadOnlyCollection<FeatureFlagsDto>>.Failed("The company identifier was null or contains only whitespaces.");
        }

        var apiResponse = await _operationServiceApi.GetFeatureFlagsOfCurrentUserWithinCompany(companyId, cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<IReadOnlyCollection<FeatureFlagsDto>> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<FeatureFlagsDto>>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    /// <summary>
    /// Checks companyId before userId, so when both are blank the failure message names only the
    /// company identifier.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<FeatureFlagsDto>>> GetFeatureFlagsOfUserWithinCompany(string companyId, string userId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(companyId))
        {
            return ResultDto<IReadOnlyCollection<FeatureFlagsDto>>.Failed("The company identifier was null or contains only whitespaces.");
        }

        if (string.IsNullOrWhiteSpace(userId))
        {
            return ResultDto<IReadOnlyCollection<FeatureFlagsDto>>.Failed("The user identifier was null or contains only whitespaces.");
        }

        // The request is made only after both identifiers pass their checks.
        var apiResponse = await _operationServiceApi.GetFeatureFlagsOfUserWithinCompany(companyId, userId, cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<IReadOnlyCollection<FeatureFlagsDto>> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<FeatureFlagsDto>>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    /// <summary>
    /// The id is forwarded to GetPackageDefinitionByIdAsync without range checks, so zero or
    /// negative values reach the API. Any rejection comes back as a Failed result with the
    /// response's status code.
    /// </summary>
    public async Task<ResultDto<PackageDefinitionResultDto>> GetProvisioningPackageAsync(int provisioningPackageId, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.GetPackageDefinitionByIdAsync(provisioningPackageId, cancellationToken);

        return apiResponse.IsSuccessStatusCode && apiResponse.Content is not null
            ? new ResultDto<PackageDefinitionResultDto> { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<PackageDefinitionResultDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
}
