/*
 * Wraps read calls to the operations API for product instances, products, provisionings and
 * provisioning settings in ResultDto results. Each method with string identifiers first rejects
 * null or whitespace values and returns a failed result without calling _operationServiceApi.
 * Otherwise it forwards the arguments and cancellation token to the matching API method. A result
 * counts as successful only when the response has a success status code and usable content. Every
 * other response becomes a failure carrying GetMessage(response.Error) and the response's status
 * code.
 */
#nullable enable
namespace Evvitor.Service.Operations.Client;

using Evvitor.Service.Operations.Models;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;

internal partial class OperationServiceClient : IOperationServiceClient
{
    /// <summary>
    /// Only productInstanceId is required. The optional client environment and product filters are
    /// passed to the API unchecked, even when they are null.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceClientsAsync(string productInstanceId, string? clientProductEnvironmentId, string? clientProductId, CancellationToken cancellationToken = default)
    {
        // This check runs before any request, so a blank identifier such as "  " fails
        // immediately. The failure uses the single-argument Failed overload, so no response status
        // code is attached.
        if (string.IsNullOrWhiteSpace(productInstanceId))
            return ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed("The product instance identifier was null or contains only whitespaces.");

        var response = await this._operationServiceApi.GetProductInstanceClientsAsync(productInstanceId, clientProductEnvironmentId, clientProductId, cancellationToken);

        // A success status alone is not enough: a 200 response with null Content still goes to the
        // failure branch. That failure keeps the 200 status code and the message GetMessage
        // derives from response.Error.
        return response.IsSuccessStatusCode && response.Content is not null
            ? new ResultDto<IReadOnlyCollection<ProductInstanceDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }

    /// <summary>
    /// Mirrors the client lookup but calls the servers endpoint, and its optional filters describe
    /// the server side rather than the client side.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<ProductInstanceDto>>> GetProductInstanceServersAsync(string productInstanceId, string? serverProductEnvironmentId, string? serverProductId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(productInstanceId))
            return ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed("The product instance identifier was null or contains only whitespaces.");

        var response = await this._operationServiceApi.GetProductInstanceServersAsync(productInstanceId, serverProductEnvironmentId, serverProductId, cancellationToken);

        return response.IsSuccessStatusCode && response.Content is not null
            ? new ResultDto<IReadOnlyCollection<ProductInstanceDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<ProductInstanceDto>>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }

    /// <inheritdoc />
    public async Task<ResultDto<IReadOnlyCollection<ProductDto>>> GetProductsAsync(CancellationToken cancellationToken = default)
    {
        // No argument needs checking here, so every outcome comes from the API response.
        var response = await this._operationServiceApi.GetProductsAsync(cancellationToken);

        return response.IsSuccessStatusCode && response.Content is not null
            ? new ResultDto<IReadOnlyCollection<ProductDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<ProductDto>>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }

    /// <summary>
    /// This method explicitly passes null as the status code when the identifier check fails.
    /// </summary>
    public async Task<ResultDto<string>> GetProvisioningAdaptiveCardAsync(string productEnvironmentId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(productEnvironmentId))
            return ResultDto<string>.Failed("The product environment identifier was null or contains only whitespaces.", null);

        var response = await this._operationServiceApi.GetProvisioningAdaptiveCardAsync(productEnvironmentId, cancellationToken);

        // The content check here is stricter than the null checks in the other methods. A
        // successful response whose body is empty or only whitespace, such as "", is reported as a
        // failure with the response's status code.
        return response.IsSuccessStatusCode && !string.IsNullOrWhiteSpace(response.Content)
            ? new ResultDto<string> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<string>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }

    /// <summary>
    /// The numeric identifier has no range check, so values such as 0 or negative numbers are sent
    /// to the API as given.
    /// </summary>
    public async Task<ResultDto<ProductInstanceProvisioningDto>> GetProvisioningAsync(int provisioningId, CancellationToken cancellationToken = default)
    {
        var response = await this._operationServiceApi.GetProvisioningAsync(provisioningId, cancellationToken);

        return response.IsSuccessStatusCode && response.Content != null
            ? new ResultDto<ProductInstanceProvisioningDto> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<ProductInstanceProvisioningDto>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }

    /// <summary>
    /// Unlike the methods above, this one takes a CancellationToken without a default value, so
    /// callers must supply one. Both string arguments are checked in order, so a blank environment
    /// identifier is reported before a blank setting name.
    /// </summary>
    public async Task<ResultDto<ProvisioningSettingDto>> GetProvisioningSettingAsync(string productEnvironmentId, string settingName, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(productEnvironmentId))
            return ResultDto<ProvisioningSettingDto>.Failed("The product environment identifier was null or contains only whitespaces.");

        if (string.IsNullOrWhiteSpace(settingName))
            return ResultDto<ProvisioningSettingDto>.Failed("The setting name was null or contains only whitespaces.");

        var response = await this._operationServiceApi.GetProvisioningSettingAsync(productEnvironmentId, settingName, cancellationToken);

        return response.IsSuccessStatusCode && response.Content is not null
            ? new ResultDto<ProvisioningSettingDto> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<ProvisioningSettingDto>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }

    /// <summary>
    /// Uses the same environment identifier check as the single-setting lookup, but returns the
    /// whole collection of settings for that environment.
    /// </summary>
    public async Task<ResultDto<IReadOnlyCollection<ProvisioningSettingDto>>> GetProvisioningSettingsAsync(string productEnvironmentId, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(productEnvironmentId))
            return ResultDto<IReadOnlyCollection<ProvisioningSettingDto>>.Failed("The product environment identifier was null or contains only whitespaces.");

        var response = await this._operationServiceApi.GetProvisioningSettingsAsync(productEnvironmentId, cancellationToken);

        // A successful but empty collection is still non-null, so it is returned as a success with
        // no items.
        return response.IsSuccessStatusCode && response.Content is not null
            ? new ResultDto<IReadOnlyCollection<ProvisioningSettingDto>> { Content = response.Content, StatusCode = response.StatusCode, Success = true }
            : ResultDto<IReadOnlyCollection<ProvisioningSettingDto>>.Failed(this.GetMessage(response.Error), response.StatusCode);
    }
}
