/*
 * Exposes the default project's DeviceId from SyncHelper's configuration in two forms, prefixed
 * text or an int; for example "42" gives "DVC_42" or 42. A missing SyncHelper instance or empty id
 * yields an empty string or -1.
 */
using LANTATRA.Mobile.Core.Interface;
using Milerix.Harmonie;
using System;

namespace LANTATRA.Mobile.Droid.DependencyService
{
  class DeviceIdHelper : IDeviceIdHelper
  {
    public string DeviceIDStr
    {
      get
      {
        if (SyncHelper.Instance == null)
        {
          return string.Empty;
        }
        var deviceId = SyncHelper.Instance.Conf.GetDefaultProject().DeviceId;
        if (string.IsNullOrEmpty(deviceId))
        {
          return string.Empty;
        }
        return $"DVC_{deviceId}";
      }
    }

    public int DeviceID
    {
      get
      {
        if (SyncHelper.Instance == null)
        {
          return -1;
        }
        var deviceId = SyncHelper.Instance.Conf.GetDefaultProject().DeviceId;
        if (string.IsNullOrEmpty(deviceId))
        {
          return -1;
        }
        // Convert.ToInt32 throws if the stored id is not numeric text.
        return Convert.ToInt32(deviceId);
      }
    }
  }
}
