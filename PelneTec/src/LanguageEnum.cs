/*
 * Defines three values, FR, NL and EN, numbered 0 to 2 in declaration order.
 */
namespace PelneTec
{
    public enum LanguageEnum
    {
        FR,
        NL,
        EN
    }
}
