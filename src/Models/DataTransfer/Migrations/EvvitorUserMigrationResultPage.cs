/*
 * Groups a list of migration records with a total count, a page index and a page size.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.Migrations;

public record EvvitorUserMigrationResultPage(
    int                          TotalCount,
    int                          PageIndex,
    int                          PageSize,
    List<EvvitorUserMigrationDto> Items
);
