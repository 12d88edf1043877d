/*
 * Wraps a site reference for a choice list, exposing its id and a site logo, and hands the
 * reference back through an explicit cast.
 */
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using LANTATRA.WSCalls.Dock.ralrovik;

namespace LANTATRA.Mobile.Core.ViewModels
{
    /// <summary>
    /// Site proposé au choix de l'utilisateur
    /// </summary>
    public class SiteItem
    {
        private readonly OrgUnitRef _site;

        public SiteItem(IDrawableHelper drawableHelper, OrgUnitRef site)
        {
            _site = site;
            ResourceLogo = drawableHelper.GetDrawable(DrawableCategory.Site, false);
        }

        public string id => _site.id;
        public int ResourceLogo { get; }

        /// <summary>
        /// Returns the reference given to the constructor.
        /// </summary>
        public static explicit operator OrgUnitRef(SiteItem item) => item._site;
    }
}
