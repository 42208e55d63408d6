/*
 * Keeps all sections and their products in memory and is the main entry point for finding,
 * searching, reordering, deleting and saving products. Fill(DataSet) builds a new collection from
 * a section table and a product table, and it links each product to its section by SectionId.
 * SaveListProductXml writes the same two-table shape back as XML with its schema. Most lookups
 * walk every section's Products in order, so nearly every method needs each section's Products to
 * be non-null. Sorting is by name, ordinal and case-insensitive, throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NLog;
using MimeNo.DataLayer;

namespace MimeNo.Models
{
    public class SectionCollection : List<Section>
    {
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// get all 
        /// </summary>
        public ProductCollection Products
        {
            get
            {
                // Builds a new flat collection on each read, so adding to the result does not
                // change any section.
                var oResult = new ProductCollection();

                foreach (var s in this)
                {
                    foreach (var p in s.Products)
                    {
                        oResult.Add(p);
                    }
                }

                oResult.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase));

                return oResult;
            }
        }

        /// <summary>
        /// Return list of products with this barcode (should only be 1)
        /// </summary>
        /// <returns></returns>
        public List<Product> GetProductsWithBarCode(string barCode)
        {
            // Compares with ==, so the match is exact and case-sensitive. The result is empty, not
            // null, when no product matches.
            return this
                .SelectMany(s => s.Products, (s, p) => new { s, p })
                .Where(c => c.p.BarCode == barCode)
                .Select(c => c.p)
                .ToList();
        }

        /// <summary>
        /// Get section from list of sections by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Section this[string id]
        {
            get
            {
                Section oSection = null;

                foreach (var s in this)
                {
                    // Matches on the text form of Id, so "12" finds Id 12 but "012" does not. The
                    // first match wins.
                    if (s.Id.ToString() == id)
                    {
                        oSection = s;
                        break;
                    }
                }

                return oSection;
            }
            // Replaces only the first section with a matching Id. When none matches, the
            // collection is left unchanged and value is dropped.
            set
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Id.ToString() == id)
                    {
                        this[i] = value;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the product to every section whose Id equals its SectionId. When no section
        /// matches, the product is not stored anywhere.
        /// </summary>
        public void Add(Product product)
        {
            foreach (var section in this)
            {
                if (section.Id == product.SectionId)
                {
                    section.Products.Add(product);
                }
            }
        }

        /// <summary>
        /// Fill section from datatable
        /// </summary>
        /// <param name="dataTable"></param>
        public void Fill(DataTable dataTable)
        {
            // Appends to this collection without sorting. Sections added here get no Products
            // collection from this method.
            foreach (DataRow oRow in dataTable.Rows)
            {
                var section = Section.Fill(oRow);
                Add(section);
            }
        }

        /// <summary>
        /// Sorts the sections by name and then the products inside each section, so each section's
        /// Products must be non-null.
        /// </summary>
        public void Sort()
        {
            Sort((s1, s2) => string.Compare(s1.Name, s2.Name, StringComparison.OrdinalIgnoreCase));

            foreach (var s in this)
            {
                s.Products.Sort((s1, s2) => string.Compare(s1.Name, s2.Name, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Update the order
        /// </summary>
        public void InitializeSort()
        {
            // Numbers the sections 1, 2, 3 in name order. Product numbers run on across sections
            // and are not reset. For example, section A with 2 products and section B with 3
            // products gives A=1, B=2 and products 1–2 in A and 3–5 in B.
            Sort();
            var index = 1;
            var indexPro = 1;

            foreach (var section in this)
            {
                section.Order = index;
                foreach (var pro in section.Products)
                {
                    pro.Order = indexPro;
                    indexPro++;
                }
                index++;
            }
        }


        /// <summary>
        /// Fill section with dataset
        /// </summary>
        /// <param name="dataSet"></param>
        public SectionCollection Fill(DataSet dataSet)
        {
            // Returns a new collection and leaves the current instance unchanged. Tables[0] must
            // hold sections and Tables[1] must hold products.
            var oResult = new SectionCollection();

            foreach (DataRow oRow in dataSet.Tables[0].Rows)
            {
                var s = Section.Fill(oRow);

                oResult.Add(s);
            }

            oResult.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase));

            var oDbLayer = new DbLayer();

            var oProducts = new List<Product>();

            foreach (DataRow oRow in dataSet.Tables[1].Rows)
            {
                var o = oDbLayer.FillProduct(oRow);
                oProducts.Add(o);
            }
            // Products are sorted once here, so the FindAll slices below keep name order within
            // each section.
            oProducts.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase));

            foreach (var s in oResult)
            {
                // Each section gets a fresh collection holding only the products whose SectionId
                // matches. Products with no matching section are dropped.
                s.Products = new ProductCollection();
                s.Products.AddRange(oProducts.FindAll(p1 => p1.SectionId == s.Id));
            }

            return oResult;
        }

        /// <summary>
        /// Will save the list of product in xml on the root
        /// </summary>
        public void SaveListProductXml()
        {
            SaveListProductXml("ListProducts.xml", false);
        }

        public void SaveListProductXml(string fileName, bool isBackup)
        {
            // The table names and column set mirror what Section.Fill expects, so a saved file can
            // be read back by Fill(DataSet).
            var dtSection = new DataTable("Section");
            var dtProducts = new DataTable("Products");


            dtSection.Columns.Add("Lang", typeof(string));
            dtSection.Columns.Add("Id", typeof(int));
            dtSection.Columns.Add("Name", typeof(string));
            dtSection.Columns.Add("Image", typeof(string));
            dtSection.Columns.Add("Order", typeof(int));
            dtSection.Columns.Add("Version", typeof(string));

            foreach (var s in this)
            {
                var newRow = dtSection.NewRow();
                newRow["Lang"] = s.Lang;
                newRow["Id"] = s.Id;
                newRow["Name"] = s.Name;
                newRow["Image"] = s.Image;
                newRow["Order"] = s.Order;
                // The section's own version is stored; a section without one gets an empty value.
                newRow["Version"] = (object)s.Version ?? DBNull.Value;

                var dt = s.Products.ToDataTable();

                // The product schema is cloned from the first section's table, which copies the
                // columns without the rows. With no sections, the Products table is written with
                // no columns.
                if (dtProducts.Columns.Count == 0)
                {
                    dtProducts = dt.Clone();
                }

                foreach (DataRow row in dt.Rows)
                {
                    dtProducts.ImportRow(row);
                }

                dtSection.Rows.Add(newRow);
            }

            var ds = new DataSet("Data");
            ds.Tables.Add(dtSection);
            ds.Tables.Add(dtProducts);

            // The Backup folder is created on every save, even when isBackup is false.
            if (System.IO.Directory.Exists(System.IO.Path.Combine(Environment.CurrentDirectory, "Backup")) == false)
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.CurrentDirectory, "Backup"));
            }

            // fileName is combined with the current directory, or with its Backup subfolder when
            // isBackup is true. WriteSchema stores the column types that DbLayer reads back with
            // ReadSchema.
            if (isBackup == false)
            {
                ds.WriteXml(System.IO.Path.Combine(Environment.CurrentDirectory, fileName), XmlWriteMode.WriteSchema);
            }
            else
            {
                ds.WriteXml(System.IO.Path.Combine(System.IO.Path.Combine(Environment.CurrentDirectory, "Backup"), fileName), XmlWriteMode.WriteSchema);
            }
        }

        /// <summary>
        /// Search in a specific language
        /// </summary>
        public ProductCollection Search(string language, int sectionId)
        {
            var oResult = new ProductCollection();
            foreach (var oSection in this)
            {
                // Keeps only visible products with the given section id whose language matches,
                // ignoring case. The scan covers the products of every section, not only the
                // section with that id.
                foreach (var oProduct in oSection.Products.FindAll(p1 => p1.SectionId.Equals(sectionId) && p1.Language.Equals(language, StringComparison.InvariantCultureIgnoreCase) && p1.IsVisible))
                {
                    oResult.Add(oProduct);
                }
            }

            oResult.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase));
            return oResult;
        }
        /// <summary>
        /// Search based on letter, but only in the right section
        /// </summary>
        public ProductCollection Search(string language, string search)
        {
            var oResult = new ProductCollection();
            foreach (var oSection in this)
            {
                // Substring match that ignores case, so "ana" finds "Banana". It also filters on
                // language and visibility, as the other Search does.
                foreach (var oProduct in oSection.Products.FindAll(p1 => p1.Name.IndexOf(search, StringComparison.InvariantCultureIgnoreCase) != - 1 && p1.Language.Equals(language, StringComparison.InvariantCultureIgnoreCase) && p1.IsVisible))
                {
                    oResult.Add(oProduct);
                }
            }

            oResult.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase));
            return oResult;
        }

        /// <summary>
        /// Returns list of products from list of ids
        /// </summary>
        public ProductCollection GetProducts(string language, List<string> ids)
        {
            // Returns null, not an empty collection, when ids is null or no id gives a product in
            // that language.
            ProductCollection oResult = null;
            if (ids != null)
            {
                foreach (var id in ids)
                {
                    var oProduct = GetProduct(id);
                    // The language check here uses ==, so it is case-sensitive, unlike Search. A
                    // repeated id adds the same product twice.
                    if (oProduct != null && oProduct.Language == language)
                    {
                        if (oResult == null)
                        {
                            oResult = new ProductCollection();
                        }

                        oResult.Add(oProduct);
                    }
                }

                // The null-conditional skips sorting when nothing was found.
                oResult?.Sort((c1, c2) => string.Compare(c1.Name, c2.Name, StringComparison.OrdinalIgnoreCase));
            }

            return oResult;
        }



        #region HELPER

        /// <summary>
        /// Remove one stock if exist
        /// </summary>
        public bool RemoveStock(string id)
        {
            var oProduct = GetProduct(id);
            if (oProduct != null)
            {
                // Both counters drop by one with no lower bound, so a Stock of 0 becomes -1.
                oProduct.Stock--;
                oProduct.StockReal--;
                foreach (Section s in this)
                {
                    // Writes the product back through each section's string indexer.
                    s.Products[id] = oProduct;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Check if product exists
        /// </summary>
        public bool IsProductExists(string id)
        {
            var bResult = false;

            if (GetProduct(id) != null)
            {
                bResult = true;
            }

            return bResult;
        }
        /// <summary>
        /// Get the good product right away
        /// </summary>
        public Product GetProduct(string id)
        {
            foreach (var s in this)
            {
                // Returns the first product with that Code, searching sections in list order.
                var op = s.Products.Find(p1 => p1.Code == id);
                if (op != null)
                {
                    return op;
                }
            }
            return null;
        }

        /// <summary>
        /// Delete a product
        /// </summary>
        public bool Delete(Product p)
        {
            foreach (var s in this)
            {
                // Stops at the first section whose Products.Delete returns true.
                if (s.Products.Delete(p))
                {   
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
