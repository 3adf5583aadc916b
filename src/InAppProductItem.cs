/// <summary>
/// Plain product record holding an identifier, a virtual coin amount, a price and a currency.
/// </summary>
public class InAppProductItem {
    public string ProductID;
    public int VirtualCoin;
    public float Price;
    public string Currency;
}
