namespace Evvitor.Service.Operations.Models.Enums;

public enum UserRole
{
    /// <summary>
    /// Default is 0, so an unset role reads as Default.
    /// </summary>
    Default, // synonym for User
    Guest,
    Admin, // superuser of the team
    Owner // superuser of the team with some additional rights
}
