/*
 * Converts record classes between their LABEL and FIELD members and XML or binary DatField lists,
 * using reflection. The subclass's FIELD_InfoTable maps field numbers to non-public instance
 * member names and content text. Field members are looked up by name, created through a
 * parameterless constructor, and left null when absent. The first non-public member whose type
 * derives from LABEL_BASE serves as the label. An EcrFormatException raised during conversion is
 * tagged with the field number in play, or 0 for the label, before it is rethrown.
 */
namespace EcrDataCtrl.Format.FileData {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Xml.Linq;


	public abstract class RECORD_BASE : IRECORD {

		/// <summary>FIELD情報テーブルを取得。</summary>
		internal abstract FIELD_InfoTable FieldInfoTable { get; }

		#region 親クラスメソッド

		/// <summary>
		/// 自身のオブジェクトを XML シリアライズを行う。
		/// </summary>
		/// <returns>シリアライズ結果のXML</returns>
		internal virtual XElement SerializeXml() {
			XElement ret = new XElement("RECORD");

			//LABELをシリアライズ
			LABEL_BASE label = this.getLabelObj();
			if (label != null) {
				XAttribute[] label_attr;
				try {
					label_attr = label.SerializeXml();
				} catch (EcrFormatException ex) {
					// Label errors get field number 0, so callers can tell them apart from
					// numbered field errors.
					ex._FieldNo = 0;
					throw ex;
				}
				// Attributes are added only if the label produced some, so an empty array leaves
				// the RECORD element bare.
				if (label_attr.Length > 0) {
					ret.Add(label_attr);
				}
			}

			//FIELD をシリアライズ
			byte[] field_no_ary = FieldInfoTable.GetFieldNo();
			// The table's order sets the element order, and null members are skipped, so the XML
			// lists only the fields that are present.
			foreach (byte field_no in field_no_ary) {
				string mem_name = FieldInfoTable.GetMemberName(field_no);
				// The table's name must match a non-public instance field; otherwise GetField
				// returns null and the next line throws.
				FieldInfo mem_info = GetType().GetField(mem_name, BindingFlags.NonPublic | BindingFlags.Instance);
				FIELD_BASE field_base = (FIELD_BASE)mem_info.GetValue(this);

				if (field_base != null) {
					XElement field_node;
					try {
						field_node = field_base.SerializeXml();
					} catch (EcrFormatException ex) {
						ex._FieldNo = field_no;
						throw ex;
					}
					string contents = FieldInfoTable.GetContents(field_no);
					// Adding FIELD_NO is what lets DeserializeXml map the element back to its
					// member.
					field_node.Add(new XAttribute("FIELD_NO", field_no));
					field_node.Add(new XAttribute("CONTENTS", contents));
					ret.Add(field_node);
				}
			}


			return ret;
		}


		/// <summary>
		/// 自身のオブジェクトを XML シリアライズを行う。
		/// </summary>
		/// <returns>シリアライズ結果のXML</returns>
		internal virtual XElement SerializeXml2() {
			XElement ret = new XElement("RECORD");

			//LABELをシリアライズ
			LABEL_BASE label = this.getLabelObj();
			if (label != null) {
				XAttribute[] label_attr;
				try {
					label_attr = label.SerializeXml();
				} catch (EcrFormatException ex) {
					ex._FieldNo = 0;
					throw ex;
				}
				if (label_attr.Length > 0) {
					ret.Add(label_attr);
				}
			}

			//FIELD をシリアライズ
			byte[] field_no_ary = FieldInfoTable.GetFieldNo();
			foreach (byte field_no in field_no_ary) {
				string mem_name = FieldInfoTable.GetMemberName(field_no);
				FieldInfo mem_info = GetType().GetField(mem_name, BindingFlags.NonPublic | BindingFlags.Instance);
				FIELD_BASE field_base = (FIELD_BASE)mem_info.GetValue(this);

				if (field_base != null) {
					XElement field_node;
					try {
						field_node = field_base.SerializeXml();
					} catch (EcrFormatException ex) {
						ex._FieldNo = field_no;
						throw ex;
					}
					// Unlike SerializeXml, no FIELD_NO or CONTENTS attributes are added to the
					// field element.
					ret.Add(field_node);
				}
			}


			return ret;
		}


