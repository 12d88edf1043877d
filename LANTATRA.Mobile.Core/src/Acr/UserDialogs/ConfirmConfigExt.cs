namespace Acr.UserDialogs
{
    /// <summary>
    /// Confirmation dont le bouton positif peut avoir le focus à l'ouverture (lu par UserDialogsImplExt)
    /// </summary>
    public class ConfirmConfigExt : ConfirmConfig
    {
        public bool PositiveAsDefault { get; private set; }

        public ConfirmConfigExt SetPositiveAsDefault()
        {
            PositiveAsDefault = true;
            return this;
        }
    }
}
