/*
 * Drive a synchronisation dialog through events: the view subscribes to RequestSync, RequestPatch,
 * RequestClose and RequestAnimation, and the sync code reports back through SyncStarted,
 * SyncProgress and SyncFinished. Prepare stores the action to run afterwards, Ready asks for the
 * first sync, and SyncStarted sends animation 1 and hides both buttons. SyncFinished then shows an
 * error with a retry button, requests one more sync when Restart is set, or raises the patch
 * request, runs the stored action and closes. The NoContinue variant keeps the back button hidden
 * after a failure, so retrying is the only way out.
 */
using System;

using MvvmCross.ViewModels;
using MvvmCross.Commands;
using MvvmCross.UI;
using System.Threading;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class HarmonieSyncNoContinueDialogViewModel : HarmonieSyncDialogViewModel
    {
        public override void SyncFinished(bool ok, string code, string msg)
        {
            if (!ok)
            {
                StopAnimation();

                TxtViewExtented = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("HRT_SYNC_ERROR", "Erreur de synchronisation");

                this.TextViewMsgVisibility = MvxVisibility.Visible;
                this.TextViewMsg = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("HRT_SYNC_ERRORMSG", "Erreur de synchronisation, vérifiez la connection réseau.");
                this.BtnSyncVisibility = MvxVisibility.Visible;
            }
            else
            {
                if (this.Restart)
                {
                    // Cleared before restarting, so setting the flag gives exactly one extra pass
                    // unless something sets it again.
                    this.Restart = false;

                    // Blocks the calling thread for 1.5 seconds before the next sync request.
                    Thread.Sleep(1500);
                    this.StartSynchro();
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.Patch))
                        this.DoPatch(this.Patch);

                    System.Threading.Thread.Sleep(250);

                    this.PostSyncAction?.Invoke();

                    this.CloseMe();
                }
            }
        }
    }

    public class HarmonieSyncDialogViewModel : MvxViewModel<Action>, IHarmonieSyncDialogViewModel
    {
        MvxCommand _btnBackClicked;

        public MvxCommand BtnBackClicked => _btnBackClicked ?? (_btnBackClicked = new MvxCommand(OnBtnBackClicked));

        /// <summary>
        /// Back runs the stored action and closes, like a successful finish but without the patch
        /// request.
        /// </summary>
        private void OnBtnBackClicked()
        {
            this.OnContinuePressed();
        }

        MvxCommand _btnSyncClicked;

        public MvxCommand BtnSyncClicked => _btnSyncClicked ?? (_btnSyncClicked = new MvxCommand(OnBtnSyncClicked));

        private void OnBtnSyncClicked()
        {
            this.StartSynchro();
        }

        /// <summary>
        /// Events are raised with ?.Invoke, so with no subscriber each request does nothing.
        /// </summary>
        public event EventHandler RequestSync;

        public event EventHandler RequestPatch;

        public event EventHandler RequestClose;

        /// <summary>
        /// SyncStarted sends 1 and StopAnimation sends 0.
        /// </summary>
        public event EventHandler<int> RequestAnimation;

        #region Champs text

        public string TxtViewExtented
        {
            get => _txtViewExtented;
            set => SetProperty(ref _txtViewExtented, value);
        }

        public string TextViewMsg
        {
            get => _textViewMsg;
            set => SetProperty(ref _textViewMsg, value);
        }

        public MvxVisibility TextViewMsgVisibility
        {
            get => _textViewMsgVisibility;
            set => SetProperty(ref _textViewMsgVisibility, value);
        }

        public MvxVisibility BtnSyncVisibility
        {
            get => _btnSyncVisibility;
            set => SetProperty(ref _btnSyncVisibility, value);
        }

        public MvxVisibility BtnBackVisibility
        {
            get => _btnBack;
            set => SetProperty(ref _btnBack, value);
        }

        #endregion Champs text

        /// <summary>
        /// When true at a successful finish, the dialog waits 1.5 seconds, clears the flag and
        /// requests another sync instead of closing.
        /// </summary>
        public bool Restart { get; set; }
        /// <summary>
        /// A non-empty value makes a successful finish raise RequestPatch before the post-sync
        /// action; the event itself carries EventArgs.Empty.
        /// </summary>
        public string Patch { get; set; }

        public string ContinueText
        {
            get => LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("MSG_CONTINUETEXT", "Continue");
        }

        public string SyncAgainText
        {
            get => LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("MSG_SYNCAGAINTEXT", "Again");
        }

        public Action PostSyncAction { get; set; }

        /// <summary>
        /// Stores the navigation parameter; it runs after a successful sync without restart, or
        /// when Back is pressed, and may be null.
        /// </summary>
        public override void Prepare(Action parameter)
        {
            this.PostSyncAction = parameter;
        }

        #region Evenements

        public void StartSynchro()
        {
            RequestSync?.Invoke(this, EventArgs.Empty);
        }

        public void DoPatch(string patch)
        {
            RequestPatch?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// BtnSyncVisibility and BtnBackVisibility stay Hidden until a failed finish shows them
        /// again.
        /// </summary>
        public void SyncStarted()
        {
            this.RequestAnimation?.Invoke(this, 1);
            this.TxtViewExtented = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("HRT_SYNC", "Synchronisation en cours");
            this.BtnSyncVisibility = MvxVisibility.Hidden;
            this.BtnBackVisibility = MvxVisibility.Hidden;
            this.TextViewMsgVisibility = MvxVisibility.Visible;
        }

        public void SyncProgress(string msg)
        {
            this.TextViewMsg = msg;
        }

        public virtual void SyncFinished(bool ok, string code, string msg)
        {
            if (!ok)
            {
                this.StopAnimation();

                this.TxtViewExtented = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("HRT_SYNC_ERROR", "Erreur de synchronisation");

                this.TextViewMsgVisibility = MvxVisibility.Visible;
                this.TextViewMsg = LANTATRA.Mobile.Core.Common.TraductionHelper.TranslateOrDefault("HRT_SYNC_ERRORMSG", "Erreur de synchronisation, vérifiez la connection réseau.");
                this.BtnSyncVisibility = MvxVisibility.Visible;
                this.BtnBackVisibility = MvxVisibility.Visible;
            }
            else
            {
                if (this.Restart)
                {
                    this.Restart = false;

                    Thread.Sleep(1500);
                    this.StartSynchro();
                }
                else
                {
                    if (!string.IsNullOrEmpty(this.Patch))
                        this.DoPatch(this.Patch);

                    // Sleeps 250 ms on the calling thread before running the action and closing.
                    System.Threading.Thread.Sleep(250);

                    this.PostSyncAction?.Invoke();

                    this.CloseMe();
                }
            }

        }

        public void StopAnimation()
        {
            this.RequestAnimation?.Invoke(this, 0);
        }

        public void CloseMe()
        {
            this.RequestClose?.Invoke(this, EventArgs.Empty);
        }

        public void OnContinuePressed()
        {
            this.PostSyncAction?.Invoke();
            this.RequestClose?.Invoke(this, EventArgs.Empty);
        }

        public void Ready()
        {
            this.StartSynchro();
        }

        #endregion Evenements


        /// <summary>
        /// A new Guid per instance; IdViewModel exposes its string form.
        /// </summary>
        public readonly Guid idViewModel = Guid.NewGuid();

        public string IdViewModel => this.idViewModel.ToString();

        #region private ChampsText

        string _txtViewExtented;
        string _textViewMsg;
        /// <summary>
        /// Initial state: message collapsed and both buttons hidden until a sync finishes with an
        /// error.
        /// </summary>
        MvxVisibility _textViewMsgVisibility = MvxVisibility.Collapsed;
        MvxVisibility _btnSyncVisibility = MvxVisibility.Hidden;
        MvxVisibility _btnBack = MvxVisibility.Hidden;

        #endregion private ChampsText
    }
}
