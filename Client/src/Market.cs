using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace Client
{
    /// <summary>
    /// Value type: assigning or passing a Market copies every field, so edits to a copy never reach
    /// the original. A default Market has null strings and all ratios at zero.
    /// </summary>
    public struct Market
    {
        public string MarketID;         //رقم المحطة
        public string MarketEName;            //اسم المحطة
        public string MarketAName;            //اسم المحطة
        public string CountryID;        //البلد
        public string CountryName;      // اسم البلد
        public float MRatio;          //  نسب المندوبيين
        public float ARatio;          //   النسب العادية
        public float BRatio;          //    نسب الإضافات
        public float Vat;             //    ضريبة 
        public float UPLimit;         //   حد التألين الاعلى
        public float DownLimit;       //    حد التأمين الادنى
        /// <summary>
        /// Read together with MinimumRatioCurrencyID, since this amount has no meaning without its
        /// currency.
        /// </summary>
        public float MinimumRatio;    //الحد الأدنى للنسبة
        public string MinimumRatioCurrencyID;    //عملة الحد الأدنى للنسبة
    }
}
