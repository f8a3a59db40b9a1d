/*
 * Tests the client's read cache with two clients against one service. One client updates a company
 * while the other keeps returning the name it cached, until it reads with caching off or makes a
 * call that clears its cache.
 */
using Evvitor.Service.Operations.Models.DataTransfer;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class CachingTests(ServiceFixture service)
{
    [Fact]
    public async Task CachedReadsLastUntilACallThatInvalidatesTheCache()
    {
        var client = service.Client();
        var other = service.Client();
        var company = (await client.AddCompanyAsync(new CompanyDto("Before", null, null))).Content;

        Assert.Equal("Before", (await client.GetCompanyAsync(company.Id)).Content.Name);
        await other.UpdateCompanyAsync(company.Id, company with { Name = "After" });

        // This client cached "Before" on its first read, so it still returns that name although
        // the other client has already changed it.
        Assert.Equal("Before", (await client.GetCompanyAsync(company.Id)).Content.Name);
        Assert.Equal("After", (await client.GetCompanyAsync(company.Id, useCaching: false)).Content.Name);
        // The uncached read just above got "After" but did not refresh the cache: the next cached
        // read still gives "Before".
        Assert.Equal("Before", (await client.GetCompanyAsync(company.Id)).Content.Name);
        // The other client never read this company before its update, so its own separate cache
        // holds the new name.
        Assert.Equal("After", (await other.GetCompanyAsync(company.Id)).Content.Name);

        // Deleting a product whose id is fresh and unknown still counts as a write that clears the
        // cache. The delete's result is not checked.
        await client.DeleteProductAsync(ServiceFixture.NewId());
        Assert.Equal("After", (await client.GetCompanyAsync(company.Id)).Content.Name);
    }

    [Fact]
    public async Task CachedReadsAreKeptPerArgument()
    {
        var client = service.Client();
        var first = (await client.AddCompanyAsync(new CompanyDto("First", null, null))).Content;
        var second = (await client.AddCompanyAsync(new CompanyDto("Second", null, null))).Content;

        // Cache entries are kept per id, so reading a second company does not return the first
        // one's cached name.
        Assert.Equal("First", (await client.GetCompanyAsync(first.Id)).Content.Name);
        Assert.Equal("Second", (await client.GetCompanyAsync(second.Id)).Content.Name);
    }
}
