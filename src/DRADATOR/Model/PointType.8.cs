/*
 * Defines the point categories, DUCT through WIRE, with NONE as the final value.
 */
namespace DRADATOR.Model
{
    public enum PointType
    {
        DUCT,
        PIPE,
        SLEEVE,
        CHASE,
        ELEC,
        ESLEEVE,
        SPRINK,
        FSLEEVE,
        TRAPEZE,
        WALL,
        STRAP,
        ROD,
        WIRE,
        NONE
    };
}
