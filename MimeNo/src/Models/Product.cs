using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using MimeNo.DataLayer;

namespace MimeNo.Models
{
    /// <summary>
    /// A product line. The same type is used for catalogue entries and for lines in an order.
    /// </summary>
    public class Product
    {
        public bool IsPayByBancontact { get; set; }

        private string _language = "FR";
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }
        public bool IsProduct { get; set; }
        public bool IsPromo { get; set; }
        public bool IsCampaign { get; set; }
        private bool _isVisible = true;

        public DateTime? DateEndPromoOrCampaign { get; set; }


        /// <summary>
        /// Returns true if this product is visible on the product list
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        private string _code;
        /// <summary>
        /// Code is used to identify the article. No duplication must be allowed between articles. Name can be duplicated if they don't share the same type
        /// </summary>
        public string Code
        {
            get { return _code; }
            // Setting Code also resets PictureFileName to "<code>.jpg", so a custom picture name
            // must be set after the code.
            set
            {
                _code = value;
                PictureFileName = value + ".jpg";
            }
        }

        public int SectionId { get; set; }

        public double Price { get; set; }

        public int StockPerDefault { get; set; }

        public int Stock { get; set; }

        public int StockReal { get; set; }

        /// <summary>
        /// Le stock spécial permet d'en disposer d'un autre pour la réservation par exemple. 
        /// </summary>
        public bool IsSpecial { get; set; }

        /// <summary>
        /// Free products count as 0. Otherwise the line total uses PromoPrice when the product is
        /// on promo or campaign, for example 3 x 2.50 = 7.50.
        /// </summary>
        public double SubTotal
        {
            get
            {
                if (IsFreeProduct)
                {
                    return 0;
                }

                if (!IsPromo && !IsCampaign)
                {
                    return Price * Quantity;
                }

                return PromoPrice * Quantity;
            }
        }

        private int _quantity = 1;
        public int Quantity
        {
            get
            {
                return _quantity;
            }
            set { _quantity = value; }
        }
        public double PromoPrice { get; set; }

        private int _order = -1;
        /// <summary>
        /// Order : in relation to the displaying of the user
        /// </summary>
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }
        /// <summary>
        /// Name is used to display on the screen
        /// </summary>
        public string Name { get; set; }

        private string _pictureFileName;
        public string PictureFileName
        {
            get { return _pictureFileName; }
            set
            {
                _pictureFileName = value;
                // The thumbnail lives in Images/Mini, the folder ToDataTable checks too.
                this.MiniPictureFullName = Path.Combine(Path.Combine(Environment.CurrentDirectory, "Images/Mini/"), _pictureFileName);
            }
        }

        public string MiniPictureFullName { get; private set; }

        public bool IsFreeProduct { get; set; }
        /// <summary>
        /// La date d'achat
        /// </summary>
        public DateTime? DateBought { get; set; }

        public List<string> LinkStock { get; set; }

        /// <summary>
        /// Joins the linked codes with commas, for example ["A","B"] gives "A,B". Returns null when
        /// there are none.
        /// </summary>
        public string LinkedStockByIdToString
        {
            get
            {
                string value = null;

                if (LinkStock != null && LinkStock.Count > 0)
                {
                    value = LinkStock.Aggregate(value, (current, link) => current + (link + ","));
                }
                if (!string.IsNullOrEmpty(value))
                {
                    value = value.Substring(0, value.Length - 1);
                }

                return value;
            }
        }

        public bool IsLinkToAnotherStock
        {
            get { return LinkStock != null && LinkStock.Count > 0; }
        }

        public int Id { get; set; }

        public string BarCode { get; set; }

        public DateTime? PeremptionDate { get; set; }
    }
}
