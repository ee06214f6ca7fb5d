/*
 * Maps a FIELD element holding one LEVEL value of type FV_PromotionTableLevel_lv to the layout
 * given by S_PromotionTableLevel.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_PromotionTableLevel : FIELD_BASE
    {
        [XmlElement(ElementName = "LEVEL", Type = typeof(FV_PromotionTableLevel_lv))]
        public FV_PromotionTableLevel_lv level;

        protected override Type StructType
        {
            get { return typeof(S_PromotionTableLevel); }
        }
    }
}
