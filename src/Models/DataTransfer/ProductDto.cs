/*
 * Immutable record with a product's id and display name, compared by value.
 */
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("Product")]
public record ProductDto(string Id, string Name);
