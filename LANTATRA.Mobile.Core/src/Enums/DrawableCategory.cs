/*
 * Explicit numbers pin each category from 0 to 17; IDrawableHelper.GetDrawable takes one of these
 * together with a selector such as a HeaderLogoType or CommonDrawable value.
 */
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
        Editable = 17
    }
}
