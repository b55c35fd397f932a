/*
 * The XML conversion writes Sector_ID, Sector_AName and Sector_EName as SectorID, SectorAName and
 * SectorEName.
 */
using System;

namespace GenericCoreDLL
{
    public struct Sectors
    {
        public String Sector_ID;
        public String Sector_EName;
        public String Sector_AName;
    }
}
