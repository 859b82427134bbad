using CaltaZo.Mobile.Features.Client;

namespace CaltaZo.Mobile.Features
{
    /// <summary>
    /// Glyphs of the app's icon font (OUTIconFont), one character each; OutAndAbout is the menu's
    /// glyph (MenuIcons).
    /// </summary>
    public static class Icons
    {
        public static readonly string OutAndAbout = MenuIcons.OutAndAbout;
        public static readonly string AddCircle = "\ue90a";
        public static readonly string Assist = "\ue90b";
        public static readonly string BankingDetailsMessage = "\ue90c";
        public static readonly string Briefcase = "\ue90d";
        public static readonly string Building = "\ue90e";
        public static readonly string Business = "\ue90f";
        public static readonly string Car = "\ue910";
        public static readonly string Caravan = "\ue911";
        public static readonly string ChevronRight = "\ue912";
        public static readonly string CircleOutline = "\ue913";
        public static readonly string ClaimOther = "\ue914";
        public static readonly string Content = "\ue915";
        public static readonly string EditBankingDetails = "\ue916";
        public static readonly string EditBankingDetailsSolid = "\ue917";
        public static readonly string EditContactDetails = "\ue918";
        public static readonly string F2FHealth = "\ue919";
        public static readonly string Funeral = "\ue91a";
        public static readonly string Geyser = "\ue91b";
        public static readonly string GeyserElectric = "\ue91c";
        public static readonly string GeyserHeatPump = "\ue91d";
        public static readonly string GeyserSolar = "\ue91e";
        public static readonly string GeyserUnknown = "\ue91f";
        public static readonly string Heart = "\ue920";
        public static readonly string House = "\ue921";
        public static readonly string Info = "\ue922";
        public static readonly string Information = "\ue923";
        public static readonly string Life = "\ue924";
        public static readonly string Mail = "\ue925";
        public static readonly string Motorcycle = "\ue926";
        public static readonly string OdometerDial = "\ue927";
        public static readonly string Other = "\ue928";
        public static readonly string OutThereUnsuccessful = "\ue929";
        public static readonly string Pencil = "\ue92a";
        public static readonly string Pet = "\ue92b";
        public static readonly string PhoneOutline = "\ue92c";
        public static readonly string Rating = "\ue92d";
        public static readonly string Trailer = "\ue92e";
        public static readonly string TrashCan = "\ue92f";
        public static readonly string UpArrow = "\ue930";
        public static readonly string Vehicle = "\ue931";
        public static readonly string Watercraft = "\ue932";
        public static readonly string Windscreen = "\ue933";
        public static readonly string Close = "\ue972";
    }
}
