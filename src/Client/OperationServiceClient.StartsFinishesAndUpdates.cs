/*
 * Wraps calls on _operationServiceApi that finish or start provisionings, start user migrations
 * and update feature flags and companies, and turns each reply into a ResultDto. Each method
 * passes its arguments and the cancellation token to the matching API method and awaits the reply.
 * A success status gives a successful result holding the body. Otherwise the method builds a
 * failure through ResultDto.Failed from GetMessage of the response error and the response status
 * code. No try or catch appears here, so exceptions from the API call reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

namespace Evvitor.Service.Operations.Client
{
    internal partial class OperationServiceClient : IOperationServiceClient
    {
        /// <summary>
        /// Success needs both a 2xx status and a non-null body, so a 2xx reply without a body is
        /// reported through Failed with that 2xx status.
        /// </summary>
        public async Task<ResultDto<FinishProductInstanceProvisioningResult>> SetProvisioningToFailureAsync(
            int provisioningId, CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.SetProvisioningToFailureAsync(provisioningId, cancellationToken);

            if (response.IsSuccessStatusCode && response.Content is not null)
            {
                // StatusCode is not set on this successful result, unlike in
                // StartProvisioningAsync and the two update methods.
                return new()
                {
                    Content = response.Content,
                    Success = true,
                };
            }

            return ResultDto<FinishProductInstanceProvisioningResult>
                .Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Follows the same steps as SetProvisioningToFailureAsync and differs only in which API
        /// method it calls.
        /// </summary>
        public async Task<ResultDto<FinishProductInstanceProvisioningResult>> SetProvisioningToSuccessAsync(
            int provisioningId, CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.SetProvisioningToSuccessAsync(provisioningId, cancellationToken);

            if (response.IsSuccessStatusCode && response.Content is not null)
            {
                return new()
                {
                    Content = response.Content,
                    Success = true,
                };
            }

            return ResultDto<FinishProductInstanceProvisioningResult>
                .Failed(GetMessage(response.Error), response.StatusCode);
        }

        public async Task<ResultDto<StartProductInstanceProvisioningResult>> StartProvisioningAsync(
            ProductInstanceProvisioningDto provisioning, CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.StartProvisioningAsync(provisioning, cancellationToken);

            // Only the status code is checked here; the successful result carries the body as the
            // service returned it.
            if (response.IsSuccessStatusCode)
            {
                // Content can be null here, so Success can be true while Content holds nothing.
                return new()
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true,
                };
            }

            // Reached only when the status code is not a success code.
            return ResultDto<StartProductInstanceProvisioningResult>
                .Failed(GetMessage(response.Error), response.StatusCode);
        }

        /// <summary>
        /// Returns the migration DTO from the service's reply, and its successful result also
        /// leaves StatusCode unset.
        /// </summary>
        public async Task<ResultDto<EvvitorUserMigrationDto>> StartEvvitorUserMigrationAsync(
            EvvitorUserMigrationDto evvitorUserMigration, CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.StartEvvitorUserMigrationAsync(
                evvitorUserMigration, 
                cancellationToken);

            if (response.IsSuccessStatusCode && response.Content is not null)
            {
                return new()
                {
                    Content = response.Content,
                    Success = true,
                };
            }

            return ResultDto<EvvitorUserMigrationDto>.Failed(
                GetMessage(response.Error),
                response.StatusCode);
        }

        /// <summary>
        /// The result type allows null, yet a successful result still needs a non-null body from
        /// the service.
        /// </summary>
        public async Task<ResultDto<AvailableFeatureFlagDto?>> UpdateAvailableFeatureFlagAsync(
            string featureFlagId,
            AvailableFeatureFlagDto featureFlag,
            CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.UpdateAvailableFeatureFlagAsync(
                featureFlagId,
                featureFlag,
                cancellationToken);

            // For example, a 204 reply with no body fails this test and goes to Failed carrying
            // status 204.
            if (response.IsSuccessStatusCode && response.Content is not null)
            {
                return new()
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true,
                };
            }

            return ResultDto<AvailableFeatureFlagDto?>.Failed(
                GetMessage(response.Error),
                response.StatusCode);
        }

        /// <summary>
        /// Uses the same status-and-body check as the feature flag update and copies the status
        /// code into the successful result.
        /// </summary>
        public async Task<ResultDto<CompanyDto>> UpdateCompanyAsync(
            string companyId,
            CompanyDto company,
            CancellationToken cancellationToken)
        {
            var response = await _operationServiceApi.UpdateCompanyAsync(
                companyId,
                company,
                cancellationToken);

            if (response.IsSuccessStatusCode && response.Content is not null)
            {
                return new()
                {
                    Content = response.Content,
                    StatusCode = response.StatusCode,
                    Success = true,
                };
            }

            // Callers get the status code with the message, whether the reply had an error status
            // or a 2xx status without a body.
            return ResultDto<CompanyDto>.Failed(
                GetMessage(response.Error),
                response.StatusCode);
        }
    }
}
