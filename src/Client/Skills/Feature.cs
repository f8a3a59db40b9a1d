using System.Diagnostics.CodeAnalysis;
using Evvitor.Abstractions.Models.Features;
using Evvitor.Service.Operations.Models.DataTransfer;

namespace Evvitor.Service.Operations.Client.Skills;

/// <summary>
/// Defines a feature.
/// </summary>
internal record Feature : IFeature
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Feature"/> class.
    /// </summary>
    /// <param name="id">The feature identifier.</param>
    public Feature(string id)
    {
        // Only the identifier is set; all descriptive properties stay null.
        Id = id;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Feature"/> class.
    /// </summary>
    /// <param name="dto">The <see cref="AvailableFeatureFlagDto"/> to initialize from.</param>
    public Feature(AvailableFeatureFlagDto dto)
    {
        // Copies every descriptive field from the DTO one-to-one with no defaults, so any nulls in
        // the DTO carry through despite DisallowNull on the properties.
        Id = dto.Id;
        Name = dto.Name;
        Description = dto.Description;
        ResourceUrl = dto.ResourceUrl;
        VideoUrl = dto.VideoUrl;
        InternalDescription = dto.InternalDescription;
        InternalResourceUrl = dto.InternalResourceUrl;
    }

    /// <inheritdoc />
    [DisallowNull]
    public string? Description { get; init; }

    /// <inheritdoc />
    [DisallowNull]
    public string Id { get; init; }

    /// <inheritdoc />
    [DisallowNull]
    public string? InternalDescription { get; init; }

    /// <inheritdoc />
    [DisallowNull]
    public string? InternalResourceUrl { get; init; }

    /// <inheritdoc />
    [DisallowNull]
    public string? Name { get; init; }

    /// <inheritdoc />
    [DisallowNull]
    public string? ResourceUrl { get; init; }

    /// <inheritdoc />
    [DisallowNull]
    public string? VideoUrl { get; init; }
}
