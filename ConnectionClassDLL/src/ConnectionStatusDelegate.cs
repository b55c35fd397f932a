/*
 * Declares the callback signature that receives a connection's current status value.
 */
using ConnectionClassDLL;

namespace ConnectionClassDLL
{
    public delegate void ConnectionStatusDelegate(ZALNEBEXConnectionStatus status);
}
