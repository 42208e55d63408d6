/*
 * Holds one section, meaning a named, ordered group of products in one language. Fill builds a
 * section from a DataRow of the section table, and GetProductByOrder looks up a product by its
 * position number. The Products collection is not set by Fill; SectionCollection.Fill(DataSet)
 * assigns it.
 */
using System;
using System.Data;
using System.Linq;

namespace MimeNo.Models
{
    public class Section
    {
        /// <summary>
        /// A plain field rather than a property. Fill sets it to false, while DbLayer.FillProduct
        /// sets Product.IsProduct to true.
        /// </summary>
        public bool IsProduct;

        public string Lang { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Image { get; set; }

        public int Order { get; set; }

        public ProductCollection Products { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// Columns Id, Name, Order, Image and Lang must exist, or the indexer throws. Null values
        /// leave the defaults, such as 0 for Id.
        /// </summary>
        public static Section Fill(DataRow oRow)
        {
            var result = new Section { IsProduct = false };

            if (oRow["Id"] != DBNull.Value)
            {
                result.Id = (int)oRow["Id"];
            }

            if (oRow["Name"] != DBNull.Value)
            {
                result.Name = (string)oRow["Name"];
            }

            if (oRow["Order"] != DBNull.Value)
            {
                result.Order = (int)oRow["Order"];
            }


            if (oRow["Image"] != DBNull.Value)
            {
                result.Image = (string)oRow["Image"];
            }

            if (oRow["Lang"] != DBNull.Value)
            {
                result.Lang = (string)oRow["Lang"];
            }

            // Version is optional: a missing column, a null value or empty text all leave Version
            // null.
            if (oRow.Table.Columns.Contains("Version"))
            {
                if (oRow["Version"] != DBNull.Value      && oRow["Version"].ToString() != "")
                {
                    result.Version = (string)oRow["Version"];
                }
            }

            return result;
        }

        /// <summary>
        /// Linear scan that returns the first product whose Order matches, or null. It depends on
        /// Products having been assigned first.
        /// </summary>
        public Product GetProductByOrder(int order)
        {
            foreach (var p in Products)
            {
                if (p.Order == order)
                {
                    return p;
                }
            }

            return null;
        }
    }
}
