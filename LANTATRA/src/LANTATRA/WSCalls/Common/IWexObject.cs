 
namespace LANTATRA.WSCalls.Common
{
    /// <summary>
    /// Représente un objet de la base corpo.
    /// chaque objet de la base est distingué par son id et un nom d'objet métier.
    /// </summary>
    public interface IWexObject
    {
        long? objectPk { get; }
        string objectType { get; }
    }
}
