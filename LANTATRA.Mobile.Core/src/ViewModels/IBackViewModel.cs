/*
 * Implemented by view models that handle the back action asynchronously.
 */
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public interface IBackViewModel
    {
        Task<bool> OnBackAsync();
    }
}
