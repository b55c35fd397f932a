/*
 * Connection lifecycle states; the default value, zero, is Connecting rather than Disconnected.
 */
namespace ConnectionClassDLL
{
    public enum ZALNEBEXConnectionStatus
    {
        Connecting = 0,
        Connected = 1,
        Disconnecting = 2,
        Disconnected = 3
    };
}
