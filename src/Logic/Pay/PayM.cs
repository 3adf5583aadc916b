namespace Logic.Pay
{
    // IAP.cs imports Logic.Pay and uses nothing from it; a namespace exists only through a type.
    public static class PayM
    {
    }
}
