namespace CCMEntities
{
    /// <summary>
    /// The reply to a cafe code verification: the registration reply with the cafe's address.
    /// </summary>
    public class CafeVerification : CafeRegistrationOutputPrameter
    {
        string cafeadress = string.Empty;

        public string CafeAdress
        {
            get { return cafeadress; }
            set { cafeadress = value; }
        }
    }
}
