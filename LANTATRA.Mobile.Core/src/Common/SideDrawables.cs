/*
 * Plain holder for four drawable resource ids and four margins, one per side of a view, all zero
 * until set.
 */
namespace LANTATRA.Mobile.Core.Common
{
    public class SideDrawables
    {
        public int LeftResId { get; set; }
        public int TopResId { get; set; }
        public int RightResId { get; set; }
        public int BottomResId { get; set; }
        public float MarginLeft { get; set; }
        public float MarginTop { get; set; }
        public float MarginRight { get; set; }
        public float MarginBottom { get; set; }
    }
}
