namespace LANTATRA.Legacy
{
    /// <summary>
    /// Issue d'une opération envoyée depuis une liste de colis
    /// </summary>
    public enum PostResult
    {
        SUCCESS,
        FAILURE
    }
}
