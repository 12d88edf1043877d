/*
 * Sets the project's serial number from device-management enrollment. The RTMDM variant enrolls
 * the device with the project's enrollment server, or a built-in address when none is set. On
 * success it copies the enrollment identifier into Project.SerialNumber. The fake variant
 * completes at once and changes nothing.
 */
using System;
using System.Threading.Tasks;

namespace Milerix.Harmonie.Interfaces
{
    class SerialManager_Fake : ISerialManager
    {
        public Task ComputeAndSetSerialAsync()
        {
            return Task.FromResult(false);
        }
    }
    public class SerialManager_RTMDM : ISerialManager
    {
        public async Task ComputeAndSetSerialAsync()
        {
            string enrollmentUrl = SyncHelper.Instance.Project.EnrollmentServer;
            // A null or empty EnrollmentServer falls back to the fixed address on the next line.
            if (string.IsNullOrEmpty(enrollmentUrl))
                enrollmentUrl = "https://enterpriseenrollment.example/EnrollmentServer/CertificatClient.ashx";
            switch (await SyncHelper.Instance.MDMHelper.EnrollDevice(enrollmentUrl))
            {
                case EnrollResponse.Success_AlreadyEnrolled:
                case EnrollResponse.Success_EnrollmentDone:
                    Guid enrollID = await SyncHelper.Instance.MDMHelper.EnrollmentIdentifier();
                    // The serial is written only when it differs and the identifier is not
                    // Guid.Empty, so an empty identifier never replaces an existing serial.
                    if (SyncHelper.Instance.Project.SerialNumber != enrollID.ToString() && enrollID != Guid.Empty)
                        SyncHelper.Instance.Project.SerialNumber = enrollID.ToString();
                    break;
                // Each error response leaves SerialNumber unchanged and the method returns
                // normally.
                case EnrollResponse.Error_CertDemandGeneration:
                    break;
                case EnrollResponse.Error_CertEnrollmentServer:
                    break;
                case EnrollResponse.Error_CertInstallation:
                    break;
                case EnrollResponse.Error_General:
                    break;
                case EnrollResponse.Error_NotImplemented:
                    break;
                default:
                    break;
            }
        }
    }
}
