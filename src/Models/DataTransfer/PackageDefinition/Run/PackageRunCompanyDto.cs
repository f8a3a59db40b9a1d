/*
 * Company target for a package run: authority, claim and email filters, with optional id and name.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition.Run;

public record PackageRunCompanyDto
{
    public string AuthorityFilter { get; init; }
    public string ClaimFilter { get; init; }
    public string EmailFilter { get; init; }
    
    public string? Id { get; init; }
    public string? Name { get; init; }
}
