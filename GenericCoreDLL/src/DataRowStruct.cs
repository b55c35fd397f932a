/*
 * Pairs a Type label with rows; xmlGenerator uses Type as the element name.
 */
using System;
using System.Data;

namespace GenericCoreDLL
{
    public struct DataRowStruct
    {
        public String Type;
        public DataRow[] dr;
    }
}
