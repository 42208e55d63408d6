/*
 * A list of Product that is read from and written to the XML format used by the order files.
 * LoadXmlFile reads a file with its schema, FillData turns the rows into products through DbLayer
 * and appends them, and Save writes the list back through ToDataTable. Lookups go by Code,
 * optionally together with the free flag. AddUnique folds repeated products into one entry's
 * Quantity while adding to TotalBancontact. LoadOrderDetailsData merges the files of one order
 * group, and ChangeIdOfProductOnAllOrders rewrites a code across the order files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NLog;
using MimeNo.DataLayer;

namespace MimeNo.Models
{
    public class ProductCollection : List<Product>
    {
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Only AddUnique adds to it, and nothing in this class resets it.
        /// </summary>
        public double TotalBancontact { get; set; }

        /// <summary>
        /// Sums one unit price per entry, using the promo price for promo or campaign items,
        /// skipping free products and ignoring Quantity. With price 3 at quantity 2 and promo price
        /// 1.5 at quantity 1 it gives 4.5, where TotalReport gives 7.5.
        /// </summary>
        public double Total
        {
            get
            {
                double total = 0;
                foreach (var product in this)
                {
                    if (product.IsFreeProduct)
                    {
                        continue;
                    }

                    if (product.IsPromo || product.IsCampaign)
                    {
                        total += product.PromoPrice;
                    }
                    else
                    {
                        total += product.Price;
                    }
                }

                return total;
            }
        }
        /// <summary>
        /// Like Total but multiplied by Quantity, which matches the sum of every product's
        /// SubTotal.
        /// </summary>
        public double TotalReport
        {
            get
            {
                double total = 0;
                foreach (var product in this)
                {
                    if (product.IsFreeProduct)
                    {
                        continue;
                    }
                    if (product.IsPromo || product.IsCampaign)
                    {
                        total += (product.PromoPrice * product.Quantity);
                    }
                    else
                    {
                        total += (product.Price * product.Quantity);
                    }
                }

                return total;
            }
        }
        /// <summary>
        /// Finds the first product whose Code equals id, or null. The setter replaces only the
        /// first match and adds nothing when no code matches.
        /// </summary>
        public Product this[string id]
        {
            get
            {
                Product currentProduct = null;
                foreach (var product in this)
                {
                    if (product.Code.Equals(id))
                    {
                        currentProduct = product;
                        break;
                    }
                }
                return currentProduct;
            }
            set
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Code.Equals(id))
                    {
                        this[i] = value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup restricted to the free flag, so one code can have a free entry and a paid
        /// entry side by side, as AddUnique keeps them.
        /// </summary>
        public Product this[string id, bool isFreeProduct]
        {
            get
            {
                Product currentProduct = null;
                foreach (var product in this)
                {
                    if (product.Code.Equals(id) && product.IsFreeProduct == isFreeProduct)
                    {
                        currentProduct = product;
                        break;
                    }
                }
                return currentProduct;
            }
        }
        /// <summary>
        /// On success it returns this whole collection, including products loaded earlier. On any
        /// read or fill error it logs at Debug and returns a new empty list, and products added
        /// before the error stay in the collection.
        /// </summary>
        public List<Product> LoadXmlFile(string xmlFileName)
        {
            var dataSet = new DataSet("Data");
            var list = new List<Product>();
            try
            {
                // ReadSchema takes the column types from the schema that Save writes into the
                // file.
                dataSet.ReadXml(xmlFileName, XmlReadMode.ReadSchema);
                list = this.FillData(dataSet);
            }
            catch (Exception ee)
            {
                logger.Debug(ee, "Impossible to load this file:" + xmlFileName + " - " + ee.Message);
            }
            return list;
        }
        /// <summary>
        /// Appends one product per row of the first table, each built by DbLayer.FillProduct. It
        /// then re-sorts the whole collection by name, case-insensitive and ordinal, and returns
        /// it.
        /// </summary>
        public List<Product> FillData(DataSet data)
        {
            var dbLayer = new DbLayer();
            foreach (DataRow row in data.Tables[0].Rows)
            {
                var product = dbLayer.FillProduct(row);
                this.Add(product);
            }

            base.Sort(((c1, c2) => string.Compare(c1.Name, c2.Name, System.StringComparison.OrdinalIgnoreCase)));

            return this;
}

        /// <summary>
        /// Overwrites the file with every product plus the schema, so LoadXmlFile can read it back.
        /// </summary>
        public void Save(string xmlFileName)
        {
            this.ToDataTable().WriteXml(xmlFileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Sorts by Order ascending; products never given an Order keep -1 and come first.
        /// </summary>
        public void Sort()
        {
            base.Sort(((p1, p2) => p1.Order.CompareTo(p2.Order)));
        }

        /// <summary>
        /// Clears the free flag on every product.
        /// </summary>
        public void InitializeFreeProduct()
        {
            foreach (var p in this)
            {
                p.IsFreeProduct = false;
            }
        }

        /// <summary>
        /// Builds one row per product. Quantity, Id and Language have no column, so a saved file
        /// keeps a single row per entry whatever its quantity.
        /// </summary>
        public DataTable ToDataTable()
        {
            var dataTable = new DataTable("Products");

            dataTable.Columns.Add("Id", typeof(string));
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Order", typeof(int));
            dataTable.Columns.Add("Promo", typeof(bool));
            dataTable.Columns.Add("Visible", typeof(bool));
            dataTable.Columns.Add("Image", typeof(string));
            dataTable.Columns.Add("Price", typeof(double));
            dataTable.Columns.Add("PromoPrice", typeof(double));
            dataTable.Columns.Add("SectionId", typeof(int));
            dataTable.Columns.Add("Stock", typeof(int));
            dataTable.Columns.Add("StockReal", typeof(int));
            dataTable.Columns.Add("IsCampaign", typeof(bool));
            dataTable.Columns.Add("IsFreeProduct", typeof(bool));
            dataTable.Columns.Add("LinkStock", typeof (string));
            dataTable.Columns.Add("DateEndPromoOrCampaign", typeof (string));
            dataTable.Columns.Add("IsPayByBancontact", typeof (bool));
            
            dataTable.Columns.Add("StockPerDefault", typeof (int));
            dataTable.Columns.Add("DateBought", typeof (string));

            dataTable.Columns.Add("IsSpecial", typeof(bool));
            dataTable.Columns.Add("BarCode", typeof(string));
            dataTable.Columns.Add("PeremptionDate", typeof(string));


            // Taken once, so every product without a purchase date gets the same timestamp.
            var now = DateTime.Now;

            foreach (var item in this)
            {
                var row = dataTable.NewRow();
                row["Id"] = item.Code;
                row["Name"] = item.Name;
                row["Order"] = item.Order;
                row["Promo"] = item.IsPromo;
                row["Visible"] = item.IsVisible;

                // Image is stored only for a picture other than the default Code.jpg that exists
                // in Images/Mini; otherwise the cell stays empty. Setting Code resets
                // PictureFileName to Code.jpg.
                if (string.Compare(item.PictureFileName, item.Code + ".jpg", System.StringComparison.Ordinal) != 0
                    && System.IO.File.Exists(Path.Combine(Path.Combine(Environment.CurrentDirectory, "Images/Mini"), item.PictureFileName)))
                {
                    row["Image"] = item.PictureFileName;
                }
                row["Price"] = item.Price;
                row["PromoPrice"] = item.PromoPrice;
                row["SectionId"] = item.SectionId;
                row["Stock"] = item.Stock;
                row["StockReal"] = item.StockReal;
                row["IsCampaign"] = item.IsCampaign;
                row["IsFreeProduct"] = item.IsFreeProduct;
                row["LinkStock"] = item.LinkedStockByIdToString;
                // In these formats, / is the current culture's date separator, not a literal
                // slash.
                row["DateEndPromoOrCampaign"] = item.DateEndPromoOrCampaign == null ? null : item.DateEndPromoOrCampaign.Value.ToString("yyyy/MM/dd");
                row["IsPayByBancontact"] = item.IsPayByBancontact;
                row["StockPerDefault"] = item.StockPerDefault;
                row["BarCode"] = item.BarCode;

                // A missing or MinValue purchase date is saved as now, so saving stamps such
                // products with the time of the save.
                if (item.DateBought == null || item.DateBought == DateTime.MinValue)
                    row["DateBought"] = now.ToString("yyyy/MM/dd HH:mm:ss");
                else
                    row["DateBought"] = item.DateBought.Value.ToString("yyyy/MM/dd HH:mm:ss");

                row["IsSpecial"] = item.IsSpecial;

                // The cell stays empty when there is no date or the date is MinValue.
                if (item.PeremptionDate != null && item.PeremptionDate != DateTime.MinValue)
                {
                    row["PeremptionDate"] = item.PeremptionDate.Value.ToString("yyyy/MM/dd");
                }
                
                dataTable.Rows.Add(row);
            }

            return dataTable;
        }

        /// <summary>
        /// Products whose PeremptionDate is before now; products without one are excluded.
        /// </summary>
        public List<Product> GetEndProducts()
        {
            return this.Where(x => x.PeremptionDate != null && x.PeremptionDate < DateTime.Now).ToList();
        }

        /// <summary>
        /// Removes the first product with the same Code, free or not, and reports whether one was
        /// found.
        /// </summary>
        public bool Delete(Product product)
        {
            var index = -1;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Code == product.Code)
                {
                    index = i;
                    break;
                }
            }

            if (index != -1)
            {
                this.RemoveAt(index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// First counts p toward TotalBancontact when it is paid by Bancontact and not free, using
        /// its PromoPrice for promo or campaign items and its Price otherwise. Then, if a product
        /// with the same Code and free flag exists, its Quantity rises by one, not by p's Quantity;
        /// otherwise p itself is added. Adding the same paid product at price 2 twice gives one
        /// entry with Quantity 2 (starting from 1) and adds 4 in all.
        /// </summary>
        public void AddUnique(Product p)
        {
            if (p.IsPayByBancontact 
                && p.IsPromo == false && p.IsCampaign == false 
                && p.IsFreeProduct == false)
            {
                TotalBancontact += p.Price;
            }
            else if (p.IsPayByBancontact)
            {
                if (p.IsPromo || p.IsCampaign)
                {
                    if (p.IsFreeProduct == false)
                    {
                        TotalBancontact += p.PromoPrice;
                    }
                }
            }

            if (this.Exists(p1 => p1.Code == p.Code && p1.IsFreeProduct == p.IsFreeProduct))
            {
                this[p.Code, p.IsFreeProduct].Quantity += 1;
            }
            else
            {
                this.Add(p);
            }
        }

        /// <summary>
        /// Sets the Bancontact flag on every product; TotalBancontact is left unchanged.
        /// </summary>
        public void PayByBancontact(bool value)
        {
            foreach (var product in this)
            {
                product.IsPayByBancontact = value;
            }
        }

        /// <summary>
        /// True as soon as any product has a non-zero StockPerDefault.
        /// </summary>
        public bool IsStockHasInitialized()
        {
            bool initializedStock = false;
            foreach (var product in this)
            {
                if (product.StockPerDefault != 0)
                {
                    initializedStock = true;
                    break;
                }
            }
            return initializedStock;
        }

        /// <summary>
        /// Merges every file of the order's group in order.FilePath, whatever its hour, keeping
        /// only products whose IsSpecial equals specialProduct. Returns null when the folder is
        /// missing or no file gives a collection. It can return an empty collection when files load
        /// but none of their products match.
        /// </summary>
        public static ProductCollection LoadOrderDetailsData(Order order, bool specialProduct)
        {
            ProductCollection collection = null;

            if (Directory.Exists(order.FilePath))
            {
                var dbLayer = new DbLayer();

                foreach (
                    var meetingWithTimeFilePath in Directory.GetFiles(order.FilePath,
                        order.MeetingNumber + "_" + order.Date + "_*_" + order.MeetingHour + "_order.xml"))
                {
                    // A null result is skipped.
                    var tmpCollection = dbLayer.FillProducts(meetingWithTimeFilePath);
                    if (tmpCollection != null)
                    {
                        if (collection == null)
                        {
                            collection = new ProductCollection();
                        }

                        foreach (var p in tmpCollection)
                        {
                            // AddUnique folds the same product from several files into one entry,
                            // so quantities count across all of the group's files.
                            if (p.IsSpecial == specialProduct)
                            {
                                collection.AddUnique(p);
                            }
                        }
                    }
                }
                    
                if (collection != null)
                {
                    // Name order, case-insensitive and ordinal, as in FillData.
                    collection.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, System.StringComparison.OrdinalIgnoreCase));
                }
            }
            return collection;
        }


        /// <summary>
        /// Replaces oldId with newId in the one file that GetUniqueDateOrders keeps for each group
        /// in the Orders folder; subfolders such as Old are not visited. Each file is loaded
        /// through DbLayer.FillProducts and saved back, so Save's rules apply, including stamping
        /// missing purchase dates.
        /// </summary>
        public static void ChangeIdOfProductOnAllOrders(string oldId, string newId)
        {
            var dbLayer = new DbLayer();
            var resp = Order.GetUniqueDateOrders();

            foreach (var order in resp)
            {
                //ON LOAD les produits
                var path = System.IO.Path.Combine(order.FilePath, order.File);
                var tmpCollection = dbLayer.FillProducts(path);
                foreach (var p in tmpCollection)
                {
                    if (p.Code.Equals(oldId))
                    {
                        // The Code setter also resets PictureFileName to newId.jpg.
                        p.Code = newId;
                    }
                }
                tmpCollection.Save(path);
            }

        }
    }
}
