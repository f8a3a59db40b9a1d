/*
 * Turns calls made through _operationServiceApi, which return Refit API responses, into ResultDto
 * values for adding product environments, instances, provisioning settings and user feature flags,
 * creating package definitions and provisionings, and reading a user's affiliated companies. Most
 * methods first reject a default input without sending a request, then await one API call. A
 * response counts as a success only when its status code is 2xx and its body is not null; anything
 * else becomes Failed with GetMessage's text and the status code. The two Create methods first
 * pass an ApiException body through as the failure message. GetResult adds a Polly retry around a
 * call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Polly;
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

namespace Evvitor.Service.Operations.Client
{
    internal partial class OperationServiceClient : IOperationServiceClient
    {
        public async Task<ResultDto<ProductEnvironmentDto>> AddProductEnvironmentAsync(
            ProductEnvironmentDto productEnvironment, CancellationToken cancellationToken = default)
        {
            // For this reference type, default is null, so a null environment ends here with a
            // message-only failure and no HTTP request.
            if (productEnvironment == default)
            {
                return ResultDto<ProductEnvironmentDto>
                    .Failed("The product environment has a default value.");
            }

            var response = await _operationServiceApi.AddProductEnvironmentAsync(productEnvironment, cancellationToken);

            // A 2xx response with no body is still reported as a failure, carrying the returned
            // status code, so callers can rely on Content being set whenever Success is true.
            return response.IsSuccessStatusCode && response.Content is not null
                ? new ResultDto<ProductEnvironmentDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                }
                : ResultDto<ProductEnvironmentDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        public async Task<ResultDto<ProductInstanceDto>> AddProductInstanceAsync(
            ProductInstanceDto productInstance, CancellationToken cancellationToken = default)
        {
            // Same guard as above: a null instance returns a failure without calling the API.
            if (productInstance == default)
            {
                return ResultDto<ProductInstanceDto>
                    .Failed("The product instance has a default value.");
            }

            var response = await _operationServiceApi.AddProductInstanceAsync(productInstance, cancellationToken);

            return response.IsSuccessStatusCode && response.Content is not null
                ? new ResultDto<ProductInstanceDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                }
                : ResultDto<ProductInstanceDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        public async Task<ResultDto<ProvisioningSettingDto>> AddProvisioningSettingAsync(
            string productEnvironmentId,
            ProvisioningSettingDto provisioningSetting, CancellationToken cancellationToken = default)
        {
            // Only the setting object is guarded; productEnvironmentId is forwarded unchecked,
            // even when null or empty.
            if (provisioningSetting == default)
            {
                return ResultDto<ProvisioningSettingDto>
                    .Failed("The provisioning setting has a default value.");
            }

            // The environment id goes first in the API call, ahead of the setting body.
            var response =
                await _operationServiceApi.AddProvisioningSettingAsync(productEnvironmentId, provisioningSetting,
                    cancellationToken);

            return response.IsSuccessStatusCode && response.Content is not null
                ? new ResultDto<ProvisioningSettingDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                }
                : ResultDto<ProvisioningSettingDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        public async Task<ResultDto<UserFeatureFlagDto>> AddUserFeatureFlagAsync(UserFeatureFlagDto featureFlag,
            CancellationToken cancellationToken = default)
        {
            // A null feature flag fails here before any request is made.
            if (featureFlag == default)
            {
                return ResultDto<UserFeatureFlagDto>.Failed("The feature flag has a default value.");
            }

            var response =
                await _operationServiceApi.AddUserFeatureFlagAsync(featureFlag, cancellationToken);

            return response.IsSuccessStatusCode && response.Content is not null
                ? new ResultDto<UserFeatureFlagDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                }
                : ResultDto<UserFeatureFlagDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }
        
        public async Task<ResultDto<PackageDefinitionResultDto>> CreatePackageDefinitionAsync(
            PackageDefinitionInputDto packageDefinitionInputDto,
            CancellationToken cancellationToken = default)
        {
            // A null input returns a failure and sends no request.
            if (packageDefinitionInputDto == default)
            {
                return ResultDto<PackageDefinitionResultDto>
                    .Failed("The package definition has a default value.");
            }

            var response =
                    await _operationServiceApi.CreatePackageDefinitionAsync(packageDefinitionInputDto,
                        cancellationToken);

                // When the server answers with a non-2xx status and Refit attached an ApiException
                // with a body, that raw body becomes the failure message in place of GetMessage's
                // text; for example, a 400 with a validation body yields Failed(body, 400).
                if (!response.IsSuccessStatusCode && response is not null && response.Error is ApiException { Content: not null } apiException)
                {
                    return ResultDto<PackageDefinitionResultDto>.Failed(apiException.Content,
                        response.StatusCode);
                }

                // Only reached when the error had no body or the status was 2xx; a 2xx response
                // with a null body still fails here.
                return response.IsSuccessStatusCode && response.Content is not null
                    ? new ResultDto<PackageDefinitionResultDto>
                    {
                        Content = response.Content,
                        StatusCode = response.StatusCode,
                        Success = true
                    }
                    : ResultDto<PackageDefinitionResultDto>.Failed(GetMessage(response.Error),
                        response.StatusCode);
        }

        /// <summary>
        /// Unlike the Add methods, the input is not checked, so whatever is passed, null included,
        /// goes straight to the API call.
        /// </summary>
        public async Task<ResultDto<StartPackageProvisioningResultDto>> CreatePackageProvisioningAsync(
            PackageProvisioningInputDto packageProvisioningInputDto,
            CancellationToken cancellationToken = default)
        {
            var response = await _operationServiceApi.CreatePackageProvisioningAsync(packageProvisioningInputDto,
                cancellationToken);

            // Same error-body pass-through as CreatePackageDefinitionAsync, so the server's own
            // error text reaches the caller.
            if (!response.IsSuccessStatusCode && response is not null && response.Error is ApiException { Content: not null } apiException)
            {
                return ResultDto<StartPackageProvisioningResultDto>.Failed(apiException.Content,
                    response.StatusCode);
            }

            // Success here depends only on the status code; the result carries the body and status
            // code as the server returned them.
            return response.IsSuccessStatusCode
                ? new ResultDto<StartPackageProvisioningResultDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true,
                }
                : ResultDto<StartPackageProvisioningResultDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Retries only on non-2xx results, not on thrown exceptions, which the result-only policy
        /// leaves to propagate. RetryAsync(retries) allows retries + 1 attempts, so with the
        /// default of 3 a call that keeps failing runs four times and the last response is mapped.
        /// </summary>
        private async Task<ResultDto<T>> GetResult<T>(Func<Task<IApiResponse<T>>> func, int retries = 3)
        {
            // No wait is configured, so attempts follow one another immediately. The func is
            // invoked again on each attempt, so it must start a new request every time rather than
            // return one stored task.
            var response = await Policy
                .HandleResult<IApiResponse<T>>(x => !x.IsSuccessStatusCode)
                .RetryAsync(retries)
                .ExecuteAsync(func);

            // The mapping matches the public methods: success needs both a 2xx status and a
            // non-null body.
            return response.IsSuccessStatusCode && response.Content is not null
                ? new ResultDto<T>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                }
                : ResultDto<T>.Failed(GetMessage(response.Error), response.StatusCode);
        }
        /// <summary>
        /// Goes to GetAffiliatedCompaniesAsync once, without the GetResult retry, and forwards
        /// userId unchecked.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetCompaniesAsync(string userId,
            CancellationToken cancellationToken = default)
        {
            var response = await _operationServiceApi.GetAffiliatedCompaniesAsync(userId, cancellationToken);

            // An empty but non-null collection counts as success; only a null body or a non-2xx
            // status produces a failure.
            return response.IsSuccessStatusCode && response.Content is not null
                ? new ResultDto<IReadOnlyCollection<CompanyDto>>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                }
                : ResultDto<IReadOnlyCollection<CompanyDto>>.Failed(GetMessage(response.Error), response.StatusCode);
        }
    }
}
