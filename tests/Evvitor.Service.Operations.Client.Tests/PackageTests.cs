/*
 * Tests package definitions (create, update, read, list and the server's validation errors) and
 * provisioning a package into a company. Definition builds the shared input: two product
 * instances, one assignment from the first to the second, and one company flag. The provisioning
 * test passes fresh ids, so reads filtered by product or flag find exactly what the package made.
 */
using System.Net;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class PackageTests(ServiceFixture service)
{
    private readonly IOperationServiceClient _client = service.Client();

    /// <summary>
    /// A client instance of one product served by an instance of another, and a company feature flag.
    /// </summary>
    public static PackageDefinitionInputDto Definition(string clientProductId, string serverProductId, string flagId) => new()
    {
        Name = " Search package ",
        AdaptiveCard = new { type = "AdaptiveCard" },
        ProductInstances =
        [
            new PackageProductInstanceDto { RefId = 1, ProductId = clientProductId, Level = "Test", Tokens = [new ProductInstanceTokenDto { Type = "key", Value = "client" }] },
            new PackageProductInstanceDto { RefId = 2, ProductId = serverProductId, Level = "Productive" }
        ],
        Assignments = [new PackageAssignmentDto { ClientRefId = 1, ServerRefId = 2 }],
        CompanyFeatureFlags = [new PackageCompanyFeatureFlagDto { FeatureFlagId = flagId, IsActive = "true", IsChangeable = "false", MinimumOverrideRole = "Admin" }]
    };

    [Fact]
    public async Task DefinitionsAreCreatedUpdatedReadAndListed()
    {
        // Fixed product and flag ids are enough here, because this test never provisions the
        // package.
        var definition = (await _client.CreatePackageDefinitionAsync(Definition("client", "server", "flag"))).Content;

        // The service stores the name without its surrounding spaces.
        Assert.Equal("Search package", definition.Name);
        var updated = await _client.UpdatePackageDefinitionAsync(definition.Id, Definition("client", "server", "flag") with { Name = "Renamed" });
        Assert.Equal("Renamed", updated.Content.Name);
        Assert.Equal("Renamed", (await _client.GetPackageDefinitionByIdAsync(definition.Id)).Content.Name);
        Assert.Equal(2, (await _client.GetPackageDefinitionByIdAsync(definition.Id)).Content.PackageDefinition.ProductInstances.Count);
        Assert.Contains((await _client.GetPackageDefinitionsAsync()).Content, x => x.Id == definition.Id);
    }

    [Fact]
    public async Task AnInvalidDefinitionReturnsTheServersValidationText()
    {
        // A definition with no product instances and an assignment whose ref ids are left at their
        // default are both rejected with BadRequest, and the server's message names the field at
        // fault.
        var created = await _client.CreatePackageDefinitionAsync(Definition("client", "server", "flag") with { ProductInstances = [] });
        var definition = (await _client.CreatePackageDefinitionAsync(Definition("client", "server", "flag"))).Content;
        var updated = await _client.UpdatePackageDefinitionAsync(definition.Id, Definition("client", "server", "flag") with { Assignments = [new PackageAssignmentDto()] });

        Assert.Equal((false, HttpStatusCode.BadRequest), (created.Success, created.StatusCode));
        Assert.Contains("ProductInstances", created.Error);
        Assert.Equal(HttpStatusCode.BadRequest, updated.StatusCode);
        Assert.Contains("ClientRefId", updated.Error);
    }

    [Fact]
    public async Task ProvisioningAPackageMakesItsInstancesConnectedAlongItsAssignments()
    {
        // Fresh ids make each product-filtered read below find exactly one instance, and the flag
        // lookup find only this package's flag.
        var (companyId, clientProductId, serverProductId, flagId) = (ServiceFixture.NewId(), ServiceFixture.NewId(), ServiceFixture.NewId(), ServiceFixture.NewId());
        var definition = (await _client.CreatePackageDefinitionAsync(Definition(clientProductId, serverProductId, flagId))).Content;

        var started = await _client.CreatePackageProvisioningAsync(new PackageProvisioningInputDto { CompanyId = companyId, PackageDefinitionId = definition.Id });
        // The definition is new, so exactly one provisioning refers to it; its id must match the
        // one the start call returned.
        var provisioning = (await _client.GetPackageProvisioningsAsync()).Content.Single(x => x.PackageDefinitionId == definition.Id);
        Assert.Equal((true, HttpStatusCode.OK, provisioning.Id), (started.Success, started.StatusCode, started.Content?.ProvisioningId));
        Assert.Equal(2, provisioning.Instances.Count);
        var clientInstance = (await _client.GetProductInstancesAsync(companyId, productId: clientProductId)).Content.Single();
        var serverInstance = (await _client.GetProductInstancesAsync(companyId, productId: serverProductId)).Content.Single();
        // The client instance is served only by the server instance, and filtering its servers by
        // the client's own product gives none.
        Assert.Equal([serverInstance.Id], (await _client.GetProductInstanceServersAsync(clientInstance.Id)).Content.Select(x => x.Id));
        Assert.Empty((await _client.GetProductInstanceServersAsync(clientInstance.Id, serverProductId: clientProductId)).Content);
        Assert.Equal([clientInstance.Id], (await _client.GetProductInstanceClientsAsync(serverInstance.Id, clientProductId: clientProductId)).Content.Select(x => x.Id));
        // The flag's IsActive of "true" in the definition has become an active company flag.
        Assert.True((await _client.GetCompanyFeatureFlagsByCompanyIdAsync(companyId)).Content.Single(x => x.FeatureFlagId == flagId).IsActive);

        // A definition id of -1 is unknown, so the service answers NotFound and its message names
        // the id.
        var unknown = await _client.CreatePackageProvisioningAsync(new PackageProvisioningInputDto { CompanyId = companyId, PackageDefinitionId = -1 });
        Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);
        Assert.Contains("-1", unknown.Error);
    }
}
