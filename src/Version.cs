/*
 * Enumerates game releases, each valued by its declaration position from zero.
 */
using System;

namespace DDRAnalyzer
{
    public enum Version
    {
        /// <summary>
        /// Zero, so an unset Version field reads as None.
        /// </summary>
        None,
        DDR1st,
        DDR2nd,
        DDR3rd,
        DDR4th,
        DDR5th,
        DDRMAX,
        DDRMAX2,
        DDRExtreme,
        DDRSuperNova,
        DDRSuperNova2,
        DDRX,
        DDRX2,
        DDRX3
    }
}
