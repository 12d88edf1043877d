using System;

namespace LANTATRA.Mobile.Core.Common.Interface
{
    public interface IMyAudioPlayer : IDisposable
    {
        /// <summary>
        /// Chemin du fichier
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Durée du fichier
        /// </summary>
        double Duration { get; }

        /// <summary>
        /// Position de la lecture
        /// </summary>
        double Position { get; }

        /// <summary>
        /// En lecture ? :)
        /// </summary>
        bool IsPlaying { get; }

        /// <summary>
        /// Volume
        /// </summary>
        double Volume { get; set; }

        /// <summary>
        /// Retourne le fichier s'il est supporté, false sinon
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        bool Open(string path);

        /// <summary>
        /// Joue
        /// </summary>
        void Play();

        /// <summary>
        /// Stop et revenir à zero
        /// </summary>
        void Stop();

        /// <summary>
        /// Pause
        /// </summary>
        void Pause();

        /// <summary>
        /// Navigue dans le fichier
        /// </summary>
        /// <param name="pos"></param>
        void Seek(double pos);

        /// <summary>
        /// Event de fin du lecteur
        /// </summary>
        event EventHandler Completion;
    }
}
