/*
 * A token's type and value, set by the constructor and still changeable afterwards through public
 * setters.
 */
using System.ComponentModel;

namespace Evvitor.Service.Operations.Models.DataTransfer;

[DisplayName("Token")]
public record TokenDto
{
    public TokenDto(string type, string value)
    {
        Type = type;
        Value = value;
    }

    public string Type { get; set; }

    public string Value { get; set; }
}
