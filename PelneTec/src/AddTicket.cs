/*
 * Declares a void callback type whose handlers receive one Product instance.
 */
using MimeNo.Models;

namespace PelneTec
{
    public delegate void AddTicket(Product product);
}
