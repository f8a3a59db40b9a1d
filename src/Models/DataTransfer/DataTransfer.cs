namespace Evvitor.Service.Operations.Models.DataTransfer
{
    using Evvitor.Service.Operations;
    using Evvitor.Service.Operations.Models;
    using Evvitor.Service.Operations.Models.Options;
    using Evvitor.Service.Operations.Models.Security;
    using Evvitor.Service.Operations.Models.DataTransfer;
    using Evvitor.Service.Operations.Models.Enums;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Represents an association between a user and a company, including the user's role within that company.
    /// </summary>
    public record AffiliationDto(string CompanyId, UserRole Role, string UserId);

    // <summary>
    // Authorization Request Dto.
    // </summary>
    public class AuthorizationRequestDto
    {
        /// <summary>
        /// Mutable transfer class: every property can be null, and none is checked here.
        /// </summary>
        public string Authority { get; set; }
        /// <summary>
        /// This list is not copied, so changes made by the caller show through.
        /// </summary>
        public List<ClaimDto> Claims { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StorageUrl { get; set; }
        public string UserId { get; set; }
    }

    /// <summary>
    /// Represents metadata about a feature flag that can be enabled or overridden for a specific company or context.
    /// </summary>
    [DisplayName("AvailableFeatureFlag")]
    public record AvailableFeatureFlagDto(string Id, string Name, string Description, string ResourceUrl, string VideoUrl, string InternalDescription, string InternalResourceUrl);

    // <summary>
    // Claim.
    // </summary>
    [DisplayName("Claim")]
    public class ClaimDto(string type, string value)
    {
        /// <summary>
        /// As a class, ClaimDto compares by reference, unlike the record DTOs beside it. Two claims
        /// with the same type and value are not equal.
        /// </summary>
        public string Type { get; set; } = type;
        public string Value { get; set; } = value;
    }

    // <summary>
    // Company Dto.
    // </summary>
    [DisplayName("Company")]
    public record CompanyDto(string Name, string Id, string EmailFilter);

    /// <summary>
    /// Represents the state of a feature flag for a specific company, including whether it's active and whether it can be changed.
    /// </summary>
    [DisplayName("CompanyFeatureFlag")]
    public record CompanyFeatureFlagDto(string CompanyId, string FeatureFlagId, bool IsActive, bool IsChangeable, UserRole? MinimumOverrideRole, AvailableFeatureFlagDto Details);


    // <summary>
    // Feature Flag.
    // </summary>
    [DisplayName("FeatureFlag")]
    public record FeatureFlagDto(string Type);
}
