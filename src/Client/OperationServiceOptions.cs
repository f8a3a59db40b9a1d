using System.Diagnostics.CodeAnalysis;

namespace Evvitor.Service.Operations.Client;

/// <summary>
/// The DTO holding configuration options for the operation service.
/// </summary>
public record OperationServiceOptions
{
    /// <summary>
    /// Gets the audience name to obtain auth tokens for.
    /// </summary>
    [DisallowNull]
    public string? Audience { get; init; }
    
    /// <summary>
    /// Gets the base URL to be used for operation services.
    /// </summary>
    [DisallowNull]
    public string? BaseUrl { get; init; }
    
    /// <summary>
    /// Gets the client identifier to obtain auth tokens.
    /// </summary>
    [DisallowNull]
    public string? ClientId { get; init; }
    
    /// <summary>
    /// Gets the client secret to obtain auth tokens.
    /// </summary>
    [DisallowNull]
    public string? ClientSecret { get; init; }

    /// <summary> 
    /// Gets the default permissions to obtain the auth tokens with.
    /// </summary>
    [DisallowNull]
    public string? DefaultAccessGrants { get; init; }
}
