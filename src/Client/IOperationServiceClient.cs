using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evvitor.Base.Caching;
using Evvitor.Service.Operations.Models.Options;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.PackageDefinition;
using Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

namespace Evvitor.Service.Operations.Client;

/// <summary>
/// Contract for calls to the operations service. Most operations return a ResultDto carrying
/// success, status code and content; delete operations return only whether the response had a
/// success status code.
/// </summary>
public partial interface IOperationServiceClient
{
}
