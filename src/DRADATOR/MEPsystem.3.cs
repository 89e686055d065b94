using System.Windows;
using VALRELIO_EntityMEP.DatabaseManager;

namespace DRADATOR
{
    /// <summary>
    /// duct (default)
    /// pipe
    /// sleeve
    /// chase
    /// elec (conduit or cable tray)
    /// esleeve
    /// sprink[ler]
    /// fsleeve
    /// wall
    /// hanger
    /// </summary>
    public enum MEPsystem
    {
        DUCT,
        PIPE,
        SLEEVE,
        CHASE,
        ELEC,
        ESLEEVE,
        SPRINK,
        FSLEEVE,
        WALL,
        HANGER,
        NONE
    }
}
