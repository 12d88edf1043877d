// Stands in for the Android SDK's Android.Media.MediaPlayer (a plain device, no speaker): Prepare reads the WAV data it is given
// for its duration; Start plays the sound to its end at once (Completion on the UI thread).
using System;
using System.IO;
using System.Text;
using Android.App;
using Android.OS;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        private Java.IO.FileDescriptor _source;
        private long _offset;
        private bool _prepared;

        public event EventHandler Completion;

        // Milliseconds.
        public int Duration { get; private set; }

        public int CurrentPosition { get; private set; }

        public bool IsPlaying { get; private set; }

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            _source = fd;
            _offset = offset;
        }

        // A RIFF/WAVE file: the duration is the size of its data chunk over the byte rate of its fmt chunk.
        public void Prepare()
        {
            using (var reader = new BinaryReader(File.OpenRead(_source?.Path ?? throw new InvalidOperationException("prepare called in state 1"))))
            {
                reader.BaseStream.Position = _offset;
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF" || reader.ReadInt32() < 0 || Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                    throw new IOException("Prepare failed.: status=0x1");
                int byteRate = 0;
                while (reader.BaseStream.Length - reader.BaseStream.Position >= 8)
                {
                    string chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int size = reader.ReadInt32();
                    if (chunk == "data" && byteRate > 0)
                    {
                        Duration = (int)(size * 1000L / byteRate);
                        _prepared = true;
                        return;
                    }
                    byte[] content = reader.ReadBytes(size);
                    if (chunk == "fmt " && size >= 12)
                        byteRate = BitConverter.ToInt32(content, 8);
                }
                throw new IOException("Prepare failed.: status=0x1");
            }
        }

        public void Start()
        {
            if (!_prepared)
                throw new InvalidOperationException("start called in state 1");
            if (IsPlaying)
                return;
            if (CurrentPosition >= Duration)
                CurrentPosition = 0;
            IsPlaying = true;
            UiThread.Post(() =>
            {
                if (!IsPlaying)
                    return;
                IsPlaying = false;
                CurrentPosition = Duration;
                Completion?.Invoke(this, EventArgs.Empty);
            });
        }

        public void Pause() => IsPlaying = false;

        public void SeekTo(int msec) => CurrentPosition = Math.Clamp(msec, 0, Duration);

        // No speaker: the volume changes nothing.
        public void SetVolume(float leftVolume, float rightVolume)
        {
        }

        public void Release()
        {
            IsPlaying = false;
            _prepared = false;
            _source = null;
        }
    }
}
