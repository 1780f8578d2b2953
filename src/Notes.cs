/*
 * Groups three integer fields, normal, freeze and shock, into one struct.
 */
namespace DDRAnalyzer
{
    public struct Notes
    {
        public int normal;
        public int freeze;
        public int shock;
    }
}
