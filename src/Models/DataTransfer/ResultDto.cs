/*
 * Wraps an operation's content with a success flag, an optional HTTP status and error text. The
 * Failed factories build unsuccessful results and leave Content at its default.
 */
using System.Net;

namespace Evvitor.Service.Operations.Models.DataTransfer;

public record ResultDto<TContent>
{
    public TContent Content { get; init; }

    public HttpStatusCode? StatusCode { get; init; }

    public string? Error { get; init; }

    public bool Success { get; init; }

    public static ResultDto<TContent> Failed(string? message = null, HttpStatusCode? statusCode = null)
    {
        return new ResultDto<TContent>
        {
            Success = false,
            StatusCode = statusCode,
            Error = message
        };
    }

    /// <summary>
    /// Keeps only the exception's message, so the status code stays null.
    /// </summary>
    public static ResultDto<TContent> Failed(Exception exception) => Failed(exception.Message);
}
