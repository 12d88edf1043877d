/*
 * Spinner menu for the toolbar: the holder keeps the item list, each item keeps a reference to its
 * holder, and clicking an item publishes a ToolbarSpinnerItemMessage through the MvvmCross
 * messenger for any subscriber to act on. Selectable items work as a single-choice group: a click
 * clears IsSelected on every item in the holder's list and sets it on the clicked one, which turns
 * that item green and the rest white. Non-selectable items only publish the message.
 */
using LANTATRA.Mobile.Core.ViewModels.Common;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;
using System.Drawing;
using LANTATRA.Mobile.Core.Common;

namespace LANTATRA.Mobile.Core.ViewModels.Common
{
    public abstract class ToolbarSpinnerHolder : MvxViewModel
    {
        public ObservableCollection<ToolbarSpinnerItemModel> ItemsSource { get; set; }

        public class ToolbarSpinnerItemMessage : MvxMessage
        {
            public ToolbarSpinnerItemModel Item { get; set; }

            public ToolbarSpinnerItemMessage(object sender, ToolbarSpinnerItemModel item) : base(sender)
            {
                this.Item = item;
            }
        }

        public class ToolbarSpinnerItemModel : MvxViewModel
        {
            private bool _isSelected;
            /// <summary>
            /// data becomes the displayed Element, and code is the value subscribers can match on,
            /// such as "SYNC" from ToolbarViewModel.
            /// </summary>
            public ToolbarSpinnerItemModel(ToolbarSpinnerHolder parent, string data, string code, int drawableId)
            {
                this.Element = data;
                this.Code = code;
                this.Parent = parent;
                this.DrawableId = drawableId;
            }

            public ToolbarSpinnerHolder Parent { get; set; }
            public string Element { get; set; }
            public string Code { get; set; }
            public int DrawableId { get; set; }

            public bool Selectable { get; set; } = false;

            public bool IsSelected
            {
                get
                {
                    return _isSelected;
                }
                set
                {
                    _isSelected = value;
                    // Only BackgroundColor is notified here; a change to IsSelected raises no
                    // notification of its own.
                    RaisePropertyChanged(() => BackgroundColor);
                }
            }

            public Color BackgroundColor {
                get
                {
                    if (!IsSelected)
                    {

                        return MvxCompatColor.ParseHexString(Colors.White);
                    }
                    else
                    {

                        return MvxCompatColor.ParseHexString(Colors.Green);
                    }

                }
            }

            public MvxCommand ClickCommand
            {
                get
                {
                    // Each read builds a new command that wraps OnClick.
                    return new MvxCommand(OnClick);
                }
            }

            private void OnClick()
            {
                if (Selectable)
                {
                    // Parent and its ItemsSource must be set before a selectable item is clicked.
                    foreach (ToolbarSpinnerItemModel groupItem in this.Parent.ItemsSource)
                    {
                        groupItem.IsSelected = false;
                    }
                    IsSelected = true;
                }

                MvvmCross.Mvx.IoCProvider.Resolve<IMvxMessenger>().Publish<ToolbarSpinnerHolder.ToolbarSpinnerItemMessage>(new ToolbarSpinnerHolder.ToolbarSpinnerItemMessage(this, this));
            }
        }
    }
}
