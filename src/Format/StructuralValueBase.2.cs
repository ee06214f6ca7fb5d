using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.CodeDom;


namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup datavalue DATA VALUE
    /// @{

    #region Abstract Structural Class

    /// <summary>
    /// The abstract class of the Template method pattern
    /// to handel a FIELD defined in TABLE in Structure.
    /// </summary>
    public abstract class V_C_ARRAY_B2<L> : StructuralValueBase, IArrayValueClass<Byte>, IArrayId<Byte>, IValueClass
        where L : ECR_TYPE_SIZE,new()
    {
        /// <summary>
        /// One-based index of this entry inside its fixed-length array.
        /// </summary>
        private Byte _id;

        protected int _ary_len;

        /// <summary>
        /// Attribute field of ID in array elements.
        /// </summary>
        /// <exception cref="OverflowException">
        /// It's out of the range from 1 to the array length.
        /// </exception>
        [XmlAttribute(AttributeName = "id")]
        public Byte id
        {
            get { return this._id; }
            // Accepts 1 through the array length. For SIZE_4 that is 1 to 4; 0 or 5 throws
            // OverflowException.
            set { if (value < 1 || this._ary_len < value) throw new OverflowException(); this._id = value; }
        }

        public V_C_ARRAY_B2()
        {
            // The array length is taken from the Size of the type parameter L, not from the parent
            // element.
            this._ary_len = (new L()).Size;
        }
    }
    #endregion

    #region Structural Class
    /// <summary>
    /// The abstract class of the Template method pattern
    /// to handle FIELD and value of TABLE in Structure.
    /// </summary>
    [XmlInclude(typeof(V_C_PS6))]
    [XmlInclude(typeof(V_C_PS4))]
    [XmlInclude(typeof(V_C_PS3))]
    [XmlInclude(typeof(V_C_P8))]
    [XmlInclude(typeof(V_C_P7))]
    [XmlInclude(typeof(V_C_P6))]
    [XmlInclude(typeof(V_C_P5))]
    [XmlInclude(typeof(V_C_P4))]
    [XmlInclude(typeof(V_C_P3))]
    [XmlInclude(typeof(V_C_P2))]
    [XmlInclude(typeof(V_C_P1))]
    [XmlInclude(typeof(V_C_X<SIZE_1>))]
    [XmlInclude(typeof(V_C_X<SIZE_2>))]
    [XmlInclude(typeof(V_C_X<SIZE_3>))]
    [XmlInclude(typeof(V_C_X<SIZE_4>))]
    [XmlInclude(typeof(V_C_X<SIZE_5>))]
    [XmlInclude(typeof(V_C_X<SIZE_6>))]
    [XmlInclude(typeof(V_C_X<SIZE_7>))]
    [XmlInclude(typeof(V_C_X<SIZE_8>))]
    [XmlInclude(typeof(V_C_X<SIZE_9>))]
    [XmlInclude(typeof(V_C_X<SIZE_10>))]
    [XmlInclude(typeof(V_C_X<SIZE_11>))]
    [XmlInclude(typeof(V_C_X<SIZE_12>))]
    [XmlInclude(typeof(V_C_X<SIZE_13>))]
    [XmlInclude(typeof(V_C_X<SIZE_14>))]
    [XmlInclude(typeof(V_C_X<SIZE_15>))]
    [XmlInclude(typeof(V_C_X<SIZE_16>))]
    [XmlInclude(typeof(V_C_X<SIZE_17>))]
    [XmlInclude(typeof(V_C_X<SIZE_18>))]
    [XmlInclude(typeof(V_C_X<SIZE_19>))]
    [XmlInclude(typeof(V_C_X<SIZE_20>))]
    [XmlInclude(typeof(V_C_X<SIZE_21>))]
    [XmlInclude(typeof(V_C_X<SIZE_22>))]
    [XmlInclude(typeof(V_C_X<SIZE_23>))]
    [XmlInclude(typeof(V_C_X<SIZE_24>))]
    [XmlInclude(typeof(V_C_X<SIZE_25>))]
    [XmlInclude(typeof(V_C_X<SIZE_26>))]
    [XmlInclude(typeof(V_C_X<SIZE_27>))]
    [XmlInclude(typeof(V_C_X<SIZE_28>))]
    [XmlInclude(typeof(V_C_X<SIZE_29>))]
    [XmlInclude(typeof(V_C_X<SIZE_30>))]
    [XmlInclude(typeof(V_C_X<SIZE_31>))]
    [XmlInclude(typeof(V_C_X<SIZE_32>))]
    [XmlInclude(typeof(V_C_X<SIZE_33>))]
    [XmlInclude(typeof(V_C_X<SIZE_34>))]
    [XmlInclude(typeof(V_C_X<SIZE_35>))]
    [XmlInclude(typeof(V_C_X<SIZE_36>))]
    [XmlInclude(typeof(V_C_X<SIZE_37>))]
    [XmlInclude(typeof(V_C_X<SIZE_38>))]
    [XmlInclude(typeof(V_C_X<SIZE_39>))]
    [XmlInclude(typeof(V_C_X<SIZE_40>))]
    [XmlInclude(typeof(V_C_X<SIZE_41>))]
    [XmlInclude(typeof(V_C_X<SIZE_42>))]
    [XmlInclude(typeof(V_C_X<SIZE_43>))]
    [XmlInclude(typeof(V_C_X<SIZE_44>))]
    [XmlInclude(typeof(V_C_X<SIZE_45>))]
    [XmlInclude(typeof(V_C_X<SIZE_46>))]
    [XmlInclude(typeof(V_C_X<SIZE_47>))]
    [XmlInclude(typeof(V_C_X<SIZE_48>))]
    [XmlInclude(typeof(V_C_X<SIZE_49>))]
    [XmlInclude(typeof(V_C_X<SIZE_50>))]
    [XmlInclude(typeof(V_C_X<SIZE_51>))]
    [XmlInclude(typeof(V_C_X<SIZE_52>))]
    [XmlInclude(typeof(V_C_X<SIZE_53>))]
    [XmlInclude(typeof(V_C_X<SIZE_54>))]
    [XmlInclude(typeof(V_C_X<SIZE_55>))]
    [XmlInclude(typeof(V_C_X<SIZE_56>))]
    [XmlInclude(typeof(V_C_X<SIZE_57>))]
    [XmlInclude(typeof(V_C_X<SIZE_58>))]
    [XmlInclude(typeof(V_C_X<SIZE_59>))]
    [XmlInclude(typeof(V_C_X<SIZE_60>))]
    [XmlInclude(typeof(V_C_X<SIZE_61>))]
    [XmlInclude(typeof(V_C_X<SIZE_62>))]
    [XmlInclude(typeof(V_C_X<SIZE_63>))]
    [XmlInclude(typeof(V_C_X<SIZE_64>))]
    [XmlInclude(typeof(V_C_X<SIZE_65>))]
    [XmlInclude(typeof(V_C_X<SIZE_66>))]
    [XmlInclude(typeof(V_C_X<SIZE_67>))]
    [XmlInclude(typeof(V_C_X<SIZE_68>))]
    [XmlInclude(typeof(V_C_X<SIZE_69>))]
    [XmlInclude(typeof(V_C_X<SIZE_70>))]
    [XmlInclude(typeof(V_C_X<SIZE_71>))]
    [XmlInclude(typeof(V_C_X<SIZE_72>))]
    [XmlInclude(typeof(V_C_X<SIZE_73>))]
    [XmlInclude(typeof(V_C_X<SIZE_74>))]
    [XmlInclude(typeof(V_C_X<SIZE_75>))]
    [XmlInclude(typeof(V_C_X<SIZE_76>))]
    [XmlInclude(typeof(V_C_X<SIZE_77>))]
    [XmlInclude(typeof(V_C_X<SIZE_78>))]
    [XmlInclude(typeof(V_C_X<SIZE_79>))]
    [XmlInclude(typeof(V_C_X<SIZE_80>))]
    [XmlInclude(typeof(V_C_X<SIZE_81>))]
    [XmlInclude(typeof(V_C_X<SIZE_82>))]
    [XmlInclude(typeof(V_C_X<SIZE_83>))]
    [XmlInclude(typeof(V_C_X<SIZE_84>))]
    [XmlInclude(typeof(V_C_X<SIZE_85>))]
    [XmlInclude(typeof(V_C_X<SIZE_86>))]
    [XmlInclude(typeof(V_C_X<SIZE_87>))]
    [XmlInclude(typeof(V_C_X<SIZE_88>))]
    [XmlInclude(typeof(V_C_X<SIZE_89>))]
    [XmlInclude(typeof(V_C_X<SIZE_90>))]
    [XmlInclude(typeof(V_C_X<SIZE_91>))]
    [XmlInclude(typeof(V_C_X<SIZE_92>))]
    [XmlInclude(typeof(V_C_X<SIZE_93>))]
    [XmlInclude(typeof(V_C_X<SIZE_94>))]
    [XmlInclude(typeof(V_C_X<SIZE_95>))]
    [XmlInclude(typeof(V_C_X<SIZE_96>))]
    [XmlInclude(typeof(V_C_X<SIZE_97>))]
    [XmlInclude(typeof(V_C_X<SIZE_98>))]
    [XmlInclude(typeof(V_C_X<SIZE_99>))]
    [XmlInclude(typeof(V_C_X<SIZE_100>))]
    [XmlInclude(typeof(V_C_X<SIZE_101>))]
    [XmlInclude(typeof(V_C_X<SIZE_102>))]
    [XmlInclude(typeof(V_C_X<SIZE_103>))]
    [XmlInclude(typeof(V_C_X<SIZE_104>))]
    [XmlInclude(typeof(V_C_X<SIZE_105>))]
    [XmlInclude(typeof(V_C_X<SIZE_106>))]
    [XmlInclude(typeof(V_C_X<SIZE_107>))]
    [XmlInclude(typeof(V_C_X<SIZE_108>))]
    [XmlInclude(typeof(V_C_X<SIZE_109>))]
    [XmlInclude(typeof(V_C_X<SIZE_110>))]
    [XmlInclude(typeof(V_C_X<SIZE_111>))]
    [XmlInclude(typeof(V_C_X<SIZE_112>))]
    [XmlInclude(typeof(V_C_X<SIZE_113>))]
    [XmlInclude(typeof(V_C_X<SIZE_114>))]
    [XmlInclude(typeof(V_C_X<SIZE_115>))]
    [XmlInclude(typeof(V_C_X<SIZE_116>))]
    [XmlInclude(typeof(V_C_X<SIZE_117>))]
    [XmlInclude(typeof(V_C_X<SIZE_118>))]
    [XmlInclude(typeof(V_C_X<SIZE_119>))]
    [XmlInclude(typeof(V_C_X<SIZE_120>))]
    [XmlInclude(typeof(V_C_X<SIZE_121>))]
    [XmlInclude(typeof(V_C_X<SIZE_122>))]
    [XmlInclude(typeof(V_C_X<SIZE_123>))]
    [XmlInclude(typeof(V_C_X<SIZE_124>))]
    [XmlInclude(typeof(V_C_X<SIZE_125>))]
    [XmlInclude(typeof(V_C_X<SIZE_126>))]
    [XmlInclude(typeof(V_C_X<SIZE_127>))]
    [XmlInclude(typeof(V_C_X<SIZE_128>))]
    [XmlInclude(typeof(V_C_X<SIZE_129>))]
    [XmlInclude(typeof(V_C_X<SIZE_130>))]
    [XmlInclude(typeof(V_C_X<SIZE_131>))]
    [XmlInclude(typeof(V_C_X<SIZE_132>))]
    [XmlInclude(typeof(V_C_X<SIZE_133>))]
    [XmlInclude(typeof(V_C_X<SIZE_134>))]
    [XmlInclude(typeof(V_C_X<SIZE_135>))]
    [XmlInclude(typeof(V_C_X<SIZE_136>))]
    [XmlInclude(typeof(V_C_X<SIZE_137>))]
    [XmlInclude(typeof(V_C_X<SIZE_138>))]
    [XmlInclude(typeof(V_C_X<SIZE_139>))]
    [XmlInclude(typeof(V_C_X<SIZE_140>))]
    [XmlInclude(typeof(V_C_X<SIZE_141>))]
    [XmlInclude(typeof(V_C_X<SIZE_142>))]
    [XmlInclude(typeof(V_C_X<SIZE_143>))]
    [XmlInclude(typeof(V_C_X<SIZE_144>))]
    [XmlInclude(typeof(V_C_X<SIZE_145>))]
    [XmlInclude(typeof(V_C_X<SIZE_146>))]
    [XmlInclude(typeof(V_C_X<SIZE_147>))]
    [XmlInclude(typeof(V_C_X<SIZE_148>))]
    [XmlInclude(typeof(V_C_X<SIZE_149>))]
    [XmlInclude(typeof(V_C_X<SIZE_150>))]
    [XmlInclude(typeof(V_C_X<SIZE_151>))]
    [XmlInclude(typeof(V_C_X<SIZE_152>))]
    [XmlInclude(typeof(V_C_X<SIZE_153>))]
    [XmlInclude(typeof(V_C_X<SIZE_154>))]
    [XmlInclude(typeof(V_C_X<SIZE_155>))]
    [XmlInclude(typeof(V_C_X<SIZE_156>))]
    [XmlInclude(typeof(V_C_X<SIZE_157>))]
    [XmlInclude(typeof(V_C_X<SIZE_158>))]
    [XmlInclude(typeof(V_C_X<SIZE_159>))]
    [XmlInclude(typeof(V_C_X<SIZE_160>))]
    [XmlInclude(typeof(V_C_X<SIZE_161>))]
    [XmlInclude(typeof(V_C_X<SIZE_162>))]
    [XmlInclude(typeof(V_C_X<SIZE_163>))]
    [XmlInclude(typeof(V_C_X<SIZE_164>))]
    [XmlInclude(typeof(V_C_X<SIZE_165>))]
    [XmlInclude(typeof(V_C_X<SIZE_166>))]
    [XmlInclude(typeof(V_C_X<SIZE_167>))]
    [XmlInclude(typeof(V_C_X<SIZE_168>))]
    [XmlInclude(typeof(V_C_X<SIZE_169>))]
    [XmlInclude(typeof(V_C_X<SIZE_170>))]
    [XmlInclude(typeof(V_C_X<SIZE_171>))]
    [XmlInclude(typeof(V_C_X<SIZE_172>))]
    [XmlInclude(typeof(V_C_X<SIZE_173>))]
    [XmlInclude(typeof(V_C_X<SIZE_174>))]
    [XmlInclude(typeof(V_C_X<SIZE_175>))]
    [XmlInclude(typeof(V_C_X<SIZE_176>))]
    [XmlInclude(typeof(V_C_X<SIZE_177>))]
    [XmlInclude(typeof(V_C_X<SIZE_178>))]
    [XmlInclude(typeof(V_C_X<SIZE_179>))]
    [XmlInclude(typeof(V_C_X<SIZE_180>))]
    [XmlInclude(typeof(V_C_X<SIZE_181>))]
    [XmlInclude(typeof(V_C_X<SIZE_182>))]
    [XmlInclude(typeof(V_C_X<SIZE_183>))]
    [XmlInclude(typeof(V_C_X<SIZE_184>))]
    [XmlInclude(typeof(V_C_X<SIZE_185>))]
    [XmlInclude(typeof(V_C_X<SIZE_186>))]
    [XmlInclude(typeof(V_C_X<SIZE_187>))]
    [XmlInclude(typeof(V_C_X<SIZE_188>))]
    [XmlInclude(typeof(V_C_X<SIZE_189>))]
    [XmlInclude(typeof(V_C_X<SIZE_190>))]
    [XmlInclude(typeof(V_C_X<SIZE_191>))]
    [XmlInclude(typeof(V_C_X<SIZE_192>))]
    [XmlInclude(typeof(V_C_X<SIZE_193>))]
    [XmlInclude(typeof(V_C_X<SIZE_194>))]
    [XmlInclude(typeof(V_C_X<SIZE_195>))]
    [XmlInclude(typeof(V_C_X<SIZE_196>))]
    [XmlInclude(typeof(V_C_X<SIZE_197>))]
    [XmlInclude(typeof(V_C_X<SIZE_198>))]
    [XmlInclude(typeof(V_C_X<SIZE_199>))]
    [XmlInclude(typeof(V_C_X<SIZE_200>))]
    [XmlInclude(typeof(V_C_ARRAY_B2<SIZE_4>))]
    [XmlInclude(typeof(V_C_enum<TableDataEnum.TaxType>))]
    [XmlInclude(typeof(V_C_enum<TableDataEnum.TaxSign>))]
    public abstract partial class StructuralValueBase : EcrBinaryIO
    {
    }

    #endregion

    /// @}
    /// @}

}
