/*
 * Builds receipt text from a customer template and a product list. The template is cut to a fixed
 * width and a product table with quantities, prices and a total is placed where the template holds
 * [LIST].
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MimeNo.Models;

namespace MimeNo.Printer
{
    public class GenerateReceipt
    {
        /// <summary>
        /// Width of the name column; template lines and product names are cut to this many
        /// characters.
        /// </summary>
        private const int FIRST_COL_PAD = 25;
        /// <summary>
        /// Each template line is cut to 25 characters, padded and ended with a newline. The product
        /// table then replaces every [LIST] in the result, so the marker must sit within the first
        /// 25 characters of its line to survive the cut.
        /// </summary>
        public static string GetText(
            string receiptTextOfCustomer,
            ProductCollection models,
            int takeHowNumber = 100000)
        {
            var productformat = "{0,-"+FIRST_COL_PAD+"}" + System.Environment.NewLine;
            // Row layout: a 12-wide left column for the promo mark, a 6-wide quantity-and-price
            // column and a 6-wide right-aligned amount. Longer text is not cut and pushes the
            // later columns along.
            var formatter =  "{0,-12} {1,-6} {2,6}" + System.Environment.NewLine;
            var builderCustomer = new StringBuilder();
            foreach (var line in receiptTextOfCustomer.Split('\n'))
            {
                string name = line;
                if (line.Length > FIRST_COL_PAD)
                {
                    name = line.Substring(0, FIRST_COL_PAD);
                }
                builderCustomer.AppendFormat(productformat, name);
            }

            var builder = new StringBuilder();
            builder.AppendFormat(formatter, "Art.", "Qt.", "Price");

            var aggregate = new List<Product>();
            foreach (var model in models.Take(takeHowNumber))
            {
                string name = model.Name;
                if (name.Length > FIRST_COL_PAD)
                {
                    name = name.Substring(0, FIRST_COL_PAD);
                }

                // Contains compares by reference, so a Product object is printed once even if it
                // appears twice in the list.
                if (!aggregate.Contains(model))
                {

                    builder.AppendFormat(productformat, name);
                    // A promo product at quantity 2 and promo price 1.5 prints P., 2x1.50 and
                    // 3.00. Numbers use the current culture's decimal separator.
                    builder.AppendFormat(formatter,
                        (model.IsPromo || model.IsCampaign) ? "P." : " ",
                        string.Format("{0}x{1}",
                            model.Quantity,
                            (model.IsPromo || model.IsCampaign)
                                ? string.Format("{0:0.00}", model.PromoPrice)
                                : string.Format("{0:0.00}", model.Price)),
                        string.Format("{0:0.00}",
                            model.SubTotal));

                    aggregate.Add(model);
                }
            }

            builder.AppendFormat(productformat, System.Environment.NewLine);
            // TotalReport covers every product, not only the first takeHowNumber that were
            // printed.
            builder.AppendFormat(formatter, "TOTAL:", " ", string.Format("{0:0.00}", models.TotalReport));

            builderCustomer.Replace("[LIST]", builder.ToString());
            return builderCustomer.ToString();
        }
    }
}
