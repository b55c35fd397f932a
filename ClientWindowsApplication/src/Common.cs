/*
 * Font and color settings for buttons, grid columns and whole grids are held in plain value types
 * with no logic, alongside an enum of message box kinds.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Data.SqlClient;

namespace ClientWindowsApplication
{
#region ***** ButtonStyle *****
/// <summary>
/// As a struct, it is copied on assignment, so editing a field of a copy leaves the original style
/// unchanged.
/// </summary>
public struct ButtonStyle 
{
    public string FontName;
    public float FontSize;
    public bool FontBold;
    public Color FontColor;
    public Color BackGroundColor1;
    public Color BackGroundColor2;
    public Color BackGroundColor3;
    public Color BackGroundColor4;
}
#endregion

#region ***** ColumnStyle *****
public struct ColumnStyle
{
    public string ColumnName;
    public Color FontColor;
    public Color BackGroundColor;
    //Column Font
    public string ColumnFontName;
    public float ColumnFontSize;
    public bool ColumnFontBold;
}
#endregion

#region ***** Grid Theme *****
public struct GridTheme
{
    public string FontName;
    public float FontSize;
    public bool FontBold;
    public Color FontColor;
    public Color BackGroundColor;
}
#endregion

#region ***** Message Box Types *****
/// <summary>
/// Explicit values keep each member's number fixed even if the members are reordered.
/// </summary>
public enum MessageTypes
{
    Warning = 0,
    Information = 1,
    Error = 2,
}
#endregion
}
