namespace Logic.Operation
{
    /// <summary>
    /// Redeems a billing card, such as an exchange code, of the given card type.
    /// </summary>
    public static class CmdInputBillingCard
    {
        public static void Go(string code, int cardType)
        {
            Communicate.Send2GS("CMD_INPUT_BILLING_CARD", Operation.PackArgs("code", code, "card_type", cardType));
        }
    }
}
