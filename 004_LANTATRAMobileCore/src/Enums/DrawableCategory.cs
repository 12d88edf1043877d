namespace LANTATRA.Mobile.Core.Enums
{
    public enum DrawableCategory
    {
        HeaderLogo = 0,
        SyntheseColis = 1,
        PointMenu = 2,
        Message = 3,
        CashOnDelivery = 4,
        Site = 5,
        Langage = 6,
        Common = 7,
        SwitchAssocBackgroud = 8,
        LinearAssoc = 9,
        SwitchEventBackgroud = 10,
        LinearEvent = 11,
        Radio = 12,
        CheckBox = 13,
        Thu = 14,
        Thu2 = 15,
        ChkAtEnd = 16,
        Editable = 17,
        // Mêmes catégories sous les noms des appelants
        SwitchbackgroundA = SwitchAssocBackgroud, LinearA = LinearAssoc, SwitchbackgroundE = SwitchEventBackgroud, LinearE = LinearEvent,
        Company = HeaderLogo, Logo = HeaderLogo, Logos = HeaderLogo, HEADER = HeaderLogo, TruckLogo = HeaderLogo, OBC = HeaderLogo, Bitmap = HeaderLogo,
        SYNTHESECOLIS = SyntheseColis, SynthseColisItem = SyntheseColis, Color = CashOnDelivery, ButtonLauncher = PointMenu
    }
}
