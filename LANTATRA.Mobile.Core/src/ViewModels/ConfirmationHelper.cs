/*
 * Gives scan feedback and yes/no prompts through one shared instance. The constructor opens the
 * error and success sounds once, and later plays reuse them. Each confirm dialog shows the dock
 * service's last response message, so it should be called right after the service call whose
 * message it should show.
 */
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common.Interface;
using LANTATRA.WSCalls.Dock;
using MvvmCross;
using Plugin.Vibrate;
using System;
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class ConfirmationHelper
    {
        #region Singleton

        private ConfirmationHelper()
        {
            playerKO = Mvx.IoCProvider.Resolve<IMyAudioPlayer>();
            playerOK = Mvx.IoCProvider.Resolve<IMyAudioPlayer>();

            playerKO.Open("scanError.wav");
            playerOK.Open("scanOK.wav");
        }

        ~ConfirmationHelper()
        {
            playerKO?.Dispose();
            playerOK?.Dispose();
        }

        /// <summary>
        /// Instance du ConfirmationHelper proposée par l'implémentation du pattern Singleton.
        /// </summary>
        public static ConfirmationHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConfirmationHelper();
                }
                return _instance;
            }
        }

        #endregion

        #region Champs privés

        private IMyAudioPlayer playerKO;

        private IMyAudioPlayer playerOK;

        /// <summary>
        /// Set on the first read of Instance, which runs the constructor, so the MvvmCross
        /// container must already resolve IMyAudioPlayer by then.
        /// </summary>
        private static ConfirmationHelper _instance;

        #endregion 

        public async Task<bool> ConfirmDefaultYes()
        {
            ConfirmConfigExt C = new ConfirmConfigExt();
            C.SetPositiveAsDefault().UseYesNo().SetMessage(LANTATRA.WSCalls.Dock.WSContextDock.Instance.LastResponseMessage);
            // Returns true when the user picks Yes and false for No; Yes is the default choice.
            return await UserDialogs.Instance.ConfirmAsync(C);
        }

        public async Task<bool> ConfirmDefaultYesForget()
        {
            ConfirmConfigExt C = new ConfirmConfigExt();
            C.SetPositiveAsDefault().UseYesNo().SetMessage(LANTATRA.WSCalls.Dock.WSContextDock.Instance.LastResponseMessage);
            return await UserDialogs.Instance.ConfirmAsync(C);
        }

        /// <summary>
        /// Jouer le son 'scanError.wav'.
        /// </summary>
        public void PlayKO()
        {
            playerKO.Volume = double.MaxValue;
            playerKO.Play();
            // Gives three 0.3 s vibrations with 300 ms sleeps between them on the calling thread,
            // so the call blocks for about 0.6 s.
            var v = CrossVibrate.Current;
            v.Vibration(TimeSpan.FromSeconds(0.3));
            System.Threading.Thread.Sleep(300);
            v.Vibration(TimeSpan.FromSeconds(0.3));
            System.Threading.Thread.Sleep(300);
            v.Vibration(TimeSpan.FromSeconds(0.3));
        }

        /// <summary>
        /// Jouer le son 'scanOK.wav'.
        /// </summary>
        public void PlayOK()
        {
            // Plays at the player's current volume; unlike PlayKO, it neither sets the volume nor
            // vibrates.
            playerOK.Play();
        }
    }
}
