/*
 * StartProgress and EndProgress bracket slow work by hand; ExecuteAsync takes the work as a
 * delegate instead.
 */
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IDialogHelper
    {
        /// <summary>
        /// Appel lent
        /// </summary>
        Task ExecuteAsync(System.Func<Task> toExecute);

        Task StartProgress();
        void EndProgress();
    }
}
