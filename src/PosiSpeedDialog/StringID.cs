/*
 * Maps each name to a fixed GXW3StringID value, which StringResource.GetString passes to the
 * string table to fetch text. The values fall into two consecutive runs: 10000 to 10048, and 20000
 * to 20015. The lookup sees only the number, never the name. The exception's GetErrorMessage reads
 * 20001, 20002, 20003, 20014 and 20015, and passes the text it gets to string.Format or returns it
 * unchanged.
 */
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed;

namespace Mileria.GXW3.WorkWindow.Parameter.PosiSpeedDialog
{
    /// <summary>
    /// Without an access modifier this class is internal, so these constants can be used only
    /// inside their own assembly. Every member is const, so no instance is ever needed.
    /// </summary>
    class StringID
    {
        /// <summary>
        /// An explicit cast compiles for any integer, whether or not GXW3StringID has a member with
        /// that value. The compiler therefore cannot catch a typo in a number, and a wrong number
        /// only picks up different text when the program runs.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_TITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10000;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_INPUT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10001;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_OPERATING_PROCEDURE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10002;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_AXIS_NO = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10003;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_AXIS_NO_END_STRING = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10004;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_PREFIX = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10005;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_ENABLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10006;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_DISABLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10007;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ABS_ATTENTION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10008;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXPLANATORY_DIAGRAM = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10009;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_SPEED = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10010;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_SPEED_LIMIT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10011;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_COMMAND_SPEED = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10012;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10013;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_ACCELERATION_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10014;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_OPERATING_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10015;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_EXP_DIAGRAM_DECELERATION_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10016;
        /// <summary>
        /// Each new ID in this run takes the next value after the one above it. Two constants that
        /// share a value would return the same text.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_TRAVEL_DISTANCE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10017;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_OPERATION_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10018;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ACCELERATION_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10019;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_DECELERATION_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10020;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_DESCRIPTION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10021;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_NO_EXPLANATION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10022;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_DISTANCE_EXPLANATION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10023;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_TIME_EXPLANATION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10024;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ACC_EXPLANATION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10025;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_DEC_EXPLANATION = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10026;
        /// <summary>
        /// Name prefixes here are for reading only. Putting BTN in a name changes nothing in the
        /// lookup, which uses just the cast number.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_BTN_CMD_SPEED_CALC = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10027;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_RECALC_MSG = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10028;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_RESULT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10029;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_POSINO = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10030;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_OPERATION_PATTERN = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10031;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CTRL_METHOD = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10032;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_POSI_ADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10033;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_COMMAND_SPEED = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10034;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_BTN_CALC_RESULT_SIM = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10035;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_OK_BUTTON_MSG = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10036;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_OK = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10037;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CANCEL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10038;
        /// <summary>
        /// These names drop the IDS_POSI_SPEED_DLG_ prefix but go on with the same numbering, from
        /// 10039 to 10042. Their value, not their name, decides which entry they fetch.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COL_WIDTH_NO = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10039;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COL_WIDTH_PATTERN = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10040;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COL_WIDTH_CTRL = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10041;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_COL_WIDTH_ADDRESS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10042;


        #region ------POSࡠʓ\̬񓙗̓l----------

        /// <summary>
        /// This region goes straight on from 10042 with 10043 to 10048. A new 10000-range ID
        /// therefore belongs after 10048, or else an existing value would need to move.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_ITEM0_ITEM0 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10043;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_ITEM1_ITEM0 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10044;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_ITEM3_ITEM0 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10045;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_ITEM3_ITEM1 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10046;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_ITEM3_ITEM2 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10047;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_ITEM3_ITEM3 = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)10048;

        #endregion


        /// <summary>
        /// The second run starts at 20000. The values from 10049 up to 19999 are used by no
        /// constant here.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_MESSAGESPEEDDIALOGTITLE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20000;
        /// <summary>
        /// GetErrorMessage formats this text with three arguments: the time, the distance converted
        /// and written as text, and the unit text. A placeholder of {3} or higher in the resource
        /// would make string.Format throw a FormatException.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_DO_CHANGE_DISTANCE_OR_TIME_MSG = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20001;
        /// <summary>
        /// GetErrorMessage returns this text without formatting it, so any braces in the resource
        /// appear in the message exactly as written.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_EXCEED_SPEED_LIMIT_MSG = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20002;
        /// <summary>
        /// This text is also returned without string.Format, for the SPEED_IS_ZERO case.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_SPEED_IS_ZERO_MSG = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20003;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_TIME = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20004;   

        #region ----Ó¡OR 26/2/2008 OPS#7435------
        
        //ERRORTITAL
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_DISTANCE_MM = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20005;
        /// <summary>
        /// The ERR_DISTANCE group takes 20005 to 20010, one value for each name suffix, and each
        /// value reads its own entry.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_DISTANCE_INCH = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20006;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_DISTANCE_DEGREE = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20007;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_DISTANCE_DEGREE_OTHER = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20008;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_DISTANCE_DEGREE_INC = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20009;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_DISTANCE_PLS = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20010;

        #endregion

        /// <summary>
        /// Numbering goes on from 20011 after the ERR_DISTANCE group.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_POSI_DATA_NO = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20011;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_POSI_DATA_NOT_EXIST = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20012;
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_ERR_NOT_EXIST_CALC_RESULT = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20013;
        /// <summary>
        /// This constant is declared after 20013 but serves the DO_CHANGE_DISTANCE case. That case
        /// formats it with the single argument m_dwTime, so only {0} may appear in the text; {1}
        /// would make string.Format throw.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_DO_CHANGE_DISTANCE_MSG = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20014;

        #region ----Ó¡OR 7/5/2008 CX-MULTI CLE#1066------
        /// <summary>
        /// 20015 is the highest value in the class, so a new 20000-range ID would take 20016.
        /// GetErrorMessage returns this text unformatted for MIN_TIME_OVER_INT_MAX.
        /// </summary>
        public const Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID IDS_POSI_SPEED_DLG_CALC_MIN_TIME_OVER_INT_MAX = (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)20015;
        #endregion
    }
}
