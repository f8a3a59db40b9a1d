/*
 * Wraps two operation-service API calls, one updating a product environment's instance
 * provisionings and one updating a package definition, and turns each Refit response into a
 * ResultDto with the status code, a success flag and either content or a failure message.
 */
using Microsoft.Extensions.Configuration;
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;

namespace Evvitor.Service.Operations.Client;

internal partial class OperationServiceClient : IOperationServiceClient
{
    public async Task<ResultDto<ProductEnvironmentDto>> UpdateInstanceProvisioningsAsync(string productEnvironmentId, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdateInstanceProvisioningsAsync(productEnvironmentId, cancellationToken);

        // A success result carries only the status code and the Success flag, and no
        // ProductEnvironmentDto content is set.
        return apiResponse.IsSuccessStatusCode
            ? new ResultDto<ProductEnvironmentDto>() {StatusCode = apiResponse.StatusCode, Success = true}
            : ResultDto<ProductEnvironmentDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
    
    public async Task<ResultDto<PackageDefinitionResultDto>> UpdatePackageDefinitionAsync(int packageDefinitionId, PackageDefinitionInputDto packageDefinitionInputDto, CancellationToken cancellationToken = default)
    {
        var apiResponse = await _operationServiceApi.UpdatePackageDefinitionAsync(packageDefinitionId, packageDefinitionInputDto, cancellationToken);

        if (!apiResponse.IsSuccessStatusCode && apiResponse != null)
        {
            // On failure, a Refit ApiException with a response body returns that raw body as the
            // message, and any other failure falls through to the GetMessage path below.
            if (apiResponse.Error is ApiException { Content: not null } apiException)
            {
                return ResultDto<PackageDefinitionResultDto>.Failed(apiException.Content, apiResponse.StatusCode);
            }
        }

        // A success status with a null body still yields a failed result, built from
        // apiResponse.Error.
        return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
            ? new ResultDto<PackageDefinitionResultDto>() { Content = apiResponse.Content, StatusCode = apiResponse.StatusCode, Success = true }
            : ResultDto<PackageDefinitionResultDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
}
