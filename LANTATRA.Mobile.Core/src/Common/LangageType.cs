namespace LANTATRA.Mobile.Core.Common
{
    public enum LangageType
    {
        EN, //Anglais
        FR, //Français
        PL, //Polonais
        DE, //Allemand
        ES, //Espagnol
        UK, //Ukrainien UKS     // LANTATRA-660
        HR, //Croate CRT       // LANTATRA-652

        LT, //Lithuanien LTH   // LANTATRA-696
        PT, //Portugais PTG   // LANTATRA-697
        NL, //Neerlandais NDL  // Descriptifs pour #961
        RO, //Roumain RMN      // Descriptifs pour #961
        Czech,
        Slovak,
        Arabic,
        Greek,
        Italian,
    }
}
