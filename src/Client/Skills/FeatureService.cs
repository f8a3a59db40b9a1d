/*
 * Wraps a feature-flag API behind IFeatureService: it reads and toggles feature flags for
 * companies and users and maps the returned transfer objects into Feature, FeatureFlag and
 * UserFeatureFlag models. The constructor obtains one elevated client, and every method first
 * checks that it is present, logging a warning and returning a fallback (false, empty, or a flag
 * built from only the feature id) when it is not. The activate and deactivate methods read the
 * current list, find the entry by FeatureFlagId, and send an update only when the state actually
 * changes. The user getters pair the company's flag details with the user's own IsActive value.
 */
using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Evvitor.Abstractions.Models.Features;
using Evvitor.Abstractions.Skills.Features;
using Evvitor.Service.Operations.Models.DataTransfer;

namespace Evvitor.Service.Operations.Client.Skills;

public class FeatureService : IFeatureService
{
    private readonly ILogger<FeatureService> _logger;

    /// <summary>
    /// Nullable because GetElevatedClient may return no content; every method checks this field
    /// before any remote call.
    /// </summary>
    private readonly IOperationServiceClient? _operationServiceClient;

    public FeatureService(IOperationServiceClient operationServiceClient, ILogger<FeatureService> logger)
    {
        // Blocks synchronously on the elevated-client call during construction, so a slow or
        // failing call delays or fails creation of the service.
        _operationServiceClient = operationServiceClient.GetElevatedClient().Result.Content;
        _logger = logger;
    }

