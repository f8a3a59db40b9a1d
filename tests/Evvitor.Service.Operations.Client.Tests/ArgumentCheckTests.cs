/*
 * Checks that the client refuses blank or null identifiers, and bodies left at their default
 * value, before sending anything. Each refused call must come back as a failed result with no
 * status code and its own fixed message. The counting handler must see no request for any of them.
 * One valid call at the end must raise the count to one, which shows the handler really sits on
 * the request path.
 */
using Evvitor.Service.Operations.Models.DataTransfer;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class ArgumentCheckTests(ServiceFixture service)
{
    [Fact]
    public async Task ABlankIdentifierIsRefusedWithItsMessageAndNoRequest()
    {
        var handler = new CountingHandler();
        // The handler is passed to AddOperationServiceClient, so any request this client sends
        // goes through it and is counted.
        var client = service.Client(services => services.AddOperationServiceClient(service.BaseUrl, handler));
        const string company = "The company identifier was null or contains only whitespaces.";
        const string user = "The user identifier was null or contains only whitespaces.";
        const string product = "The product identifier was null or contains only whitespaces.";
        const string environment = "The product environment identifier was null or contains only whitespaces.";
        const string instance = "The product instance identifier was null or contains only whitespaces.";
        const string flag = "The feature flag identifier was null or contains only whitespaces.";

        // Each pair holds a call's result and the message it must carry. Erase maps every
        // ResultDto<T> to ResultDto<object>, so results whose content types differ can share one
        // array.
        var results = new (ResultDto<object> Result, string Message)[]
        {
            (Erase(await client.GetCompanyAsync(" ")), company),
            (Erase(await client.GetAffiliatedCompaniesAsync("")), user),
            (Erase(await client.GetAffiliatedUsersAsync(null)), company),
            (Erase(await client.GetCompanyAffiliationAsync(" ", "user")), company),
            (Erase(await client.GetCompanyAffiliationAsync("company", " ")), user),
            (Erase(await client.GetAvailableFeatureFlagAsync(" ")), flag),
            (Erase(await client.GetCompanyFeatureFlagsByCompanyIdAsync(" ")), company),
            (Erase(await client.GetCompanyFeatureFlagsByFeatureFlagIdAsync("")), flag),
            (Erase(await client.GetFeatureFlagsOfUserWithinCompany("company", " ")), user),
            (Erase(await client.GetFeatureFlagsOfCurrentUserWithinCompany(" ")), company),
            (Erase(await client.GetProductAsync("")), product),
            (Erase(await client.GetProductEnvironmentAsync(" ")), environment),
            (Erase(await client.GetProductInstanceAsync(" ")), instance),
            (Erase(await client.GetProductInstanceClientsAsync(" ")), instance),
            (Erase(await client.GetProductInstanceServersAsync("")), instance),
            (Erase(await client.GetProvisioningAdaptiveCardAsync(" ")), environment),
            (Erase(await client.GetProvisioningSettingAsync("environment", " ")), "The setting name was null or contains only whitespaces."),
            (Erase(await client.GetProvisioningSettingsAsync(" ")), environment),
            (Erase(await client.GetUserAsync(" ")), user),
            (Erase(await client.GetUserFeatureFlagsByUserIdAsync(" ")), user),
            (Erase(await client.GetUserFeatureFlagsByFeatureFlagIdAsync(" ")), flag),
            (Erase(await client.UpdateProductAsync("product", null)), "The product has a default value."),
            (Erase(await client.AddProductEnvironmentAsync(null)), "The product environment has a default value."),
            (Erase(await client.AddProductInstanceAsync(null)), "The product instance has a default value."),
            (Erase(await client.AddProvisioningSettingAsync("environment", null)), "The provisioning setting has a default value."),
            (Erase(await client.AddUserFeatureFlagAsync(null)), "The feature flag has a default value."),
            (Erase(await client.CreatePackageDefinitionAsync(null)), "The package definition has a default value.")
        };

        // Tuples compare element by element, so one Assert.Equal per result checks that it failed,
        // that it has no status code and that its error text is exact.
        Assert.All(results, x => Assert.Equal((false, null, x.Message), (x.Result.Success, x.Result.StatusCode, x.Result.Error)));
        Assert.Equal(0, handler.Count);
        // A fresh random id passes the check, so this call does reach the service, which answers
        // NotFound because no such company exists.
        Assert.Equal(System.Net.HttpStatusCode.NotFound, (await client.GetCompanyAsync(ServiceFixture.NewId())).StatusCode);
        // The count moving from 0 to 1 proves the handler is counting, so the zero above really
        // means that no request was sent.
        Assert.Equal(1, handler.Count);
    }

    /// <summary>
    /// Copies only Success, StatusCode and Error. The content is dropped because its type differs
    /// from call to call and the test never checks it.
    /// </summary>
    private static ResultDto<object> Erase<T>(ResultDto<T> result) =>
        new() { Success = result.Success, StatusCode = result.StatusCode, Error = result.Error };
}
