/*
 * Runs create, read, list, update and delete through the client for companies, products,
 * environments, instances and provisioning settings. It also checks the provisionings that
 * environments and instances trigger. Reads that follow a change pass useCaching: false, so a
 * value read earlier for the same id cannot mask the change. The last test checks that every
 * delete method reports false for an unknown id instead of failing.
 */
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
using Evvitor.Service.Operations.Models.Enums;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class ResourceTests(ServiceFixture service)
{
    private readonly IOperationServiceClient _client = service.Client();

    [Fact]
    public async Task CompaniesAreAddedReadListedUpdatedAndDeleted()
    {
        // The id is sent as null, and the service assigns it, as the next assert requires.
        var company = (await _client.AddCompanyAsync(new CompanyDto("Acme", null, "@acme.test"))).Content;

        Assert.False(string.IsNullOrEmpty(company.Id));
        Assert.Equal("Acme", (await _client.GetCompanyAsync(company.Id)).Content.Name);
        // Contains compares by record equality, so the listed company must match the returned one
        // field for field.
        Assert.Contains(company, (await _client.GetCompaniesAsync()).Content);
        Assert.Equal("Acme Ltd", (await _client.UpdateCompanyAsync(company.Id, company with { Name = "Acme Ltd" })).Content.Name);
        // The same id was read before the update, so caching is turned off to see the new name.
        Assert.Equal("Acme Ltd", (await _client.GetCompanyAsync(company.Id, useCaching: false)).Content.Name);
        Assert.True(await _client.DeleteCompanyAsync(company.Id));
        // After a delete, a read reports 404.
        Assert.Equal(System.Net.HttpStatusCode.NotFound, (await _client.GetCompanyAsync(company.Id, useCaching: false)).StatusCode);
    }

    [Fact]
    public async Task ProductsAreAddedReadListedUpdatedAndDeleted()
    {
        var product = (await _client.AddProductAsync(new ProductDto(null, "Search"))).Content;

        Assert.Equal("Search", (await _client.GetProductAsync(product.Id)).Content.Name);
        Assert.Contains(product, (await _client.GetProductsAsync()).Content);
        // The body carries no id: only the product of the route may change.
        var updated = await _client.UpdateProductAsync(product.Id, new ProductDto(null, "Search 2"));
        // The returned product takes its id from the route, since the body sent null.
        Assert.Equal(new ProductDto(product.Id, "Search 2"), updated.Content);
        Assert.Equal("Search 2", (await _client.GetProductAsync(product.Id, useCaching: false)).Content.Name);
        // No other product may carry the new name, which rules out the id-less body creating a
        // second product.
        Assert.DoesNotContain((await _client.GetProductsAsync(useCaching: false)).Content, x => x.Name == "Search 2" && x.Id != product.Id);
        Assert.True(await _client.DeleteProductAsync(product.Id));
        Assert.False((await _client.GetProductAsync(product.Id, useCaching: false)).Success);
    }

    [Fact]
    public async Task EnvironmentsAreAddedReadListedUpdatedDeletedAndProvisioned()
    {
        var productId = ServiceFixture.NewId();
        // This environment has a provisioning url and a trailing 3. The second environment below
        // belongs to another product, so that filtering by product can be tested.
        var environment = (await _client.AddProductEnvironmentAsync(new ProductEnvironmentDto(null, SupportLevel.Sandbox, productId, "https://provision.test", null, 3))).Content;
        var other = (await _client.AddProductEnvironmentAsync(new ProductEnvironmentDto(null, SupportLevel.Test, ServiceFixture.NewId(), null, null))).Content;

        Assert.Equal(environment, (await _client.GetProductEnvironmentAsync(environment.Id)).Content);
        // The product id is fresh, so the filtered list holds exactly this environment.
        Assert.Equal([environment], (await _client.GetProductEnvironmentsAsync(productId)).Content);
        Assert.Contains(other, (await _client.GetProductEnvironmentsAsync()).Content);
        // The update returns the changed level, Sandbox to Productive.
        Assert.Equal(SupportLevel.Productive, (await _client.UpdateProductEnvironmentAsync(environment.Id, environment with { Level = SupportLevel.Productive })).Content.Level);

        var instance = (await _client.AddProductInstanceAsync(new ProductInstanceDto("company", "one", null, SupportLevel.Test, environment.Id, [], [], null))).Content;
        // Updating instance provisionings for the environment must create a provisioning for the
        // instance added to it. A null state on the next line lists provisionings of every state.
        Assert.True((await _client.UpdateInstanceProvisioningsAsync(environment.Id)).Success);
        var provisionings = (await _client.GetProvisioningsAsync(null, 0, 1000, useCaching: false)).Content.Items;
        Assert.Contains(provisionings, x => x.ProductInstanceId == instance.Id && x.ProductEnvironmentId == environment.Id);

        Assert.True(await _client.DeleteProductEnvironmentAsync(environment.Id));
        Assert.False((await _client.GetProductEnvironmentAsync(environment.Id, useCaching: false)).Success);
    }

    [Fact]
    public async Task InstancesAreAddedReadListedUpdatedDeletedAndProvisioned()
    {
        var (companyId, productId) = (ServiceFixture.NewId(), ServiceFixture.NewId());
        var environment = (await _client.AddProductEnvironmentAsync(new ProductEnvironmentDto(null, SupportLevel.Test, productId, null, null))).Content;
        var instance = (await _client.AddProductInstanceAsync(new ProductInstanceDto(companyId, "one", null, SupportLevel.Test, environment.Id, [new FeatureFlagDto("x")], [new TokenDto("key", "secret")], "https://one.test"))).Content;
        // The instance "two" has no environment. It counts for the company filter but not for the
        // environment or product filters below.
        var other = (await _client.AddProductInstanceAsync(new ProductInstanceDto(companyId, "two", null, SupportLevel.Test, null, [], [], null))).Content;

        Assert.Equal("https://one.test", (await _client.GetProductInstanceAsync(instance.Id)).Content.Url);
        // Both sides are ordered because the order of the list is not part of the contract being
        // tested.
        Assert.Equal(new[] { instance.Id, other.Id }.Order(), (await _client.GetProductInstancesAsync(companyId)).Content.Select(x => x.Id).Order());
        Assert.Equal([instance.Id], (await _client.GetProductInstancesAsync(productEnvironmentId: environment.Id)).Content.Select(x => x.Id));
        // The product filter matches through the instance's environment, so "two", which has none,
        // is left out.
        Assert.Equal([instance.Id], (await _client.GetProductInstancesAsync(companyId, productId: productId)).Content.Select(x => x.Id));
        Assert.Equal("https://two.test", (await _client.UpdateProductInstanceAsync(instance.Id, instance with { Url = "https://two.test" })).Content.Url);

        Assert.True(await _client.UpdateProvisioningsAsync(instance.Id));
        // An unknown instance id gives false rather than an error.
        Assert.False(await _client.UpdateProvisioningsAsync(ServiceFixture.NewId()));
        Assert.Contains((await _client.GetProvisioningsAsync(ProvisioningState.NotStarted, 0, 1000)).Content.Items, x => x.ProductInstanceId == instance.Id);

        Assert.True(await _client.DeleteProductInstanceAsync(instance.Id));
        Assert.False((await _client.GetProductInstanceAsync(instance.Id, useCaching: false)).Success);
    }

    [Fact]
    public async Task ProvisioningSettingsAreAddedReadListedDeletedAndMakeTheAdaptiveCard()
    {
        var environment = (await _client.AddProductEnvironmentAsync(new ProductEnvironmentDto(null, SupportLevel.Test, "product", null, null))).Content;
        // The setting is sent without an environment id, and the service fills it in from the
        // route, as the next assert shows.
        var setting = (await _client.AddProvisioningSettingAsync(environment.Id, new ProvisioningSettingDto("region", "west", null))).Content;

        Assert.Equal(new ProvisioningSettingDto("region", "west", environment.Id), setting);
        Assert.Equal(setting, (await _client.GetProvisioningSettingAsync(environment.Id, "region")).Content);
        Assert.Equal([setting], (await _client.GetProvisioningSettingsAsync(environment.Id)).Content);
        // The card is JSON text that must contain the AdaptiveCard type and the setting's name and
        // value.
        var card = (await _client.GetProvisioningAdaptiveCardAsync(environment.Id)).Content;
        Assert.Contains("\"AdaptiveCard\"", card);
        Assert.Contains("\"region\"", card);
        Assert.Contains("\"west\"", card);
        // An unknown environment gives an unsuccessful card result.
        Assert.False((await _client.GetProvisioningAdaptiveCardAsync(ServiceFixture.NewId())).Success);

        Assert.True(await _client.DeleteProvisioningSettingAsync(environment.Id, "region"));
        // Caching is off, because the settings of this environment were listed before the delete.
        Assert.Empty((await _client.GetProvisioningSettingsAsync(environment.Id, useCaching: false)).Content);
    }

    [Fact]
    public async Task DeletesReportFalseForAnUnknownId()
    {
        // A fresh GUID exists nowhere, so every delete below must find nothing. The same id also
        // stands in for both ids of the two-argument deletes.
        var id = ServiceFixture.NewId();

        Assert.False(await _client.DeleteCompanyAsync(id));
        Assert.False(await _client.DeleteProductAsync(id));
        Assert.False(await _client.DeleteProductEnvironmentAsync(id));
        Assert.False(await _client.DeleteProductInstanceAsync(id));
        Assert.False(await _client.DeleteProvisioningSettingAsync(id, "name"));
        Assert.False(await _client.DeleteAvailableFeatureFlagAsync(id));
        Assert.False(await _client.DeleteCompanyFeatureFlagAsync(id, id));
        Assert.False(await _client.DeleteUserFeatureFlagAsync(id, id));
        Assert.False(await _client.DeleteCompanyAffiliationAsync(id, id));
    }
}
