using System;

namespace LANTATRA.Legacy
{
    public enum TYPE_IDENTIFICATION_SITE // Enum des types d'identification des sites
    {
        DCG = 0, // Directory Code General
        DCW = 1, // Directory Code WISE
        DCD = 2, // Directory Code DATALOGISTIC
        DCM = 3, // Directory Code MAGASIN
        DCP = 4, // Directory Code POINT DE LIVRAISON DATALOGISTIC
        // Manière dont le site a été identifié à l'arrivée (envoyé en texte avec le constat)
        MANUAL = 5,
        TRIPPOINT = 6,
        PARCEL = 7,
        OPERATION = 8,
        DEPOT = 9
    }
}
