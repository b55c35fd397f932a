/*
 * Theme identifier and two names as strings, plus a boolean status.
 */
using System;

namespace GenericCoreDLL
{
    public struct Theme
    {
        public String ThemeID;

        public String ThemeName;
        
        public String ThemeArabicName;

        public Boolean status;
    }
}
