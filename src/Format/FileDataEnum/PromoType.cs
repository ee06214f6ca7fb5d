namespace EcrDataCtrl.Format.FileDataEnum
{
    // プロモーションタイプ
    public enum PromoType
    {
        /// <summary>
        /// Global is 0, so a zeroed record reads as a global promotion.
        /// </summary>
        Global = 0,     /* GLOBAL PROMOTION            */
        Individual = 1  /* INDIVIDUAL PROMOTION        */
    };
}
