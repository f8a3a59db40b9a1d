// Replacement of the operations service, for running and testing the client: a minimal API that serves every
// route of IOperationServiceApi from memory, reading and writing JSON the way the Refit client does.
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
using Evvitor.Service.Operations.Models.Enums;
using Evvitor.Service.Operations.Models.Options;

OperationServiceApp.Create(args).Run();

public static class OperationServiceApp
{
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        builder.Services.ConfigureHttpJsonOptions(options =>
        {
            foreach (var converter in Refit.SystemTextJsonContentSerializer.GetDefaultJsonSerializerOptions().Converters)
            {
                options.SerializerOptions.Converters.Add(converter);
            }
        });
        var app = builder.Build();
        var tokens = new InteropTokens(app.Configuration);
        var store = new Store();
        MapResources(app, store);
        MapProvisionings(app, store);
        MapFeatureFlags(app, store, tokens);
        MapInterop(app, tokens);
        MapPackages(app, store, tokens);
        MapUsers(app, store);
        return app;
    }

    private static void MapCrud<T>(WebApplication app, string route, ConcurrentDictionary<string, T> items, Func<T, string> getId, Func<T, string, T> withId, Func<T, HttpRequest, bool> filter)
    {
        app.MapPost(route, (T item) =>
        {
            item = string.IsNullOrWhiteSpace(getId(item)) ? withId(item, Guid.NewGuid().ToString()) : item;
            items[getId(item)] = item;
            return Results.Ok(item);
        });
        app.MapGet(route, (HttpRequest request) => Results.Ok(items.Values.Where(x => filter(x, request)).ToList()));
        app.MapGet(route + "/{id}", (string id) => items.TryGetValue(id, out var item) ? Results.Ok(item) : Results.NotFound());
        app.MapPut(route + "/{id}", (string id, T item) =>
        {
            if (!items.ContainsKey(id))
            {
                return Results.NotFound();
            }

            items[id] = withId(item, id);
            return Results.Ok(items[id]);
        });
        app.MapDelete(route + "/{id}", (string id) => items.TryRemove(id, out _) ? Results.Ok() : Results.NotFound());
    }

    private static bool Matches(HttpRequest request, string query, string value) =>
        string.IsNullOrEmpty(request.Query[query]) || request.Query[query] == value;

    private static void MapResources(WebApplication app, Store store)
    {
        MapCrud(app, "/companies", store.Companies, x => x.Id, (x, id) => x with { Id = id }, (_, _) => true);
        MapCrud(app, "/products", store.Products, x => x.Id, (x, id) => x with { Id = id }, (_, _) => true);
        MapCrud(app, "/environments", store.Environments, x => x.Id, (x, id) => x with { Id = id }, (x, request) => Matches(request, "product", x.ProductId));
        MapCrud(app, "/instances", store.Instances, x => x.Id, (x, id) => x with { Id = id },
            (x, request) => Matches(request, "company", x.CompanyId) && Matches(request, "environment", x.ProductEnvironmentId) && Matches(request, "product", store.ProductOf(x)));
        MapCrud(app, "/availableFeatureFlags", store.AvailableFeatureFlags, x => x.Id, (x, id) => x with { Id = id }, (_, _) => true);

        app.MapGet("/environments/{environmentId}/settings", (string environmentId) =>
            Results.Ok(store.Settings.Values.Where(x => x.ProductEnvironmentId == environmentId).ToList()));
        app.MapGet("/environments/{environmentId}/settings/{name}", (string environmentId, string name) =>
            store.Settings.TryGetValue((environmentId, name), out var setting) ? Results.Ok(setting) : Results.NotFound());
        app.MapPost("/environments/{environmentId}/settings", (string environmentId, ProvisioningSettingDto setting) =>
            Results.Ok(store.Settings[(environmentId, setting.Name)] = setting with { ProductEnvironmentId = environmentId }));
        app.MapDelete("/environments/{environmentId}/settings/{name}", (string environmentId, string name) =>
            store.Settings.TryRemove((environmentId, name), out _) ? Results.Ok() : Results.NotFound());

        app.MapPost("/instances/{id}/servers", (string id, [FromQuery(Name = "serverenvironment")] string? environmentId, [FromQuery(Name = "serverproduct")] string? productId) =>
            Results.Ok(store.Connected(store.Connections.Where(x => x.Client == id).Select(x => x.Server), environmentId, productId)));
        app.MapPost("/instances/{id}/clients", (string id, [FromQuery(Name = "clientenvironment")] string? environmentId, [FromQuery(Name = "clientproduct")] string? productId) =>
            Results.Ok(store.Connected(store.Connections.Where(x => x.Server == id).Select(x => x.Client), environmentId, productId)));
    }

    private static void MapProvisionings(WebApplication app, Store store)
    {
        app.MapPost("/provisionings", (ProductInstanceProvisioningDto provisioning) => Results.Ok(store.StartProvisioning(provisioning)));
        app.MapGet("/provisionings", (ProvisioningState? state, int? pageIndex, int? pageSize) =>
        {
            var (total, index, size, items) = Page(store.Provisionings.Values.Where(x => state == null || x.State == state).OrderBy(x => x.Id), pageIndex, pageSize);
            return Results.Ok(new ProductInstanceProvisioningResultPage(total, index, size, items));
        });
        app.MapGet("/provisionings/{id:int}", (int id) => store.Provisionings.TryGetValue(id, out var provisioning) ? Results.Ok(provisioning) : Results.NotFound());
        app.MapGet("/provisionings/status/{id:int}", (int id, string? callbackToken) =>
            !store.Provisionings.TryGetValue(id, out var provisioning) ? Results.NotFound()
            : provisioning.Tokens.Any(x => x.Type == Store.CallbackToken && x.Value == callbackToken) ? Results.Ok(provisioning)
            : Results.StatusCode(StatusCodes.Status403Forbidden));
        app.MapGet("/provisionings/success/{id:int}", (int id) => Finish(store, id, ProvisioningState.PreviouslyExecuted));
        app.MapGet("/provisionings/failure/{id:int}", (int id) => Finish(store, id, ProvisioningState.Failed));
        app.MapGet("/provisionings/adaptivecard/{environmentId}", (string environmentId) =>
        {
            if (!store.Environments.ContainsKey(environmentId))
            {
                return Results.NotFound();
            }

            var inputs = store.Settings.Values.Where(x => x.ProductEnvironmentId == environmentId)
                .Select(x => new Dictionary<string, string> { ["type"] = "Input.Text", ["id"] = x.Name, ["label"] = x.Name, ["value"] = x.Value });
            return Results.Text(JsonSerializer.Serialize(new Dictionary<string, object> { ["type"] = "AdaptiveCard", ["version"] = "1.5", ["body"] = inputs }), "application/json");
        });

        app.MapPut("/instances/{id}/update-provisionings", (string id) =>
        {
            if (!store.Instances.TryGetValue(id, out var instance))
            {
                return Results.NotFound();
            }

            store.StartProvisioning(instance);
            return Results.Ok();
        });
        app.MapPut("/environments/{id}/update-instance-provisionings", (string id) =>
        {
            if (!store.Environments.ContainsKey(id))
            {
                return Results.NotFound();
            }

            foreach (var instance in store.Instances.Values.Where(x => x.ProductEnvironmentId == id))
            {
                store.StartProvisioning(instance);
            }

            return Results.Ok();
        });

        app.MapPost("/migrations/symbiouser", (EvvitorUserMigrationDto migration) =>
        {
            var id = store.NextId();
            return Results.Ok(store.Migrations[id] = migration with { Id = id, State = MigrationState.NotStarted });
        });
        app.MapGet("/migrations/symbiouser/{id:int}", (int id) => store.Migrations.TryGetValue(id, out var migration) ? Results.Ok(migration) : Results.NotFound());
        app.MapGet("/migrations/symbiouser", (MigrationState? state, int? pageIndex, int? pageSize) =>
        {
            var (total, index, size, items) = Page(store.Migrations.Values.Where(x => state == null || x.State == state).OrderBy(x => x.Id), pageIndex, pageSize);
            return Results.Ok(new EvvitorUserMigrationResultPage(total, index, size, items));
        });
    }

    /// <summary>
    /// One page of the matching items; the first page, of 20, when none is asked for.
    /// </summary>
    private static (int Total, int Index, int Size, List<T> Items) Page<T>(IEnumerable<T> matching, int? pageIndex, int? pageSize)
    {
        var all = matching.ToList();
        var (index, size) = (pageIndex ?? 0, pageSize ?? 20);
        return (all.Count, index, size, all.Skip(index * size).Take(size).ToList());
    }

    private static IResult Finish(Store store, int id, ProvisioningState state)
    {
        if (!store.Provisionings.TryGetValue(id, out var provisioning))
        {
            return Results.NotFound();
        }

        return Results.Ok(new FinishProductInstanceProvisioningResult(true, store.Provisionings[id] = provisioning with { State = state }));
    }

    private static void MapFeatureFlags(WebApplication app, Store store, InteropTokens tokens)
    {
        app.MapGet("/companyFeatureFlags/byCompanyId/{companyId}", (string companyId, bool includeDetails) =>
            Results.Ok(store.CompanyFlags.Values.Where(x => x.CompanyId == companyId).Select(x => store.WithDetails(x, includeDetails)).ToList()));
        app.MapGet("/companyFeatureFlags/byFeatureFlagId/{featureFlagId}", (string featureFlagId, bool includeDetails) =>
            Results.Ok(store.CompanyFlags.Values.Where(x => x.FeatureFlagId == featureFlagId).Select(x => store.WithDetails(x, includeDetails)).ToList()));
        app.MapPost("/companyFeatureFlags", (CompanyFeatureFlagDto flag) => Results.Ok(store.CompanyFlags[(flag.CompanyId, flag.FeatureFlagId)] = flag));
        app.MapPut("/companyFeatureFlags/{companyId}/{featureFlagId}", (string companyId, string featureFlagId, CompanyFeatureFlagDto flag) =>
            store.CompanyFlags.ContainsKey((companyId, featureFlagId))
                ? Results.Ok(store.CompanyFlags[(companyId, featureFlagId)] = flag with { CompanyId = companyId, FeatureFlagId = featureFlagId })
                : Results.NotFound());
        app.MapDelete("/companyFeatureFlags/{companyId}/{featureFlagId}", (string companyId, string featureFlagId) =>
            store.CompanyFlags.TryRemove((companyId, featureFlagId), out _) ? Results.Ok() : Results.NotFound());

        app.MapGet("/userFeatureFlags/byUserId/{userId}", (string userId, bool includeDetails) =>
            Results.Ok(store.UserFlags.Values.Where(x => x.UserId == userId).Select(x => store.WithDetails(x, includeDetails)).ToList()));
        app.MapGet("/userFeatureFlags/byFeatureFlagId/{featureFlagId}", (string featureFlagId, bool includeDetails) =>
            Results.Ok(store.UserFlags.Values.Where(x => x.FeatureFlagId == featureFlagId).Select(x => store.WithDetails(x, includeDetails)).ToList()));
        app.MapPost("/userFeatureFlags", (UserFeatureFlagDto flag) => Results.Ok(store.UserFlags[(flag.UserId, flag.FeatureFlagId)] = flag));
        // The service keeps a user's override even when the update is its first write.
        app.MapPut("/userFeatureFlags/{userId}/{featureFlagId}", (string userId, string featureFlagId, UserFeatureFlagDto flag) =>
            Results.Ok(store.UserFlags[(userId, featureFlagId)] = flag with { UserId = userId, FeatureFlagId = featureFlagId }));
        app.MapDelete("/userFeatureFlags/{userId}/{featureFlagId}", (string userId, string featureFlagId) =>
            store.UserFlags.TryRemove((userId, featureFlagId), out _) ? Results.Ok() : Results.NotFound());

        app.MapGet("/featureFlags/{companyId}/{userId}", (string companyId, string userId) => Results.Ok(store.FlagsOfUser(companyId, userId)));
        app.MapGet("/featureFlags/{companyId}", (string companyId, HttpRequest request) =>
            tokens.UserOf(request) is { } userId ? Results.Ok(store.FlagsOfUser(companyId, userId)) : Results.Unauthorized());
    }

    private static void MapInterop(WebApplication app, InteropTokens tokens)
    {
        app.MapPost("/interop/tokens", (HttpRequest request, [FromQuery(Name = "target-audience")] string? audience, [FromQuery(Name = "access-grants")] string? grants,
                [FromHeader(Name = "client-id")] string? clientId, [FromHeader(Name = "client-secret")] string? clientSecret) =>
            tokens.IsAllowed(clientId, clientSecret) ? Results.Text(tokens.Create(Issuer(request), clientId!, audience, grants)) : Results.Unauthorized());
        app.MapGet("/interop/tokens/jwks", () => Results.Text(tokens.JsonWebKeySet(), "application/json"));
        app.MapGet("/interop/tokens", () => Results.Text(tokens.PublicKeyPem()));
        app.MapGet("/.well-known/openid-configuration", (HttpRequest request) =>
            Results.Json(new Dictionary<string, string> { ["issuer"] = Issuer(request), ["jwks_uri"] = Issuer(request) + "/interop/tokens/jwks" }));
        app.MapGet("/", (IConfiguration configuration) => Results.Ok(new DeploymentOptions { Stage = configuration["Stage"], Location = configuration["Location"] }));
    }

    private static string Issuer(HttpRequest request) => $"{request.Scheme}://{request.Host}";

    private static void MapPackages(WebApplication app, Store store, InteropTokens tokens)
    {
        app.MapPost("/v2/packageDefinitions", (PackageDefinitionInputDto definition) =>
        {
            if (Validate(definition) is { } errors)
            {
                return Results.Text(errors, statusCode: StatusCodes.Status400BadRequest);
            }

            var id = store.NextId();
            return Results.Ok(store.PackageDefinitions[id] = new PackageDefinitionResultDto { Id = id, Name = definition.Name, PackageDefinition = definition });
        });
        app.MapPut("/v2/packageDefinitions/{id:int}", (int id, PackageDefinitionInputDto definition) =>
        {
            if (!store.PackageDefinitions.ContainsKey(id))
            {
                return Results.NotFound();
            }

            if (Validate(definition) is { } errors)
            {
                return Results.Text(errors, statusCode: StatusCodes.Status400BadRequest);
            }

            return Results.Ok(store.PackageDefinitions[id] = new PackageDefinitionResultDto { Id = id, Name = definition.Name, PackageDefinition = definition });
        });
        app.MapGet("/v2/packageDefinitions/{id:int}", (int id) => store.PackageDefinitions.TryGetValue(id, out var definition) ? Results.Ok(definition) : Results.NotFound());
        app.MapGet("/v2/packageDefinitions", () => Results.Ok(store.PackageDefinitions.Values.OrderBy(x => x.Id).ToList()));

        app.MapPost("/v2/packageProvisionings", (PackageProvisioningInputDto input, HttpRequest request) =>
            store.PackageDefinitions.TryGetValue(input.PackageDefinitionId, out var definition)
                ? Results.Ok(store.ProvisionPackage(input.CompanyId!, definition, tokens.UserOf(request) ?? "anonymous"))
                : Results.Text($"The package definition {input.PackageDefinitionId} was not found.", statusCode: StatusCodes.Status404NotFound));
        app.MapGet("/v2/packageProvisionings", () => Results.Ok(store.PackageProvisionings.Values.OrderBy(x => x.Id).ToList()));
    }

    /// <summary>
    /// Checks the definition and each of its parts against their DataAnnotations; null when all are valid.
    /// </summary>
    private static string? Validate(PackageDefinitionInputDto definition)
    {
        var results = new List<ValidationResult>();
        foreach (var item in new object[] { definition }.Concat(definition.ProductInstances ?? []).Concat(definition.Assignments ?? [])
                     .Concat(definition.Assignments?.SelectMany(x => x.Parameters ?? []) ?? []).Concat(definition.CompanyFeatureFlags ?? []))
        {
            Validator.TryValidateObject(item, new ValidationContext(item), results, validateAllProperties: true);
        }

        return results.Count == 0 ? null : string.Join(" ", results.Select(x => x.ErrorMessage));
    }

    private static void MapUsers(WebApplication app, Store store)
    {
        app.MapPost("/v2/companies/{companyId}/users", (string companyId, UserV2Dto user) =>
        {
            var role = user.Affiliations?.FirstOrDefault(x => x.CompanyId == companyId)?.Role ?? UserRole.Default;
            store.Affiliations[(companyId, user.Id)] = new AffiliationDto(companyId, role, user.Id);
            return Results.Ok(store.UserOf(user.Id));
        });
        app.MapGet("/v2/companies/{companyId}/users", (string companyId) =>
            Results.Ok(store.Affiliations.Values.Where(x => x.CompanyId == companyId).Select(x => store.UserOf(x.UserId)).ToList()));
        app.MapGet("/v2/companies/{companyId}/users/{userId}", (string companyId, string userId) =>
            store.Affiliations.ContainsKey((companyId, userId)) ? Results.Ok(store.UserOf(userId)) : Results.NotFound());
        app.MapDelete("/companies/{companyId}/users/{userId}", (string companyId, string userId) =>
            store.Affiliations.TryRemove((companyId, userId), out _) ? Results.Ok() : Results.NotFound());
        app.MapGet("/v2/users/{userId}", (string userId) => store.UserOf(userId) is { Affiliations.Count: > 0 } user ? Results.Ok(user) : Results.NotFound());
        app.MapGet("/companies/users/{userId}", (string userId) =>
            Results.Ok(store.Affiliations.Values.Where(x => x.UserId == userId)
                .Select(x => store.Companies.GetValueOrDefault(x.CompanyId) ?? new CompanyDto(null, x.CompanyId, null)).ToList()));
    }
}
