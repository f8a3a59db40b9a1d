/*
 * Reads user details out of a generic element. The element type comes from the Properties
 * dictionary, while email, names, UPN and role are looked up in Attributes by fixed keys. Each
 * getter takes only the first value of the first attribute whose key matches, and returns null
 * when no attribute has that key.
 */
using System;
using System.Linq;
using Evvitor.Service.Operations.Models.Enums;

namespace Evvitor.Service.Operations.Models.DataTransfer.EvvitorUser;

public class UserElementDto
{
    public Guid Id { get; set; }

    public string GetElementType()
    {
        if (!Properties.TryGetValue("type", out var type))
            return null;

        return type;
    }

    public string GetEmail()
    {
        var attribute = Attributes.FirstOrDefault(a => a.Key == "profileEmail");
        if (attribute == null)
            return null;

        // An attribute that is present but has an empty Values list makes First throw
        // InvalidOperationException here, and the same holds for the other getters.
        return attribute.Values.First().Value.ToString();
    }

    public string GetFamilyName()
    {
        var attribute = Attributes.FirstOrDefault(a => a.Key == "lastName");
        if (attribute == null)
            return null;

        return attribute.Values.First().Value.ToString();
    }

    public string GetGivenName()
    {
        var attribute = Attributes.FirstOrDefault(a => a.Key == "firstName");
        if (attribute == null)
            return null;

        return attribute.Values.First().Value.ToString();
    }

    public string GetUpn()
    {
        var attribute = Attributes.FirstOrDefault(a => a.Key == "id");
        if (attribute == null)
            return null;

        return attribute.Values.First().Value.ToString();
    }

    public UserRole GetUserRole()
    {
        var attribute = Attributes.FirstOrDefault(a => a.Key == "roleAdministrator");
        // The value's string form is compared with bool.TrueString ("True"), so a boolean true or
        // the exact string "True" matches, but "true" does not. Admin is checked before Guest, so
        // an element with both flags set is Admin.
        if (attribute?.Values.First().Value.ToString() == bool.TrueString)
            return UserRole.Admin;

        attribute = Attributes.FirstOrDefault(a => a.Key == "roleInactive");
        if (attribute?.Values.First().Value.ToString() == bool.TrueString)
            return UserRole.Guest;

        // Default is returned when neither flag is present or true.
        return UserRole.Default;
    }

    /// <summary>
    /// Overwrites any existing "type" entry, and GetElementType then returns the new value.
    /// </summary>
    public void SetType(string type)
    {
        Properties["type"] = type;
    }

    public List<AttributeDto> Attributes { get; set; } = [];

    public Dictionary<string, string> Properties { get; set; } = [];
}
