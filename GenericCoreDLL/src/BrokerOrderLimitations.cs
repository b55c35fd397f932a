/*
 * Four-value enum numbered by default, PriceTotalOverFlow 0 through NotAllowed 3.
 */
namespace GenericCoreDLL
{
    public enum BrokerOrderLimitations
    {
        PriceTotalOverFlow,
        SharesQuantityOverFlow,
        Allowed,
        NotAllowed
    }

}