		/// <summary>
		/// 自身のオブジェクトを XML デシリアライズを行う。
		/// </summary>
		/// <param name="record_node">デシリアライズ対象のXML</param>
		internal virtual void DeserializeXml(XElement record_node) {
			//LABELをデシリアライズ
			LABEL_BASE label = this.getLabelObj();
			if (label != null) {
				try {
					// The label receives every attribute of the RECORD node, not only its own.
					label.DeserializeXml(record_node.Attributes().ToArray());
				} catch (EcrFormatException ex) {
					ex._FieldNo = 0;
					throw ex;
				}
			}

			//各FIELDを取得してデシリアライズ
			foreach (XElement field_node in record_node.Elements()) {
				XAttribute attr = field_node.Attribute("FIELD_NO");
				// FIELD_NO must be decimal text for 0 to 255, such as "12"; a missing attribute or
				// bad text fails here, outside the try, so the exception carries no field number.
				byte field_no = Byte.Parse(attr.Value);

				// Each element replaces the member with a new object, so if a FIELD_NO repeats,
				// the later element wins.
				FIELD_BASE field_obj = CreateAndSetFieldObj(field_no);
				try {
					field_obj.DeserializeXml(field_node);
				} catch (EcrFormatException ex) {
					ex._FieldNo = field_no;
					throw ex;
				}
			}
		}



		/// <summary>
		/// Takes field numbers from element names instead of a FIELD_NO attribute; the label step
		/// is the same as in DeserializeXml.
		/// </summary>
		internal virtual void DeserializeXml2(XElement record_node) {
			//LABELをデシリアライズ
			LABEL_BASE label = this.getLabelObj();
			if (label != null) {
				try {
					label.DeserializeXml(record_node.Attributes().ToArray());
				} catch (EcrFormatException ex) {
					ex._FieldNo = 0;
					throw ex;
				}
			}

			//各FIELDを取得してデシリアライズ
			string nodeName;
			string no;
			byte field_no;
			foreach (XElement field_node in record_node.Elements()) {
				nodeName	= field_node.Name.ToString();
				// Strips the five-character prefix: "FIELD12" gives "12" and then 12; a name
				// shorter than five characters throws here.
				no			= nodeName.Substring("FIELD".Length);
				field_no	= Byte.Parse(no);

				FIELD_BASE field_obj = CreateAndSetFieldObj(field_no);
				try {
					field_obj.DeserializeXml(field_node);
				} catch (EcrFormatException ex) {
					ex._FieldNo = field_no;
					throw ex;
				}
			}
		}




		/// <summary>
		/// 自身のオブジェクトを Binary シリアライズを行う。
		/// </summary>
		/// <returns>シリアライズ結果のByte配列</returns>
		internal virtual DatField[] SerializeBinary() {
			DatField dat_field;
			List<DatField> dat_field_list = new List<DatField>();

			//LABELをシリアライズ
			LABEL_BASE label = getLabelObj();
			if (label != null) {
				try {
					// A null result means the label contributes nothing to the binary list.
					dat_field = label.SerializeBinary();
				} catch (EcrFormatException ex) {
					ex._FieldNo = 0;
					throw ex;
				}
				if (dat_field != null) {
					dat_field_list.Add(dat_field);
				}
			}

			//存在するFIELDをシリアライズ
			FieldInfo[] info_ary = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (FieldInfo info in info_ary) {
				if (info.FieldType.IsSubclassOf(typeof(FIELD_BASE))) {
					FIELD_BASE field = (FIELD_BASE)info.GetValue(this);
					if (field != null) {
						dat_field = new DatField() { no = FieldInfoTable.GetFieldNo(info.Name) };
						try {
							dat_field.binary = field.SerializeBinary();
						} catch (EcrFormatException ex) {
							ex._FieldNo = dat_field.no;
							throw ex;
						}
						dat_field_list.Add(dat_field);
					}
				}
			}

			DatField[] ret = dat_field_list.ToArray();
			DatField.Sort(ret);

			return ret;
		}

