using LANTATRA.Repository;
using MvvmCross;
using System.IO;

namespace LANTATRA.WSCalls.DorveTec
{
    /// <summary>
    /// Sauvegarde du voyage NTruck, rangée comme celle de la mission OBC (Documents/OBC/OBCTrip.xml)
    /// </summary>
    public static class NTruckContext
    {
        private static string SerializePath()
        {
            string folder = Path.Combine(Mvx.IoCProvider.Resolve<IFileHelper>()?.DocumentsPath, "NTRUCK");
            return Path.Combine(folder, "NTRUCKTrip.xml");
        }

        /// <summary>
        /// Supprime la sauvegarde du voyage
        /// </summary>
        public static void DeleteSerialize()
        {
            if (File.Exists(SerializePath()))
            {
                File.Delete(SerializePath());
            }
        }
    }
}
