/*
 * A keyed, typed attribute holding a list of values that starts empty.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.EvvitorUser;

public class AttributeDto
{
    public string Key { get; set; }

    public string Type { get; set; }

    public List<AttributeValueDto> Values { get; set; } = [];
}
