using System.Net.Http;

namespace Evvitor.Service.Operations.Client;

/// <summary>
/// Defines an object that allows Refit implementations to be created.
/// </summary>
internal class RefitRestService : IRestService
{
    /// <inheritdoc />
    public T For<T>(string hostUrl)
    {
        // Delegates to Refit, which generates the implementation of T against the given host URL.
        return Refit.RestService.For<T>(hostUrl);
    }

    /// <inheritdoc />
    public T For<T>(HttpClient client)
    {
        // Uses the supplied HttpClient, so its handlers and base address apply to every call.
        return Refit.RestService.For<T>(client);
    }
}
