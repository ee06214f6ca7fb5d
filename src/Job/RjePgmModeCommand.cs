/*
 * Queues the RJE_PGMMODE job, whose one parameter is the mode number.
 */
namespace EcrDataCtrl.Job {
    public class RjePgmModeCommand : JobCommand {
        RjePgmMode.ModeSelect _modeSelect;
        public RjePgmModeCommand() {
            jobNo = JobNo.RJE_PGMMODE;
            _modeSelect = RjePgmMode.ModeSelect.vmp1_clear;
        }
        /// <summary>
        /// Parameter 0 gets the enum's number as text; the constructor's default sets only the
        /// field, so parameter 0 stays unset until this is assigned.
        /// </summary>
        public RjePgmMode.ModeSelect modeSelect {
            set {
                setParam(0, ((int)value).ToString());
                _modeSelect = value;
            }
            get {
                return _modeSelect;
            }
        }
        public override bool isValid() {
            return true;
        }
    }
}
