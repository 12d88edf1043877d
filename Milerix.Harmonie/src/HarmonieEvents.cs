/*
 * Turns synchronization, table and patch notices into log entries and events. The logger and each
 * event are null-checked, so nothing fails when neither is set. Handlers receive plain EventArgs
 * and must cast them to SyncEventArgs, TableEventArgs or PatchEventArgs.
 */
using System;

namespace Milerix.Harmonie
{
    public class SyncEventArgs : EventArgs
    {
        public SyncOperation Code { get; set; }
        public string Message { get; set; }
    }

    public class PatchEventArgs : EventArgs
    {
        /// <summary>Chemin du patch, relatif à la racine</summary>
        public string FilePath { get; set; }
    }

    public class TableEventArgs : EventArgs
    {
        public TableOperation Code { get; set; }
        public int Tidx { get; set; }
        public string TableName { get; set; }
    }

    /// <summary>
    /// Ce que la synchro annonce à l'écran : ses étapes (SyncEvent, de Start à Finish), un patch reçu (PatchEvent)
    /// et les opérations sur les tables (TableEvent)
    /// </summary>
    public class HarmonieEvents
    {
        public event EventHandler SyncEvent;
        public event EventHandler PatchEvent;
        public event EventHandler TableEvent;

        public void OnSyncOperations(SyncOperation code, string message = null)
        {
            LogManager.Logger?.InfoFormat("Sync {0} {1}", code, message);
            // The log gets the message as passed, while subscribers get the code's name when the
            // message is null.
            SyncEvent?.Invoke(this, new SyncEventArgs { Code = code, Message = message ?? code.ToString() });
        }

        public void OnTableOperations(TableOperation code, int tidx, string name)
        {
            LogManager.Logger?.DebugFormat("Table {0} {1} {2}", code, tidx, name);
            TableEvent?.Invoke(this, new TableEventArgs { Code = code, Tidx = tidx, TableName = name });
        }

        public void OnPatchOperation(PatchOperation code, string filePath)
        {
            LogManager.Logger?.InfoFormat("Patch {0} {1}", code, filePath);
            // The patch code is logged but not carried in the event arguments.
            PatchEvent?.Invoke(this, new PatchEventArgs { FilePath = filePath });
        }

        public void OnFunctionOperation(FunctionOperation code, string file)
        {
            // Function and file operations are only logged; they raise no event.
            LogManager.Logger?.DebugFormat("Function {0} {1}", code, file);
        }

        public void OnFileOperation(FileOperation code, int status, string file)
        {
            LogManager.Logger?.DebugFormat("File {0} {1} {2}", code, status, file);
        }
    }
}
