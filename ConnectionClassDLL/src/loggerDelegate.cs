/*
 * Declares the callback signature that takes a log string and a string array.
 */
using ConnectionClassDLL;
using System;

namespace ConnectionClassDLL
{
    public delegate void loggerDelegate(string log, String[] tagedMessage);
}
