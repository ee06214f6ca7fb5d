namespace EcrDataCtrl.Format
{
    /// <summary>
    /// Each SIZE_n class carries one fixed byte width as a type, so generic value classes such as
    /// V_C_BN&lt;SIZE_1&gt; or V_C_ARRAY_B2&lt;SIZE_2&gt; can take their binary length from the
    /// type argument. A new width needs a new class here, and the returned number must match the
    /// register layout exactly, or every field after it in a record shifts.
    /// </summary>
    public class SIZE_1 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 1; } }
    }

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

    public class SIZE_16 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 16; } }
    }

    public class SIZE_25 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 25; } }
    }

    public class SIZE_30 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 30; } }
    }

    public class SIZE_38 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 38; } }
    }

    public class SIZE_48 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 48; } }
    }

    public class SIZE_56 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 56; } }
    }

    public class SIZE_58 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 58; } }
    }

    public class SIZE_70 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 70; } }
    }

    public class SIZE_130 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 130; } }
    }

    /// <summary>
    /// This is the widest entry here, at 4048 bytes; it is still a fixed width like the others, not
    /// an upper limit.
    /// </summary>
    public class SIZE_4048 : ECR_TYPE_SIZE
    {
        public override int Size { get { return 4048; } }
    }
}
