/*
 * Affiliates a fresh user with a created company and with a company id that was never created. It
 * then reads the user from both sides and removes both affiliations. After the last affiliation is
 * removed, the user itself can no longer be read.
 */
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.Enums;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class UserTests(ServiceFixture service)
{
    private readonly IOperationServiceClient _client = service.Client();

    [Fact]
    public async Task UsersAreAffiliatedReadAndRemoved()
    {
        var company = (await _client.AddCompanyAsync(new CompanyDto("Users Inc", null, null))).Content;
        var userId = ServiceFixture.NewId();

        // The affiliation sent with the user comes back as given, with role Owner.
        var user = (await _client.AddCompanyAffiliationAsync(company.Id, new UserV2Dto(userId, [new AffiliationDto(company.Id, UserRole.Owner, userId)]))).Content;
        Assert.Equal([new AffiliationDto(company.Id, UserRole.Owner, userId)], user.Affiliations);
        await _client.AddCompanyAffiliationAsync("other", new UserV2Dto(userId, []));

        Assert.Equal(userId, (await _client.GetCompanyAffiliationAsync(company.Id, userId)).Content.Id);
        Assert.Equal([userId], (await _client.GetAffiliatedUsersAsync(company.Id)).Content.Select(x => x.Id));
        // The company "other" does not exist, so its name is null. OrderBy(x == null) puts false
        // before true, which places the named company first.
        Assert.Equal(new[] { "Users Inc", null }, (await _client.GetAffiliatedCompaniesAsync(userId)).Content.Select(x => x.Name).OrderBy(x => x == null));
        Assert.Contains(new AffiliationDto("other", UserRole.Default, userId), (await _client.GetUserAsync(userId)).Content.Affiliations);

        Assert.True(await _client.DeleteCompanyAffiliationAsync(company.Id, userId));
        Assert.True(await _client.DeleteCompanyAffiliationAsync("other", userId));
        // Caching is off, since the user was read before the affiliations were removed.
        Assert.False((await _client.GetUserAsync(userId, useCaching: false)).Success);
    }
}
