namespace PelneTec
{
    /// <summary>
    /// Values follow declaration order, from Sold = 0 to SpecialProduct = 2.
    /// </summary>
    public enum TypeReport
    {
        Sold,
        Stock,
        SpecialProduct
    }
}
