/*
 * Immutable record pairing a feature flag id with an active state that may be null.
 */
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("FeatureFlags")]
public record FeatureFlagsDto(string FeatureFlagId, bool? IsActive);
