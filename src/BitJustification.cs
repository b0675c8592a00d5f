/*
 * Declares an enum with two members, LEFT and RIGHT, for bit justification.
 */
namespace MeldaRio
{
    public enum BitJustification {LEFT, RIGHT};
}
