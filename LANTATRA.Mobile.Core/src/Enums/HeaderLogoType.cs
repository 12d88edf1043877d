/*
 * Selector for the header logo, passed to IDrawableHelper.GetDrawable with
 * DrawableCategory.HeaderLogo; EmptyToolbarViewModel uses Default, which is zero. Members are
 * numbered implicitly, so inserting one shifts every later value.
 */
namespace LANTATRA.Mobile.Core.Enums
{
    public enum HeaderLogoType
    {
        Default,
        DefaultDock,
        Load,
        Journey,
        Unload,
        Point,
        Delivery,
        Pickup,
        Cash,
        Comment,
        CheckIn,
        CheckOut,
        THU,
        THU_Create,
        THU_Load,
        THU_Unload,
        THU_Close,
        StayOnDock,
        InfoColis,
        Putaway,
        Metrage, // LANTATRA_909
        Retarde,
        Authentification,
        Intervenant,
        SyntheseColis_Correspondance,
        Message,
        TPA,
        Messagerie,
    }
}
