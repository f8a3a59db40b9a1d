// Replacement of the maker's Evvitor.Abstractions package: the feature interfaces that the client implements.
using System.Collections.Immutable;

namespace Evvitor.Abstractions.Models.Features
{
    public interface IFeature
    {
        string Id { get; }
        string? Name { get; }
        string? Description { get; }
        string? ResourceUrl { get; }
        string? VideoUrl { get; }
        string? InternalDescription { get; }
        string? InternalResourceUrl { get; }
    }

    public interface IFeatureFlag : IFeature
    {
        bool IsActivated { get; }
    }

    public interface IUserFeatureFlag : IFeatureFlag
    {
        bool CanBeChanged { get; }
    }
}

namespace Evvitor.Abstractions.Skills.Features
{
    using Evvitor.Abstractions.Models.Features;

    public interface IFeatureService
    {
        ValueTask<bool> ActivateCompanyFeatureFlagAsync(string companyId, string featureId);
        ValueTask<bool> ActivateUserFeatureFlagAsync(string? companyId, string userId, string featureId);
        ValueTask<bool> DeactivateCompanyFeatureFlagAsync(string companyId, string featureId);
        ValueTask<bool> DeactivateUserFeatureFlagAsync(string? companyId, string userId, string featureId);
        ValueTask<HashSet<string>> GetActivatedFeaturesAsync(string? companyId, string? userId);
        ValueTask<ImmutableArray<IFeature>> GetAvailableFeatureFlagsAsync();
        ValueTask<IFeatureFlag> GetCompanyFeatureFlagAsync(string companyId, string featureId);
        ValueTask<ImmutableArray<IFeatureFlag>> GetCompanyFeatureFlagsAsync(string companyId);
        ValueTask<IUserFeatureFlag> GetUserFeatureFlagAsync(string companyId, string userId, string featureId);
        ValueTask<ImmutableArray<IUserFeatureFlag>> GetUserFeatureFlagsAsync(string companyId, string userId);
        ValueTask<bool> IsActivatedAsync(string companyId, string userId, string featureId);
    }
}

namespace Evvitor.Abstractions.Skills.ConnectedServerProductInstanceUrlResolver
{
    public interface IConnectedServerProductInstanceUrlResolver
    {
        Task<string> ResolveUrlAsync(string companyId, string clientInstanceId, string productId);
    }
}
