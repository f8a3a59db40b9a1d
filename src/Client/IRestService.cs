/*
 * Declares how to get a typed client from a host URL or an HttpClient.
 */
using Microsoft.Extensions.DependencyInjection;
using Refit;

namespace Evvitor.Service.Operations.Client;

public interface IRestService
{
    public T For<T>(string hostUrl);
    public T For<T>(HttpClient client);
}
