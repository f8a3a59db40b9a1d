/*
 * Declares creating a typed API client with a base URL, timeout and headers.
 */
namespace Evvitor.Service.Operations.Models.Services;

public interface IApiService
{
    public TApi CreateApi<TApi>(string baseUrl, int? timeoutInSeconds, params (string key, string value)[] headers);
}
