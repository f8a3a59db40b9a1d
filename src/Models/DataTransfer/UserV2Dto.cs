/*
 * User shape with an id and a set of affiliations instead of a role.
 */
using System.ComponentModel;
namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("User")]
public record UserV2Dto(string Id, HashSet<AffiliationDto> Affiliations);
