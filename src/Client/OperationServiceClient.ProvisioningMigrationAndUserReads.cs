/*
 * Reads provisioning, user-migration, user and feature-flag data through the class's
 * _operationServiceApi Refit interface and turns each IApiResponse into a ResultDto. Every method
 * follows the same path: await one API call, then return a successful ResultDto holding the
 * content, or a failed one built from GetMessage on the response error plus the HTTP status code.
 * The three methods taking string identifiers first reject null or whitespace input without
 * calling the API. No state is kept between calls beyond the shared API field, so the methods may
 * be called in any order.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Refit;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

namespace Evvitor.Service.Operations.Client;

internal partial class OperationServiceClient : IOperationServiceClient
{
  /// <summary>
  /// Fetches one provisioning by id, passing callbackToken through to the API unchanged. Unlike the
  /// user and migration reads below, the success result here carries no StatusCode.
  /// </summary>
  public async Task<ResultDto<ProductInstanceProvisioningDto>> GetProvisioningStatusAsync(int provisioningId, string callbackToken, CancellationToken cancellationToken = default(CancellationToken))
  {
    IApiResponse<ProductInstanceProvisioningDto> apiResponse = await _operationServiceApi.GetProvisioningStatusAsync(provisioningId, callbackToken, cancellationToken);
    // Success needs both a success status and a non-null body, so a 204 with an empty body becomes
    // a failed result carrying status 204.
    return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
        ? new ResultDto<ProductInstanceProvisioningDto>
          {
            Content = apiResponse.Content,
            Success = true
          }
        : ResultDto<ProductInstanceProvisioningDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
  }

  /// <summary>
  /// Pages through provisionings. The nullable state, pageIndex and pageSize are passed straight to
  /// the API, so any defaulting of null values happens on the service side. As with the single read
  /// above, the success result omits the status code.
  /// </summary>
  public async Task<ResultDto<ProductInstanceProvisioningResultPage>> GetProvisioningsAsync(ProvisioningState? state, int? pageIndex, int? pageSize, CancellationToken cancellationToken = default(CancellationToken))
  {
    IApiResponse<ProductInstanceProvisioningResultPage> apiResponse = await _operationServiceApi.GetProvisioningsAsync(state, pageIndex, pageSize, cancellationToken);
    return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
        ? new ResultDto<ProductInstanceProvisioningResultPage>
          {
            Content = apiResponse.Content,
            Success = true
          }
        : ResultDto<ProductInstanceProvisioningResultPage>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
  }

  /// <summary>
  /// Returns the service's public key as a raw string. A success status with a null body is treated
  /// as a failure.
  /// </summary>
  public async Task<ResultDto<string>> GetPublicKeyAsync(CancellationToken cancellationToken = default(CancellationToken))
  {
    IApiResponse<string> apiResponse = await _operationServiceApi.GetPublicKeyAsync(cancellationToken);
    // This success result keeps the HTTP status code, so callers can see the exact success code as
    // well as the content.
    return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
        ? new ResultDto<string>
          {
            Content = apiResponse.Content,
            StatusCode = apiResponse.StatusCode,
            Success = true
          }
        : ResultDto<string>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
  }

  /// <summary>
  /// Reads a single user migration by its numeric id, with no local check on the value, so zero or
  /// negative ids still reach the API.
  /// </summary>
  public async Task<ResultDto<EvvitorUserMigrationDto>> GetEvvitorUserMigrationAsync(int migrationId, CancellationToken cancellationToken = default(CancellationToken))
  {
    IApiResponse<EvvitorUserMigrationDto> apiResponse = await _operationServiceApi.GetEvvitorUserMigrationAsync(migrationId, cancellationToken);
    return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
        ? new ResultDto<EvvitorUserMigrationDto>
          {
            Content = apiResponse.Content,
            StatusCode = apiResponse.StatusCode,
            Success = true
          }
        : ResultDto<EvvitorUserMigrationDto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
  }

  /// <summary>
  /// Same paging pattern as provisionings, filtered by MigrationState; the page object is returned
  /// as the service sent it.
  /// </summary>
  public async Task<ResultDto<EvvitorUserMigrationResultPage>> GetEvvitorUserMigrationsAsync(MigrationState? state, int? pageIndex, int? pageSize, CancellationToken cancellationToken = default(CancellationToken))
  {
    IApiResponse<EvvitorUserMigrationResultPage> apiResponse = await _operationServiceApi.GetEvvitorUserMigrationsAsync(state, pageIndex, pageSize, cancellationToken);
    return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
        ? new ResultDto<EvvitorUserMigrationResultPage>
          {
            Content = apiResponse.Content,
            StatusCode = apiResponse.StatusCode,
            Success = true
          }
        : ResultDto<EvvitorUserMigrationResultPage>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
  }

  /// <summary>
  /// Returns the user for userId, or a failed result when the input is blank or the call fails.
  /// </summary>
  public async Task<ResultDto<UserV2Dto>> GetUserAsync(string userId, CancellationToken cancellationToken = default(CancellationToken))
  {
    // Guards before any network call: null, "" and "   " all return a failure that carries only a
    // message and no status code, so callers cannot tell it apart from an HTTP failure by status
    // alone.
    if (string.IsNullOrWhiteSpace(userId))
    {
      return ResultDto<UserV2Dto>.Failed("The user identifier was null or contains only whitespaces.");
    }
    else
    {
      IApiResponse<UserV2Dto> apiResponse = await _operationServiceApi.GetUserAsync(userId, cancellationToken);
      return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
          ? new ResultDto<UserV2Dto>
            {
              Content = apiResponse.Content,
              StatusCode = apiResponse.StatusCode,
              Success = true
            }
          : ResultDto<UserV2Dto>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
  }

  /// <summary>
  /// Lists the user feature flags attached to one feature flag id; includeDetails is forwarded to
  /// the API unchanged.
  /// </summary>
  public async Task<ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>> GetUserFeatureFlagsByFeatureFlagIdAsync(string featureFlagId, bool includeDetails, CancellationToken cancellationToken = default(CancellationToken))
  {
    if (string.IsNullOrWhiteSpace(featureFlagId))
    {
      // A blank id fails locally in the same way as the user guard above, without an HTTP request.
      return ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>.Failed("The feature flag identifier was null or contains only whitespaces.");
    }
    else
    {
      IApiResponse<IReadOnlyCollection<UserFeatureFlagDto>> apiResponse = await _operationServiceApi.GetUserFeatureFlagsByFeatureFlagIdAsync(featureFlagId, includeDetails, cancellationToken);
      return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
          ? new ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>
            {
              Content = apiResponse.Content,
              StatusCode = apiResponse.StatusCode,
              Success = true
            }
          : ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
  }

  /// <summary>
  /// Mirrors the method above but selects the flags by user id instead of feature flag id.
  /// </summary>
  public async Task<ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>> GetUserFeatureFlagsByUserIdAsync(string userId, bool includeDetails, CancellationToken cancellationToken = default(CancellationToken))
  {
    if (string.IsNullOrWhiteSpace(userId))
    {
      return ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>.Failed("The user identifier was null or contains only whitespaces.");
    }
    else
    {
      IApiResponse<IReadOnlyCollection<UserFeatureFlagDto>> apiResponse = await _operationServiceApi.GetUserFeatureFlagsByUserIdAsync(userId, includeDetails, cancellationToken);
      // An empty collection with a success status still counts as success, because only a null
      // body is rejected.
      return apiResponse.IsSuccessStatusCode && apiResponse.Content != null
          ? new ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>
            {
              Content = apiResponse.Content,
              StatusCode = apiResponse.StatusCode,
              Success = true
            }
          : ResultDto<IReadOnlyCollection<UserFeatureFlagDto>>.Failed(GetMessage(apiResponse.Error), apiResponse.StatusCode);
    }
  }
}
