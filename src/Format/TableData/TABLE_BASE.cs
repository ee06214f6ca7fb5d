namespace EcrDataCtrl.Format.TableData {
	/// <summary>
	/// TABLEクラスの基底クラス
	/// </summary>
	public abstract class TABLE_BASE : SerializableBase, ITABLE_DATA {
	}
}
