/*
 * Describes a storage by id and name, plus a reporting token that carries the Confidential
 * attribute with its stated reason.
 */
using System.ComponentModel;
using Evvitor.Service.Operations.Models.Security;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("Storage")]
public class StorageDto
{
    public string Id { get; set; }

    public string Name { get; set; }

    [Confidential("The reporting token provides access to reporting data in the context of a specific user; it should only be provided to the original user.")]
    public string ReportingToken { get; set; }
}
