/*
 * Short-backed risk limit buckets, each with a Description attribute holding display text that can
 * be read by reflection.
 */
using System.ComponentModel;

namespace Gallerel.OMS.Enums
{
    public enum RiskLimitVariable : short
    {
        /// <summary>
        /// None has no Description attribute, so code that reads the attribute must handle its
        /// absence.
        /// </summary>
        None                    = 000,
        [Description("Liquidado")]
        Settled                 = 001,

        /// <summary>
        /// Leading zeros do not make C# literals octal, so 010 is ten, 011 eleven, 020 twenty, 030
        /// thirty and 040 forty.
        /// </summary>
        [Description("Pendente D0")]
        P0                      = 010,

        [Description("Pendente Indefinido")]
        PX                      = 011,

        [Description("D1")]
        D1                      = 020,

        [Description("D2")]
        D2                      = 030,

        [Description("D3")]
        D3                      = 040,

        [Description("DX")]
        DX                      = 006,

        [Description("Bloqueado")]
        Blocked                 = 007,
    }
}
