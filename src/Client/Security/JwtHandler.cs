/*
 * Copies the Authorization header of the incoming ASP.NET Core request onto outgoing HttpClient
 * requests. Requests whose query string mentions access-grants are sent on without the header.
 */
using Microsoft.AspNetCore.Http;


using System.Security.Claims;

namespace Evvitor.Service.Operations.Client.Security;

internal class JwtHandler : DelegatingHandler
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public JwtHandler(IHttpContextAccessor httpContextAccessor)
    {
        ArgumentNullException.ThrowIfNull(httpContextAccessor);
        // Each instance gets its own HttpClientHandler as the inner handler, which base.SendAsync
        // passes requests to.
        InnerHandler = new HttpClientHandler();
        _httpContextAccessor = httpContextAccessor;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Only the query string is checked, so a path containing access-grants still gets the
        // header; a null URI counts as no match.
        var isAccessGrantsRequest = request.RequestUri?.Query?.Contains("access-grants") ?? false;

        if (isAccessGrantsRequest)
        {
            // Skip adding the access token if the request is for the access grants.
            return await base.SendAsync(request, cancellationToken);
        }

        if (_httpContextAccessor.HttpContext.Request.Headers.TryGetValue("Authorization", out var values))
        {
            // StringValues.ToString joins several header values into one comma-separated string.
            request.Headers.Add("Authorization", values.ToString());
        }

        return await base.SendAsync(request, cancellationToken);
    }
}
