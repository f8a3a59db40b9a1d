// The library's example: registers the client over an OperationService section, then makes a company, a
// product, an environment and an instance, activates a company feature flag and resolves the instance's URL.
// Usage: dotnet run --project example -- [baseUrl] [clientId] [clientSecret]
// (or OPERATION_SERVICE_URL, OPERATION_SERVICE_CLIENT_ID, OPERATION_SERVICE_CLIENT_SECRET)
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Evvitor.Abstractions.Skills.ConnectedServerProductInstanceUrlResolver;
using Evvitor.Abstractions.Skills.Features;
using Evvitor.Service.Operations.Client;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.Enums;

// A positional argument wins, then the environment variable, then the fallback; an argument is
// used as given even when empty. With only a base URL argument, the client id and secret still
// come from the environment or the defaults.
string Setting(int index, string variable, string fallback) =>
    args.Length > index ? args[index] : Environment.GetEnvironmentVariable(variable) ?? fallback;

var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
{
    ["OperationService:BaseUrl"] = Setting(0, "OPERATION_SERVICE_URL", "http://127.0.0.1:5080"),
    ["OperationService:ClientId"] = Setting(1, "OPERATION_SERVICE_CLIENT_ID", "example-client"),
    ["OperationService:ClientSecret"] = Setting(2, "OPERATION_SERVICE_CLIENT_SECRET", "example-secret"),
    ["OperationService:DefaultAccessGrants"] = "CompanyRead,CompanyWrite,InstanceRead"
}).Build();

var provider = new ServiceCollection()
    .AddLogging()
    .AddOperationServiceClient(configuration, new HttpClientHandler())
    .BuildServiceProvider();
var client = provider.GetRequiredService<IOperationServiceClient>();

// Content is returned even when the step failed; the later steps read ids through ?., so a null
// result passes a null id on instead of throwing.
T Show<T>(string step, ResultDto<T> result)
{
    Console.WriteLine(result.Success ? $"{step}: {result.Content}" : $"{step} failed: {result.StatusCode} {result.Error}");
    return result.Content;
}

var company = Show("company", await client.AddCompanyAsync(new CompanyDto("Example Company", null, "@example.com")));
var product = Show("product", await client.AddProductAsync(new ProductDto(null, "Search")));
var environment = Show("environment", await client.AddProductEnvironmentAsync(new ProductEnvironmentDto(null, SupportLevel.Test, product?.Id, null, null)));
var instance = Show("instance", await client.AddProductInstanceAsync(new ProductInstanceDto(company?.Id, "Search of Example Company", null, SupportLevel.Test,
    environment?.Id, [], [], "https://search.example.com/")));
var instances = await client.GetProductInstancesAsync(company?.Id);
// When Content is null, the single error text is printed in place of the names.
Console.WriteLine($"instances of the company: {string.Join(", ", instances.Content?.Select(x => x.Name) ?? [instances.Error])}");

Show("feature flag", await client.AddAvailableFeatureFlagAsync(new AvailableFeatureFlagDto("search", "Search", "Full text search", null, null, null, null)));
Show("company feature flag", await client.AddCompanyFeatureFlagAsync(new CompanyFeatureFlagDto(company?.Id, "search", false, true, UserRole.Admin, null)));
var features = provider.GetRequiredService<IFeatureService>();
// The activation is awaited before the read because interpolation runs left to right, so 'now'
// shows the state after activating.
Console.WriteLine($"activated 'search': {await features.ActivateCompanyFeatureFlagAsync(company?.Id, "search")}, now {(await features.GetCompanyFeatureFlagAsync(company?.Id, "search")).IsActivated}");

var resolver = provider.GetRequiredService<IConnectedServerProductInstanceUrlResolver>();
Console.WriteLine($"resolved URL: '{await resolver.ResolveUrlAsync(company?.Id, "client-instance", product?.Id)}'");
