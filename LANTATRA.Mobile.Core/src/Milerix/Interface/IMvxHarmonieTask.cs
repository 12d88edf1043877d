/*
 * Declares a contract for sync-related work: mostly Task-returning calls for syncing, saving users
 * and setting parameters, plus a Wi-Fi check and a count of files waiting to send.
 */
using System.Threading.Tasks;

namespace Milerix.Interface
{
    public interface IMvxHarmonieTask
    {
        Task HarmonieStartBackgroundSync();
        void CopyToSnd(bool force);
        Task SaveUserGroup(string user, string groupe);
        Task SaveUser(string user);
        Task ResetLastSync();
        bool IsWifiOnAndConnected();
        Task SetSyncParam(string param, string value);
        /// <summary>
        /// Paired with EndPeriodicStuff to begin and end periodic work.
        /// </summary>
        void StartPeriodicStuff();
        void EndPeriodicStuff();
        Task RevealPrivate();
        int NbFileWaitingToSend();
    }
}
