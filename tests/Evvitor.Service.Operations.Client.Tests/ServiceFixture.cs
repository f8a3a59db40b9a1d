/*
 * Hosts the operations service in-process for the "service" test collection and hands out clients
 * built through the real registration extensions. xUnit runs InitializeAsync before any test of
 * the collection, and BaseUrl, the default of Configuration, Provider and Client all depend on it.
 * Every call to Provider or Client builds a new ServiceProvider, so clients from different calls
 * share no registrations.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Evvitor.Service.Operations.Client;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

/// <summary>
/// Starts the operations service of stubs/ once, on a free loopback port, for every test class.
/// </summary>
public sealed class ServiceFixture : IAsyncLifetime
{
    private WebApplication _app;

    public string BaseUrl { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system choose a free port.
        _app = OperationServiceApp.Create(["--urls", "http://127.0.0.1:0"]);
        await _app.StartAsync();
        // Only one url was given, and after the start Urls holds the address with the port
        // actually bound.
        BaseUrl = _app.Urls.Single();
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();

    /// <summary>
    /// The settings sit under the OperationService section. A null argument leaves that setting
    /// null, which the tests use to simulate missing settings; a null baseUrl falls back to the
    /// running service.
    /// </summary>
    public IConfiguration Configuration(string clientId = "example-client", string clientSecret = "example-secret", string defaultAccessGrants = "CompanyRead", string baseUrl = null) =>
        new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["OperationService:BaseUrl"] = baseUrl ?? BaseUrl,
            ["OperationService:ClientId"] = clientId,
            ["OperationService:ClientSecret"] = clientSecret,
            ["OperationService:DefaultAccessGrants"] = defaultAccessGrants
        }).Build();

    /// <summary>
    /// Without a register function, the client is registered from Configuration() with a new
    /// handler. Logging is added before the register function runs.
    /// </summary>
    public ServiceProvider Provider(Func<IServiceCollection, IServiceCollection> register = null) =>
        (register ?? (services => services.AddOperationServiceClient(Configuration(), new HttpClientHandler())))(new ServiceCollection().AddLogging()).BuildServiceProvider();

    public IOperationServiceClient Client(Func<IServiceCollection, IServiceCollection> register = null) =>
        Provider(register).GetRequiredService<IOperationServiceClient>();

    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens.
    /// </summary>
    public static string NewId() => Guid.NewGuid().ToString("N");
}

/// <summary>
/// Classes marked [Collection("service")] share this one fixture instance.
/// </summary>
[CollectionDefinition("service")]
public class ServiceCollectionDefinition : ICollectionFixture<ServiceFixture>
{
}

/// <summary>
/// Counts the requests that leave the client.
/// </summary>
public class CountingHandler() : DelegatingHandler(new HttpClientHandler())
{
    public int Count { get; private set; }

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // The counter rises before the request is passed on, so sends that then fail are counted
        // too.
        Count++;
        return base.SendAsync(request, cancellationToken);
    }
}
