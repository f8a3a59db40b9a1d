/*
 * Exercises the client's provisioning and user migration calls against the shared running service.
 * The first test starts two provisionings and finds them in a NotStarted page. It then reads one
 * by id and by its callback token, and moves one to success and the other to failure. The second
 * test starts a user migration and checks it in a single read and in state-filtered lists. Ids
 * come from fresh GUIDs, and results are filtered by them, so data that other tests leave in the
 * shared service does not upset the counts.
 */
using System.Net;
using Evvitor.Service.Operations.Models.DataTransfer;
using Evvitor.Service.Operations.Models.DataTransfer.Migrations;
using Evvitor.Service.Operations.Models.DataTransfer.Provisionings;
using Xunit;

namespace Evvitor.Service.Operations.Client.Tests;

[Collection("service")]
public class ProvisioningTests(ServiceFixture service)
{
    private readonly IOperationServiceClient _client = service.Client();

    [Fact]
    public async Task ProvisioningsAreStartedPagedReadAndFinished()
    {
        var instanceIds = new[] { ServiceFixture.NewId(), ServiceFixture.NewId() };
        var starts = new List<StartProductInstanceProvisioningResult>();
        foreach (var instanceId in instanceIds)
        {
            // The request asks for CurrentlyExecuting, yet the lookup below finds both
            // provisionings under NotStarted, so the service sets the starting state itself.
            var start = await _client.StartProvisioningAsync(new ProductInstanceProvisioningDto(0, "company", "environment", instanceId, ProvisioningState.CurrentlyExecuting, []));
            Assert.True(start.Success);
            starts.Add(start.Content);
        }

        var page = (await _client.GetProvisioningsAsync(ProvisioningState.NotStarted, 0, 1000)).Content;
        // The NotStarted page can also hold provisionings from other tests, so only this test's
        // two instance ids are counted.
        var started = page.Items.Where(x => instanceIds.Contains(x.ProductInstanceId)).ToList();
        Assert.Equal(2, started.Count);
        // With a page size of 1000, the page holds every NotStarted provisioning, so the item
        // count and TotalCount match only while fewer than 1000 exist.
        Assert.Equal(page.Items.Count, page.TotalCount);
        var firstPage = (await _client.GetProvisioningsAsync(ProvisioningState.NotStarted, 0, 1)).Content;
        // A page size of 1 trims the items to one, but TotalCount still reports the whole set,
        // e.g. 5 stored gives (5, 1).
        Assert.Equal((page.TotalCount, 1), (firstPage.TotalCount, firstPage.Items.Count));

        var provisioning = started[0];
        // The token that start returned is stored on the provisioning under the type
        // "callbackToken", and the next line checks that it matches.
        var callbackToken = provisioning.Tokens.Single(x => x.Type == "callbackToken").Value;
        Assert.Contains(new StartProductInstanceProvisioningResult(provisioning.Id, callbackToken), starts);
        Assert.Equal(provisioning.ProductInstanceId, (await _client.GetProvisioningAsync(provisioning.Id)).Content.ProductInstanceId);
        Assert.Equal(provisioning.ProductInstanceId, (await _client.GetProvisioningStatusAsync(provisioning.Id, callbackToken)).Content.ProductInstanceId);
        // A wrong callback token is answered with 403, not 404, even though the id exists.
        Assert.Equal(HttpStatusCode.Forbidden, (await _client.GetProvisioningStatusAsync(provisioning.Id, "wrong")).StatusCode);

        // Success maps to PreviouslyExecuted, while failure maps to Failed on the next line.
        Assert.Equal(ProvisioningState.PreviouslyExecuted, (await _client.SetProvisioningToSuccessAsync(provisioning.Id)).Content.Provisioning.State);
        Assert.Equal(ProvisioningState.Failed, (await _client.SetProvisioningToFailureAsync(started[1].Id)).Content.Provisioning.State);
        // Caching is turned off so that a list read earlier cannot hide the new Failed state.
        Assert.Contains((await _client.GetProvisioningsAsync(ProvisioningState.Failed, 0, 1000, useCaching: false)).Content.Items, x => x.Id == started[1].Id);
    }

    [Fact]
    public async Task UserMigrationsAreStartedReadAndPaged()
    {
        // The DTO sends id 0 and state PreviouslyExecuted; the asserts below show that the service
        // assigns a positive id and resets the state to NotStarted.
        var migration = (await _client.StartEvvitorUserMigrationAsync(new EvvitorUserMigrationDto(0, "company", "environment", "https://storage.test", "token", null, MigrationState.PreviouslyExecuted))).Content;

        Assert.True(migration.Id > 0);
        Assert.Equal(MigrationState.NotStarted, migration.State);
        Assert.Equal(migration, (await _client.GetEvvitorUserMigrationAsync(migration.Id)).Content);
        Assert.Contains(migration, (await _client.GetEvvitorUserMigrationsAsync(MigrationState.NotStarted, 0, 1000)).Content.Items);
        // Called without paging arguments, so the client's defaults apply; the migration must be
        // missing because it is still NotStarted.
        Assert.DoesNotContain(migration, (await _client.GetEvvitorUserMigrationsAsync(MigrationState.CurrentlyExecuting)).Content.Items);
    }
}
