namespace ClientWindowsApplication
{
    /// <summary>
    /// The outstanding orders: the OrdersList window showing only the orders of OrderListTable
    /// with quantity remaining, newest first. It sets lastTenOrdersFormFlag while open.
    /// </summary>
    public class LastTenOrders : OrdersList
    {
        public LastTenOrders(ClientForm clientForm)
            : base(clientForm, true)
        {
        }
    }
}
