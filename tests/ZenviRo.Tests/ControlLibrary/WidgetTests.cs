using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Xunit;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Tests.ControlLibrary
{
    public class WidgetTests
    {
        [Fact]
        public void TriStateCheckBoxCyclesThroughItsThreeStates()
        {
            var box = new TriStateCheckBox(new Activity());
            var seen = new List<bool?>();
            // Every state change, whether by a click or by setting State, raises StateChange with
            // the new value.
            box.StateChange += (s, e) => seen.Add(e);

            box.PerformClick();
            box.PerformClick();
            box.PerformClick();
            box.State = 0;

            // Three clicks go true, false, null; setting State to 0 gives false and leaves the box
            // unchecked.
            Assert.Equal(new bool?[] { true, false, null, false }, seen);
            Assert.False(box.Checked);
        }

        [Fact]
        public void LikeMatchesIgnoringCaseAndNeverMatchesNull()
        {
            // Like is a case-insensitive "contains": an empty pattern matches anything and a null
            // string never matches.
            Assert.True("Bakkal Ahmet".Like("ahmet"));
            Assert.True("anything".Like(""));
            Assert.False(((string)null).Like("a"));
            Assert.False("Market".Like("bakkal"));
        }

        [Fact]
        public void CollapseOrExpandTogglesTheViewAndTurnsTheArrow()
        {
            var activity = new Activity();
            var panel = new LinearLayout(activity) { Visibility = ViewStates.Gone };
            var arrow = new ImageView(activity);

            // Gone becomes Visible with the arrow turned 180°; a second call reverses both.
            panel.CollapseOrExpandView(arrow);
            Assert.Equal(ViewStates.Visible, panel.Visibility);
            Assert.Equal(180, arrow.Rotation);

            panel.CollapseOrExpandView(arrow);
            Assert.Equal(ViewStates.Gone, panel.Visibility);
            Assert.Equal(0, arrow.Rotation);
        }
    }
}
