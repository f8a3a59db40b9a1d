/*
 * Checks every way of registering the client in a service collection, the interop token and key
 * endpoints, and elevated clients. The handler registrations must each give a singleton that
 * reaches the service, and the transient registration must give a new client per resolution. The
 * elevated-client tests fix the order in which missing settings are reported: base url, then
 * client id, then client secret, then access grants. These failures come back in the result's
 * Error, while a wrong secret reaches the service and comes back as 401. Null grants fall back to
 * DefaultAccessGrants, but empty or whitespace grants are an error.
 */
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class RegistrationTests(ServiceFixture service)
{
    [Fact]
    public async Task EachHandlerRegistrationGivesAWorkingClient()
    {
        // There are four registrations: by base url or by IConfiguration, each with either a
        // handler instance or a handler type registered in the container, the latter with false as
        // the last argument.
        var registrations = new Func<IServiceCollection, IServiceCollection>[]
        {
            services => services.AddOperationServiceClient(service.BaseUrl, new HttpClientHandler()),
            services => services.AddOperationServiceClient(service.Configuration(), new HttpClientHandler()),
            services => services.AddSingleton<HttpClientHandler>().AddOperationServiceClient<HttpClientHandler>(service.BaseUrl, false),
            services => services.AddSingleton<HttpClientHandler>().AddOperationServiceClient<HttpClientHandler>(service.Configuration(), false)
        };

        foreach (var register in registrations)
        {
            var provider = service.Provider(register);
            var client = provider.GetRequiredService<IOperationServiceClient>();
            // Resolving twice returns the same instance, so each of these registrations is a
            // singleton.
            Assert.Same(client, provider.GetRequiredService<IOperationServiceClient>());
            // The stage "Development" shows that the call reached the fixture's service.
            Assert.Equal("Development", (await client.GetDeploymentInfoAsync()).Content.Stage);
        }
    }

    [Fact]
    public async Task ATransientRegistrationGivesANewClientPerResolution()
    {
        var provider = service.Provider(services => services.AddTransientOperationServiceClient(service.Configuration(), new HttpClientHandler(), disposeHandler: false));
        var first = provider.GetRequiredService<IOperationServiceClient>();
        var second = provider.GetRequiredService<IOperationServiceClient>();

        // Unlike the registrations above, the transient registration creates a fresh client on
        // each resolution.
        Assert.NotSame(first, second);
        Assert.True((await first.GetCompaniesAsync()).Success);
        Assert.True((await second.GetCompaniesAsync()).Success);
    }

    [Fact]
    public async Task InteropTokensAndKeysComeFromTheService()
    {
        var client = service.Client();
        var token = await client.CreateInteropTokenAsync("audience", "CompanyRead", "example-client", "example-secret");

        // A compact JWT has three dot-separated parts: header, payload and signature.
        Assert.Equal(3, token.Content.Split('.').Length);
        // The same call with a wrong secret gives an unsuccessful result rather than a throw.
        Assert.False((await client.CreateInteropTokenAsync("audience", "CompanyRead", "example-client", "wrong")).Success);
        // The key set must advertise the RS256 algorithm.
        Assert.Contains("\"RS256\"", (await client.GetJsonWebKeySetsAsync()).Content);
        Assert.StartsWith("-----BEGIN PUBLIC KEY-----", (await client.GetPublicKeyAsync()).Content);
        Assert.Contains("jwks_uri", (await client.GetOpenIdConfigurationAsync()).Content.ToString());
        // Location "Local" joins the Stage "Development" checked above as the fixture's deployment
        // info.
        Assert.Equal("Local", (await client.GetDeploymentInfoAsync()).Content.Location);
    }

    [Fact]
    public async Task ElevatedClientsAuthenticateWithAnInteropToken()
    {
        // GetElevatedClient takes the client id, secret and default grants from the fixture's
        // configuration. The second client gets the same values through options with explicit
        // grants.
        var elevated = (await service.Client().GetElevatedClient()).Content;
        var created = (await new OperationServiceOptions { BaseUrl = service.BaseUrl, ClientId = "example-client", ClientSecret = "example-secret" }
            .CreateElevatedOperationServiceClient("CompanyRead")).Content;

        // The current user's flags need a token that the service has signed.
        Assert.True((await elevated.GetFeatureFlagsOfCurrentUserWithinCompany("company")).Success);
        Assert.True((await created.GetFeatureFlagsOfCurrentUserWithinCompany("company")).Success);
        // A plain client sends no interop token, so the same call is rejected with 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Client().GetFeatureFlagsOfCurrentUserWithinCompany("company")).StatusCode);
    }

    [Fact]
    public async Task ElevatedClientsFailWithTheFirstMissingSettingBeforeAnyRequest()
    {
        var options = new OperationServiceOptions();
        var expected = new[]
        {
            "The base url was null or contains only whitespaces.",
            "The client identifier was null or contains only whitespaces.",
            "The client secret was null or contains only whitespaces.",
            "The access grants were null or contains only whitespaces."
        };

        // Empty options fail on the base url first, even though the other three settings are also
        // missing.
        Assert.Equal(expected[0], (await options.CreateElevatedOperationServiceClient()).Error);
        Assert.Equal(expected[1], (await (options with { BaseUrl = service.BaseUrl }).CreateElevatedOperationServiceClient()).Error);
        Assert.Equal(expected[2], (await (options with { BaseUrl = service.BaseUrl, ClientId = "example-client" }).CreateElevatedOperationServiceClient()).Error);
        Assert.Equal(expected[3], (await (options with { BaseUrl = service.BaseUrl, ClientId = "example-client", ClientSecret = "example-secret" }).CreateElevatedOperationServiceClient()).Error);
        // Once all settings are present, a wrong secret passes the local checks and fails at the
        // service with 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await (options with { BaseUrl = service.BaseUrl, ClientId = "example-client", ClientSecret = "wrong" }).CreateElevatedOperationServiceClient("CompanyRead")).StatusCode);

        // A registration by base url alone has no client id, so the elevated client fails on that.
        Assert.Equal(expected[1], (await service.Client(services => services.AddOperationServiceClient(service.BaseUrl, new HttpClientHandler())).GetElevatedClient()).Error);
        // A client secret of a single space counts as missing.
        Assert.Equal(expected[2], (await service.Client(services => services.AddOperationServiceClient(service.Configuration(clientSecret: " "), new HttpClientHandler())).GetElevatedClient()).Error);
        Assert.Equal(HttpStatusCode.Unauthorized, (await service.Client(services => services.AddOperationServiceClient(service.Configuration(clientSecret: "wrong"), new HttpClientHandler())).GetElevatedClient()).StatusCode);
    }

    [Fact]
    public async Task TheDefaultGrantsAreUsedOnlyWhenNoneAreGiven()
    {
        var withDefault = service.Client();
        var withoutDefault = service.Client(services => services.AddOperationServiceClient(service.Configuration(defaultAccessGrants: null), new HttpClientHandler()));
        const string message = "The access grants were null or contains only whitespaces.";

        Assert.True((await withDefault.GetElevatedClient()).Success);
        // An explicit empty string does not fall back to the default grants; only an omitted
        // argument does.
        Assert.Equal(message, (await withDefault.GetElevatedClient("")).Error);
        // The configuration sets DefaultAccessGrants to null, so omitting the grants fails, while
        // explicit grants on the next line succeed.
        Assert.Equal(message, (await withoutDefault.GetElevatedClient()).Error);
        Assert.True((await withoutDefault.GetElevatedClient("CompanyRead")).Success);
        // A whitespace argument gives the grants error even though DefaultAccessGrants is set, and
        // even with a base url that no test service listens on.
        Assert.Equal(message, (await new OperationServiceOptions { BaseUrl = "http://x", ClientId = "id", ClientSecret = "secret", DefaultAccessGrants = "CompanyRead" }
            .CreateElevatedOperationServiceClient(" ")).Error);
    }
}
