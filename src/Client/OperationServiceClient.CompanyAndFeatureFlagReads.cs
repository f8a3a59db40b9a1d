/*
 * Reads companies, company-user affiliations and feature flags from the operation service by
 * forwarding each call to the Refit API held in _operationServiceApi and wrapping the reply in a
 * ResultDto. Each method follows the same path. Identifiers that are null, empty or whitespace are
 * rejected before any request is made. Then the API response is awaited and turned into a
 * successful result carrying the body and HTTP status, or a failed one built from GetMessage on
 * the response error. No state is kept between calls apart from the API instance itself.
 */
#nullable disable
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Evvitor.Service.Operations.Client
{
    internal partial class OperationServiceClient : IOperationServiceClient
    {
        /// <summary>
        /// Takes no identifier, so there is no guard and the request is always sent. Success needs
        /// both a 2xx status and a non-null body, so a success reply without a body, such as a 204,
        /// is returned as a failure, with response.Error handed to GetMessage unchanged.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetCompaniesAsync(CancellationToken cancellationToken)
        {
            // No try/catch wraps the call, so anything it throws, such as an
            // OperationCanceledException when cancellationToken fires, reaches the caller instead
            // of becoming a failed result.
            var response = await _operationServiceApi.GetCompaniesAsync(cancellationToken);

            // Refit's ApiResponse reports HTTP error statuses rather than throwing them, so a 404
            // comes back here as a failed result carrying StatusCode 404.
            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<IReadOnlyCollection<CompanyDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<IReadOnlyCollection<CompanyDto>>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        public async Task<ResultDto<CompanyDto>> GetCompanyAsync(string companyId, CancellationToken cancellationToken)
        {
            // An id such as "" or "   " returns a failure at once and no request is sent. No
            // status code is passed to Failed on this path, unlike the failure after the call.
            if (string.IsNullOrWhiteSpace(companyId))
            {
                return ResultDto<CompanyDto>.Failed(message: "The company identifier was null or contains only whitespaces.");
            }

            var response = await _operationServiceApi.GetCompanyAsync(companyId, cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<CompanyDto> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<CompanyDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Looks up companies by user, the reverse of GetAffiliatedUsersAsync, and uses the same
        /// guard-then-wrap steps.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<CompanyDto>>> GetAffiliatedCompaniesAsync(string userId, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(userId))
            {
                return ResultDto<IReadOnlyCollection<CompanyDto>>.Failed(message: "The user identifier was null or contains only whitespaces.");
            }

            var response = await _operationServiceApi.GetAffiliatedCompaniesAsync(userId, cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<IReadOnlyCollection<CompanyDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<IReadOnlyCollection<CompanyDto>>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// The company id is checked before the user id, so when both are blank only the company
        /// message is returned. The affiliation itself is read back as a UserV2Dto.
        /// </summary>
        public async Task<ResultDto<UserV2Dto>> GetCompanyAffiliationAsync(string companyId, string userId, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(companyId))
            {
                return ResultDto<UserV2Dto>.Failed(message: "The company identifier was null or contains only whitespaces.");
            }

            if (string.IsNullOrWhiteSpace(userId))
            {
                return ResultDto<UserV2Dto>.Failed(message: "The user identifier was null or contains only whitespaces.");
            }

            var response = await _operationServiceApi.GetCompanyAffiliationAsync(companyId, userId, cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<UserV2Dto> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<UserV2Dto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Lists the users tied to one company. An empty collection with a 2xx status is still a
        /// success, because only a null body fails the check below.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<UserV2Dto>>> GetAffiliatedUsersAsync(string companyId, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(companyId))
            {
                return ResultDto<IReadOnlyCollection<UserV2Dto>>.Failed(message: "The company identifier was null or contains only whitespaces.");
            }

            var response = await _operationServiceApi.GetAffiliatedUsersAsync(companyId, cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<IReadOnlyCollection<UserV2Dto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<IReadOnlyCollection<UserV2Dto>>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Reads the full set of flags that can be assigned. Like GetCompaniesAsync, it has no
        /// input to validate.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<AvailableFeatureFlagDto>>> GetAvailableFeatureFlagsAsync(CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.GetAvailableFeatureFlagsAsync(cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<IReadOnlyCollection<AvailableFeatureFlagDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<IReadOnlyCollection<AvailableFeatureFlagDto>>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Fetches one flag from that same set by its id, after the usual whitespace guard.
        /// </summary>
        public async Task<ResultDto<AvailableFeatureFlagDto>> GetAvailableFeatureFlagAsync(string featureFlagId, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(featureFlagId))
            {
                return ResultDto<AvailableFeatureFlagDto>.Failed(message: "The feature flag identifier was null or contains only whitespaces.");
            }

            var response = await _operationServiceApi.GetAvailableFeatureFlagAsync(featureFlagId, cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<AvailableFeatureFlagDto> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<AvailableFeatureFlagDto>.Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// includeDetails is forwarded unchanged to GetCompanyFeatureFlagsByCompanyIdAsync. This
        /// method does no filtering of its own, so what the flag adds to each item is decided by
        /// the API.
        /// </summary>
        public async Task<ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>> GetCompanyFeatureFlagsAsync(string companyId, bool includeDetails, CancellationToken cancellationToken)
        {
            if (string.IsNullOrWhiteSpace(companyId))
            {
                return ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>.Failed(message: "The company identifier was null or contains only whitespaces.");
            }

            var response = await _operationServiceApi.GetCompanyFeatureFlagsByCompanyIdAsync(companyId, includeDetails, cancellationToken);

            return response.IsSuccessStatusCode && response.Content != null
                ? new ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
                : ResultDto<IReadOnlyCollection<CompanyFeatureFlagDto>>.Failed(GetMessage(response.Error), response.StatusCode);
        }
    }
}
