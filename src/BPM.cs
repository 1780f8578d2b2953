/*
 * Groups integer min and max fields into one small value type.
 */
namespace DDRAnalyzer
{
    public struct BPM
    {
        public int min;
        public int max;
    }
}
