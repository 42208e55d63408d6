/*
 * Loads products from an XML file that carries its own schema. FillProducts reads the file into a
 * DataSet and hands each row of the first table to FillProduct. FillProduct copies every non-null
 * column into a new Product. SectionCollection.Fill(DataSet) also calls FillProduct for each row
 * of its product table, so both paths map rows in the same way. The direct casts such as (int) and
 * (bool) only work when the columns keep the types stored in the schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MimeNo.Models;

namespace MimeNo.DataLayer
{
    public class DbLayer
    {
        #region Xml

        /// <summary>
        /// Fill products with xml file
        /// </summary>
        public ProductCollection FillProducts(string xmlFileName)
        {
            // Stays null when the file has no table or its first table has no rows, so callers get
            // null rather than an empty collection.
            ProductCollection oResult = null;

            var oDataSet = new DataSet("Data");
            // ReadSchema restores the typed columns written with XmlWriteMode.WriteSchema. Without
            // a schema, DataSet infers every column as a string, and the (int), (bool) and
            // (double) casts in FillProduct would throw InvalidCastException.
            oDataSet.ReadXml(xmlFileName, XmlReadMode.ReadSchema);

            // Only the first table is read; any further tables in the file are ignored.
            if (oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
            {
                oResult = new ProductCollection();
                foreach (DataRow oRow in oDataSet.Tables[0].Rows)
                {
                    var newPro = FillProduct(oRow);
                    oResult.Add(newPro);
                }
            }

            return oResult;
        }

        /// <summary>
        /// Fill a product with DataRow
        /// </summary>
        public Product FillProduct(DataRow oRow)
        {
            // Id through DateEndPromoOrCampaign are read by name without a Columns.Contains check,
            // so a table lacking any of them throws ArgumentException. A column that is present
            // but null leaves the property at its default.
            var oResult = new Product { IsProduct = true };

            if (oRow["Id"] != DBNull.Value)
            {
                // Convert.ToString accepts an Id column of any type, so an int Id of 42 becomes
                // the Code "42".
                oResult.Code = Convert.ToString(oRow["Id"]);
            }

            if (oRow["Name"] != DBNull.Value)
            {
                oResult.Name = (string)oRow["Name"];
            }

            if (oRow["Order"] != DBNull.Value)
            {
                oResult.Order = (int)oRow["Order"];
            }

            oResult.IsProduct = true;
            if (oRow["Promo"] != DBNull.Value)
            {
                oResult.IsPromo = (bool)oRow["Promo"];
            }

            if (oRow["Visible"] != DBNull.Value)
            {
                oResult.IsVisible = (bool)oRow["Visible"];
            }

            // An empty image name is treated like a null one, so PictureFileName keeps its default
            // instead of becoming "".
            if (oRow["Image"] != DBNull.Value && oRow["Image"].ToString() != "")
            {
                oResult.PictureFileName = (string)oRow["Image"];
            }

            if (oRow["Price"] != DBNull.Value)
            {
                oResult.Price = (double)oRow["Price"];
            }

            if (oRow["PromoPrice"] != DBNull.Value)
            {
                oResult.PromoPrice = (double)oRow["PromoPrice"];
            }

            if (oRow["SectionId"] != DBNull.Value)
            {
                oResult.SectionId = (int)oRow["SectionId"];
            }

            if (oRow["Stock"] != DBNull.Value)
            {
                oResult.Stock = (int)oRow["Stock"];
            }

            if (oRow["StockReal"] != DBNull.Value)
            {
                oResult.StockReal = (int)oRow["StockReal"];
            }

            if (oRow["IsCampaign"] != DBNull.Value)
            {
                oResult.IsCampaign = (bool)oRow["IsCampaign"];
            }

            if (oRow["IsFreeProduct"] != DBNull.Value)
            {
                oResult.IsFreeProduct = (bool)oRow["IsFreeProduct"];
            }

            if (oRow["LinkStock"] != DBNull.Value )
            {
                // Splits a comma-separated list, so "A12,B7" gives ["A12", "B7"]. String.Split
                // returns at least one element, so an empty value yields a single "" entry rather
                // than an empty list.
                var oCodes = oRow["LinkStock"].ToString().Split(new char[] { ',' });
                if (oCodes.Length != 0)
                {
                    oResult.LinkStock = new List<string>();
                }

                foreach (var s in oCodes)
                {
                    oResult.LinkStock.Add(s);
                }
            }

            // DateTime.Parse uses the current culture, so the stored text must match the culture
            // of the machine that reads it. Empty text is skipped.
            if (oRow["DateEndPromoOrCampaign"] != DBNull.Value && oRow["DateEndPromoOrCampaign"].ToString() != "")
            {
                oResult.DateEndPromoOrCampaign = DateTime.Parse((string)oRow["DateEndPromoOrCampaign"]);
            }

            // The columns from here on are checked with Columns.Contains, so tables without them
            // still load and the properties keep their defaults.
            if (oRow.Table.Columns.Contains("IsPayByBancontact"))
            {
                if (oRow["IsPayByBancontact"] != DBNull.Value && oRow["IsPayByBancontact"].ToString() != "")
                {
                    oResult.IsPayByBancontact = (bool)oRow["IsPayByBancontact"];
                }
            }

            if (oRow.Table.Columns.Contains("StockPerDefault"))
            {
                if (oRow["StockPerDefault"] != DBNull.Value && oRow["StockPerDefault"].ToString() != "")
                {
                    oResult.StockPerDefault = (int)oRow["StockPerDefault"];
                }
            }

            if (oRow.Table.Columns.Contains("DateBought"))
            {
                if (oRow["DateBought"] != DBNull.Value && oRow["DateBought"].ToString() != "")
                {
                    oResult.DateBought = DateTime.Parse((string)oRow["DateBought"]);
                }
            }

            if (oRow.Table.Columns.Contains("IsSpecial"))
            {
                if ((oRow["IsSpecial"] != DBNull.Value && !string.IsNullOrEmpty(oRow["IsSpecial"].ToString())))
                {
                    oResult.IsSpecial = (bool)oRow["IsSpecial"];
                }
            }

            if (oRow.Table.Columns.Contains("BarCode"))
            {
                if ((oRow["BarCode"] != DBNull.Value && !string.IsNullOrEmpty(oRow["BarCode"].ToString())))
                {
                    oResult.BarCode = Convert.ToString(oRow["BarCode"]);
                }
            }

            if (oRow.Table.Columns.Contains("PeremptionDate"))
            {
                if (oRow["PeremptionDate"] != DBNull.Value && oRow["PeremptionDate"].ToString() != "")
                {
                    // Read in the format ToDataTable writes it.
                    oResult.PeremptionDate = DateTime.ParseExact((string)oRow["PeremptionDate"], "yyyy/MM/dd", null);
                }
            }


            return oResult;
        }

        #endregion
    }
}
