/*
 * Marker classes, each returning a fixed Size from ECR_TYPE_SIZE, so that a width can be given as
 * a generic type argument instead of a constructor value. T_SupervisorMode uses V_C_BN<SIZE_1>,
 * and f_percent derives from V_C_ARRAY_B2<SIZE_2>. In every class here the number in the name
 * equals the value returned; the series runs from 1 to 200, with one more class for 4048.
 */
namespace EcrDataCtrl.Format
{
    /// <summary>
    /// Width 1; this is the type argument of T_SupervisorMode's mode field.
    /// </summary>
    public class SIZE_1 : ECR_TYPE_SIZE
    {
        /// <summary>
        /// The override has no state, so each instance of a marker class reports the same number.
        /// </summary>
        public override int Size { get { return 1; } }
    }

    /// <summary>
    /// Width 2; f_percent in TV_Function_percent_list is built on V_C_ARRAY_B2 with this argument.
    /// </summary>
    public class SIZE_2 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 2; } }
    }

    public class SIZE_3 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 3; } }
    }

    public class SIZE_4 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 4; } }
    }

    public class SIZE_5 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 5; } }
    }

    public class SIZE_6 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 6; } }
    }

    public class SIZE_7 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 7; } }
    }

    /// <summary>
    /// Width 8, matching the size of an f_percent struct in TV_Function_percent_list: 3 + 3 + 1 + 1
    /// bytes.
    /// </summary>
    public class SIZE_8 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 8; } }
    }

    public class SIZE_9 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 9; } }
    }

    public class SIZE_10 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 10; } }
    }

    public class SIZE_11 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 11; } }
    }

    public class SIZE_12 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 12; } }
    }

    public class SIZE_13 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 13; } }
    }

    public class SIZE_14 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 14; } }
    }

    public class SIZE_15 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 15; } }
    }

    /// <summary>
    /// Width 16, the same count as the percent byte array in S_percent_list.
    /// </summary>
    public class SIZE_16 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 16; } }
    }

    public class SIZE_17 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 17; } }
    }

    public class SIZE_18 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 18; } }
    }

    public class SIZE_19 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 19; } }
    }

    public class SIZE_20 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 20; } }
    }

    public class SIZE_21 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 21; } }
    }

    public class SIZE_22 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 22; } }
    }

    public class SIZE_23 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 23; } }
    }

    public class SIZE_24 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 24; } }
    }

    public class SIZE_25 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 25; } }
    }

    public class SIZE_26 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 26; } }
    }

    public class SIZE_27 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 27; } }
    }

    public class SIZE_28 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 28; } }
    }

    public class SIZE_29 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 29; } }
    }

    public class SIZE_30 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 30; } }
    }

    public class SIZE_31 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 31; } }
    }

    public class SIZE_32 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 32; } }
    }

    public class SIZE_33 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 33; } }
    }

    public class SIZE_34 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 34; } }
    }

    public class SIZE_35 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 35; } }
    }

    public class SIZE_36 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 36; } }
    }

    public class SIZE_37 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 37; } }
    }

    public class SIZE_38 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 38; } }
    }

    public class SIZE_39 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 39; } }
    }

    public class SIZE_40 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 40; } }
    }

    public class SIZE_41 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 41; } }
    }

    public class SIZE_42 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 42; } }
    }

    public class SIZE_43 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 43; } }
    }

    public class SIZE_44 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 44; } }
    }

    public class SIZE_45 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 45; } }
    }

    public class SIZE_46 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 46; } }
    }

    public class SIZE_47 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 47; } }
    }

    public class SIZE_48 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 48; } }
    }

    public class SIZE_49 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 49; } }
    }

    public class SIZE_50 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 50; } }
    }

    public class SIZE_51 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 51; } }
    }

    public class SIZE_52 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 52; } }
    }

    public class SIZE_53 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 53; } }
    }

    public class SIZE_54 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 54; } }
    }

    public class SIZE_55 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 55; } }
    }

    public class SIZE_56 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 56; } }
    }

    public class SIZE_57 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 57; } }
    }

    public class SIZE_58 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 58; } }
    }

    public class SIZE_59 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 59; } }
    }

    public class SIZE_60 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 60; } }
    }

    public class SIZE_61 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 61; } }
    }

    public class SIZE_62 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 62; } }
    }

    public class SIZE_63 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 63; } }
    }

    public class SIZE_64 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 64; } }
    }

    public class SIZE_65 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 65; } }
    }

    public class SIZE_66 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 66; } }
    }

    public class SIZE_67 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 67; } }
    }

    public class SIZE_68 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 68; } }
    }

    public class SIZE_69 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 69; } }
    }

    public class SIZE_70 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 70; } }
    }

    public class SIZE_71 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 71; } }
    }

    public class SIZE_72 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 72; } }
    }

    public class SIZE_73 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 73; } }
    }

    public class SIZE_74 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 74; } }
    }

    public class SIZE_75 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 75; } }
    }

    public class SIZE_76 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 76; } }
    }

    public class SIZE_77 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 77; } }
    }

    public class SIZE_78 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 78; } }
    }

    public class SIZE_79 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 79; } }
    }

    public class SIZE_80 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 80; } }
    }

    public class SIZE_81 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 81; } }
    }

    public class SIZE_82 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 82; } }
    }

    public class SIZE_83 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 83; } }
    }

    public class SIZE_84 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 84; } }
    }

    public class SIZE_85 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 85; } }
    }

    public class SIZE_86 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 86; } }
    }

    public class SIZE_87 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 87; } }
    }

    public class SIZE_88 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 88; } }
    }

    public class SIZE_89 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 89; } }
    }

    public class SIZE_90 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 90; } }
    }

    public class SIZE_91 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 91; } }
    }

    public class SIZE_92 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 92; } }
    }

    public class SIZE_93 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 93; } }
    }

    public class SIZE_94 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 94; } }
    }

    public class SIZE_95 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 95; } }
    }

    public class SIZE_96 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 96; } }
    }

    public class SIZE_97 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 97; } }
    }

    public class SIZE_98 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 98; } }
    }

    public class SIZE_99 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 99; } }
    }

    /// <summary>
    /// Width 100; the classes keep the same one-to-one pattern between name and value above this
    /// point.
    /// </summary>
    public class SIZE_100 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 100; } }
    }

    public class SIZE_101 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 101; } }
    }

    public class SIZE_102 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 102; } }
    }

    public class SIZE_103 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 103; } }
    }

    public class SIZE_104 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 104; } }
    }

    public class SIZE_105 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 105; } }
    }

    public class SIZE_106 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 106; } }
    }

    public class SIZE_107 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 107; } }
    }

    public class SIZE_108 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 108; } }
    }

    public class SIZE_109 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 109; } }
    }

    public class SIZE_110 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 110; } }
    }

    public class SIZE_111 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 111; } }
    }

    public class SIZE_112 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 112; } }
    }

    public class SIZE_113 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 113; } }
    }

    public class SIZE_114 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 114; } }
    }

    public class SIZE_115 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 115; } }
    }

    public class SIZE_116 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 116; } }
    }

    public class SIZE_117 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 117; } }
    }

    public class SIZE_118 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 118; } }
    }

    public class SIZE_119 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 119; } }
    }

    public class SIZE_120 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 120; } }
    }

    public class SIZE_121 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 121; } }
    }

    public class SIZE_122 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 122; } }
    }

    public class SIZE_123 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 123; } }
    }

    public class SIZE_124 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 124; } }
    }

    public class SIZE_125 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 125; } }
    }

    public class SIZE_126 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 126; } }
    }

    public class SIZE_127 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 127; } }
    }

    public class SIZE_128 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 128; } }
    }

    public class SIZE_129 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 129; } }
    }

    public class SIZE_130 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 130; } }
    }

    public class SIZE_131 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 131; } }
    }

    public class SIZE_132 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 132; } }
    }

    public class SIZE_133 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 133; } }
    }

    public class SIZE_134 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 134; } }
    }

    public class SIZE_135 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 135; } }
    }

    public class SIZE_136 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 136; } }
    }

    public class SIZE_137 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 137; } }
    }

    public class SIZE_138 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 138; } }
    }

    public class SIZE_139 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 139; } }
    }

    public class SIZE_140 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 140; } }
    }

    public class SIZE_141 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 141; } }
    }

    public class SIZE_142 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 142; } }
    }

    public class SIZE_143 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 143; } }
    }

    public class SIZE_144 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 144; } }
    }

    public class SIZE_145 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 145; } }
    }

    public class SIZE_146 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 146; } }
    }

    public class SIZE_147 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 147; } }
    }

    public class SIZE_148 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 148; } }
    }

    public class SIZE_149 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 149; } }
    }

    public class SIZE_150 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 150; } }
    }

    public class SIZE_151 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 151; } }
    }

    public class SIZE_152 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 152; } }
    }

    public class SIZE_153 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 153; } }
    }

    public class SIZE_154 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 154; } }
    }

    public class SIZE_155 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 155; } }
    }

    public class SIZE_156 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 156; } }
    }

    public class SIZE_157 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 157; } }
    }

    public class SIZE_158 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 158; } }
    }

    public class SIZE_159 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 159; } }
    }

    public class SIZE_160 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 160; } }
    }

    public class SIZE_161 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 161; } }
    }

    public class SIZE_162 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 162; } }
    }

    public class SIZE_163 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 163; } }
    }

    public class SIZE_164 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 164; } }
    }

    public class SIZE_165 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 165; } }
    }

    public class SIZE_166 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 166; } }
    }

    public class SIZE_167 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 167; } }
    }

    public class SIZE_168 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 168; } }
    }

    public class SIZE_169 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 169; } }
    }

    public class SIZE_170 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 170; } }
    }

    public class SIZE_171 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 171; } }
    }

    public class SIZE_172 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 172; } }
    }

    public class SIZE_173 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 173; } }
    }

    public class SIZE_174 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 174; } }
    }

    public class SIZE_175 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 175; } }
    }

    public class SIZE_176 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 176; } }
    }

    public class SIZE_177 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 177; } }
    }

    public class SIZE_178 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 178; } }
    }

    public class SIZE_179 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 179; } }
    }

    public class SIZE_180 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 180; } }
    }

    public class SIZE_181 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 181; } }
    }

    public class SIZE_182 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 182; } }
    }

    public class SIZE_183 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 183; } }
    }

    public class SIZE_184 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 184; } }
    }

    public class SIZE_185 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 185; } }
    }

    public class SIZE_186 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 186; } }
    }

    public class SIZE_187 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 187; } }
    }

    public class SIZE_188 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 188; } }
    }

    public class SIZE_189 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 189; } }
    }

    public class SIZE_190 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 190; } }
    }

    public class SIZE_191 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 191; } }
    }

    public class SIZE_192 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 192; } }
    }

    public class SIZE_193 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 193; } }
    }

    public class SIZE_194 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 194; } }
    }

    public class SIZE_195 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 195; } }
    }

    public class SIZE_196 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 196; } }
    }

    public class SIZE_197 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 197; } }
    }

    public class SIZE_198 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 198; } }
    }

    public class SIZE_199 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 199; } }
    }

    /// <summary>
    /// Width 200, the largest value in the consecutive series.
    /// </summary>
    public class SIZE_200 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 200; } }
    }

    /// <summary>
    /// Stands apart from the 1–200 series: it is the only width given that is not part of that run,
    /// for a type that needs 4048.
    /// </summary>
    public class SIZE_4048 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 4048; } }
    }
}
