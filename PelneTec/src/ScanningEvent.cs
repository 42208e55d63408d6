/*
 * Declares a void callback type whose handlers receive a single code string.
 */
namespace PelneTec
{
    public delegate void ScanningEvent(string code);
}
