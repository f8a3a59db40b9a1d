/*
 * A mutable response shape with an identifier and four URI strings, each nullable and settable
 * after construction.
 */
namespace Evvitor.Service.Operations.Models.DataTransfer.Migrations;

public class StartMigrationResponse
{
    public string? Id                   { get; set; }
    public string? PurgeHistoryDeleteUri { get; set; }
    public string? SendEventPostUri      { get; set; }
    public string? StatusQueryGetUri     { get; set; }
    public string? TerminatePostUri      { get; set; }
}
