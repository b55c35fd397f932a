/*
 * Outcome of one send to the server; the default value, zero, means failure.
 */
using System.Security.Cryptography;

namespace ConnectionClassDLL
{
    public enum SendToServerStatus
    {
        FaieldToSend = 0,
        SentSuccessfully = 1
    };
}
