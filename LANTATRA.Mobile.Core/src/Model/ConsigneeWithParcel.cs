using System.Collections.Generic;
using System.Linq;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock.ralrovik;

namespace LANTATRA.Mobile.Core.Model
{
    /// <summary>
    /// Un destinataire (ou expéditeur) et ses colis et opérations, groupe d'une liste de colis
    /// </summary>
    public class ConsigneeWithParcel
    {
        private bool _showRemaining;

        public ConsigneeWithParcel() { }

        public ConsigneeWithParcel(string consigneeId, string consigneeName)
        {
            ConsigneeId = consigneeId;
            ConsigneeName = consigneeName;
        }

        public ConsigneeWithParcel(string consigneeId, string consigneeName, IEnumerable<IGenericParcel> parcels)
            : this(consigneeId, consigneeName)
        {
            Parcels.AddRange(parcels);
        }

        public ConsigneeWithParcel(ConsigneeWithParcel consignee, IEnumerable<IGenericParcel> parcels)
            : this(consignee.ConsigneeId, consignee.ConsigneeName, parcels) { }

        public ConsigneeWithParcel(ObjectRefNamed consignee) : this(consignee.id, consignee.name) { }

        public string ConsigneeId { get; set; }
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Plateforme d'arrivée des colis de quai du groupe
        /// </summary>
        public string Ville => Parcels.OfType<ParcelInfo>().Select(p => p.arrPlatformId).FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? string.Empty;

        public List<IGenericParcel> Parcels { get; } = new List<IGenericParcel>();

        /// <summary>
        /// Groupe déplié dans la liste
        /// </summary>
        public bool IsOpened { get; set; }

        public int Total => Parcels.Count;
        public int Done => Parcels.Count(p => p.Done);
        public int Todo => Total - Done;
        public bool IsDone => Todo == 0;

        public int NbOpByQtyTodo => Parcels.Count(p => p.IsOperation && !p.Done);
        public int NbOpByQtyDone => Parcels.Count(p => p.IsOperation && p.Done);

        /// <summary>
        /// "Todo" quand seuls les restes sont affichés, sinon "Done/Total"
        /// </summary>
        public string Compteur => _showRemaining ? $"{Todo}" : $"{Done}/{Total}";

        public void ShowRemaining(bool showRemaining)
        {
            _showRemaining = showRemaining;
        }
    }
}
