/*
 * Declares a void callback type whose handlers receive one integer section identifier.
 */
namespace PelneTec
{
    public delegate void ButtonClick(int sectionId);
}
