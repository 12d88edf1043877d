/*
 * Picks the drawable for the Association and Event switches and bars. Each method passes its
 * selector and its pair of drawables to ActiveOrNot.
 */
namespace LANTATRA.Mobile.Droid.DependencyService
{
	/// <summary>
	/// Fonds des interrupteurs et des bandeaux Association / Evénement : actif (true) ou inactif.
	/// </summary>
	public partial class DrawableHelper
	{
		private int SwitchAssocBackgroud(object selector) => ActiveOrNot(selector, Resource.Drawable.switchassoc_actif, Resource.Drawable.switchassoc_inactif);

		private int LinearAssoc(object selector) => ActiveOrNot(selector, Resource.Drawable.linearassoc_actif, Resource.Drawable.linearassoc_inactif);

		private int SwitchEventBackgroud(object selector) => ActiveOrNot(selector, Resource.Drawable.switchevent_actif, Resource.Drawable.switchevent_inactif);

		private int LinearEvent(object selector) => ActiveOrNot(selector, Resource.Drawable.linearevent_actif, Resource.Drawable.linearevent_inactif);

		/// <summary>
		/// Only a boxed true selects the active drawable; false, null or any non-bool value gives
		/// the inactive one.
		/// </summary>
		private static int ActiveOrNot(object selector, int active, int inactive) => selector is bool isActive && isActive ? active : inactive;
	}
}
