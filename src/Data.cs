/*
 * Shared static list of day records, filled and read by Program.
 */
using System.Collections.Generic;

namespace ConsoleApp1
{
    public static class Data
    {
        public static List<NapiMunka> adatok = new List<NapiMunka>();
    }
}
