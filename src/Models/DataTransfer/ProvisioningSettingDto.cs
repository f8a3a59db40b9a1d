/*
 * Record holding one named setting value tied to a product environment id.
 */
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("ProvisioningSetting")]
public record ProvisioningSettingDto(string Name, string Value, string ProductEnvironmentId);
