/*
 * Pairs an untyped object value with an integer Lcid inside an attribute.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.EvvitorUser;

public class AttributeValueDto
{
    public int Lcid { get; set; }

    public object Value { get; set; }
}
