using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
}
