/*
 * Links a user to a feature flag, where IsActive is nullable and may be left unset.
 */
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("UserFeatureFlag")]
public record UserFeatureFlagDto(string FeatureFlagId, string UserId, bool? IsActive, AvailableFeatureFlagDto Details);
