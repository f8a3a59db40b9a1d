// Replacement of the operations service's storage: everything it keeps, in memory, for as long as it runs.
using System.Collections.Concurrent;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
using Evvitor.Service.Operations.Models.Enums;

public class Store
{
    public const string CallbackToken = "callbackToken";

    private int _lastId;

    public ConcurrentDictionary<string, CompanyDto> Companies { get; } = new();
    public ConcurrentDictionary<string, ProductDto> Products { get; } = new();
    public ConcurrentDictionary<string, ProductEnvironmentDto> Environments { get; } = new();
    public ConcurrentDictionary<string, ProductInstanceDto> Instances { get; } = new();
    public ConcurrentDictionary<string, AvailableFeatureFlagDto> AvailableFeatureFlags { get; } = new();
    public ConcurrentDictionary<(string EnvironmentId, string Name), ProvisioningSettingDto> Settings { get; } = new();
    public ConcurrentDictionary<int, ProductInstanceProvisioningDto> Provisionings { get; } = new();
    public ConcurrentDictionary<int, EvvitorUserMigrationDto> Migrations { get; } = new();
    public ConcurrentDictionary<(string CompanyId, string FeatureFlagId), CompanyFeatureFlagDto> CompanyFlags { get; } = new();
    public ConcurrentDictionary<(string UserId, string FeatureFlagId), UserFeatureFlagDto> UserFlags { get; } = new();
    public ConcurrentDictionary<(string CompanyId, string UserId), AffiliationDto> Affiliations { get; } = new();
    public ConcurrentDictionary<int, PackageDefinitionResultDto> PackageDefinitions { get; } = new();
    public ConcurrentDictionary<int, PackageProvisioningResultDto> PackageProvisionings { get; } = new();
    public ConcurrentBag<(string Client, string Server)> Connections { get; } = new();

    /// <summary>
    /// The products of instances that a package made, whose environment may not be known.
    /// </summary>
    private ConcurrentDictionary<string, string> InstanceProducts { get; } = new();

    public int NextId() => Interlocked.Increment(ref _lastId);

    public string? ProductOf(ProductInstanceDto instance) =>
        instance.ProductEnvironmentId != null && Environments.TryGetValue(instance.ProductEnvironmentId, out var environment)
            ? environment.ProductId
            : InstanceProducts.GetValueOrDefault(instance.Id);

    public List<ProductInstanceDto> Connected(IEnumerable<string> instanceIds, string? environmentId, string? productId) =>
        instanceIds.Distinct().Select(x => Instances.GetValueOrDefault(x)).OfType<ProductInstanceDto>()
            .Where(x => string.IsNullOrEmpty(environmentId) || x.ProductEnvironmentId == environmentId)
            .Where(x => string.IsNullOrEmpty(productId) || ProductOf(x) == productId)
            .ToList();

    public StartProductInstanceProvisioningResult StartProvisioning(ProductInstanceProvisioningDto provisioning)
    {
        var id = NextId();
        var callbackToken = Guid.NewGuid().ToString("N");
        Provisionings[id] = provisioning with
        {
            Id = id,
            State = ProvisioningState.NotStarted,
            Tokens = [.. provisioning.Tokens ?? [], new TokenDto(CallbackToken, callbackToken)]
        };
        return new StartProductInstanceProvisioningResult(id, callbackToken);
    }

    public StartProductInstanceProvisioningResult StartProvisioning(ProductInstanceDto instance) =>
        StartProvisioning(new ProductInstanceProvisioningDto(0, instance.CompanyId, instance.ProductEnvironmentId, instance.Id, ProvisioningState.NotStarted, []));

    public CompanyFeatureFlagDto WithDetails(CompanyFeatureFlagDto flag, bool includeDetails) =>
        flag with { Details = includeDetails ? AvailableFeatureFlags.GetValueOrDefault(flag.FeatureFlagId) : null };

    public UserFeatureFlagDto WithDetails(UserFeatureFlagDto flag, bool includeDetails) =>
        flag with { Details = includeDetails ? AvailableFeatureFlags.GetValueOrDefault(flag.FeatureFlagId) : null };

    /// <summary>
    /// One entry for each flag of the company, with the user's own setting; null where the user has none.
    /// </summary>
    public List<FeatureFlagsDto> FlagsOfUser(string companyId, string userId) =>
        CompanyFlags.Values.Where(x => x.CompanyId == companyId)
            .Select(x => new FeatureFlagsDto(x.FeatureFlagId, UserFlags.GetValueOrDefault((userId, x.FeatureFlagId))?.IsActive))
            .ToList();

    public UserV2Dto UserOf(string userId) =>
        new(userId, Affiliations.Values.Where(x => x.UserId == userId).ToHashSet());

    /// <summary>
    /// Makes the definition's product instances for the company, connects them along its assignments, sets its
    /// company feature flags and starts one provisioning for each instance.
    /// </summary>
    public StartPackageProvisioningResultDto ProvisionPackage(string companyId, PackageDefinitionResultDto definition, string createdBy)
    {
        var package = definition.PackageDefinition;
        var instanceIds = new Dictionary<int, string>();
        var instances = new List<PackageProvisioningInstanceDto>();
        foreach (var productInstance in package.ProductInstances)
        {
            var instance = new ProductInstanceDto(companyId, $"{definition.Name} {productInstance.RefId}", Guid.NewGuid().ToString(),
                Enum.TryParse<SupportLevel>(productInstance.Level, true, out var level) ? level : SupportLevel.Productive,
                productInstance.ProductEnvironmentId, [], productInstance.Tokens.Select(x => new TokenDto(x.Type, x.Value)).ToList(), null);
            Instances[instance.Id] = instance;
            InstanceProducts[instance.Id] = productInstance.ProductId;
            instanceIds[productInstance.RefId] = instance.Id;
            instances.Add(new PackageProvisioningInstanceDto { Id = StartProvisioning(instance).ProvisioningId, ProductInstanceId = instance.Id, State = ProvisioningState.NotStarted });
        }

        foreach (var assignment in package.Assignments)
        {
            Connections.Add((instanceIds[assignment.ClientRefId], instanceIds[assignment.ServerRefId]));
        }

        foreach (var flag in package.CompanyFeatureFlags)
        {
            CompanyFlags[(companyId, flag.FeatureFlagId)] = new CompanyFeatureFlagDto(companyId, flag.FeatureFlagId,
                bool.TryParse(flag.IsActive, out var isActive) && isActive, bool.TryParse(flag.IsChangeable, out var isChangeable) && isChangeable,
                Enum.TryParse<UserRole>(flag.MinimumOverrideRole, true, out var role) ? role : null, null);
        }

        var id = NextId();
        PackageProvisionings[id] = new PackageProvisioningResultDto
        {
            Id = id,
            PackageDefinitionId = definition.Id,
            PackageDefinitionName = definition.Name,
            CompanyName = Companies.GetValueOrDefault(companyId)?.Name ?? companyId,
            CreatedAt = DateTime.UtcNow,
            CreatedBy = createdBy,
            Status = ProvisioningState.NotStarted,
            Instances = instances
        };
        return new StartPackageProvisioningResultDto(id, null);
    }
}
