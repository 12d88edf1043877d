using LANTATRA.Mobile.Core.Common;

namespace Acr.UserDialogs
{
    /// <summary>
    /// Textes par défaut des boutons des dialogues dans la langue courante
    /// </summary>
    public static class UserDialogsTranslator
    {
        public static void ChooseLocale()
        {
            AlertConfig.DefaultOkText = ConfirmConfig.DefaultOkText = TraductionHelper.TranslateOrDefault("BTN_OK", "OK");
            ConfirmConfig.DefaultCancelText = TraductionHelper.TranslateOrDefault("BTN_CANCEL", "CANCEL");
            ConfirmConfig.DefaultYes = TraductionHelper.TranslateOrDefault("YES", "YES");
            ConfirmConfig.DefaultNo = TraductionHelper.TranslateOrDefault("NO", "NO");
        }
    }
}
