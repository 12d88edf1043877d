using System;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Widget;
using LANTATRA.Mobile.Droid.Helpers;
using Xunit;

namespace LANTATRA.Tests
{
    /// <summary>The Android app's text helpers (search highlight, child text views) on the device stand-in</summary>
    public class TextHelperTests
    {
        [Fact]
        public async Task TheHighlightEndsWhenTheSearchIsFoundPastTheTextInItsNormalizedForm()
        {
            // "½" becomes "1⁄2" once normalized: the "2" searched lies past the end of the text itself.
            var view = new TextView(null);
            await Task.Run(() =>
            {
                TextHelper.Highlight("Lot 4½", Color.Gray, "2");
                TextHelper.Highlight(view, "Lot 4½", Color.Gray, "2");
            }).WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("Lot 4½", view.Text);
        }

        [Fact]
        public void TheTransparencySetterChangesTheTextColor()
        {
            var view = new TextView(null) { Id = 1 };
            view.SetChildTxtTransparence(1, 0x80);
            Assert.Equal(0x80, (view.CurrentTextColor >> 24) & 0xFF);
        }
    }
}
