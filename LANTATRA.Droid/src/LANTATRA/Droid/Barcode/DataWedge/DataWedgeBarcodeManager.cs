/*
 * Receives scan broadcasts sent to the app's own scan action and passes the scanned text to
 * EventHandlerScan. RegisterReceiver must run before scans can arrive, and UnregisterReceiver when
 * they should stop. The IsRegisterReceiver flag lets callers avoid unregistering twice.
 */
using Android.Content;
using System;

namespace LANTATRA.Droid.Barcode.DataWedge
{
    public class DataWedgeBarcodeManager : BroadcastReceiver
    {
        private const string TAG = "DataWedgeBarcodeManager";

        Context _context;
        bool _isRegister;

        public EventHandler<string> EventHandlerScan { get; set; }

        public DataWedgeBarcodeManager(Context ctx)
        {
            _context = ctx;
        }

        public void RegisterReceiver()
        {
            var filter = new IntentFilter("fr.milerix.lantatra.scan");
            filter.AddCategory("android.intent.category.DEFAULT");
            _context.RegisterReceiver(this, filter);
            _isRegister = true;
        }

        public void UnregisterReceiver()
        {
            _context.UnregisterReceiver(this);
            _isRegister = false;
        }

        public bool IsRegisterReceiver { get { return _isRegister; } }

        public override void OnReceive(Context context, Intent intent)
        {
            // The barcode text is read from the DataWedge data-string extra. If the intent lacks
            // that extra, data is null and is still forwarded.
            string data = intent.GetStringExtra(DATA_STRING_TAG);
            // The sender given to the handler is the context stored at construction, not the
            // context argument of this call.
            EventHandlerScan(_context, data);
        }

        private static string DATA_STRING_TAG = "com.motorolasolutions.emdk.datawedge.data_string";
    }
}
