using System.Collections.Generic;
using LANTATRA.Entity;
using LANTATRA.Repository.Assistants;

namespace LANTATRA.Legacy
{
    /// <summary>
    /// Analyse d'un code barre lu selon les règles de code barre synchronisées (AssistantCabConfig) :
    /// son type, ou l'attente des codes suivants quand la règle en compte plusieurs. DecodeIt rend la
    /// valeur du dernier code analysé complet (les codes d'une règle concaténée mis bout à bout).
    /// </summary>
    public static class BarcodeAnalyzer
    {
        private static EntityCABConfiguration _pending;
        private static readonly List<string> _parts = new List<string>();
        private static string _decoded;

        /// <param name="reset">oublie les codes déjà lus d'une règle en attente</param>
        public static EntityCABConfiguration.CAB_TYPE AnalyzeIt(string barcode, bool reset)
        {
            if (reset)
                _pending = null;

            EntityCABConfiguration config = _pending;
            if (config == null)
            {
                _parts.Clear();
                config = AssistantCabConfig.Instance.TestBarcode(barcode);
                if (config == null)
                {
                    _decoded = barcode;
                    return EntityCABConfiguration.CAB_TYPE.NOT_FOUND;
                }
            }
            // Chaque code suivant doit avoir la longueur que la structure de la règle donne à son rang
            else if (barcode.Length != config.NextCabLength(_parts.Count + 1))
            {
                _pending = null;
                return EntityCABConfiguration.CAB_TYPE.NEED_MORE_ERROR;
            }

            _parts.Add(barcode);
            if (_parts.Count < config.CCO_NB_BARCODES)
            {
                _pending = config;
                return EntityCABConfiguration.CAB_TYPE.NEED_MORE;
            }

            _pending = null;
            _decoded = config.CCO_IS_CONCATENATED != 0 ? string.Concat(_parts) : _parts[0];
            if (config.CCO_IS_CONCATENATED != 0 && config.CCO_CONCATENATED_LENGTH > 0 && _decoded.Length != config.CCO_CONCATENATED_LENGTH)
                return EntityCABConfiguration.CAB_TYPE.NEED_MORE_ERROR;
            return config.CABTYPE;
        }

        public static string DecodeIt() => _decoded;
    }
}
