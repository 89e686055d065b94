/*
 * Lists the kinds of point, each pinned to an explicit integer from 0 to 13.
 */
namespace DRADATOR.Model
{
    public enum PointType
    {
        DUCT = 0,
        PIPE = 1,
        SLEEVE = 2,
        CHASE = 3,
        ELEC = 4,
        ESLEEVE = 5,
        SPRINK = 6,
        FSLEEVE = 7,
        TRAPEZE = 8,
        WALL = 9,
        STRAP = 10,
        ROD = 11,
        WIRE = 12,
        /// <summary>
        /// NONE holds the highest value, 13, after every named kind.
        /// </summary>
        NONE = 13
    }
}
