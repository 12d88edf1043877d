// Stand-in for MvvmCross (not served here): navigation between view models. A view model is built through
// the IoC container (constructor injection), prepared with its parameter, initialized, then handed to the
// registered IMvxViewPresenter with the presentation bundle's values. With no presenter registered,
// navigation still builds and initializes the view model.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation
{
    public interface IMvxNavigationService
    {
        Task<bool> Navigate<TViewModel>(IMvxBundle bundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel;
        Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle bundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>;
        /// <summary>Completes when the view model closes: with its result, or with default if closed without one.</summary>
        Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle bundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter, TResult>;
        Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);
        Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default);
    }

    public class MvxNavigationService : IMvxNavigationService
    {
        // View models being prepared and initialized; one closed meanwhile is never shown.
        readonly HashSet<IMvxViewModel> _starting = new HashSet<IMvxViewModel>();

        static IMvxViewPresenter Presenter =>
            Mvx.IoCProvider.CanResolve<IMvxViewPresenter>() ? Mvx.IoCProvider.Resolve<IMvxViewPresenter>() : null;

        static TViewModel Create<TViewModel>() => (TViewModel)Mvx.IoCProvider.IoCConstruct(typeof(TViewModel));

        public Task<bool> Navigate<TViewModel>(IMvxBundle bundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel
            => Show(Create<TViewModel>(), null, bundle);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle bundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>
        {
            TViewModel viewModel = Create<TViewModel>();
            return Show(viewModel, () => viewModel.Prepare(param), bundle);
        }

        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle bundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            TViewModel viewModel = Create<TViewModel>();
            var closing = new TaskCompletionSource<TResult>();
            viewModel.CloseCompletionSource = closing;
            using (cancellationToken.Register(() => closing.TrySetCanceled()))
            {
                await Show(viewModel, () => viewModel.Prepare(param), bundle);
                // The caller now waits for the user to close that screen: on a UI thread counting the async operations
                // still at work (the device's), this wait is none of them.
                SynchronizationContext context = SynchronizationContext.Current;
                context?.OperationCompleted();
                try { return await closing.Task; }
                finally { context?.OperationStarted(); }
            }
        }

        async Task<bool> Show(IMvxViewModel viewModel, Action prepare, IMvxBundle bundle)
        {
            bool closed;
            lock (_starting) _starting.Add(viewModel);
            try
            {
                prepare?.Invoke();
                await viewModel.Initialize();
            }
            finally
            {
                lock (_starting) closed = !_starting.Remove(viewModel);
            }
            if (closed)
                return false;
            IMvxViewPresenter presenter = Presenter;
            return presenter == null
                || await presenter.Show(new MvxViewModelInstanceRequest(viewModel) { PresentationValues = bundle?.Data });
        }

        async Task<bool> CloseView(IMvxViewModel viewModel)
        {
            bool starting;
            lock (_starting) starting = _starting.Remove(viewModel);
            IMvxViewPresenter presenter = Presenter;
            return starting || presenter == null || await presenter.Close(viewModel);
        }

        public async Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            if (!await CloseView(viewModel))
                return false;
            (viewModel as MvxViewModel)?.CompleteWithDefault();
            return true;
        }

        public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default)
        {
            // Taken before the view closes, so that its destruction does not answer the caller with default.
            TaskCompletionSource<TResult> closing = viewModel.CloseCompletionSource;
            viewModel.CloseCompletionSource = null;
            if (!await CloseView((IMvxViewModel)viewModel))
            {
                viewModel.CloseCompletionSource = closing;
                return false;
            }
            closing?.TrySetResult(result);
            return true;
        }
    }
}
