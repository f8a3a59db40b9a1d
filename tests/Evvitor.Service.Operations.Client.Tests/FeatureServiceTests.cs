/*
 * Tests the IFeatureService resolved from the fixture's provider: switching company and user flags
 * on and off, the rules for flags that cannot change, listing with details, and a provider whose
 * client uses a plain HttpClientHandler. Each test class instance has a fresh company id, so
 * assertions that expect a single company flag see only the flags made in that test.
 */
using Microsoft.Extensions.DependencyInjection;
using Evvitor.Abstractions.Skills.Features;
using Evvitor.Service.Operations.Models.DataTransfer;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class FeatureServiceTests(ServiceFixture service)
{
    private readonly IOperationServiceClient _client = service.Client();
    /// <summary>
    /// This comes from the default provider; the last test compares it with a provider whose client
    /// uses a plain HttpClientHandler.
    /// </summary>
    private readonly IFeatureService _features = service.Provider().GetRequiredService<IFeatureService>();
    private readonly string _companyId = ServiceFixture.NewId();

    /// <summary>
    /// Adds a new available flag, then a company flag for it with the given state, and returns the
    /// flag id.
    /// </summary>
    private async Task<string> AddCompanyFlag(bool isActive, bool isChangeable)
    {
        var flag = (await _client.AddAvailableFeatureFlagAsync(new AvailableFeatureFlagDto(ServiceFixture.NewId(), "Export", "Export to files", null, null, null, null))).Content;
        await _client.AddCompanyFeatureFlagAsync(new CompanyFeatureFlagDto(_companyId, flag.Id, isActive, isChangeable, null, null));
        return flag.Id;
    }

    [Fact]
    public async Task CompanyFlagsAreActivatedAndDeactivatedUnlessTheyCannotChange()
    {
        var flagId = await AddCompanyFlag(false, true);
        var locked = await AddCompanyFlag(false, false);
        var lockedOn = await AddCompanyFlag(true, false);

        Assert.True(await _features.ActivateCompanyFeatureFlagAsync(_companyId, flagId));
        Assert.True((await _features.GetCompanyFeatureFlagAsync(_companyId, flagId)).IsActivated);
        Assert.True(await _features.DeactivateCompanyFeatureFlagAsync(_companyId, flagId));
        Assert.False((await _features.GetCompanyFeatureFlagAsync(_companyId, flagId)).IsActivated);

        // The flag is off and cannot change, so activation is refused.
        Assert.False(await _features.ActivateCompanyFeatureFlagAsync(_companyId, locked));
        // This flag is already on and cannot change: activating it succeeds, since nothing has to
        // change, but deactivating it is refused.
        Assert.True(await _features.ActivateCompanyFeatureFlagAsync(_companyId, lockedOn));
        Assert.False(await _features.DeactivateCompanyFeatureFlagAsync(_companyId, lockedOn));
        // For an unknown flag, activation is expected to fail while deactivation is expected to
        // succeed.
        Assert.False(await _features.ActivateCompanyFeatureFlagAsync(_companyId, ServiceFixture.NewId()));
        Assert.True(await _features.DeactivateCompanyFeatureFlagAsync(_companyId, ServiceFixture.NewId()));
    }

    [Fact]
    public async Task UserFlagsAreActivatedAndDeactivated()
    {
        var flagId = await AddCompanyFlag(false, true);
        var userId = ServiceFixture.NewId();

        // A user with no setting of their own starts out inactive, because the company flag is
        // off.
        Assert.False(await _features.IsActivatedAsync(_companyId, userId, flagId));
        Assert.True(await _features.ActivateUserFeatureFlagAsync(_companyId, userId, flagId));
        Assert.True(await _features.IsActivatedAsync(_companyId, userId, flagId));
        Assert.Equal([flagId], await _features.GetActivatedFeaturesAsync(_companyId, userId));
        // Deactivating with a null company id must still succeed and affect the user's flag, as
        // the reads that follow show.
        Assert.True(await _features.DeactivateUserFeatureFlagAsync(null, userId, flagId));
        Assert.False((await _features.GetUserFeatureFlagAsync(_companyId, userId, flagId)).IsActivated);
        // The user's stored flag is kept with IsActive false rather than being deleted.
        Assert.Equal(false, (await _client.GetUserFeatureFlagsByUserIdAsync(userId)).Content.Single().IsActive);
    }

    [Fact]
    public async Task FlagsAreListedWithTheirDetails()
    {
        var flagId = await AddCompanyFlag(true, false);
        var userId = ServiceFixture.NewId();

        Assert.Contains(await _features.GetAvailableFeatureFlagsAsync(), x => x.Id == flagId && x.Name == "Export");
        var companyFlag = Assert.Single(await _features.GetCompanyFeatureFlagsAsync(_companyId));
        Assert.Equal((flagId, "Export to files", true), (companyFlag.Id, companyFlag.Description, companyFlag.IsActivated));
        // The user has no setting of their own, so they see the company flag's active state, and
        // CanBeChanged is false because the company flag cannot change.
        var userFlag = Assert.Single(await _features.GetUserFeatureFlagsAsync(_companyId, userId));
        Assert.Equal((flagId, true, false), (userFlag.Id, userFlag.IsActivated, userFlag.CanBeChanged));
    }

    [Fact]
    public async Task WithoutAnElevatedClientNothingIsActivated()
    {
        var flagId = await AddCompanyFlag(false, true);
        // The client in this provider uses a plain HttpClientHandler.
        var features = service.Provider(services => services.AddOperationServiceClient(service.BaseUrl, new HttpClientHandler())).GetRequiredService<IFeatureService>();

        Assert.False(await features.ActivateCompanyFeatureFlagAsync(_companyId, flagId));
        // This service refuses the activation and lists no company flags, although the company has
        // one.
        Assert.Empty(await features.GetCompanyFeatureFlagsAsync(_companyId));
        // Reading through the fixture's client shows the refused activation really left the flag
        // off.
        Assert.False((await _client.GetCompanyFeatureFlagsByCompanyIdAsync(_companyId)).Content.Single().IsActive);
    }
}
