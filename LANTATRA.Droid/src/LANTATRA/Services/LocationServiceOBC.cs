/*
 * Sends each fused location position to a tracking provider, with InfoSup as its comment, the
 * device id from the IoC container, and the position time converted by GPSHelpers.ParseEpoch.
 */
using System;
using System.Threading.Tasks;
using LANTATRA.DorveTec.Tracking;
using LANTATRA.Logger;
using LANTATRA.Repository.Assistants;
using MvvmCross;
using Milerix.Location;
using Milerix.Location.Utils;

namespace LANTATRA.Services
{
    public class LocationServiceOBC : AbstractFusedLocationService
    {
        protected async override Task TrackingProviderSend(IRTPosition location)
        {
            try
            {
                string comment = InfoSup;
                // A new provider is built for every position from the CHATURLBASE and APIKEY
                // parameters, which are empty when unset, and disposed after the send; any failure
                // is logged and not rethrown.
                using (var tracker = TrackingProviderOBC.GetTrackingProvider(AssistantParameters.GetString("CHATURLBASE", ""), AssistantParameters.GetString("APIKEY", ""), Mvx.IoCProvider.Resolve<Mobile.Core.Interface.IDeviceIdHelper>().DeviceID))
                {
                    await tracker.SendPosition(comment, location.Longitude, location.Latitude, location.Speed, GPSHelpers.ParseEpoch(location.Time));
                }
            }
            catch (Exception e)
            {
                LogHelper.Error("ERR", e);
            }
        }
    }
}
