// Stand-in for the IAP plug-in's IAP.Events.Purchase: a Google Play receipt (signature and original JSON) the game redeems.
namespace IAP.Events
{
    public class Purchase
    {
        public string ProductId { get; set; }
        public string Signature { get; set; }
        public string OriginalJson { get; set; }
    }
}
