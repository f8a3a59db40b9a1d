/*
 * User shape with an id, a single role and one company id.
 */
using System.ComponentModel;
using Evvitor.Service.Operations.Models.Enums;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("User")]
public record UserV1Dto(string Id, UserRole Role, string CompanyId);
