/*
 * Resolves a platform drawable id from a category and a selector object specific to that category.
 */
using LANTATRA.Mobile.Core.Enums;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IDrawableHelper
    {
        int GetDrawable(DrawableCategory category, object selector);
    }
}
