/*
 * Implements IMDMHelper with three members that return tasks: an enrollment check, device
 * enrollment against a given URL, and an enrollment identifier.
 */
using Milerix.Harmonie.Interfaces;
using System;
using System.Threading.Tasks;

namespace Milerix.Harmonie
{
    class MDMHelper : IMDMHelper
    {
        public Task<bool> CheckEnrollment()
        {
            throw new NotImplementedException();
        }

        public Task<EnrollResponse> EnrollDevice(string enrollmentUrl)
        {
            throw new NotImplementedException();
        }

        public Task<Guid> EnrollmentIdentifier()
        {
            throw new NotImplementedException();
        }
    }
}
