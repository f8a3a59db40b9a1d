using Microsoft.Extensions.Configuration;
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

namespace Evvitor.Service.Operations.Client;

internal partial class OperationServiceClient : IOperationServiceClient
{
    /// <summary>
    /// Every method wraps the Refit response in a ResultDto and never throws for non-success status
    /// codes. The status code is always copied so callers can tell failure kinds apart.
    /// </summary>
    public async Task<ResultDto<ProductDto>> UpdateProductAsync(string productId, ProductDto product, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdateProductAsync(productId, product, cancellationToken);

        // Success needs both a success status and a non-null body. A success status with an empty
        // body still becomes Failed, carrying that success status code and whatever GetMessage
        // returns for the response's Error.
        return apiResponse is {IsSuccessStatusCode: true, Content: not null}
            ? new ResultDto<ProductDto>() {Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true}
            : ResultDto<ProductDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    public async Task<ResultDto<ProductEnvironmentDto>> UpdateProductEnvironmentAsync(string productEnvironmentId, ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdateProductEnvironmentAsync(productEnvironmentId, productEnvironment, cancellationToken);

        return apiResponse is {IsSuccessStatusCode: true, Content: not null}
            ? new ResultDto<ProductEnvironmentDto>() {Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true}
            : ResultDto<ProductEnvironmentDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    public async Task<ResultDto<ProductInstanceDto>> UpdateProductInstanceAsync(string productInstanceId, ProductInstanceDto productInstance, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdateProductInstanceAsync(productInstanceId, productInstance, cancellationToken);

        return apiResponse is {IsSuccessStatusCode: true, Content: not null}
            ? new ResultDto<ProductInstanceDto>() {Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true}
            : ResultDto<ProductInstanceDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    public async Task<ResultDto<ProductEnvironmentDto>> UpdateInstanceProvisioningsAsync(string productEnvironmentId, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdateInstanceProvisioningsAsync(productEnvironmentId, cancellationToken);

        // Success here depends only on the status code, and Content is never set, so callers must
        // not read Content from this result even when Success is true.
        return apiResponse.IsSuccessStatusCode
            ? new ResultDto<ProductEnvironmentDto>() {StatusCode = apiResponse.StatusCode, Success = true}
            : ResultDto<ProductEnvironmentDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
    
    /// <summary>
    /// The flag is addressed by both the user id and the feature flag id, and both are forwarded
    /// unchanged.
    /// </summary>
    public async Task<ResultDto<UserFeatureFlagDto>> UpdateUserFeatureFlagAsync(string userId, string featureFlagId, UserFeatureFlagDto featureFlag, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdateUserFeatureFlagAsync(userId, featureFlagId, featureFlag, cancellationToken);

        return apiResponse is {IsSuccessStatusCode: true, Content: not null}
            ? new ResultDto<UserFeatureFlagDto>() {Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true}
            : ResultDto<UserFeatureFlagDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }

    public async Task<ResultDto<PackageDefinitionResultDto>> UpdatePackageDefinitionAsync(int packageDefinitionId, PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdatePackageDefinitionAsync(packageDefinitionId, packageDefinitionInputDto, cancellationToken);

        if (!apiResponse.IsSuccessStatusCode && apiResponse != null)
        {
            // When the failed response has a raw error body, it is passed through verbatim as the
            // message. Otherwise control falls through to the GetMessage path below.
            if (apiResponse.Error?.Content != null)
            {
                return ResultDto<PackageDefinitionResultDto>.Failed(apiResponse.Error.Content, apiResponse.StatusCode);
            }
        }

        // Reached on success, or on failure without error content. A success status with a null
        // body is treated as failure, as in the other update methods.
        return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
            ? new ResultDto<PackageDefinitionResultDto>() { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<PackageDefinitionResultDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
}
