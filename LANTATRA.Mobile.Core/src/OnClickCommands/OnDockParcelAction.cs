using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using LANTATRA.Logger;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock;
using LANTATRA.WSCalls.Dock.ralrovik;

namespace LANTATRA.Mobile.Core.OnClickCommands
{
    /// <summary>
    /// Chargement / déchargement d'un colis lu au quai, par le service de quai.
    /// Un refus joue le son KO et affiche le message du service ; une demande d'un autre
    /// code barre n'affiche rien (l'écran invite à le lire).
    /// </summary>
    public static class OnDockParcelAction
    {
        /// <param name="context">non utilisé : les écrans passent null</param>
        public static Task<OnDockParcelActionResult> LoadParcel(string barcode, long? key, bool manual, object context)
            => Run(() => WSContextDock.Instance.ParcelLoad(barcode, key, manual).parcelInfo);

        /// <param name="context">non utilisé : les écrans passent null</param>
        public static Task<OnDockParcelActionResult> UnLoadParcel(string barcode, long? key, bool manual, object context)
            => Run(() => WSContextDock.Instance.ParcelUnload(barcode, key, manual).parcelInfo);

        private static async Task<OnDockParcelActionResult> Run(Func<ParcelInfo[]> call)
        {
            var result = OnDockParcelActionResult.GetNew();
            var dock = WSContextDock.Instance;
            string error;
            try
            {
                var parcels = await Task.Run(call);
                if (dock.LastResponseOk)
                {
                    result.SetSuccess(true, parcels?.FirstOrDefault(p => p != null));
                    ConfirmationHelper.Instance.PlayOK();
                    return result;
                }
                if (dock.LastResponseNeedMoreCAB)
                {
                    result.SetNeedMoreCAB();
                    return result;
                }
                if (dock.LastResponseAlreadyScanned)
                    result.SetAlreadyScanned();
                error = dock.LastResponseMessage;
            }
            catch (WSAbortException ex)
            {
                LogHelper.Error("ERR", ex);
                error = ex.Message;
            }
            ConfirmationHelper.Instance.PlayKO();
            await UserDialogs.Instance.AlertAsync(error);
            return result;
        }
    }
}
