using System;

namespace LANTATRA.Legacy
{
    public enum TYPE_IDENTIFICATION_SITE // Enum des types d'identification des sites
    {
        DCG = 0, // Directory Code General
        DCW = 1, // Directory Code WISE
        DCD = 2, // Directory Code DATALOGISTIC
        DCM = 3, // Directory Code MAGASIN
        DCP = 4 // Directory Code POINT DE LIVRAISON DATALOGISTIC
    }
}
