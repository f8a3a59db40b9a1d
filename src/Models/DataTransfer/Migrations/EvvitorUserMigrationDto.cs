/*
 * Holds one user migration record and derives an identifier from a SHA-512 hash of its lowercased
 * company, environment and storage URL.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;

namespace Evvitor.Service.Operations.Models.DataTransfer.Migrations;

[DisplayName("EvvitorUserMigration")]
public record EvvitorUserMigrationDto(
    int            Id,
    string         CompanyId,
    string         ProductEnvironmentId,
    string?        EvvitorStorageUrl,
    string?        EvvitorAuthToken,
    string?        DynamicsId,
    MigrationState State
)
{
    /// <summary>
    /// Trims slashes from both ends after lowercasing, so trailing-slash variants give the same
    /// InstanceId.
    /// </summary>
    public string? NormalizedEvvitorStorageUrl       => EvvitorStorageUrl?.ToLowerInvariant().Trim('/');
    public string? NormalizedCompanyId              => CompanyId?.ToLowerInvariant();
    public string? NormalizedProductEnvironmentId   => ProductEnvironmentId?.ToLowerInvariant();

    public string InstanceId
    {
        get
        {
            // Null parts become empty in the joined input; only '/' is replaced, so '+' and '='
            // may remain.
            return Convert.ToBase64String(SHA512.Create().ComputeHash(Encoding.UTF8.GetBytes($"{NormalizedCompanyId}||{NormalizedProductEnvironmentId}||{NormalizedEvvitorStorageUrl}")))
                          .Replace('/', '_');
        }
    }
}
