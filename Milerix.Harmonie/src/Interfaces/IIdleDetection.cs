/*
 * Contract to switch idle detection off or on and to restart its timer.
 */
namespace Milerix.Harmonie.Interfaces
{
    public interface IIdleDetection
    {
        void DisableIdleDetection();
        void EnableIdleDetection();
        void IdleTimerReset();
    }
}