    /// <summary>
    /// Returns true when the company flag ends up active, whether it already was or the update
    /// succeeded. Returns false on a failed read, an unknown feature id, a flag marked not
    /// changeable, or a failed update.
    /// </summary>
    public async ValueTask<bool> ActivateCompanyFeatureFlagAsync(string companyId, string featureId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(ActivateCompanyFeatureFlagAsync));
            return false;
        }
        
        var response = await _operationServiceClient.GetCompanyFeatureFlagsByCompanyIdAsync(companyId);

        if (response?.Success != true)
        {
            return false;
        }
        
        var activeFeature = response.Content?.FirstOrDefault(x => x.FeatureFlagId == featureId);

        if (activeFeature == null)
        {
            return false;
        }

        // An active flag is reported as success with no update call, so repeated activation is
        // idempotent.
        if (activeFeature.IsActive)
        {
            return true;
        }
        
        if (!activeFeature.IsChangeable)
        {
            return false;
        }
        
        // The with-expression copies the record with only IsActive changed, so the other fields
        // are sent back unchanged in the update.
        activeFeature = activeFeature with { IsActive = true };
        
        // A null update response counts as failure through the null-conditional and ?? false.
        return (await _operationServiceClient.UpdateCompanyFeatureFlagAsync(companyId, featureId, activeFeature))?.Success ?? false;
    }

    public async ValueTask<bool> ActivateUserFeatureFlagAsync(string? companyId, string userId, string featureId)
    {
        // The company id is only logged and never used to look up or update the flag, so the
        // change is made on the user's flags alone.
        if (!string.IsNullOrWhiteSpace(companyId))
        {
            _logger.LogWarning("Cannot activate feature '{featureId}' for user '{userId}' in the context of company '{companyId}'. User overrides are currently global overrides.", featureId, userId, companyId);
        }
        
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(ActivateUserFeatureFlagAsync));
            return false;
        }
        
        var response = await _operationServiceClient.GetUserFeatureFlagsByUserIdAsync(userId);

        if (response?.Success != true)
        {
            return false;
        }

        var requestedFeature = response.Content?.FirstOrDefault(x => x.FeatureFlagId == featureId);

        // A user with no entry for this feature gets a new one with IsActive false, so the code
        // below always sends an update that creates the override.
        if (requestedFeature == null)
        {
            requestedFeature = new(featureId, userId, false, default);
        }

        // if already activated return true
        if (requestedFeature.IsActive ?? false)
        {
            return true;
        }

        // if isActive value is false, set it to true
        requestedFeature = requestedFeature with { IsActive = true };
        
        return (await _operationServiceClient.UpdateUserFeatureFlagAsync(userId, featureId, requestedFeature))?.Success ?? false;
    }

    /// <summary>
    /// Mirrors the company activation, except that an unknown feature id returns true, since there
    /// is no active flag left to turn off.
    /// </summary>
    public async ValueTask<bool> DeactivateCompanyFeatureFlagAsync(string companyId, string featureId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(DeactivateCompanyFeatureFlagAsync));
            return false;
        }
        
        var response = await _operationServiceClient.GetCompanyFeatureFlagsByCompanyIdAsync(companyId);

        if (response?.Success != true)
        {
            return false;
        }
        
        var activeFeature = response.Content?.FirstOrDefault(x => x.FeatureFlagId == featureId);

        if (activeFeature == null)
        {
            return true;
        }

        if (!activeFeature.IsActive)
        {
            return true;
        }
        
        // Returns false only when an active flag cannot be changed; an inactive or missing flag
        // returns true before this check.
        if (!activeFeature.IsChangeable)
        {
            return false;
        }
        
        activeFeature = activeFeature with { IsActive = false };
        
        return (await _operationServiceClient.UpdateCompanyFeatureFlagAsync(companyId, featureId, activeFeature))?.Success ?? false;
    }

    public async ValueTask<bool> DeactivateUserFeatureFlagAsync(string? companyId, string userId, string featureId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(DeactivateUserFeatureFlagAsync));
            return false;
        }

        if (!string.IsNullOrWhiteSpace(companyId))
        {
            _logger.LogWarning("Cannot deactivate feature '{featureId}' for user '{userId}' in the context of company '{companyId}'. User overrides are currently global overrides.", featureId, userId, companyId);
        }
        
        var response = await _operationServiceClient.GetUserFeatureFlagsByUserIdAsync(userId);

        if (response?.Success != true)
        {
            return false;
        }

        var requestedFeature = response.Content?.FirstOrDefault(x => x.FeatureFlagId == featureId);
        
        // A missing entry is seeded with IsActive true, so it passes the check below and is
        // written as an explicit IsActive false override rather than skipped.
        if (requestedFeature == null)
        {
            requestedFeature = new(featureId, userId, true, default);
        }

        // if already deactivated return true
        if (requestedFeature.IsActive == null || !requestedFeature.IsActive.Value)
        {
            return true;
        }
        
        // if isActive value is true, set it to false
        requestedFeature = requestedFeature with { IsActive = false };
        
        return (await _operationServiceClient.UpdateUserFeatureFlagAsync(userId, featureId, requestedFeature))?.Success ?? false;
    }

    public async ValueTask<HashSet<string>> GetActivatedFeaturesAsync(string? companyId, string? userId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(GetActivatedFeaturesAsync));
            return [];
        }
        
        // The null-forgiving operators only silence the compiler; null ids are passed through to
        // GetUserFeatureFlagsAsync unchanged.
        var userFeatureFlags = await GetUserFeatureFlagsAsync(companyId!, userId!);

        // Features the user has no entry for are dropped by GetUserFeatureFlagsAsync and so never
        // appear here, and duplicate ids collapse into one set entry.
        return userFeatureFlags.Where(x => x.IsActivated)
            .Select(x => x.Id)
            .ToHashSet();
    }

    public async ValueTask<ImmutableArray<IFeature>> GetAvailableFeatureFlagsAsync()
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(GetAvailableFeatureFlagsAsync));
            return ImmutableArray<IFeature>.Empty;
        }
        
        var features = await _operationServiceClient.GetAvailableFeatureFlagsAsync();

        // A null response or null Content gives an empty array instead of null.
        return features?.Content?.Select(x => new Feature(x)).ToImmutableArray<IFeature>() ?? ImmutableArray<IFeature>.Empty;
    }

    public async ValueTask<IFeatureFlag> GetCompanyFeatureFlagAsync(string companyId, string featureId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(GetCompanyFeatureFlagAsync));
            return new FeatureFlag(featureId);
        }
        
        var featureFlags = await GetCompanyFeatureFlagsAsync(companyId);
        
        // When the company has no flag with this id, a FeatureFlag built only from the id is
        // returned, so callers always get a non-null object.
        return featureFlags.FirstOrDefault(x=>x.Id == featureId) ?? new FeatureFlag(featureId);
    }

    public async ValueTask<ImmutableArray<IFeatureFlag>> GetCompanyFeatureFlagsAsync(string companyId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(GetCompanyFeatureFlagsAsync));
            return ImmutableArray<IFeatureFlag>.Empty;
        }
        
        // The second argument is true in each company lookup used by the getters. The activate and
        // deactivate methods call the same method without it.
        var response = await _operationServiceClient.GetCompanyFeatureFlagsByCompanyIdAsync(companyId,true);
        return response?.Content?.Select(x => new FeatureFlag(x)).ToImmutableArray<IFeatureFlag>() ?? ImmutableArray<IFeatureFlag>.Empty;
    }

    /// <summary>
    /// Needs two lookups: the company's flag details and the user's entries within that company. If
    /// either has no match for featureId, the result is a UserFeatureFlag built only from the id.
    /// </summary>
    public async ValueTask<IUserFeatureFlag> GetUserFeatureFlagAsync(string companyId, string userId, string featureId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(GetUserFeatureFlagAsync));
            return new UserFeatureFlag(featureId);
        }
        
        var featureDetailsResponse = await _operationServiceClient.GetCompanyFeatureFlagsByCompanyIdAsync(companyId,true);
        var featureDetail = featureDetailsResponse?.Content?.FirstOrDefault(x => x.FeatureFlagId == featureId);
        
        if (featureDetail == null)
        {
            return new UserFeatureFlag(featureId);
        }
        
        var userFeaturesResponse = await _operationServiceClient.GetFeatureFlagsOfUserWithinCompany(companyId, userId);
        var userFeature = userFeaturesResponse?.Content?.FirstOrDefault(x => x.FeatureFlagId == featureId);

        if (userFeature == null)
        {
            return new UserFeatureFlag(featureId);
        }
        
        // Pairs the company's details with the user's own setting, treating a null IsActive as
        // false.
        return new UserFeatureFlag(featureDetail, userFeature.IsActive ?? false);
    }

    public async ValueTask<ImmutableArray<IUserFeatureFlag>> GetUserFeatureFlagsAsync(string companyId, string userId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(GetUserFeatureFlagsAsync));
            return ImmutableArray<IUserFeatureFlag>.Empty;
        }
        
        var featureDetailsResponse = await _operationServiceClient.GetCompanyFeatureFlagsByCompanyIdAsync(companyId, true);
        // ToDictionary throws if the company list repeats a FeatureFlagId. A null response or null
        // Content gives an empty dictionary, which makes every user entry drop out below.
        var featureDetails = featureDetailsResponse?.Content?.ToDictionary(x=>x.FeatureFlagId, x=>x) ?? [];
        
        var response = await _operationServiceClient.GetFeatureFlagsOfUserWithinCompany(companyId, userId);

        // Output follows the order of the user's entries. For example, user entries A (IsActive
        // true) and B (IsActive null) with company details for A only yield one flag, A,
        // activated, because B has no details.
        return response?.Content?.Select(x =>
        {
            if (!featureDetails.TryGetValue(x.FeatureFlagId, out var details))
            {
                return null;
            }

            return new UserFeatureFlag(details, x.IsActive ?? false);
        }).Where(x=>x != null).ToImmutableArray<IUserFeatureFlag>() ?? ImmutableArray<IUserFeatureFlag>.Empty;
    }

    public async ValueTask<bool> IsActivatedAsync(string companyId, string userId, string featureId)
    {
        if (_operationServiceClient == null)
        {
            _logger.LogWarning("Could not retrieve an elevated operations service client to execute {method}!", nameof(IsActivatedAsync));
            return false;
        }
        
        // Delegates to GetUserFeatureFlagAsync, so a feature missing from either the company list
        // or the user's entries reads as not activated.
        return (await GetUserFeatureFlagAsync(companyId, userId, featureId)).IsActivated;
    }
}
