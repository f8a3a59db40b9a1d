/*
 * Unit checks of model helpers: UserInfo built from claims, the attribute readers of user
 * elements, and how migration instance ids compare. One service call also checks that
 * ApiHttpClientHandler adds its header to requests.
 */
using System.Security.Claims;
using Evvitor.Service.Operations.Models;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.EvvitorUser;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.Enums;
using Evvitor.Service.Operations.Models.Security;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class ModelTests(ServiceFixture service)
{
    private static UserInfo User(params Claim[] claims)
    {
        // A non-empty authentication type makes ClaimsIdentity.IsAuthenticated true, which the
        // first assertion expects.
        var identity = new ClaimsIdentity(claims, "test");
        return new UserInfo(identity, new ClaimsPrincipal(identity));
    }

    [Fact]
    public void UserInfoIsReadFromTheClaimsAndGivesInitials()
    {
        var user = User(new Claim("given_name", "Mary-Jane"), new Claim("family_name", "O'Neil Jr."), new Claim(ClaimTypes.Role, "Operator"), new Claim(ClaimTypes.Name, "mary"));

        // The initials are the first letters of the given and family names, even when these are
        // hyphenated or have several words. With no email claim, Email gives "?". A role of
        // "Operator" makes IsOperator true.
        Assert.Equal(("MO", true, "?", true), (user.GetUserInitials(), user.IsOperator, user.Email, user.IsAuthenticated));
        // Four claims were given, but only two are expected in Claims.
        Assert.Equal(2, user.Claims.Count());
        Assert.Equal("JT", User(new Claim("given_name", "John Ronald"), new Claim("family_name", "Tolkien")).GetUserInitials());
        Assert.Equal("C", User(new Claim("given_name", "Cher")).GetUserInitials());
        // The role check is case sensitive: "operator" in lower case does not count.
        Assert.False(User(new Claim(ClaimTypes.Role, "operator")).IsOperator);
        Assert.Equal("??", User().GetUserInitials());
    }

    [Fact]
    public void UserElementsAreReadFromTheirAttributes()
    {
        static AttributeDto Attribute(string key, object value) => new() { Key = key, Values = [new AttributeValueDto { Value = value }] };
        var element = new UserElementDto { Attributes = [Attribute("profileEmail", "ada@example.com"), Attribute("firstName", "Ada"), Attribute("lastName", "Lovelace"), Attribute("id", "ada@upn"), Attribute("roleInactive", true)] };
        element.SetType("user");

        Assert.Equal(("ada@example.com", "Ada", "Lovelace", "ada@upn", "user"), (element.GetEmail(), element.GetGivenName(), element.GetFamilyName(), element.GetUpn(), element.GetElementType()));
        // The element has roleInactive set to true, which gives Guest.
        Assert.Equal(UserRole.Guest, element.GetUserRole());
        // A "True" string is enough here; with both role attributes present, Admin wins over
        // Guest.
        element.Attributes.Add(Attribute("roleAdministrator", "True"));
        Assert.Equal(UserRole.Admin, element.GetUserRole());
        // An element with no attributes gives Default as its role and null as its email.
        Assert.Equal(UserRole.Default, new UserElementDto().GetUserRole());
        Assert.Null(new UserElementDto().GetEmail());
    }

    [Fact]
    public void MigrationInstanceIdsIgnoreCaseAndTrailingSlashes()
    {
        var migration = new EvvitorUserMigrationDto(1, "Company", "Environment", "https://Storage.test/", null, null, MigrationState.NotStarted);

        // The instance id stays the same when the record id changes, when the company id differs
        // only in case, and when the trailing slash is dropped; a different storage host changes
        // it.
        Assert.Equal(migration.InstanceId, (migration with { Id = 2, CompanyId = "COMPANY", EvvitorStorageUrl = "https://storage.test" }).InstanceId);
        Assert.NotEqual(migration.InstanceId, (migration with { EvvitorStorageUrl = "https://other.test" }).InstanceId);
    }

    [Fact]
    public async Task ApiHandlerHeadersReachTheService()
    {
        var flagId = ServiceFixture.NewId();
        var token = (await service.Client().CreateInteropTokenAsync("audience", "grants", "example-client", "example-secret")).Content;
        await service.Client().AddCompanyFeatureFlagAsync(new CompanyFeatureFlagDto("api-company", flagId, true, true, null, null));
        // This client gets its token only from the header that ApiHttpClientHandler adds.
        var client = service.Client(services => services.AddOperationServiceClient(service.BaseUrl, new ApiHttpClientHandler(("Authorization", "Bearer " + token))));

        // The flag comes back with a null user setting; an answer with content shows that the
        // Authorization header was sent, since without it the service answers Unauthorized.
        Assert.Contains(new FeatureFlagsDto(flagId, null), (await client.GetFeatureFlagsOfCurrentUserWithinCompany("api-company")).Content);
    }
}
