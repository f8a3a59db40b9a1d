/*
 * Record linking a feature flag id to a product id, with nested flag details.
 */
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("ProductFeatureFlag")]
public record ProductFeatureFlagDto(string FeatureFlagId, string ProductId, AvailableFeatureFlagDto Details);
