namespace PelneTec
{
    /// <summary>
    /// Values follow declaration order, from Order = 0 to SpecialProduct = 2.
    /// </summary>
    public enum TypeReport
    {
        Order,
        Stock,
        SpecialProduct
    }
}
