/*
 * Implements IihmInteract's retry question with a UserDialogs confirm box, blocking the calling
 * thread until the user answers; confirming maps to OK and cancelling maps to NO.
 */
using Acr.UserDialogs;
using LANTATRA.Mobile.Core.Common;
using Milerix.MVC;

namespace LANTATRA.Mobile.Droid
{
    public class WSIhmInteract : IihmInteract
    {
        public MESSAGE_RETURN QuestionInst(string title, string message)
        {
            // The message passes through TraductionHelper with itself as the second argument, and
            // the text for the TRYAGAIN key is appended after a CRLF.
            message = TraductionHelper.TranslateOrDefault(message, message, null) + "\r\n" + TraductionHelper.TranslateOrDefault("TRYAGAIN", null, null);

            var t = UserDialogs.Instance.ConfirmAsync(message, title);
            t.Wait();
            var ret = t.Result;

            if (!ret)
            {
                return MESSAGE_RETURN.NO;
            }
            else
            {
                return MESSAGE_RETURN.OK;
            }
        }
    }
}
