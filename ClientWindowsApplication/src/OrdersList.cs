/*
 * Shows the client's orders in a read-only grid bound to a DataView over the main form's
 * OrderListTable, sorted by Date descending and, for the open-only variant, filtered to rows with
 * RVolume above zero. Because the view sits on the shared table, rows that change there show up
 * without rebinding. Cell formatting turns ids into names through the Client lookup methods and
 * the main form's type tables. The buttons act on the current grid row and store the form they
 * open on clientForm. The constructor sets a flag on clientForm, which the closing handler clears;
 * layout is restored on Load and saved on closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ClientWindowsApplication
{
    /// <summary>
    /// The order list: every order of OrderListTable, newest first, kept live as order status
    /// messages update the table (LastTenOrders shows only the open ones). Ids of status, side,
    /// validity and price type are shown by name. For the selected order it opens OrderDetails
    /// (also on double-click), and UpdateOrder or CancelOrder while some quantity remains.
    /// </summary>
    public class OrdersList : Form
    {
        /// <summary>
        /// Column name, English caption, Arabic caption.
        /// </summary>
        private static readonly string[,] Headers =
        {
            { "Orders", "Order ID", "رقم الطلب" }, { "ShareName", "Symbol", "السهم" }, { "OrderStatus", "Status", "الحالة" },
            { "OrderSide", "Side", "نوع الطلب" }, { "OrderType", "Validity", "الصلاحية" }, { "OrderPriceType", "Price Type", "نوع السعر" },
            { "Price", "Price", "السعر" }, { "Date", "Date", "التاريخ" }, { "GTDDate", "GTD Date", "تاريخ الصلاحية" },
            { "Volume", "Volume", "الكمية" }, { "RVolume", "R.Volume", "الكمية المتبقية" }, { "EVolume", "E.Volume", "الكمية المنفذة" },
            { "State", "State", "الوضع" }
        };

        private ClientForm clientForm;
        private Client.Client client;
        /// <summary>
        /// Chooses the row filter, the title and which of the two ClientForm flags this instance
        /// sets and clears.
        /// </summary>
        private bool openOnly;
        private DataGridView dataGridViewOrders;
        private Panel panelButtons;
        private RadButton radButtonDetails;
        private RadButton radButtonUpdate;
        private RadButton radButtonCancelOrder;
        private RadButton radButtonClose;
        private IContainer components = null;

        public OrdersList(ClientForm clientForm)
            : this(clientForm, false)
        {
        }

        protected OrdersList(ClientForm clientForm, bool openOnly)
        {
            // Registering as an owned form makes this window minimize and close along with the
            // main form.
            clientForm.AddOwnedForm(this);
            this.clientForm = clientForm;
            this.openOnly = openOnly;
            client = new Client.Client();
            InitializeComponent();
            if (openOnly)
            {
                // The open-only variant gets its own form name, so it is distinguishable from the
                // full list.
                this.Name = "LastTenOrders";
                clientForm.lastTenOrdersFormFlag = true;
            }
            else
                clientForm.orderLIstFormFlag = true;
            // An empty filter keeps every row, and CurrentRows leaves deleted rows out of the
            // view.
            dataGridViewOrders.DataSource = new DataView(clientForm.OrderListTable, openOnly ? "RVolume > 0" : "", "Date DESC", DataViewRowState.CurrentRows);
            SwitchView(clientForm.language);
            if (clientForm.ApplyTheme)
                clientForm.SetFormTheme(this);
        }

        /// <summary>
        /// Only the Arabic case changes anything; the English texts come from InitializeComponent.
        /// It runs once, from the constructor, so a later language change does not reach an open
        /// list.
        /// </summary>
        private void SwitchView(string language)
        {
            bool arabic = language == "Arabic";
            if (openOnly)
                this.Text = arabic ? "الطلبات القائمة" : "Outstanding Orders";
            else
                this.Text = arabic ? "قائمة الطلبات" : "Orders List";
            if (arabic)
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
                radButtonDetails.Text = "تفاصيل الطلب";
                radButtonUpdate.Text = "تعديل الطلب";
                radButtonCancelOrder.Text = "إلغاء الطلب";
                radButtonClose.Text = "خروج";
            }
        }

        private void dataGridViewOrders_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Picks the column of Headers to use: index 2 holds the Arabic caption and index 1 the
            // English one. Columns the grid lacks are skipped.
            int caption = clientForm.language == "Arabic" ? 2 : 1;
            for (int i = 0; i < Headers.GetLength(0); i++)
                if (dataGridViewOrders.Columns.Contains(Headers[i, 0]))
                    dataGridViewOrders.Columns[Headers[i, 0]].HeaderText = Headers[i, caption];
        }

        /// <summary>
        /// The name of a status, side, validity or price type id in the given language; "" for
        /// other columns and for ids the lookup tables do not hold.
        /// </summary>
        private string ItemName(string column, string id, bool arabic)
        {
            switch (column)
            {
                case "OrderStatus":
                    return client.getOrderStatusType(id, arabic, clientForm.OrderStatusTypesTable);
                case "OrderSide":
                    return client.getPriceSideName(id, arabic, clientForm.PriceSidesTable);
                case "OrderType":
                    return client.getOrderType(id, arabic, clientForm.OrderTypesTable);
                case "OrderPriceType":
                    return client.getOrderPriceType(id, arabic, clientForm.PriceTypesTable);
            }
            return "";
        }

        private void dataGridViewOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Empty cells are left to the grid's default formatting.
            if (e.Value == null || e.Value == DBNull.Value)
                return;
            // DataPropertyName is the table column, so ItemName returns "" for columns other than
            // the four looked-up ones and their values pass through unchanged.
            string name = ItemName(dataGridViewOrders.Columns[e.ColumnIndex].DataPropertyName, e.Value.ToString(), clientForm.language == "Arabic");
            if (name != "")
            {
                // Setting FormattingApplied tells the grid the name needs no further formatting.
                e.Value = name;
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Falls back to the raw cell text when the id has no name, so callers always receive
        /// something to show.
        /// </summary>
        private string ItemText(DataRowView order, string column, bool arabic)
        {
            string name = ItemName(column, order[column].ToString(), arabic);
            return name != "" ? name : order[column].ToString();
        }

        private static double Number(DataRowView order, string column)
        {
            // DBNull reads as 0. The unboxing cast needs the column to hold double values.
            return order[column] == DBNull.Value ? 0 : (double)order[column];
        }

        private DataRowView SelectedOrder()
        {
            // Callers must check for null. When no row is current, the user has already been shown
            // a prompt.
            if (dataGridViewOrders.CurrentRow != null && dataGridViewOrders.CurrentRow.DataBoundItem is DataRowView)
                return (DataRowView)dataGridViewOrders.CurrentRow.DataBoundItem;
            Message message = new Message(clientForm, "", clientForm.language == "Arabic" ? "الرجاء إختيار طلب!" : "Please Choose Order", false, clientForm.language);
            message.ShowDialog();
            return null;
        }

        private void radButtonDetails_Click(object sender, EventArgs e)
        {
            DataRowView order = SelectedOrder();
            if (order == null)
                return;
            // The side is passed by its English name whatever the display language.
            clientForm.orderDetails = new OrderDetails(clientForm, order["Orders"].ToString(), ItemText(order, "OrderSide", false), Number(order, "Price"), order["ShareName"].ToString());
            clientForm.orderDetails.Show();
        }

        private void dataGridViewOrders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so double-clicking a column header does nothing.
            if (e.RowIndex >= 0)
                radButtonDetails_Click(sender, e);
        }

        /// <summary>
        /// Opens UpdateOrder or CancelOrder for the selected order, passing the side by its
        /// English name and the price type and validity by name in the current language.
        /// </summary>
        private void OpenOrderForm(bool cancel)
        {
            DataRowView order = SelectedOrder();
            if (order == null)
                return;
            // Orders with no remaining volume are refused. A null RVolume counts as 0 and is
            // refused as well.
            if (Number(order, "RVolume") <= 0)
            {
                Message message = new Message(clientForm, "", clientForm.language == "Arabic" ? "هذا الطلب غير قائم" : "This Order Is Not Open", false, clientForm.language);
                message.ShowDialog();
                return;
            }
            bool arabic = clientForm.language == "Arabic";
            string orderID = order["Orders"].ToString();
            string symbol = order["ShareName"].ToString();
            string side = ItemText(order, "OrderSide", false);
            string priceType = ItemText(order, "OrderPriceType", arabic);
            string validity = ItemText(order, "OrderType", arabic);
            // The cast to long drops any fractional part of Volume, for example 150.7 becomes 150.
            long quantity = (long)Number(order, "Volume");
            if (cancel)
            {
                // Both forms receive the same arguments, and the new form replaces any earlier one
                // held on clientForm.
                clientForm.cancelOrder = new CancelOrder(clientForm, orderID, symbol, side, priceType, quantity, Number(order, "Price"), validity, order["GTDDate"].ToString(), Number(order, "RVolume"), Number(order, "EVolume"));
                clientForm.cancelOrder.Show();
            }
            else
            {
                clientForm.updateOrder = new UpdateOrder(clientForm, orderID, symbol, side, priceType, quantity, Number(order, "Price"), validity, order["GTDDate"].ToString(), Number(order, "RVolume"), Number(order, "EVolume"));
                clientForm.updateOrder.Show();
            }
        }

        private void radButtonUpdate_Click(object sender, EventArgs e)
        {
            OpenOrderForm(false);
        }

        private void radButtonCancelOrder_Click(object sender, EventArgs e)
        {
            OpenOrderForm(true);
        }

        private void radButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OrdersList_Load(object sender, EventArgs e)
        {
            // Restores the layout that the closing handler saved for this form.
            ClientForm.style.DeSerialisation(this);
        }

        private void OrdersList_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClientForm.style.Serialisation(this);
            // Clears the same flag the constructor set, so the main form knows this kind of list
            // is no longer open.
            if (openOnly)
                clientForm.lastTenOrdersFormFlag = false;
            else
                clientForm.orderLIstFormFlag = false;
        }

        private void OrdersList_MouseMove(object sender, MouseEventArgs e)
        {
            // Any mouse movement over the form resets the main form's idle counter to 0.
            clientForm.SessionExpiredCounter = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and the button panel. The grid is read-only with single full-row
        /// selection, so CurrentRow is the one selected order. Setting CancelButton to Exit lets
        /// Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewOrders = new DataGridView();
            this.panelButtons = new Panel();
            this.radButtonDetails = new RadButton();
            this.radButtonUpdate = new RadButton();
            this.radButtonCancelOrder = new RadButton();
            this.radButtonClose = new RadButton();
            ((ISupportInitialize)(this.dataGridViewOrders)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            this.dataGridViewOrders.AllowUserToAddRows = false;
            this.dataGridViewOrders.AllowUserToDeleteRows = false;
            this.dataGridViewOrders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewOrders.BackgroundColor = Color.White;
            this.dataGridViewOrders.Dock = DockStyle.Fill;
            this.dataGridViewOrders.MultiSelect = false;
            this.dataGridViewOrders.ReadOnly = true;
            this.dataGridViewOrders.RowHeadersVisible = false;
            this.dataGridViewOrders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOrders.TabIndex = 0;
            this.dataGridViewOrders.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewOrders_CellDoubleClick);
            this.dataGridViewOrders.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewOrders_CellFormatting);
            this.dataGridViewOrders.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridViewOrders_DataBindingComplete);
            this.panelButtons.BackColor = Color.FromArgb(211, 223, 238);
            this.panelButtons.Controls.Add(this.radButtonDetails);
            this.panelButtons.Controls.Add(this.radButtonUpdate);
            this.panelButtons.Controls.Add(this.radButtonCancelOrder);
            this.panelButtons.Controls.Add(this.radButtonClose);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Size = new Size(760, 42);
            this.radButtonDetails.Location = new Point(10, 8);
            this.radButtonDetails.Size = new Size(110, 26);
            this.radButtonDetails.TabIndex = 1;
            this.radButtonDetails.Text = "Order Details";
            this.radButtonDetails.Click += new EventHandler(this.radButtonDetails_Click);
            this.radButtonUpdate.Location = new Point(130, 8);
            this.radButtonUpdate.Size = new Size(110, 26);
            this.radButtonUpdate.TabIndex = 2;
            this.radButtonUpdate.Text = "Update Order";
            this.radButtonUpdate.Click += new EventHandler(this.radButtonUpdate_Click);
            this.radButtonCancelOrder.Location = new Point(250, 8);
            this.radButtonCancelOrder.Size = new Size(110, 26);
            this.radButtonCancelOrder.TabIndex = 3;
            this.radButtonCancelOrder.Text = "Cancel Order";
            this.radButtonCancelOrder.Click += new EventHandler(this.radButtonCancelOrder_Click);
            this.radButtonClose.Location = new Point(370, 8);
            this.radButtonClose.Size = new Size(110, 26);
            this.radButtonClose.TabIndex = 4;
            this.radButtonClose.Text = "Exit";
            this.radButtonClose.Click += new EventHandler(this.radButtonClose_Click);
            this.CancelButton = this.radButtonClose;
            this.ClientSize = new Size(760, 360);
            this.Controls.Add(this.dataGridViewOrders);
            this.Controls.Add(this.panelButtons);
            this.Name = "OrdersList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.OrdersList_FormClosing);
            this.Load += new EventHandler(this.OrdersList_Load);
            this.MouseMove += new MouseEventHandler(this.OrdersList_MouseMove);
            ((ISupportInitialize)(this.dataGridViewOrders)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
