using System.Windows.Forms;
using System.Resources;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Shared constants for the positioning-speed dialog. They are const, so their values are
    /// compiled into every caller and a change needs those callers rebuilt.
    /// </summary>
    public class PosiSpeedCommon
    {
        //Differences in AXIS number when outgoing tablet number and the number of axes were the same
        public const int AITEJIKU_1 = 0;
        /// <summary>
        /// Offsets are zero-based: the first axis is 0, so axis n maps to n - 1.
        /// </summary>
        public const int AITEJIKU_2 = 1;
        public const int AITEJIKU_3 = 2;
        public const int AITEJIKU_4 = 3;

        //Maximum of positioning data numbers
        public const int NUMERIC_UP_DOWN_POSI_NO_MAXIMUM = 600;
        /// <summary>
        /// Positioning data numbers run from 1 to 600 inclusive; 0 is never a valid number.
        /// </summary>
        public const int NUMERIC_UP_DOWN_POSI_NO_MINIMUM = 1;

        //Title Static
        public const int TITLE_STATIC_HEIGHT = 20;
        public const int TITLE_STATIC_MARGIN = 5;
        /// <summary>
        /// The title bar blends from RGB(41, 107, 203) on the left to RGB(206, 218, 240) on the
        /// right.
        /// </summary>
        public const int TITLE_GRADATION_LEFT_R_VALUE = 41;
        public const int TITLE_GRADATION_LEFT_G_VALUE = 107;
        public const int TITLE_GRADATION_LEFT_B_VALUE = 203;
        public const int TITLE_GRADATION_RIGHT_R_VALUE = 206;
        public const int TITLE_GRADATION_RIGHT_G_VALUE = 218;
        public const int TITLE_GRADATION_RIGHT_B_VALUE = 240;

        //Flex grid color
        public const int GRID_GRAY_R_VALUE = 192;
        public const int GRID_GRAY_G_VALUE = 192;
        public const int GRID_GRAY_B_VALUE = 192;
        public const int GRID_BLACK_R_VALUE = 0;
        public const int GRID_BLACK_G_VALUE = 0;
        public const int GRID_BLACK_B_VALUE = 0;
        public const int GRID_LINE_COLOR_R_VALUE = 236;
        public const int GRID_LINE_COLOR_G_VALUE = 233;
        public const int GRID_LINE_COLOR_B_VALUE = 216;
        /// <summary>
        /// Each acceleration pair gives a point in seconds and the increment added to acceleration
        /// time 1 from that point.
        /// </summary>
        public const int ACCELERATION_FIRST_SEC = 3;//Acceleration time 1 when positioning data is combined (S sec. after)
        public const int ACCELERATION_FIRST_INC = 5;//Acceleration time 1 when positioning data is combined (Acceleration time 1 + 5 [msec])
        public const int ACCELERATION_SECOND_SEC = 6;//Acceleration 2 after acceleration time 1 at synthesized position data(after S sec.)
        public const int ACCELERATION_SECOND_INC = 20;//Acceleration 2 after acceleration time 1 at synthesized position data(Acceleration time 1+ 20[Change])
    }

}
