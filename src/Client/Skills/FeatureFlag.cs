using System.Diagnostics.CodeAnalysis;
using Evvitor.Abstractions.Models.Features;
using Evvitor.Service.Operations.Models.DataTransfer;

namespace Evvitor.Service.Operations.Client.Skills;

/// <summary>
/// Defines a feature flag.
/// </summary>
internal record FeatureFlag : Feature, IFeatureFlag
{
    /// <summary>
    /// Initializes a new instance of the <see cref="FeatureFlag"/> class.
    /// </summary>
    /// <param name="id">The feature flag identifier.</param>
    public FeatureFlag(string id) : base(id)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="FeatureFlag"/> class.
    /// </summary>
    /// <param name="dto">The <see cref="CompanyFeatureFlagDto"/> to initialize from.</param>
    public FeatureFlag(CompanyFeatureFlagDto dto) : base(dto.Details ?? new AvailableFeatureFlagDto(dto.FeatureFlagId, default, default, default, default, default, default))
    {
        // If the DTO has no Details, the base is built from a DTO holding only FeatureFlagId, so
        // name and description fields stay null while the activation state is still taken.
        IsActivated = dto.IsActive;
    }

    /// <inheritdoc />
    [DisallowNull]
    public bool IsActivated { get; init; }
}
