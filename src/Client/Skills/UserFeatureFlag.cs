/*
 * Wraps a company feature flag DTO as a per-user flag that also records whether the flag may be
 * changed.
 */
using System.Security.Claims;

using Evvitor.Abstractions.Models.Features;
using Evvitor.Service.Operations.Client.Security;
using Evvitor.Service.Operations.Models.DataTransfer;

namespace Evvitor.Service.Operations.Client.Skills;

internal record UserFeatureFlag : FeatureFlag, IUserFeatureFlag
{
    public UserFeatureFlag(string id)
        : base(id)
    {
    }

    public UserFeatureFlag(CompanyFeatureFlagDto dto, bool isActivatedForUser = false)
        : base(dto)
    {
        // An inactive company flag still counts as activated when isActivatedForUser is true.
        IsActivated = dto.IsActive || isActivatedForUser;
        CanBeChanged = dto.IsChangeable;
    }

    /// <inheritdoc/>
    public bool CanBeChanged { get; init; }
}
