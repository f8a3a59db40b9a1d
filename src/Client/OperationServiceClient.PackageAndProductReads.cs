/*
 * Wraps read calls on _operationServiceApi for package definitions, package provisionings,
 * products, product environments and product instances into ResultDto values, so callers get a
 * result object rather than an exception. Each method takes the same path: it may reject a blank
 * identifier, awaits the API call with the caller's token, and marks success only when the status
 * code is successful and the content is non-null. Any other response becomes Failed with the
 * message from GetMessage(response.Error) and the response status code. A thrown exception becomes
 * Failed(ex). The methods share only the _operationServiceApi field and the GetMessage helper, and
 * need no call order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

namespace Evvitor.Service.Operations.Client
{
    /// <summary>
    /// This class defines a client that provides integrated access with the operation service.
    /// </summary>
    internal partial class OperationServiceClient : IOperationServiceClient
    {
		/// <summary>
		/// Returns one package definition by its numeric id; the int is passed unchecked, so zero
		/// or a negative id goes to the service and its answer decides the result.
		/// </summary>
		public async Task<ResultDto<PackageDefinitionResultDto>> GetPackageDefinitionByIdAsync(int provisioningPackageId, CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.GetPackageDefinitionByIdAsync(provisioningPackageId, cancellationToken);

                // A successful status with a null body still counts as a failure, keeping the
                // invariant that Success is true only when Content is set; the failure keeps the
                // real status code, for example a 200 without a body.
                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<PackageDefinitionResultDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<PackageDefinitionResultDto>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                // Exceptions raised while sending or deserializing, including cancellation through
                // the token, are caught here, so the task completes with a failed result rather
                // than faulting; this overload is given the exception and no status code.
                return ResultDto<PackageDefinitionResultDto>.Failed(ex);
            }
        }

        /// <summary>
        /// Lists all package definitions, taking only the cancellation token.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<PackageDefinitionResultDto>>> GetPackageDefinitionsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.GetPackageDefinitionsAsync(cancellationToken);

                // Only null content is treated as a failure, so an empty collection from the
                // service is returned as a successful result with zero items.
                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<IReadOnlyCollection<PackageDefinitionResultDto>>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<IReadOnlyCollection<PackageDefinitionResultDto>>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                return ResultDto<IReadOnlyCollection<PackageDefinitionResultDto>>.Failed(ex);
            }
        }

        /// <summary>
        /// Lists all package provisionings, with the same success rule as the package definition
        /// list, so an empty list is also a success.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<PackageProvisioningResultDto>>> GetPackageProvisioningsAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.GetPackageProvisioningsAsync(cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<IReadOnlyCollection<PackageProvisioningResultDto>>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<IReadOnlyCollection<PackageProvisioningResultDto>>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                return ResultDto<IReadOnlyCollection<PackageProvisioningResultDto>>.Failed(ex);
            }
        }

        /// <summary>
        /// Returns one product by its string identifier after rejecting a blank one.
        /// </summary>
        public async Task<ResultDto<ProductDto>> GetProductAsync(string productId, CancellationToken cancellationToken = default)
        {
            try
            {
                // The guard returns before any request is sent, so null, "" or "   " give a failed
                // result with only this message and no status code from the service.
                if (string.IsNullOrWhiteSpace(productId))
                    return ResultDto<ProductDto>.Failed("The product identifier was null or contains only whitespaces.");

                var response = await _operationServiceApi.GetProductAsync(productId, cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<ProductDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<ProductDto>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                // Reached also when the request itself throws, so callers must check Success
                // rather than expect an exception.
                return ResultDto<ProductDto>.Failed(ex);
            }
        }

        /// <summary>
        /// Same guard-then-call pattern as GetProductAsync, for a single product environment.
        /// </summary>
        public async Task<ResultDto<ProductEnvironmentDto>> GetProductEnvironmentAsync(string productEnvironmentId, CancellationToken cancellationToken = default)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(productEnvironmentId))
                    return ResultDto<ProductEnvironmentDto>.Failed("The product environment identifier was null or contains only whitespaces.");

                var response = await _operationServiceApi.GetProductEnvironmentAsync(productEnvironmentId, cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<ProductEnvironmentDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<ProductEnvironmentDto>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                return ResultDto<ProductEnvironmentDto>.Failed(ex);
            }
        }

        /// <summary>
        /// Unlike the single-item reads, productId is not checked here, so a null or blank value is
        /// forwarded to the API call unchanged.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<ProductEnvironmentDto>>> GetProductEnvironmentsAsync(string productId, CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.GetProductEnvironmentsAsync(productId, cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<IReadOnlyCollection<ProductEnvironmentDto>>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<IReadOnlyCollection<ProductEnvironmentDto>>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                return ResultDto<IReadOnlyCollection<ProductEnvironmentDto>>.Failed(ex);
            }
        }

        /// <summary>
        /// Returns one product instance, rejecting a blank identifier before calling the service.
        /// </summary>
        public async Task<ResultDto<ProductInstanceDto>> GetProductInstanceAsync(string productInstanceId, CancellationToken cancellationToken = default)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(productInstanceId))
                    return ResultDto<ProductInstanceDto>.Failed("The product instance identifier was null or contains only whitespaces.");

                var response = await _operationServiceApi.GetProductInstanceAsync(productInstanceId, cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<ProductInstanceDto>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<ProductInstanceDto>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                return ResultDto<ProductInstanceDto>.Failed(ex);
            }
        }

        /// <summary>
        /// Only productInstanceId is required; clientProductEnvironmentId and clientProductId are
        /// forwarded as given, including null or blank values.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstancesAsync(string productInstanceId, string clientProductEnvironmentId, string clientProductId, CancellationToken cancellationToken = default)
        {
            try
            {
                // A blank productInstanceId stops the call here even when the other two
                // identifiers are set.
                if (string.IsNullOrWhiteSpace(productInstanceId))
                    return ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed("The product instance identifier was null or contains only whitespaces.");

                var response = await _operationServiceApi.GetProductInstancesAsync(productInstanceId, clientProductEnvironmentId, clientProductId, cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null ? new ResultDto<IReadOnlyCollection<ProductInstanceDto>>
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true
                } : ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception ex)
            {
                // Any exception, including cancellation, is returned as a failed result through
                // the same overload as the other methods.
                return ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed(ex);
            }
        }
    }
}