		/// <summary>
		/// 自身のオブジェクトを Binary デシリアライズを行う。(RECORDを初期化して行う、LABEL/存在するFIELDのみセットする)
		/// </summary>
		/// <param name="fields">デシリアライズ対象のフィールド配列</param>
		internal virtual void DeserializeBinary(DatField[] fields) {
			//Dat_fieldから該当LABEL/FIELDを取得し、値をセットする。
			foreach (DatField field in fields) {
				// Number 0 is taken as the label only when the table does not also treat 0 as a
				// field; numbers that are neither are skipped silently.
				if (field.no == 0 && !FieldInfoTable.IsValidFieldNo(field.no)) {
					//LABEL
					LABEL_BASE label = getLabelObj();
					if (label != null) {
						// The label bytes must match LabelSize exactly; for example, 3 bytes for a
						// 4-byte label throws.
						if (field.binary.Length != label.LabelSize) {
							throw new EcrFormatException(EcrFormatExceptionType.binary, "LABEL size is wrong");
						}
						try {
							label.DeserializeBinary(field);
						} catch (EcrFormatException ex) {
							ex._FieldNo = 0;
							throw ex;
						}
					}
				} else if (FieldInfoTable.IsValidFieldNo(field.no)) {
					//FIELD
					FIELD_BASE field_obj = CreateAndSetFieldObj(field.no);
					try {
						field_obj.DeserializeBinary(field.binary);
					} catch (EcrFormatException ex) {
						ex._FieldNo = field.no;
						throw ex;
					}
				}
			}
		}

		/// <summary>
		/// LABELのオブジェクトを取得する
		/// </summary>
		/// <returns>LABELオブジェクト</returns>
		private LABEL_BASE getLabelObj() {
			FieldInfo[] info_ary = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (FieldInfo info in info_ary) {
				// The first LABEL_BASE-typed member is returned even when it holds null, so null
				// means either no label member or no label object.
				if (info.FieldType.IsSubclassOf(typeof(LABEL_BASE))) {
					LABEL_BASE label = (LABEL_BASE)info.GetValue(this);
					return label;
				}
			}

			return null;
		}

		#endregion


		#region ファイル専用のメソッド
		/// <summary>
		/// 指定された FIELD_NOのオブジェクトを格納する
		/// </summary>
		/// <param name="field_no_ary">FIELD_NO の配列</param>
		internal void InitRecord(byte[] field_no_ary) {
			//LABELの初期化

			LABEL_BASE label = getLabelObj();
			if (label != null) {
				// The label is only initialized when its member already holds an object;
				// InitRecord never creates one.
				label.InitLabel();
			}

			//FIELDの初期化
			foreach (byte field_no in field_no_ary) {
				AddField(field_no);
			}
		}

		/// <summary>
		/// FIELDを追加する（プロパティ外から新規に生成するのに使う）
		/// </summary>
		/// <param name="field_no">FIELD_NO</param>
		internal void AddField(byte field_no) {
			FIELD_BASE field = CreateAndSetFieldObj(field_no);
			// The new field starts with its value members created, not left null.
			field.InitMember();
		}

		/// <summary>
		/// 指定された FIELD_No用のオブジェクトを生成し、クラスのメンバに格納する
		/// </summary>
		/// <param name="field_no">FIELD_No</param>
		/// <returns>FIELDオブジェクト</returns>
		protected FIELD_BASE CreateAndSetFieldObj(byte field_no) {
			string field_name = FieldInfoTable.GetMemberName(field_no);

			FieldInfo member_info = GetType().GetField(field_name, BindingFlags.NonPublic | BindingFlags.Instance);

			Type member_type = member_info.FieldType;
			// GetConstructor with EmptyTypes finds only a public parameterless constructor, so
			// every field type needs one.
			ConstructorInfo ctor_info = member_type.GetConstructor(Type.EmptyTypes);
			FIELD_BASE field_base = (FIELD_BASE)ctor_info.Invoke(new object[] { });

			// Any object already in the member is replaced.
			member_info.SetValue(this, field_base);

			return field_base;
		}


