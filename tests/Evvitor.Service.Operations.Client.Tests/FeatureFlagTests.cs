/*
 * Exercises available, company and user feature flags through the client against the fixture's
 * service. It also checks that a client without its own token sends on the Authorization header of
 * the current HTTP context. Each test adds a flag under a fresh random id, so its single-item and
 * empty-list assertions are not disturbed by other tests using the same service.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.Enums;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class FeatureFlagTests(ServiceFixture service)
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so each test gets its own client.
    /// </summary>
    private readonly IOperationServiceClient _client = service.Client();

    /// <summary>
    /// The flag gets a random id and a fixed name and description; its four remaining fields stay
    /// null.
    /// </summary>
    private async Task<AvailableFeatureFlagDto> AddFlag() =>
        (await _client.AddAvailableFeatureFlagAsync(new AvailableFeatureFlagDto(ServiceFixture.NewId(), "Reports", "Monthly reports", null, null, null, null))).Content;

    [Fact]
    public async Task AvailableFlagsAreAddedReadListedUpdatedAndDeleted()
    {
        var flag = await AddFlag();

        Assert.Equal(flag, (await _client.GetAvailableFeatureFlagAsync(flag.Id)).Content);
        Assert.Contains(flag, (await _client.GetAvailableFeatureFlagsAsync()).Content);
        Assert.Equal("Reports 2", (await _client.UpdateAvailableFeatureFlagAsync(flag.Id, flag with { Name = "Reports 2" })).Content.Name);
        Assert.Equal("Reports 2", (await _client.GetAvailableFeatureFlagAsync(flag.Id)).Content.Name);
        Assert.True(await _client.DeleteAvailableFeatureFlagAsync(flag.Id));
        // After the delete, reading the flag gives a failed result rather than a successful empty
        // one.
        Assert.False((await _client.GetAvailableFeatureFlagAsync(flag.Id)).Success);
    }

    [Fact]
    public async Task CompanyFlagsAreAddedListedUpdatedAndDeleted()
    {
        var flag = await AddFlag();
        var companyId = ServiceFixture.NewId();
        var companyFlag = (await _client.AddCompanyFeatureFlagAsync(new CompanyFeatureFlagDto(companyId, flag.Id, false, true, UserRole.Admin, null))).Content;

        // Details is filled with the available flag only when includeDetails is true; the default
        // read on the next line leaves it null.
        Assert.Equal(flag, (await _client.GetCompanyFeatureFlagsByCompanyIdAsync(companyId, includeDetails: true)).Content.Single().Details);
        Assert.Null((await _client.GetCompanyFeatureFlagsByCompanyIdAsync(companyId)).Content.Single().Details);
        // Comparing a collection expression with the list checks the items in order, using record
        // equality, so the stored company flag must equal the one that was added.
        Assert.Equal([companyFlag], (await _client.GetCompanyFeatureFlagsByFeatureFlagIdAsync(flag.Id)).Content);
        Assert.True((await _client.UpdateCompanyFeatureFlagAsync(companyId, flag.Id, companyFlag with { IsActive = true })).Content.IsActive);
        Assert.True((await _client.GetCompanyFeatureFlagsByFeatureFlagIdAsync(flag.Id)).Content.Single().IsActive);
        Assert.True(await _client.DeleteCompanyFeatureFlagAsync(companyId, flag.Id));
        // The company id is fresh, so once its only flag is deleted its list must be empty.
        Assert.Empty((await _client.GetCompanyFeatureFlagsByCompanyIdAsync(companyId)).Content);
    }

    [Fact]
    public async Task UserFlagsAreAddedListedUpdatedAndDeletedAndReadWithinACompany()
    {
        var flag = await AddFlag();
        var (companyId, userId) = (ServiceFixture.NewId(), ServiceFixture.NewId());
        // The company flag is needed because the within-company read gives one entry for each flag
        // of the company.
        await _client.AddCompanyFeatureFlagAsync(new CompanyFeatureFlagDto(companyId, flag.Id, false, true, null, null));
        var userFlag = (await _client.AddUserFeatureFlagAsync(new UserFeatureFlagDto(flag.Id, userId, false, null))).Content;

        Assert.Equal(flag, (await _client.GetUserFeatureFlagsByUserIdAsync(userId, includeDetails: true)).Content.Single().Details);
        Assert.Equal([userFlag], (await _client.GetUserFeatureFlagsByFeatureFlagIdAsync(flag.Id)).Content);
        Assert.True((await _client.UpdateUserFeatureFlagAsync(userId, flag.Id, userFlag with { IsActive = true })).Content.IsActive);
        // The user's own setting, true after the update, is returned for the company's single
        // flag.
        Assert.Equal([new FeatureFlagsDto(flag.Id, true)], (await _client.GetFeatureFlagsOfUserWithinCompany(companyId, userId)).Content);
        // A user with no setting of their own still gets an entry for the company flag, but with a
        // null IsActive.
        Assert.Equal([new FeatureFlagsDto(flag.Id, null)], (await _client.GetFeatureFlagsOfUserWithinCompany(companyId, ServiceFixture.NewId())).Content);
        Assert.True(await _client.DeleteUserFeatureFlagAsync(userId, flag.Id));
        Assert.Empty((await _client.GetUserFeatureFlagsByUserIdAsync(userId)).Content);
    }

    [Fact]
    public async Task TheJwtHandlerForwardsTheCurrentUsersAuthorization()
    {
        var flag = await AddFlag();
        var companyId = ServiceFixture.NewId();
        // The token is issued for "example-client", the same id the user flag is set for below, so
        // the final read returning true shows the service took the current user from this token.
        var token = (await _client.CreateInteropTokenAsync("audience", "FeatureRead", "example-client", "example-secret")).Content;
        await _client.AddCompanyFeatureFlagAsync(new CompanyFeatureFlagDto(companyId, flag.Id, false, true, null, null));
        // There is no user flag yet for this pair; the last assertion relies on this update call
        // storing it anyway.
        await _client.UpdateUserFeatureFlagAsync("example-client", flag.Id, new UserFeatureFlagDto(flag.Id, "example-client", true, null));
        var accessor = new HttpContextAccessor { HttpContext = new DefaultHttpContext() };
        // The accessor is registered before the client, so the client's JWT handler reads the
        // Authorization header from this context.
        var client = service.Client(services => services.AddSingleton<IHttpContextAccessor>(accessor).AddOperationServiceClient(service.BaseUrl));

        // The context has no Authorization header yet, so the service must answer Unauthorized.
        Assert.Equal(System.Net.HttpStatusCode.Unauthorized, (await client.GetFeatureFlagsOfCurrentUserWithinCompany(companyId)).StatusCode);
        // The header is set after the client was built and is still picked up, because it is read
        // from the context on each request.
        accessor.HttpContext.Request.Headers.Authorization = "Bearer " + token;
        Assert.Equal([new FeatureFlagsDto(flag.Id, true)], (await client.GetFeatureFlagsOfCurrentUserWithinCompany(companyId)).Content);
    }
}
