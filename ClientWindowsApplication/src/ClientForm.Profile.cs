using System;
using System.Data;
using System.Windows.Forms;

namespace ClientWindowsApplication
{
    public partial class ClientForm : Form
    {
        #region Profile answers of the server
        /// <summary>
        /// CF answering CP, CL or CE (124): accepted (125 the text), the new password or login is the
        /// one the next login uses; refused, 58 holds the reason. The open form shows it and closes.
        /// </summary>
        private void ProfileConfirmation(string[] fields)
        {
            string reason = GetTagValue(fields, "58");
            string text = reason != "" ? reason : GetTagValue(fields, "125");
            if (GetTagValue(fields, "124") == "CP" && changePassword != null && !changePassword.IsDisposed)
            {
                if (reason == "")
                    Password = changePassword.NewValue;
                changePassword.ConfirmMessage(text);
            }
            else if (GetTagValue(fields, "124") == "CL" && changeLogin != null && !changeLogin.IsDisposed)
            {
                if (reason == "")
                    userName = changeLogin.NewValue;
                changeLogin.ConfirmMessage(text);
            }
            else if (GetTagValue(fields, "124") == "CE" && exchange != null && !exchange.IsDisposed)
                exchange.ConfirmMessage(text);
        }

        /// <summary>
        /// NCUST is one of the account's saved views (251 name, 252 column indexes, 253 symbols,
        /// 254 IsDefault), sent with the login batch. CUST answers a chosen tab with its view (251
        /// only for All), which the market watch then shows.
        /// </summary>
        private void CustomizationReceived(string[] fields, bool chosen)
        {
            string name = GetTagValue(fields, "251");
            if (GetTagValue(fields, "252") != "")
                customerCustomizationTable.LoadDataRow(new object[] { name, GetTagValue(fields, "252"), GetTagValue(fields, "253"), GetTagValue(fields, "254") }, LoadOption.OverwriteChanges);
            if (chosen)
                SetCustomization(name);
        }
        #endregion
    }
}
