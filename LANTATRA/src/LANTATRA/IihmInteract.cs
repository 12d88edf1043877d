using Milerix.MVC;

namespace LANTATRA
{
    /// <summary>
    /// Interface d'interaction avec l'utilisateur
    /// </summary>
    public interface IihmInteract
    {
        MESSAGE_RETURN QuestionInst(string title, string message);
    }

}
