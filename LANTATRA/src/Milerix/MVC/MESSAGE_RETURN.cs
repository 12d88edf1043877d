namespace Milerix.MVC
{
    /// <summary>
    /// Enumération des évaluations possibles de la décision prise par l'utilisateur
    /// dans une boîte de dialogue
    /// </summary>
    public enum MESSAGE_RETURN {
        /// <summary>
        /// boîte de dialogue avec un seul bouton "validation" présent
        /// </summary>
        OK = 0,
        /// <summary>
        /// boîte de dialogue avec les boutons Oui et Non présents, instancie dans StaticTexte la valeur Yes
        /// </summary>
        YES = 1,
        /// <summary>
        /// boîte de dialogue avec les boutons Oui et Non présents, instancie dans StaticTexte la valeur NO
        /// </summary>
        NO = 2
    }

}
