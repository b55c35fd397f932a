// Stand-in for the client's generated resource class (Properties/Resources.resx): the images are not in the
// repository, so every image the code names is a blank placeholder bitmap.
namespace ClientWindowsApplication.Properties
{
    using System.Drawing;

    /// <summary>
    /// Holds only static Bitmap properties, and each one reads the same way. The class is internal,
    /// so only code in this assembly can use it.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Returns a new 16 by 16 pixel bitmap on every call, in System.Drawing's default 32-bit
        /// ARGB format. Nothing caches the result.
        /// </summary>
        static Bitmap Blank() { return new Bitmap(16, 16); }
        /// <summary>
        /// Every property below calls Blank each time it is read. Two reads of the same property
        /// therefore give two separate Bitmap objects, and the caller owns each one. Disposing a
        /// bitmap taken from one property never affects another control that read the same
        /// property.
        /// </summary>
        internal static Bitmap AccountSheet1_AR { get { return Blank(); } }
        internal static Bitmap AccountSheet2_AR { get { return Blank(); } }
        internal static Bitmap Alerts1_AR { get { return Blank(); } }
        internal static Bitmap Alerts2_AR { get { return Blank(); } }
        internal static Bitmap Blue_userSettings1_ar { get { return Blank(); } }
        internal static Bitmap Blue_userSettings2_ar { get { return Blank(); } }
        internal static Bitmap BottomsdieBars { get { return Blank(); } }
        internal static Bitmap Buy1_AR { get { return Blank(); } }
        internal static Bitmap Buy2_AR { get { return Blank(); } }
        /// <summary>
        /// ShareSheet's designer sets its title-bar picture boxes from Minimize_Normal,
        /// Maximize_Normal and this property. Each box gets its own bitmap, and all three are 16 by
        /// 16, while the boxes are 46 or 47 by 25.
        /// </summary>
        internal static Bitmap Close_Normal { get { return Blank(); } }
        internal static Bitmap Close_dowm { get { return Blank(); } }
        internal static Bitmap ColumnsChooser { get { return Blank(); } }
        internal static Bitmap Connected { get { return Blank(); } }
        internal static Bitmap ConnectionOff2 { get { return Blank(); } }
        internal static Bitmap CornerForms1 { get { return Blank(); } }
        internal static Bitmap Disconnected { get { return Blank(); } }
        internal static Bitmap Excel { get { return Blank(); } }
        internal static Bitmap Financial_Balance1_AR { get { return Blank(); } }
        internal static Bitmap Financial_Balance2_AR { get { return Blank(); } }
        internal static Bitmap GridProperties { get { return Blank(); } }
        internal static Bitmap IndexStatistics1_AR { get { return Blank(); } }
        internal static Bitmap IndexStatistics2_AR { get { return Blank(); } }
        internal static Bitmap Indices1_AR { get { return Blank(); } }
        internal static Bitmap Indices2_AR { get { return Blank(); } }
        internal static Bitmap Logo { get { return Blank(); } }
        internal static Bitmap MarketDepth1_AR { get { return Blank(); } }
        internal static Bitmap MarketDepth2_AR { get { return Blank(); } }
        internal static Bitmap MarketWatchHeader_BG { get { return Blank(); } }
        internal static Bitmap MarketWatchTitle_BG { get { return Blank(); } }
        internal static Bitmap Maximize_Normal { get { return Blank(); } }
        internal static Bitmap Maximize_down { get { return Blank(); } }
        internal static Bitmap Minimize_Normal { get { return Blank(); } }
        internal static Bitmap Minimize_down { get { return Blank(); } }
        internal static Bitmap MoneyExchange1_AR { get { return Blank(); } }
        internal static Bitmap MoneyExchange2_AR { get { return Blank(); } }
        internal static Bitmap News1_AR { get { return Blank(); } }
        internal static Bitmap News2_AR { get { return Blank(); } }
        internal static Bitmap Password1_AR { get { return Blank(); } }
        internal static Bitmap Password2_AR { get { return Blank(); } }
        internal static Bitmap Portfolio1_AR { get { return Blank(); } }
        internal static Bitmap Portfolio2_AR { get { return Blank(); } }
        internal static Bitmap Printer { get { return Blank(); } }
        internal static Bitmap Restore_Normal { get { return Blank(); } }
        internal static Bitmap Restore_down { get { return Blank(); } }
        internal static Bitmap Share_Balance1_AR { get { return Blank(); } }
        internal static Bitmap Share_Balance2_AR { get { return Blank(); } }
        internal static Bitmap SymbolStatistics1_AR { get { return Blank(); } }
        internal static Bitmap SymbolStatistics2_AR { get { return Blank(); } }
        internal static Bitmap TopBar { get { return Blank(); } }
        internal static Bitmap alvaroLogoOld { get { return Blank(); } }
        internal static Bitmap arrow { get { return Blank(); } }
        internal static Bitmap autoFitColumns { get { return Blank(); } }
        internal static Bitmap blue_left { get { return Blank(); } }
        internal static Bitmap blue_right { get { return Blank(); } }
        internal static Bitmap connection_settings0021 { get { return Blank(); } }
        internal static Bitmap footer_bg { get { return Blank(); } }
        internal static Bitmap footer_bg1 { get { return Blank(); } }
        internal static Bitmap listAll1_AR { get { return Blank(); } }
        internal static Bitmap listAll2_AR { get { return Blank(); } }
        internal static Bitmap mwView1_AR { get { return Blank(); } }
        internal static Bitmap mwView2_AR { get { return Blank(); } }
        internal static Bitmap mwViewApply1_AR { get { return Blank(); } }
        internal static Bitmap mwViewApply2_AR { get { return Blank(); } }
        internal static Bitmap mw_3 { get { return Blank(); } }
        internal static Bitmap sell1_AR { get { return Blank(); } }
        internal static Bitmap sell2_AR { get { return Blank(); } }
        internal static Bitmap shareDOWN { get { return Blank(); } }
        internal static Bitmap shareEven { get { return Blank(); } }
        internal static Bitmap shareUP { get { return Blank(); } }
    }
}
