// Stand-in for MvvmCross (not served here): what the navigation service hands to the presenter.
using System;
using System.Collections.Generic;

namespace MvvmCross.ViewModels
{
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; }

        /// <summary>The presentation bundle's data as given to Navigate (for example "NavigationCommand"="ClearStack"), or null.</summary>
        public IDictionary<string, string> PresentationValues { get; set; }
    }

    /// <summary>A request for a view model already created, prepared and initialized.</summary>
    public class MvxViewModelInstanceRequest : MvxViewModelRequest
    {
        public MvxViewModelInstanceRequest(IMvxViewModel viewModelInstance) : base(viewModelInstance.GetType())
        {
            ViewModelInstance = viewModelInstance;
        }

        public IMvxViewModel ViewModelInstance { get; }
    }
}
