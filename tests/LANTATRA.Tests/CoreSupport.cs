/*
 * Gives the core view models a plain device in place of the Android app: one object implements the
 * app type, capabilities, dialog helper, audio player, drawables, location, view presenter and
 * user dialogs. Start registers that one instance under each of these in the MvvmCross IoC
 * container and as UserDialogs.Instance, so every view model built afterwards shares its state.
 * Tests steer it through public fields: Fix is what location calls return, Answers feeds
 * confirmations one at a time, and Shown and Messages record what the view models presented and
 * said.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common.Interface;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using Milerix.Interface;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace LANTATRA.Tests
{
    /// <summary>
    /// What the Android app gives the core view models, as a plain device: an OBC app with a scanner, a GPS
    /// fix the test sets, silent sounds, no drawables, slow calls run inline, views that only record the
    /// view models shown, and dialogs the driver answers from a queue.
    /// </summary>
    class CoreDevice : IAppLANTATRAType, IDeviceCapabilities, IDialogHelper, IMyAudioPlayer, IDrawableHelper,
        ILocationService, IMvxViewPresenter, IUserDialogs
    {
        /// <summary>
        /// Both GetCurrentLocation overloads return this tuple, with Time as the last known good
        /// time, so a test makes a fix stale by setting Time in the past.
        /// </summary>
        public (double Latitude, double Longitude, DateTime Time) Fix = (0, 0, DateTime.Now);
        public readonly List<IMvxViewModel> Shown = new List<IMvxViewModel>();
        /// <summary>
        /// ConfirmAsync dequeues one answer per call; an empty queue makes Dequeue throw
        /// InvalidOperationException, so a test must queue exactly one answer for each confirmation
        /// it expects.
        /// </summary>
        public readonly Queue<bool> Answers = new Queue<bool>();
        /// <summary>
        /// Alerts and confirmations both append their message here, in the order they were raised.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public static CoreDevice Start()
        {
            var device = new CoreDevice();
            MvxCoreSetup.RegisterServices();
            // The same instance goes under every interface, so Fix, Shown, Answers and Messages
            // are one shared state whichever service a view model resolves.
            Mvx.IoCProvider.RegisterSingleton<IAppLANTATRAType>(device);
            Mvx.IoCProvider.RegisterSingleton<IDeviceCapabilities>(device);
            Mvx.IoCProvider.RegisterSingleton<IDialogHelper>(device);
            Mvx.IoCProvider.RegisterSingleton<IMyAudioPlayer>(device);
            Mvx.IoCProvider.RegisterSingleton<IDrawableHelper>(device);
            Mvx.IoCProvider.RegisterSingleton<ILocationService>(device);
            Mvx.IoCProvider.RegisterSingleton<IMvxViewPresenter>(device);
            // Code that reaches dialogs through the static UserDialogs.Instance rather than the
            // container also gets this device.
            UserDialogs.Instance = device;
            return device;
        }

        public CATappType CATappType => CATappType.OBC;

        public bool HasCamera() => false;
        public bool HasCameraPermission() => false;
        public void AskCameraPermission() { }
        public bool HasBarcodeReader() => true;
        public bool IsMDMDevice() => false;

        /// <summary>
        /// The delegate runs inline and its own task is returned, so an exception reaches the
        /// awaiting caller and nothing is left running in the background.
        /// </summary>
        public Task ExecuteAsync(Func<Task> toExecute) => toExecute();
        public Task StartProgress() => Task.CompletedTask;
        public void EndProgress() { }

        public string Path => null;
        public double Duration => 0;
        public double Position => 0;
        public bool IsPlaying => false;
        public double Volume { get; set; }
        public bool Open(string path) => true;
        public void Play() { }
        public void Stop() { }
        public void Pause() { }
        public void Seek(double pos) { }
        public event EventHandler Completion;
        public void Dispose() { }

        public int GetDrawable(DrawableCategory category, object selector) => 0;

        public void GetCurrentLocation(out double latitude, out double longitude) => GetCurrentLocation(out latitude, out longitude, out _);
        public void GetCurrentLocation(out double latitude, out double longitude, out DateTime LastKnownGoodTime)
            => (latitude, longitude, LastKnownGoodTime) = Fix;
        public void StartRequestingLocationUpdates(bool forground) { }
        public bool IsStarted => true;
        public string InfoSup { get; set; }
        public void StopRequestionLocationUpdates() { }

        public Task<bool> Show(MvxViewModelRequest request)
        {
            // Only the view model instance the request carries is recorded; a request that is not
            // an MvxViewModelInstanceRequest fails the cast.
            Shown.Add(((MvxViewModelInstanceRequest)request).ViewModelInstance);
            return Task.FromResult(true);
        }
        public Task<bool> Close(IMvxViewModel viewModel) => Task.FromResult(true);

        /// <summary>
        /// The alert is only recorded and returns null instead of a disposable.
        /// </summary>
        public IDisposable Alert(string message, string title = null, string okText = null) { Messages.Add(message); return null; }
        /// <summary>
        /// The config overloads forward only the message; titles and button texts are dropped.
        /// </summary>
        public IDisposable Alert(AlertConfig config) => Alert(config.Message);
        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null) { Alert(message); return Task.CompletedTask; }
        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null) => AlertAsync(config.Message);
        /// <summary>
        /// Confirm, PromptAsync, Toast and Progress throw NotSupportedException, so a test whose
        /// view model reaches one of them fails there.
        /// </summary>
        public IDisposable Confirm(ConfirmConfig config) => throw new NotSupportedException();
        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            Messages.Add(message);
            return Task.FromResult(Answers.Dequeue());
        }
        public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null) => ConfirmAsync(config.Message);
        public Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancelToken = null) => throw new NotSupportedException();
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null) => throw new NotSupportedException();
        public IDisposable Toast(ToastConfig config) => throw new NotSupportedException();
        public IProgressDialog Progress(ProgressDialogConfig config) => throw new NotSupportedException();
    }
}
