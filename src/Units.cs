/*
 * Declares an enum of three unit choices: COUNTS, FLOAT and ENGFIXED.
 */
namespace MeldaRio
{
    public enum Units {COUNTS, FLOAT, ENGFIXED};
}
