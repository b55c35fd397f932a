/*
 * Five-value enum numbered by default, ADMIN_ONLY 0 through ACTIVE_ONLY 4.
 */
namespace GenericCoreDLL
{
    public enum BrokerType
    {
        ADMIN_ONLY,
        NOTADMIN_ONLY,
        ALL,
        SUSPENDED_ONLY,
        ACTIVE_ONLY
    }
}
