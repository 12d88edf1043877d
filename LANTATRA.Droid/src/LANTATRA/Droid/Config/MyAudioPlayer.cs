/*
 * Plays sound assets through Android's MediaPlayer, one sound at a time. Open releases any current
 * player, loads the named asset, prepares it synchronously and applies the stored volume; the new
 * player becomes current only after all of that succeeds, so Play, Pause, Stop and Seek do nothing
 * until an Open has worked. The player's own completion is raised again as Completion, with this
 * object as sender. Times are given in seconds and converted to and from MediaPlayer's
 * milliseconds, e.g. Seek(1.5) goes to 1500.
 */
using System;
using Android.Media;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.Common.Interface;

namespace LANTATRA.Droid.Config
{
    /// <summary>
    /// Lecteur des sons de l'application (fichiers des Assets, ex. scanOK.wav) par le MediaPlayer d'Android.
    /// </summary>
    public class MyAudioPlayer : IMyAudioPlayer
    {
        private MediaPlayer _player;
        private double _volume = 1;

        public string Path { get; private set; }

        public double Duration => _player == null ? 0 : _player.Duration / 1000.0;

        public double Position => _player == null ? 0 : _player.CurrentPosition / 1000.0;

        public bool IsPlaying => _player != null && _player.IsPlaying;

        /// <summary>
        /// Volume entre 0 et 1 (borné).
        /// </summary>
        public double Volume
        {
            get => _volume;
            set
            {
                // Clamped, so 1.7 becomes 1 and -0.2 becomes 0; the value is kept even with no
                // player and is applied at the next Open.
                _volume = Math.Max(0, Math.Min(1, value));
                _player?.SetVolume((float)_volume, (float)_volume);
            }
        }

        public event EventHandler Completion;

        public bool Open(string path)
        {
            Dispose();
            try
            {
                var player = new MediaPlayer();
                var fd = Android.App.Application.Context.Assets.OpenFd(path);
                player.SetDataSource(fd.FileDescriptor, fd.StartOffset, fd.Length);
                fd.Close();
                player.Prepare();
                player.SetVolume((float)_volume, (float)_volume);
                player.Completion += (sender, e) => Completion?.Invoke(this, EventArgs.Empty);
                _player = player;
                Path = path;
                return true;
            }
            catch (Exception e)
            {
                // The earlier player was already released at the start, so a failed Open returns
                // false and leaves no sound loaded.
                LogHelper.Error("AUDIO", e, "Impossible d'ouvrir le son {0}", path);
                return false;
            }
        }

        public void Play() => _player?.Start();

        public void Stop()
        {
            _player?.Pause();
            _player?.SeekTo(0);
        }

        public void Pause() => _player?.Pause();

        public void Seek(double pos) => _player?.SeekTo((int)(pos * 1000));

        public void Dispose()
        {
            _player?.Release();
            _player = null;
            Path = null;
        }
    }
}
