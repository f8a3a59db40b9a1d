namespace Evvitor.Service.Operations.Models {
    using Evvitor.Service.Operations;
    using Evvitor.Service.Operations.Models;
    using Evvitor.Service.Operations.Models.Options;
    using Evvitor.Service.Operations.Models.Security;
    using Evvitor.Service.Operations.Models.DataTransfer;
    using Evvitor.Service.Operations.Models.Enums;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Claims;
    using System.Text.RegularExpressions;

    // <summary>
    // Information about the application user.
    // </summary>
    public class UserInfo
    {
        /// <summary>
        /// One shared instance. CurrentStorage stays settable, so a value set here is seen by every
        /// user of Anonymous.
        /// </summary>
        public static readonly UserInfo Anonymous = new();

        /// <summary>
        /// These URIs are the default name and role claim types of ClaimsIdentity, so an anonymous
        /// user matches an identity built with defaults.
        /// </summary>
        public UserInfo() {
            IsAuthenticated = false;
            NameClaimType = "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name";
            RoleClaimType = "http://schemas.microsoft.com/ws/2008/06/identity/claims/role";
        }

        /// <summary>
        /// The claim types come from the identity, but the claims are searched across every
        /// identity of the principal.
        /// </summary>
        public UserInfo(ClaimsIdentity claimsIdentity, ClaimsPrincipal claimsPrincipal) {
            IsAuthenticated = claimsIdentity.IsAuthenticated;
            NameClaimType = claimsIdentity.NameClaimType;
            RoleClaimType = claimsIdentity.RoleClaimType;
            // With no claims, Claims, Email, FirstName and LastName all stay null. FullName is
            // then " ", so GetUserInitials returns "??".
            if (claimsPrincipal.Claims.Any()) {
                var nameClaims = claimsPrincipal.FindAll(NameClaimType).Select(claim => new ClaimDto(NameClaimType, claim.Value));
                var roleClaims = claimsPrincipal.FindAll(RoleClaimType).Select(claim => new ClaimDto(RoleClaimType, claim.Value));
                // ClaimDto has no value equality, so Union keeps every entry, duplicates included.
                Claims = nameClaims.Union(roleClaims).ToList();
                // The match is ordinal and case-sensitive: "operator" does not make the user an
                // operator.
                IsOperator = roleClaims.Any(x => x.Value == "Operator");
                FirstName = claimsPrincipal.FindFirst("given_name")?.Value;
                LastName = claimsPrincipal.FindFirst("family_name")?.Value;
                // A missing email claim becomes "?", never null, when the principal has claims.
                Email = claimsPrincipal.FindFirst("email")?.Value ?? "?";
            } else {
                IsOperator = false;
            }
        }

        public IEnumerable<ClaimDto> Claims { get; init; }

        public StorageDto CurrentStorage { get; set; }

        public string Email { get; init; }

        [JsonProperty("givenName")]
        public string FirstName { get; init; }

        /// <summary>
        /// This is never null. A missing part leaves a stray space, for example "Ada " when only
        /// the first name is present.
        /// </summary>
        public string FullName => FirstName + " " + LastName;

        public string Id { get; init; }

        public bool IsAuthenticated { get; init; }

        public bool IsOperator { get; init; }

        [JsonProperty("familyName")]
        public string LastName { get; init; }

        public string NameClaimType { get; init; }

        public string RoleClaimType { get; init; }

        [JsonProperty("companyAffiliations")]
        public List<CompanyDto> Companies { get; init; } = new();

        /// <summary>
        /// Example: "Mary-Jane O'Neil Jr." gives "MO". "John Ronald Tolkien" gives "JT". "Cher"
        /// gives "C".
        /// </summary>
        public virtual string GetUserInitials() {
            if (string.IsNullOrWhiteSpace(FullName)) {
                return "??";
            }
            // Punctuation, symbols, control characters and digits are dropped, so "O'Neil" becomes
            // "ONeil".
            var s = Regex.Replace(FullName, @"[\p{P}\p{S}\p{C}\p{N}]+", "");
            s = Regex.Replace(s, @"\p{Z}+", " ");
            s = Regex.Replace(s.Trim(), @"\s+(?:[JS]R|I{1,3}|I[VX]|VI{0,3})$", "", RegexOptions.IgnoreCase);
            // This matches only one to three words, keeping the first letters of the first and
            // last words. With four or more words nothing is replaced, and the cut below takes the
            // first two characters.
            s = Regex.Replace(s, @"^(\p{L})[^\s]*(?:\s+(?:\p{L}+\s+(?=\p{L}))?(?:(\p{L})\p{L}*)?)?$", "$1$2").Trim();
            if (s.Length > 2) {
                s = s[..2];
            }
            return s.ToUpperInvariant();
        }
    }
}

namespace Evvitor.Service.Operations.Models.Security
{
    using System;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Simple HTTP client handler that attaches headers to the request.
    /// This is intended for propagating identity-related claims when using server-to-API calls.
    /// </summary>
    public class ApiHttpClientHandler : HttpClientHandler
    {
        private readonly (string Name, string Value)[] _headers;

        // <summary>
        // Constructor.
        // </summary>
        public ApiHttpClientHandler(params (string Name, string Value)[] headers) {
            _headers = headers;
        }

        // <summary>
        // Add the custom headers before sending the request.
        // </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) {
            // Headers are added again on every send. Headers.Add throws on an invalid name or a
            // content header, which fails the request.
            foreach (var (name, value) in _headers) {
                request.Headers.Add(name, value);
            }
            return base.SendAsync(request, cancellationToken);
        }
    }

    // <summary>
    // Confidential Attribute.
    // </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
    public class ConfidentialAttribute(string reason) : Attribute
    {
        /// <summary>
        /// The reason is fixed when the attribute is applied and cannot be changed.
        /// </summary>
        public string Reason { get; } = reason;
    }
}

namespace Evvitor.Service.Operations.Models.Options
{
    using System;

    /// <summary>
    /// Deployment options.
    /// This is used to display the current deployment information in the navigation, (and optionally an environment badge).
    /// This can be a different model for each Blazor application, as it is just displayed in the UI.
    /// RequestedOn returns the current time whenever it is read.
    /// </summary>
    public class DeploymentOptions
    {
        // <summary>
        // Stage is the current runtime environment (e.g. Development, Test, Pilot, Staging, Demo, Production etc.).
        // </summary>
        public string Stage { get; set; }

        // <summary>
        // Location is the physical location of the deployment (e.g. Perth, Melbourne, London, NewYork etc.).
        // </summary>
        public string Location { get; set; }

        // <summary>
        // RequestedOn is the current time.
        // </summary>
        public DateTime RequestedOn => DateTime.Now;

        // <summary>
        // Title is the application name, formatted with the stage and location.
        // </summary>
        public string Title => $"Evvitor Operations Service ({Stage} in {Location})";
    }
}
