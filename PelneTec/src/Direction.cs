/*
 * Defines a two-value enumeration in which Up is 0 and Down is 1.
 */
namespace PelneTec
{
    public enum Direction
    {
        Up,
        Down
    }
}
