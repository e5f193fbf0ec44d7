// Stand-in for Mileria.GXW3.Resource.StringTable.Managed, outside code that can't be had here:
// the string table reads GXW3.STRING.ini from the folder of its owner's assembly. Only the members
// the dialog calls are here.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>
    /// Numbers of the texts in the [String] section of GXW3.STRING.ini.
    /// </summary>
    public enum GXW3StringID
    {
        IDS_CALC_SPEED_TITLE = 10000,
        IDS_ARCCALC_TITLE_METHOD = 10001,
        IDS_ARCCALC_LABEL_INPUT = 10002,
        IDS_ARCCALC_SPEED_POSITION_TABLE_FRONT = 10003,
        IDS_ARCCALC_SPEED_POSITION_TABLE_REAR = 10004,
        IDS_ARCCALC_SPEED_DATACONTROLMETHOD = 10005,
        IDS_ARCCALC_EDITCALC_ENABLE = 10006,
        IDS_ARCCALC_EDITCALC_DISABLE = 10007,
        IDS_ARCCALC_SPEED_NOTE = 10008,
        IDS_ARCCALC_SPEED_EXPLANATION = 10009,
        IDS_ARCCALC_SPEED_EXPLANATION_1 = 10010,
        IDS_ARCCALC_SPEED_EXPLANATION_2 = 10011,
        IDS_ARCCALC_SPEED_EXPLANATION_3 = 10012,
        IDS_ARCCALC_SPEED_EXPLANATION_4 = 10013,
        IDS_ARCCALC_SPEED_EXPLANATION_5 = 10014,
        IDS_ARCCALC_SPEED_EXPLANATION_6 = 10015,
        IDS_ARCCALC_SPEED_EXPLANATION_7 = 10016,
        IDS_ARCCALC_LABEL_DISTANCE = 10017,
        IDS_ARCCALC_LABEL_TIME = 10018,
        IDS_ARCCALC_LABEL_TACC = 10019,
        IDS_ARCCALC_LABEL_TDEC = 10020,
        IDS_ARCCALC_SPEED_INCREASEDECREASE = 10021,
        IDS_ARCCALC_SPEED_NO = 10022,
        IDS_ARCCALC_SPEED_MOVDISTANCE_5D = 10023,
        IDS_ARCCALC_SPEED_TIME = 10024,
        IDS_ARCCALC_SPEED_ACCTIME = 10025,
        IDS_ARCCALC_SPEED_DECTIME = 10026,
        IDS_ARCCALC_BTN_SPEEDCALC = 10027,
        IDS_ARCCALC_SPEED_NEED_RECALC = 10028,
        IDS_ARCCALC_TITLE_RESULT = 10029,
        IDS_POSI_TABLE = 10030,
        IDS_PATTERN = 10031,
        IDS_CTRL = 10032,
        IDS_ADDRESS = 10033,
        IDS_ARCCALC_SPEED = 10034,
        IDS_ARCCALC_BTN_SIMU = 10035,
        IDS_ARCCALC_SPEED_OK_BTN_MSG = 10036,
        IDS_ARCCALC_BTN_OK = 10037,
        IDS_ARCCALC_BTN_CANCEL = 10038,
        IDS_POSI_TABLE_LENGTH = 10039,
        IDS_POSI_PATTERN_LENGTH = 10040,
        IDS_POSI_CTRL_LENGTH = 10041,
        IDS_POSI_ADDR_LENGTH = 10042,
        IDS_PATTERN_JOG = 10043,
        IDS_REL = 10044,
        IDS_ARCCALC_TIMES_ACCEL0 = 10045,
        IDS_ARCCALC_TIMES_ACCEL1 = 10046,
        IDS_ARCCALC_TIMES_ACCEL2 = 10047,
        IDS_ARCCALC_TIMES_ACCEL3 = 10048,
        IDS_CALC_SPEED_WARNING = 20000,
        IDS_MSG_ARCCALC_ILLEGAL_TIME = 20004,
        IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_MM = 20005,
        IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_INC = 20006,
        IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_DEGREE = 20007,
        IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_ABS_DEGREE = 20009,
        IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_PULSE = 20010,
        IDS_MSG_ARCCALC_BAD_POSINO = 20011,
        IDS_MSG_ARCCALC_CHANGE_POSI = 20012,
        IDS_MSG_BTN_CALCSPEED = 20013
    }

    /// <summary>
    /// The [Setting] and [String] sections of GXW3.STRING.ini, as key=value lines.
    /// </summary>
    public class StringTable
    {
        private const string FILE_NAME = "GXW3.STRING.ini";

        private readonly Dictionary<string, Dictionary<string, string>> m_Sections =
            new Dictionary<string, Dictionary<string, string>>();

        private StringTable(string path)
        {
            Dictionary<string, string> section = null;
            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new Dictionary<string, string>();
                    m_Sections[line.Substring(1, line.Length - 2)] = section;
                }
                else if (section != null && line.IndexOf('=') > 0 && !line.StartsWith(";"))
                {
                    int pos = line.IndexOf('=');
                    section[line.Substring(0, pos).Trim()] = line.Substring(pos + 1);
                }
            }
        }

        /// <summary>
        /// Reads the table that lies beside the owner's assembly.
        /// </summary>
        public static StringTable CreateStringTable<T>(T owner)
        {
            string folder = Path.GetDirectoryName(typeof(T).Assembly.Location);
            return new StringTable(Path.Combine(folder, FILE_NAME));
        }

        /// <summary>
        /// The text of the number, with \n as a line break; "" when the table has none.
        /// </summary>
        public string GetString(GXW3StringID id)
        {
            return GetValue("String", ((int)id).ToString()).Replace("\\n", "\n");
        }

        public string GetCulture()
        {
            return GetValue("Setting", "Culture");
        }

        public string GetFontName()
        {
            return GetValue("Setting", "FontName");
        }

        private string GetValue(string sectionName, string key)
        {
            Dictionary<string, string> section;
            string value;
            if (m_Sections.TryGetValue(sectionName, out section) && section.TryGetValue(key, out value))
            {
                return value;
            }
            return "";
        }
    }
}
