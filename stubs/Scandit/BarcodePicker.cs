// Stand-in for the Scandit barcode picker for Android (not served here). No licence key is valid on this device, so the
// picker never scans with the camera: starting, pausing or resuming it changes nothing and it never raises Scan.
using System;
using System.Collections.Generic;
using global::Android.Content;
using global::Android.Views;

namespace ScanditBarcodePicker.Android
{
    public static class ScanditLicense
    {
        public static string AppKey { get; set; }
    }

    public static class Recognition
    {
        public class Barcode
        {
            public const int SymbologyCode128 = 1;
            public const int SymbologyCode39 = 2;
            public const int SymbologyInterleaved2Of5 = 3;
            public const int SymbologyCodabar = 4;
            public const int SymbologyAztec = 5;
            public const int SymbologyDataMatrix = 6;
            public const int SymbologyPdf417 = 7;
            public const int SymbologyQr = 8;

            public string Data { get; }
        }
    }

    public class ScanSettings
    {
        readonly Dictionary<int, SymbologySettings> _symbologies = new Dictionary<int, SymbologySettings>();

        ScanSettings() { }

        public static ScanSettings Create() => new ScanSettings();

        public void SetSymbologyEnabled(int symbology, bool enabled) => GetSymbologySettings(symbology).Enabled = enabled;

        public SymbologySettings GetSymbologySettings(int symbology)
        {
            if (!_symbologies.TryGetValue(symbology, out SymbologySettings settings))
                _symbologies[symbology] = settings = new SymbologySettings();
            return settings;
        }
    }

    public class SymbologySettings
    {
        short[] _activeSymbolCounts = new short[0];

        public bool Enabled { get; set; }

        public short[] GetActiveSymbolCounts() => _activeSymbolCounts;

        public void SetActiveSymbolCounts(short[] counts) => _activeSymbolCounts = counts;
    }

    public class ScanSession
    {
        public IList<Recognition.Barcode> NewlyRecognizedCodes { get; } = new List<Recognition.Barcode>();
    }

    public class ScanEventArgs : EventArgs
    {
        public ScanSession P0 { get; }
    }

    public class ScanOverlay
    {
        public void SetVibrateEnabled(bool enabled) { }
    }

    public class BarcodePicker : View
    {
        public BarcodePicker(Context context, ScanSettings settings) : base(context) { }

        public ScanOverlay OverlayView { get; } = new ScanOverlay();

        // Without a valid licence no code is ever recognized: no handler is kept, none is called.
        public event EventHandler<ScanEventArgs> Scan { add { } remove { } }

        public void StartScanning() { }

        public void StopScanning() { }

        public void PauseScanning() { }

        public void ResumeScanning() { }
    }
}
