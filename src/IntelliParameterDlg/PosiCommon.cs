namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Types shared by the positioning dialogs.
    /// </summary>
    public class PosiCommon
    {
        /// <summary>
        /// Axis numbers, zero-based: the first axis is 0.
        /// </summary>
        public enum SRCH_AXIS_NO
        {
            SRCH_AXIS_NO_1 = PosiSpeedCommon.AITEJIKU_1,
            SRCH_AXIS_NO_2 = PosiSpeedCommon.AITEJIKU_2,
            SRCH_AXIS_NO_3 = PosiSpeedCommon.AITEJIKU_3,
            SRCH_AXIS_NO_4 = PosiSpeedCommon.AITEJIKU_4,
            SRCH_AXIS_X = SRCH_AXIS_NO_1,
        };
    }
}