		/// <summary>
		/// 指定された FIELD_No用のオブジェクトをクラスのメンバから削除する
		/// </summary>
		/// <param name="field_no">FIELD_No</param>
		internal void RemoveField(byte field_no) {
			string field_name = FieldInfoTable.GetMemberName(field_no);

			FieldInfo member_info = GetType().GetField(field_name, BindingFlags.NonPublic | BindingFlags.Instance);
			// A null member counts as absent in serialization, validation and GetContainFieldNo.
			member_info.SetValue(this, null);
		}

		/// <summary>
		/// 格納されている Field_No をすべて返す。
		/// </summary>
		/// <returns>Field_No の配列</returns>
		internal byte[] GetContainFieldNo() {
			FieldInfo[] info_ary = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);

			List<byte> field_no_list = new List<byte>();
			foreach (FieldInfo info in info_ary) {
				//FIELDの場合
				if (info.FieldType.IsSubclassOf(typeof(FIELD_BASE))) {
					FIELD_BASE field = (FIELD_BASE)info.GetValue(this);
					if (field != null) {
						field_no_list.Add(FieldInfoTable.GetFieldNo(info.Name));
					}
				}
			}

			// Numbers come back in ascending order; for example, members for 5 and 2 give {2, 5}.
			field_no_list.Sort();

			return field_no_list.ToArray();
		}

		/// <summary>
		/// 自身のデータ整合検証を行う。(存在すべきFIELD/LABELの検証は行う)
		/// </summary>
		internal void Validate() {
			FieldInfo[] info_ary = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (FieldInfo info in info_ary) {
				//LABELの検証
				if (info.FieldType.IsSubclassOf(typeof(LABEL_BASE))) {
					LABEL_BASE label = (LABEL_BASE)info.GetValue(this);
					// The label member must hold an object here; unlike fields, a null label is
					// not skipped.
					if (!label.IsValid()) {
						throw new EcrFormatException(EcrFormatExceptionType.data_validate, "LABEL Validate Faild") { _FieldNo = 0 };
					}
				}
				//FIELDの検証
				else if (info.FieldType.IsSubclassOf(typeof(FIELD_BASE))) {
					FIELD_BASE field = (FIELD_BASE)info.GetValue(this);
					// Null fields are skipped, because absent fields are allowed.
					if (field != null && !field.IsValid()) {
						throw new EcrFormatException(EcrFormatExceptionType.data_validate, "FIELD Validate Faild") { _FieldNo = FieldInfoTable.GetFieldNo(info.Name) };
					}
				}
			}
		}

		#endregion

		#region インターフェイスメソッド

		/// <summary>
		/// LABELのオブジェクトを取得する
		/// </summary>
		/// <returns>LABELオブジェクト</returns>
		public ILABEL GetLabel() {
			return this.getLabelObj();
		}

		/// <summary>
		/// 指定されたFIELD_NOのフィールドオブジェクトをメンバから取得する。
		/// </summary>
		/// <param name="field_no">FIELD_NO</param>
		/// <returns>FIELDオブジェクト</returns>
		public IFIELD GetField(byte field_no) {
			// An unknown number returns null instead of throwing, and so does a known number whose
			// member is empty.
			if (!FieldInfoTable.IsValidFieldNo(field_no)) {
				return null;
			}

			string field_name = FieldInfoTable.GetMemberName(field_no);

			FieldInfo member_info = GetType().GetField(field_name, BindingFlags.NonPublic | BindingFlags.Instance);

			return (IFIELD)member_info.GetValue(this);
		}

		#endregion
	}
}
