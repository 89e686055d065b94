/*
 * Eleven constants valued 0 to 10 in order, so default(MEPsystem) is DUCT.
 */
namespace DRADATOR
{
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
    NONE,
  }
}
