/*
 * Wraps the generated Refit API's update calls for company and user feature flags, products,
 * product environments and product instances, and turns each HTTP response into a ResultDto.
 * Success needs both a 2xx status and a non-null body. Otherwise the result is a failure whose
 * message is built from the exception chain of response.Error, and thrown exceptions are caught
 * into failure results the same way. Provisioning updates report only a bool, Create assembles an
 * instance over a caller-supplied handler, and ExecuteWithRetries repeats a call until it gets a
 * 2xx status.
 */
namespace Evvitor.Service.Operations.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    
    using Models.DataTransfer;
    using Models.DataTransfer.PackageDefinition;

    using Refit;

    internal partial class OperationServiceClient : IOperationServiceClient
    {
        #region ### METHODS ###
        public async Task<ResultDto<CompanyFeatureFlagDto>> UpdateCompanyFeatureFlagAsync(
            string companyId, 
            string featureFlagId, 
            CompanyFeatureFlagDto featureFlag, 
            CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.UpdateCompanyFeatureFlagAsync(
                    companyId,
                    featureFlagId,
                    featureFlag,
                    cancellationToken);

                // A 2xx response with a null body still counts as a failure; response.Error is
                // normally null then, so GetMessage yields a null message alongside the 2xx status
                // code.
                return response.IsSuccessStatusCode && response.Content != null
                    ? new ResultDto<CompanyFeatureFlagDto>{
                        Content = response.Content,
                        StatusCode = response.StatusCode,
                        Success = true
                    }
                    : ResultDto<CompanyFeatureFlagDto>
                        .Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception exception)
            {
                // Failures from thrown exceptions carry no status code because no response was
                // received, so callers cannot rely on StatusCode being set.
                return ResultDto<CompanyFeatureFlagDto>
                    .Failed(GetMessage(exception));
            }
        }

        public async Task<ResultDto<ProductDto>> UpdateProductAsync(
            string productId, 
            ProductDto? product, 
            CancellationToken cancellationToken = default)
        {
            // A null product is rejected before any request is sent, and no status code is
            // attached to this failure.
            if (product == default)
            {
                return ResultDto<ProductDto>
                    .Failed("The product has a default value.");
            }

            try
            {
                var response = await _operationServiceApi.UpdateProductAsync(productId, product, cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null
                    ? new ResultDto<ProductDto>{
                        Content = response.Content,
                        StatusCode = response.StatusCode,
                        Success = true
                    }
                    : ResultDto<ProductDto>
                        .Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception exception)
            {
                return ResultDto<ProductDto>
                    .Failed(GetMessage(exception));
            }
        }

        public async Task<ResultDto<ProductEnvironmentDto>> UpdateProductEnvironmentAsync(
            string productEnvironmentId, 
            ProductEnvironmentDto productEnvironment, 
            CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.UpdateProductEnvironmentAsync(
                    productEnvironmentId,
                    productEnvironment,
                    cancellationToken);

                // Same mapping as the other update methods: both a successful status and a
                // non-null deserialized body are required for Success to be true.
                return response.IsSuccessStatusCode && response.Content != null
                    ? new ResultDto<ProductEnvironmentDto>{
                        Content = response.Content,
                        StatusCode = response.StatusCode,
                        Success = true
                    }
                    : ResultDto<ProductEnvironmentDto>
                        .Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception exception)
            {
                return ResultDto<ProductEnvironmentDto>
                    .Failed(GetMessage(exception));
            }
        }

        public async Task<ResultDto<ProductInstanceDto>> UpdateProductInstanceAsync(
            string productInstanceId, 
            ProductInstanceDto productInstance, 
            CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.UpdateProductInstanceAsync(
                    productInstanceId,
                    productInstance,
                    cancellationToken);

                return response.IsSuccessStatusCode && response.Content != null
                    ? new ResultDto<ProductInstanceDto>{
                        Content = response.Content,
                        StatusCode = response.StatusCode,
                        Success = true
                    }
                    : ResultDto<ProductInstanceDto>
                        .Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception exception)
            {
                return ResultDto<ProductInstanceDto>
                    .Failed(GetMessage(exception));
            }
        }

        /// <summary>
        /// Unlike its siblings, this has no try/catch, so transport or deserialization exceptions
        /// reach the caller; any response body is discarded and only the status outcome is
        /// returned.
        /// </summary>
        public async Task<bool> UpdateProvisioningsAsync(
            string productInstanceId,
            CancellationToken cancellationToken = default) =>
            (await _operationServiceApi.UpdateProvisioningsAsync(
                productInstanceId,
                cancellationToken)).IsSuccessStatusCode;

        public async Task<ResultDto<UserFeatureFlagDto>> UpdateUserFeatureFlagAsync(
            string userId, 
            string featureFlagId, 
            UserFeatureFlagDto featureFlag, 
            CancellationToken cancellationToken = default)
        {
            try
            {
                var response = await _operationServiceApi.UpdateUserFeatureFlagAsync(
                    userId,
                    featureFlagId,
                    featureFlag,
                    cancellationToken);

                // The featureFlagId travels separately from the DTO, so the URL identifier and any
                // id inside featureFlag are not checked against each other here.
                return response.IsSuccessStatusCode && response.Content != null
                    ? new ResultDto<UserFeatureFlagDto>{
                        Content = response.Content,
                        StatusCode = response.StatusCode,
                        Success = true
                    }
                    : ResultDto<UserFeatureFlagDto>
                        .Failed(GetMessage(response.Error), response.StatusCode);
            }
            catch (Exception exception)
            {
                return ResultDto<UserFeatureFlagDto>
                    .Failed(GetMessage(exception));
            }
        }


        #endregion

        #region ### INTERNALS ###
        /// <summary>
        /// The HttpClient wraps the given handler; with disposeHandler true, disposing the client
        /// also disposes the handler. The Uri constructor throws if options.BaseUrl is null or not
        /// an absolute URI, so bad options fail here at creation time.
        /// </summary>
        internal static IOperationServiceClient Create(
            OperationServiceOptions options,
            HttpMessageHandler handler, IRestService restService,
            bool disposeHandler = true) =>
            new OperationServiceClient(
                options,
                restService.For<IOperationServiceApi>(new HttpClient(handler, disposeHandler) { BaseAddress = new Uri(options.BaseUrl) }),
                restService);

        #endregion

        #region ### PRIVATES ###
        /// <summary>
        /// Makes at most retries calls; with the default 3 and no success, func runs three times.
        /// It returns on the first 2xx even when the body is null, producing a failure without
        /// retrying. Exceptions from func are not caught and end the loop. A retries value of zero
        /// or less makes no call and fails at once.
        /// </summary>
        private async Task<ResultDto<T>> ExecuteWithRetries<T>(Func<Task<IApiResponse<T>>> func, int retries = 3)
        {
            while (retries > 0)
            {
                var response = await func();

                if (response.IsSuccessStatusCode)
                {
                    return response.Content != null ? 
                        new ResultDto<T>{
                            Content = response.Content,
                            StatusCode = response.StatusCode,
                            Success = true
                        }
                        : ResultDto<T>
                            .Failed(GetMessage(response.Error), response.StatusCode);
                }

                // The delay also runs after the last failed attempt, so three failures wait 750 ms
                // in total before the final failure result is returned.
                await Task.Delay(TimeSpan.FromMilliseconds(250));

                --retries;
            }

            // The final failure drops the last response's status code and error details, keeping
            // only a fixed message.
            return ResultDto<T>.Failed("The request did not succeed after all retries.");
        }

        /// <summary>
        /// Joins the exception's message with those of its inner exceptions, outermost first,
        /// separated by single spaces; an outer "A" wrapping an inner "B" gives "A B". A null
        /// exception gives null.
        /// </summary>
        private string GetMessage(Exception exception) =>
            exception != null ? string.Join(" ", GetMessages(exception)) : default;

        /// <summary>
        /// Recurses through InnerException only, so for an AggregateException only its first inner
        /// exception's chain is included.
        /// </summary>
        private IEnumerable<string> GetMessages(Exception exception)
        {
            // A null argument ends the recursion at the bottom of the InnerException chain.
            if (exception == default)
            {
                yield break;
            }
            
            yield return exception.Message;

            foreach (var message in GetMessages(exception.InnerException))
            {
                yield return message;
            }
        }
        #endregion
    }
}
