/*
 * Fixed-width unsigned packed-decimal values, two decimal digits per byte, and their XML text
 * forms. Each ECR_Pn class holds n bytes and caps Value at 2n nines through its setter, converting
 * with ParserEcrBCD. setBinary checks the exact byte count and decodes through the Value setter,
 * while getBinary encodes the stored number back into n bytes. The V_C_ classes add
 * IXmlSerializable, reading element text through the same range-checked setter and writing it
 * back. The _pd variants require and produce fixed-width, zero-padded digit text.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace EcrDataCtrl.Format
{
	public class ECR_P1 : EcrTypeBase<byte>
	{
		/// <summary>
		/// Two decimal digits fit in one byte, so 99 is the largest one-byte value; each wider
		/// class follows the same rule, n bytes giving a maximum of 2n nines.
		/// </summary>
		public static byte MaxValue { get { return 99; } }
		public static byte MinValue { get { return 0; } }

		public override byte Value
		{
			get { return _Value; }
			set
			{
				// A value above MaxValue raises OverflowException and leaves the stored value
				// unchanged; setBinary and the XML readers all assign through this setter, so they
				// reject out-of-range input the same way.
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			// The byte count must equal Size exactly; any other length becomes an
			// EcrFormatException instead of a padded or cut decode.
			if (data.Length != 1)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 1, data.Length));
			}
			// Decoding assigns Value rather than _Value so the range check runs; for example
			// {0x42} is read as the text 42 and stores 42.
			Value = ParserEcrBCD.ToUInt8(data);
		}
		internal override byte[] getBinary()
		{
			// Encodes the stored number as decimal digits left-padded to two per byte, so 7
			// becomes {0x07}.
			return ParserEcrBCD.ToBytesP(1, (ulong)_Value);
		}
		internal override int Size { get { return 1; } }
	}


	public class ECR_P2 : EcrTypeBase<ushort>
	{
		public static ushort MaxValue { get { return 9999; } }
		public static ushort MinValue { get { return 0; } }

		public override ushort Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 2)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 2, data.Length));
			}
			Value = ParserEcrBCD.ToUInt16(data);
		}
		internal override byte[] getBinary()
		{
			// Example: 1234 becomes the digit text 1234, then the bytes {0x12, 0x34}.
			return ParserEcrBCD.ToBytesP(2, (ulong)_Value);
		}
		internal override int Size { get { return 2; } }
	}



	public class ECR_P3 : EcrTypeBase<uint>
	{
		public static uint MaxValue { get { return 999999; } }
		public static uint MinValue { get { return 0; } }

		public override uint Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 3)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 3, data.Length));
			}
			Value = ParserEcrBCD.ToUInt32(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(3, (ulong)_Value);
		}
		internal override int Size { get { return 3; } }
	}

	/// <summary>
	/// Four bytes hold eight digits, so a uint is wide enough for 99999999.
	/// </summary>
	public class ECR_P4 : EcrTypeBase<uint>
	{
		public static uint MaxValue { get { return 99999999; } }
		public static uint MinValue { get { return 0; } }

		public override uint Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 4)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 4, data.Length));
			}
			Value = ParserEcrBCD.ToUInt32(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(4, (ulong)_Value);
		}
		internal override int Size { get { return 4; } }
	}


	/// <summary>
	/// From five bytes, which is ten digits, upward the value no longer fits a uint, so these
	/// classes use ulong and pass it to ToBytesP without a cast.
	/// </summary>
	public class ECR_P5 : EcrTypeBase<ulong>
	{
		public static ulong MaxValue { get { return 9999999999; } }
		public static ulong MinValue { get { return 0; } }

		public override ulong Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 5)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 5, data.Length));
			}
			Value = ParserEcrBCD.ToUInt64(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(5, _Value);
		}
		internal override int Size { get { return 5; } }
	}

	public class ECR_P6 : EcrTypeBase<ulong>
	{
		public static ulong MaxValue { get { return 999999999999; } }
		public static ulong MinValue { get { return 0; } }

		public override ulong Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 6)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 6, data.Length));
			}
			Value = ParserEcrBCD.ToUInt64(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(6, _Value);
		}
		internal override int Size { get { return 6; } }
	}

	public class ECR_P7 : EcrTypeBase<ulong>
	{
		public static ulong MaxValue { get { return 99999999999999; } }
		public static ulong MinValue { get { return 0; } }

		public override ulong Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 7)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 7, data.Length));
			}
			Value = ParserEcrBCD.ToUInt64(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(7, _Value);
		}
		internal override int Size { get { return 7; } }
	}

	public class ECR_P8 : EcrTypeBase<ulong>
	{
		public static ulong MaxValue { get { return 9999999999999999; } }
		public static ulong MinValue { get { return 0; } }

		public override ulong Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 8)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 8, data.Length));
			}
			Value = ParserEcrBCD.ToUInt64(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(8, _Value);
		}
		internal override int Size { get { return 8; } }
	}

	/// <summary>
	/// Nine bytes give eighteen digits, which ToUInt64 can still parse into a ulong.
	/// </summary>
	public class ECR_P9 : EcrTypeBase<ulong>
	{
		public static ulong MaxValue { get { return 999999999999999999; } }
		public static ulong MinValue { get { return 0; } }

		public override ulong Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}

		internal override void setBinary(byte[] data)
		{
			if (data.Length != 9)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 9, data.Length));
			}
			Value = ParserEcrBCD.ToUInt64(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(9, _Value);
		}
		internal override int Size { get { return 9; } }
	}

	/// <summary>
	/// Eleven bytes give 22 digits, more than a ulong can hold, so this class uses decimal together
	/// with the decimal overloads ToUDecimal and ToBytesP.
	/// </summary>
	public class ECR_P11 : EcrTypeBase<decimal>
	{
		public static decimal MaxValue { get { return 9999999999999999999999m; } }
		public static decimal MinValue { get { return new decimal(0); } }

		public override decimal Value
		{
			get { return _Value; }
			set
			{
				if (value < MinValue || MaxValue < value)
				{
					throw new OverflowException();
				}
				_Value = value;
			}
		}


		internal override void setBinary(byte[] data)
		{
			if (data.Length != 11)
			{
				throw new EcrFormatException(EcrFormatExceptionType.type_p, string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 11, data.Length));
			}
			Value = ParserEcrBCD.ToUDecimal(data);
		}
		internal override byte[] getBinary()
		{
			return ParserEcrBCD.ToBytesP(11, _Value);
		}
		internal override int Size { get { return 11; } }
	}



	/// <summary>
	/// Same one-byte value, but its XML text must be exactly two digits.
	/// </summary>
	public class V_C_P1_pd : ECR_P1, IValueClass, IXmlSerializable
	{
		//////////////////////////////////////////////////
		/// file I/O
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			string strvalue = reader.ReadString();
			// Only the text length is checked here; digit content and range are left to byte.Parse
			// and the Value setter, so 07 is accepted and 7 throws OverflowException.
			if (strvalue.Length != 2)
			{
				throw (new OverflowException());
			}
			this.Value = byte.Parse(strvalue);
			// ReadString stops on the end tag, so this Read consumes that tag before control
			// returns to the serializer.
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			// D2 zero-pads to two digits, so 5 is written as 05, the form ReadXml demands.
			writer.WriteString(this.Value.ToString("D2"));
		}
	}


	public class V_C_P2_pd : ECR_P2, IValueClass, IXmlSerializable
	{
		//////////////////////////////////////////////////
		/// file I/O
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			string strvalue = reader.ReadString();
			// Four characters are required, matching the D4 output below; 0042 is read back as 42.
			if (strvalue.Length != 4)
			{
				throw (new OverflowException());
			}
			this.Value = ushort.Parse(strvalue);
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString("D4"));
		}
	}

	public class V_C_P1 : ECR_P1, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			// Any digit count that byte.Parse accepts is allowed; the range check happens in the
			// Value setter.
			this.Value = byte.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			// Written without padding, so 5 is written as 5, unlike the _pd form.
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P2 : ECR_P2, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = ushort.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P3 : ECR_P3, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = uint.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P4 : ECR_P4, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = uint.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P5 : ECR_P5, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = ulong.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P6 : ECR_P6, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = ulong.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P7 : ECR_P7, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = ulong.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

	public class V_C_P8 : ECR_P8, IValueClass, IXmlSerializable
	{
		public XmlSchema GetSchema() { return (null); }
		public void ReadXml(XmlReader reader)
		{
			this.Value = ulong.Parse(reader.ReadString());
			reader.Read();
		}
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.Value.ToString());
		}
	}

}
