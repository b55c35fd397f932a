using System;

namespace GenericCoreDLL
{
    /// <summary>
    /// Respresent the Logged In User Type
    /// </summary>
    public enum LoggedinUserType
    {
        /// <summary>
        /// Logged-in users are either brokers or customers.
        /// </summary>
        BROKER,
        CUSTOMER
    }
}
