/*
 * Finds one base URL for a product's server instance for a given company and client instance,
 * using an operation-service client elevated with company and instance read grants. It narrows in
 * stages: list the company's instances of the product, take the URL if there is exactly one
 * instance, else compare their non-empty URLs case-insensitively, and if these still differ, query
 * the servers by client instance identifier, keep only the company's ones and compare again.
 * Failed calls and results that stay ambiguous are logged and yield an empty string. An exception
 * is thrown only when no client is held.
 */
using Evvitor.Service.Operations.Models.DataTransfer;
using System;
using System.Threading.Tasks;
using System.Linq;
using Microsoft.Extensions.Logging;
using Evvitor.Abstractions.Skills.ConnectedServerProductInstanceUrlResolver;

namespace Evvitor.Service.Operations.Client.Skills;

/// <summary>
/// Defines a connected server product instance URL resolver implementation for operation service clients.
/// </summary>
internal class ConnectedServerProductInstanceUrlResolver : IConnectedServerProductInstanceUrlResolver
{
    /// <summary>
    /// Declared nullable, so ResolveUrlAsync checks it before each use instead of relying on the
    /// constructor.
    /// </summary>
    private readonly IOperationServiceClient? _client;
    private readonly ILogger<ConnectedServerProductInstanceUrlResolver> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectedServerProductInstanceUrlResolver"/> class.
    /// </summary>
    /// <param name="client">The <see cref="IOperationServiceClient"/> used to communicate with.</param>
    /// <param name="logger">The <see cref="ILogger"/> implementation used to log information.</param>
    public ConnectedServerProductInstanceUrlResolver(IOperationServiceClient client, ILogger<ConnectedServerProductInstanceUrlResolver> logger)
    {
        _client = client;
        _logger = logger;
    }

    /// <inheritdoc />
    public async Task<string> ResolveUrlAsync(string companyId, string clientInstanceId, string productId)
    {
        // Guards the one case that throws; every later failure returns an empty string instead.
        if (_client == null)
        {
            throw new InvalidOperationException("IOperationServiceClient has not been provided and base URL was not explicitly set.");
        }

        // retrieve operations service elevated service client
        var result = await _client.GetElevatedClient("CompanyRead,InstanceRead");
        // Both a success flag and non-null content are required before the elevated client is
        // used.
        if (!result.Success || result.Content == null)
        {
            _logger.LogError("Cannot get elevated ops service client to retrieve search service base URL for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", companyId, clientInstanceId);
            return string.Empty;
        }

        // The elevated client serves both lookups below, so elevation is requested once per call.
        var elevatedClient = result.Content;

        // retrieve server product instances
        var productInstancesResult = await elevatedClient.GetProductInstancesAsync(companyId, productId: productId);
        // A failed request and a null list are handled alike, returning empty rather than
        // throwing.
        if (!productInstancesResult.Success || productInstancesResult.Content == null)
        {
            _logger.LogError("Cannot retrieve search service product instances from elevated ops service client for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", companyId, clientInstanceId);
            return string.Empty;
        }

        var productInstances = productInstancesResult.Content;
        // An empty list is a failure too; only its log message differs from a failed request.
        if (productInstances.Count == 0)
        {
            _logger.LogError("Elevated ops service client returned no search service product instances for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", companyId, clientInstanceId);
            return string.Empty;
        }
        
        // if there is only one server product instance, determine the search server url from this one
        if (productInstances.Count == 1)
        {
            // With exactly one instance its URL is returned as is; a missing one gives the empty
            // string of a failure, as no filtering happens on this path.
            var url = productInstances.First().Url;
            _logger.LogInformation("Elevated ops service client returned search service base URL '{BaseUrl}' for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", url, companyId, clientInstanceId);
            
            return url ?? string.Empty;
        }
        
        // multiple server instance URLs found - check if they are the same, after all
        _logger.LogWarning("Elevated ops service client returned more than one search service product instance for company '{Company}', client instance identifier '{ClientInstanceIdentifier}' - comparing all available base URLs", companyId, clientInstanceId);

        // Null and empty URLs are dropped and the rest are de-duplicated on their lower-case form,
        // keeping the first spelling seen; for example "Srv1", "srv1" and null reduce to the
        // single entry "Srv1".
        var distinctUrls = productInstances.Select(x => x.Url).Where(x => !string.IsNullOrEmpty(x)).DistinctBy(x => x.ToLower()).ToArray();
        // Exactly one distinct URL means the several instances agree; zero (all URLs empty) or two
        // or more fall through to the client-instance lookup.
        if (distinctUrls.Length == 1)
        {
            var url = distinctUrls[0];
            _logger.LogInformation("Elevated ops service client returned search service base URL '{BaseUrl}' based on comparing all available base URLs for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", url, companyId, clientInstanceId);
            
            return url;
        }

        _logger.LogWarning("Elevated ops service client returned more than one search service product instance with distinct base URLs for company '{Company}', client instance identifier '{ClientInstanceIdentifier}' - trying to determine correct one based on client instance identifier", companyId, clientInstanceId);

        // query all server product instance servers by client instance identifier, if any
        productInstancesResult = await elevatedClient.GetProductInstanceServersAsync(clientInstanceId, serverProductId: productId);
        // Reuses the earlier result variable, as the company-wide list is no longer needed once
        // its URLs disagree.
        if (!productInstancesResult.Success || productInstancesResult.Content == null)
        {
            _logger.LogError("Cannot retrieve search service product instances based on client instance identifier from elevated ops service client for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", companyId, clientInstanceId);
            return string.Empty;
        }
        
        // This query is keyed by client instance and product only, so results for other companies
        // are filtered out here.
        var companyProductInstances = productInstancesResult.Content.Where(x => x.CompanyId == companyId).ToArray();
        // Nothing left after the company filter ends the search with an empty result.
        if (companyProductInstances.Length == 0)
        {
            _logger.LogError("Elevated ops service client returned no search service product instances based on client instance identifier for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", companyId, clientInstanceId);
            return string.Empty;
        }
        
        _logger.LogError("Elevated ops service client returned more than one search service product instance based on client instance identifier for company '{Company}', client instance identifier '{ClientInstanceIdentifier}' - comparing all client instance identifier-based base URLs", companyId, clientInstanceId);

        // Applies the same null-dropping, case-insensitive de-duplication as the company-wide
        // comparison, now to the filtered list.
        var distinctCompanyUrls = companyProductInstances.Select(x => x.Url).Where(x => !string.IsNullOrEmpty(x)).DistinctBy(x => x.ToLower()).ToArray();
        // Only a single distinct URL is accepted; none or several leave the choice undecided.
        if (distinctCompanyUrls.Length == 1)
        {
            var url = distinctCompanyUrls[0];
            _logger.LogInformation("Elevated ops service client returned distinct search service base URL '{BaseUrl}' based on client instance identifier for company '{Company}', client instance identifier '{ClientInstanceIdentifier}'", url, companyId, clientInstanceId);
            return url;
        }
        
        _logger.LogError("Elevated ops service client returned no or more than one search service product instance based on client instance identifier with distinct base URLs for company '{Company}', client instance identifier '{ClientInstanceIdentifier}' - cannot decide", companyId, clientInstanceId);
        // Undecidable and failed cases return the same empty string, so callers cannot tell them
        // apart from the return value alone.
        return string.Empty;
    }
}
