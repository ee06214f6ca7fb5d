using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
}
