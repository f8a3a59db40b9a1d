/*
 * Declares a small result carrying a provisioning id and a callback token, marked obsolete so any
 * caller gets a warning and the signature may change.
 */
using System.Diagnostics.CodeAnalysis;

namespace Evvitor.Service.Operations.Models.DataTransfer.PackageProvisioning;

/// <summary>
/// Suppresses the IL3050 AOT warning for this type.
/// </summary>
[SuppressMessage("Trimming",
                 "IL3050:Calling members annotated with \'RequiresDynamicCodeAttribute\' may break functionality when AOT compiling.",
                 Justification = "I don't know when is this code executed, most propably ASP.NET Core auto generated code when serving OpenApi documentation endpoint"
)]
[Obsolete("Don't use! Only for internal purposes (communication between API and Provisionings Functions), signature may change any time!")]
public record StartPackageProvisioningResultDto(int ProvisioningId, string CallbackToken);
