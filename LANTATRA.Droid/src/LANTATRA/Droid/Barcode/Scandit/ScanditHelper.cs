/*
 * Builds a Scandit barcode picker inside a given layout. Before that, it marks the default
 * project's USESCANDIT parameter as true and sets the licence key from the stored parameters. When
 * scanArea is null nothing is changed and picker is returned as null. The picker's settings enable
 * eight symbologies and widen the accepted lengths of Code 128 and Code 39.
 */
using Android.Content;
using Android.Widget;
using LANTATRA.Repository.Assistants;
using Milerix.Harmonie;
using ScanditBarcodePicker.Android;
using System.Collections.Generic;
using System.Linq;

namespace LANTATRA.Droid.Barcode.Scandit
{
    public static class ScanditHelper
    {
        public static void SetScanditLicence(Context ctx, FrameLayout scanArea, out BarcodePicker picker)
        {
            // The out parameter must be assigned on every path, so it is set to null first and
            // replaced only when a picker is built.
            picker = null;
            if (scanArea != null)
            {
                // Updates the entry if it exists and adds it otherwise, because Add would throw on
                // a duplicate key.
                if (SyncHelper.Instance.Conf.GetDefaultProject().AppParams.Keys.Contains("USESCANDIT"))
                {
                    SyncHelper.Instance.Conf.GetDefaultProject().AppParams["USESCANDIT"] = bool.TrueString;
                }
                else
                {
                    SyncHelper.Instance.Conf.GetDefaultProject().AppParams.Add("USESCANDIT", bool.TrueString);
                }

                string licenceKey = string.Empty;

                // Falls back to the literal "InvalidLic" when the parameter is missing.
                licenceKey = AssistantParameters.GetString("LIC_SCANDIT_OBC", "InvalidLic");

                ScanditLicense.AppKey = licenceKey;
                ScanSettings settings = ScanSettings.Create();
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyCode128, true);
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyCode39, true);
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyInterleaved2Of5, true);
                // Takes the lengths Code 128 already accepts and appends 21 through 39. The loop
                // stops before 40, so 19 values are added.
                List<short> length = settings.GetSymbologySettings(Recognition.Barcode.SymbologyCode128).GetActiveSymbolCounts().ToList();

                for (short i = 21; i < 40; i++)
                    length.Add(i);

                settings.GetSymbologySettings(Recognition.Barcode.SymbologyCode128).SetActiveSymbolCounts(length.ToArray());

                // Applies the same widening to Code 39: its current lengths plus 21 through 39.
                length = settings.GetSymbologySettings(Recognition.Barcode.SymbologyCode39).GetActiveSymbolCounts().ToList();
                for (short i = 21; i < 40; i++)
                    length.Add(i);
                settings.GetSymbologySettings(Recognition.Barcode.SymbologyCode39).SetActiveSymbolCounts(length.ToArray());

                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyCodabar, true);
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyAztec, true);
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyDataMatrix, true);
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyPdf417, true);
                settings.SetSymbologyEnabled(Recognition.Barcode.SymbologyQr, true);

                // Vibration on scan is turned off, and the picker is added as a child of scanArea,
                // so it is shown in the caller's layout.
                picker = new BarcodePicker(ctx, settings);
                picker.OverlayView.SetVibrateEnabled(false);
                scanArea.AddView(picker);
            }
        }
    }
}
