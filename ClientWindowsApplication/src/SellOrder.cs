namespace ClientWindowsApplication
{
    /// <summary>
    /// The sell order window: the BuyOrder window on the sell side. It quotes the best bid,
    /// checks the quantity against the shares available instead of the buying power, sends the
    /// side "Sell" and clears sellFromFlag when it closes.
    /// </summary>
    public class SellOrder : BuyOrder
    {
        public SellOrder(ClientForm clientForm, bool allowGTD)
            : base(clientForm, allowGTD, true)
        {
        }
    }
}
