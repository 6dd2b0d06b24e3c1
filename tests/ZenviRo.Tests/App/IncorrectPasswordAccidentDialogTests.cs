using System.Linq;
using Android.Support.V7.App;
using Android.Widget;
using Xunit;
using ZenviRo.Droid;
using ZenviRo.Droid.UI.Dialogs;

namespace ZenviRo.Tests.App
{
    [Collection("device")]
    public class IncorrectPasswordAccidentDialogTests
    {
        [Fact]
        public void OnlyTheShownCodeClosesTheDialog()
        {
            var activity = new AppCompatActivity();
            var dialog = new IncorrectPasswordAccidentDialog();
            dialog.Show(activity.SupportFragmentManager, "IncorrectDialog");

            Assert.True(dialog.Dialog.IsShowing);
            Assert.False(dialog.Dialog.Cancelable);
            string code = dialog.View.FindViewById<TextView>(Resource.Id.txt_pin_number).Text;
            // The dialog shows a four-digit code.
            Assert.Matches("^[0-9]{4}$", code);
            var pin = dialog.View.FindViewById<EditText>(Resource.Id.edittext_pin);
            var enter = dialog.View.FindViewById<Button>(Resource.Id.button_enter_pin);

            // Picks a code that can never equal the shown one.
            pin.Text = code == "0000" ? "1111" : "0000";
            enter.PerformClick();
            Assert.Equal("The code does not match.", Toast.LastShown.Text);
            Assert.True(dialog.Dialog.IsShowing);

            // The field keeps four characters, so the extra "99" is cut off and the code is left.
            pin.Text = code + "99";
            Assert.Equal(code, pin.Text);
            enter.PerformClick();
            Assert.Equal("Code accepted.", Toast.LastShown.Text);
            Assert.False(dialog.IsAdded);
            // An accepted code dismisses the dialog and clears the field.
            Assert.DoesNotContain(dialog.Dialog, StandIn.Device.Dialogs);
            Assert.Equal("", pin.Text);
        }
    }
}
