/*
 * Holds two fixed-size tables of double-valued market depth cells, ten order rows and five price
 * rows, built with every cell empty so callers can fill existing rows by index. Being a struct
 * with reference fields, copies share the same tables, and a default instance leaves both fields
 * null.
 */
using System;
using System.Data;

namespace Client
{
    public struct MarketDepth
    {
        public DataTable MarketDepthOrder;
        public DataTable MarketDepthPrice;
        public MarketDepth(bool r)
        {
           MarketDepthOrder=new DataTable();
           MarketDepthOrder.Columns.Add("AskOrdersPrice",Type.GetType("System.Double"));
           MarketDepthOrder.Columns.Add("AskOrdersVolume", Type.GetType("System.Double"));
           MarketDepthOrder.Columns.Add("BidOrdersPrice", Type.GetType("System.Double"));
           MarketDepthOrder.Columns.Add("BidOrdersVolume", Type.GetType("System.Double"));
           // Each Rows.Add call builds its own new row from the array's values, so this one
           // null-filled array can seed all ten rows.
           object[] rows = new object[4];
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           MarketDepthOrder.Rows.Add(rows);
           // Column order here puts bid before ask, the reverse of the order table, so index-based
           // writes must follow each table's own layout.
           MarketDepthPrice=new DataTable();
           MarketDepthPrice.Columns.Add("BidPrice", Type.GetType("System.Double"));
           MarketDepthPrice.Columns.Add("BidOrders", Type.GetType("System.Double"));
           MarketDepthPrice.Columns.Add("BidVolume", Type.GetType("System.Double"));
           MarketDepthPrice.Columns.Add("AskPrice", Type.GetType("System.Double"));
           MarketDepthPrice.Columns.Add("AskOrders", Type.GetType("System.Double"));
           MarketDepthPrice.Columns.Add("AskVolume", Type.GetType("System.Double"));
           object[] rows2 = new object[6];
           MarketDepthPrice.Rows.Add(rows2);
           MarketDepthPrice.Rows.Add(rows2);
           MarketDepthPrice.Rows.Add(rows2);
           MarketDepthPrice.Rows.Add(rows2);
           MarketDepthPrice.Rows.Add(rows2);
        }
    }
}
