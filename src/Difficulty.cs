/*
 * Names four chart difficulty levels, valued zero through three in order.
 */
namespace DDRAnalyzer
{
    public enum Difficulty
    {
        Basic, Difficult, Expert, Challenge
    }
}
