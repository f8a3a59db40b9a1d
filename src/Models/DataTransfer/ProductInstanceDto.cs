/*
 * Record for one product instance: its company, name, id, support level, environment id, feature
 * flags, tokens and URL.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Evvitor.Service.Operations.Models.Enums;
using Evvitor.Service.Operations.Models.Security;

namespace Evvitor.Service.Operations.Models.DataTransfer;

/// <summary>
/// Tokens is marked Confidential, and record equality compares both collections through their own
/// Equals, not item by item.
/// </summary>
[DisplayName("ProductInstance")]
public record ProductInstanceDto(
    string CompanyId,
    string Name,
    string Id,
    SupportLevel Level,
    string ProductEnvironmentId,
    ICollection<FeatureFlagDto> FeatureFlags,
    [Confidential("Tokens very likely contain highly confidential data to protect access to resources.")]
    ICollection<TokenDto> Tokens,
    string Url);
