/*
 * Text box whose KeyCommand, which can be set from outside, is executed with a null parameter when
 * the Done key is pressed; the soft keyboard is closed afterwards.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Views;
using Milerix.Droid.DependencyService;
using System.Windows.Input;

namespace Milerix.Droid.commoncontrol
{
    public class EditTextWithAction : EditText
    {
        public EditTextWithAction(Context c, Android.Util.IAttributeSet a) : base(c, a)
        {
            EditorAction += OnEditorAction;
   
        }

        public ICommand KeyCommand { get; set; }
        private void OnEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Only a Done action that actually ran KeyCommand is reported as handled.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                if (KeyCommand != null)
                {
                    KeyCommand.Execute(null);
                    e.Handled = true;
                }

                // Looks up the current activity to reach the input method manager, then closes the
                // keyboard attached to this view's window.
                Activity activity =Utils.GetActivityContext();
                InputMethodManager imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(((EditText)sender).WindowToken, 0);
            }
               
        }
    }
}
