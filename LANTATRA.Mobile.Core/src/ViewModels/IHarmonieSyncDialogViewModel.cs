/*
 * Sync dialog contract: callers report readiness, the start, progress messages and the final
 * result, and the dialog raises events that request an animation, closing, a patch or a sync.
 */
using System;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public interface IHarmonieSyncDialogViewModel
    {
        void Ready();
        void SyncStarted();
        void SyncProgress(string msg);
        void SyncFinished(bool ok, string code, string msg);

        string Patch { get; set; }
        bool Restart { get; set; }

        event EventHandler<int> RequestAnimation;
        event EventHandler RequestClose;
        event EventHandler RequestPatch;
        event EventHandler RequestSync;
    }
}
