/*
 * Checks how the connected server url resolver picks a url for a company, a client instance id and
 * a product. xUnit creates a new instance of the class per test, so every test gets fresh company
 * and product ids and sees only the servers it added. AddServer adds a productive environment
 * under the product and a "server" instance in it. The tests cover these rules: a single url is
 * returned as is, and several servers with the same url, ignoring case and null urls, give that
 * url. Servers connected to the client instance decide between different urls, and an undecidable
 * case gives an empty string.
 */
using Microsoft.Extensions.DependencyInjection;
using Evvitor.Abstractions.Skills.ConnectedServerProductInstanceUrlResolver;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
using Evvitor.Service.Operations.Models.Enums;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class ResolverTests(ServiceFixture service)
{
    private readonly IOperationServiceClient _client = service.Client();
    private readonly IConnectedServerProductInstanceUrlResolver _resolver = service.Provider().GetRequiredService<IConnectedServerProductInstanceUrlResolver>();
    private readonly string _companyId = ServiceFixture.NewId();
    private readonly string _productId = ServiceFixture.NewId();

    /// <summary>
    /// Each call creates its own environment, so two servers never share one.
    /// </summary>
    private async Task<ProductInstanceDto> AddServer(string url)
    {
        var environment = (await _client.AddProductEnvironmentAsync(new ProductEnvironmentDto(null, SupportLevel.Productive, _productId, null, null))).Content;
        return (await _client.AddProductInstanceAsync(new ProductInstanceDto(_companyId, "server", null, SupportLevel.Productive, environment.Id, [], [], url))).Content;
    }

    [Fact]
    public async Task TheOnlyServerInstanceGivesTheUrl()
    {
        await AddServer("https://only.test/");

        Assert.Equal("https://only.test/", await _resolver.ResolveUrlAsync(_companyId, "client", _productId));
    }

    [Fact]
    public async Task ServerInstancesSharingOneUrlGiveIt()
    {
        await AddServer("https://shared.test/");
        await AddServer("HTTPS://SHARED.TEST/");
        // A server without a url does not count as a second, different url.
        await AddServer(null);

        // Either spelling may come back, so the result is lower-cased before the comparison.
        Assert.Equal("https://shared.test/", (await _resolver.ResolveUrlAsync(_companyId, "client", _productId)).ToLowerInvariant());
    }

    [Fact]
    public async Task TheServersOfTheClientInstanceDecideBetweenUrls()
    {
        var clientProductId = ServiceFixture.NewId();
        // The package definition is built from the client product and the server product.
        // Provisioning it for the company creates exactly one instance of each, as the Single
        // calls below require.
        var definition = (await _client.CreatePackageDefinitionAsync(PackageTests.Definition(clientProductId, _productId, ServiceFixture.NewId()))).Content;
        await _client.CreatePackageProvisioningAsync(new PackageProvisioningInputDto { CompanyId = _companyId, PackageDefinitionId = definition.Id });
        var clientInstance = (await _client.GetProductInstancesAsync(_companyId, productId: clientProductId)).Content.Single();
        var server = (await _client.GetProductInstancesAsync(_companyId, productId: _productId)).Content.Single();
        // The provisioned server has its url set only after provisioning, using a with-copy of the
        // record that was read.
        await _client.UpdateProductInstanceAsync(server.Id, server with { Url = "https://connected.test/" });
        // A second server with another url means the url alone cannot decide, so only the
        // connection to the client instance can pick one.
        await AddServer("https://other.test/");

        Assert.Equal("https://connected.test/", await _resolver.ResolveUrlAsync(_companyId, clientInstance.Id, _productId));
    }

    [Fact]
    public async Task AnUndecidableUrlIsEmpty()
    {
        await AddServer("https://one.test/");
        await AddServer("https://two.test/");

        // An unknown client instance id faces two different urls, so the result is empty.
        Assert.Equal("", await _resolver.ResolveUrlAsync(_companyId, ServiceFixture.NewId(), _productId));
        // An unknown company has no servers at all, so the result is also empty.
        Assert.Equal("", await _resolver.ResolveUrlAsync(ServiceFixture.NewId(), "client", _productId));
    }
}
