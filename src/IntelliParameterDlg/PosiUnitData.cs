/*
 * Reads and writes the host's string dictionary. Parameters are kept as lists of numbers indexed
 * by the axis enum value, and each axis's positioning table is a list under "PosiData" plus that
 * value plus one. Every table entry is one comma-joined string of twelve integers. Each read
 * parses the entry again, and each write rebuilds the whole string and replaces the entry in place
 * or appends it. An entry the host did not list reads as all zeros with only its number set, and
 * the first write adds it. Display methods scale inner integers by a power of ten taken from the
 * axis's unit and format them with the invariant culture. InitializeUnitData must run first,
 * because the dictionary is null until then.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using PosiData;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// The host's data for the dialog: the selected axis and entry, the parameters of the four
    /// axes and their positioning tables, kept in the host's dictionary form and written back there
    /// by SetPosiData. Addresses and speeds are inner values in the axis's unit:
    /// unit 0 = 0.1 um and 0.01 mm/min, 1 = 0.00001 inch and 0.001 inch/min,
    /// 2 = 0.00001 degree and 0.001 degree/min (0.01 with the 10-times setting), 3 = pulse and pulse/s.
    /// </summary>
    public class PosiUnitData
    {
        #region Define
        //Fields of a positioning data item: No,Pattern,Ctrl,Axis,Acc,Dec,Speed,Address,ArcAddress,DwellTime,MCode,DataCtrl
        private const int POSI_NO = 0;
        private const int POSI_PATTERN = 1;
        private const int POSI_CTRL = 2;
        private const int POSI_AXIS = 3;
        private const int POSI_ACC = 4;
        private const int POSI_DEC = 5;
        private const int POSI_SPEED = 6;
        private const int POSI_ADDRESS = 7;
        private const int POSI_ARC_ADDRESS = 8;
        private const int POSI_DWELL_TIME = 9;
        private const int POSI_MCODE = 10;
        private const int POSI_DATA_CTRL = 11;
        /// <summary>
        /// Length of a parsed entry. Extra fields in a stored string are ignored, missing ones read
        /// as 0, and every write stores all twelve.
        /// </summary>
        private const int POSI_ITEM_COUNT = 12;

        //Indexed by the unit: 0 um, 1 inch, 2 degree, 3 pulse
        private static readonly int[] ADDR_DECIMALS = { 1, 5, 5, 0 };
        /// <summary>
        /// For example, unit 0 has one decimal, so the inner address 12345 is scaled by 10 and
        /// shown as 1234.5 um. Unit 3 has no decimals, so 12345 stays 12345 pulse.
        /// </summary>
        private static readonly string[] ADDR_UNIT_STR = { "um", "inch", "degree", "pulse" };
        /// <summary>
        /// Speed decimals are fixed per unit, except degree: GetPosiSpeedDispStr uses 2 instead of
        /// 3 when the 10-times setting is 1. The address decimals do not change with that setting.
        /// </summary>
        private static readonly int[] SPEED_DECIMALS = { 2, 3, 3, 0 };
        private static readonly string[] SPEED_UNIT_STR = { "mm/min", "inch/min", "degree/min", "pulse/s" };
        //Indexed by the pattern and the control method
        private static readonly string[] PATTERN_STR = { "0:END", "1:CONT", "2:PATH" };
        /// <summary>
        /// Code 0 of the control method is shown as "-". A code outside an array is shown as its
        /// number by GetCodeStr, so control 5 gives "5".
        /// </summary>
        private static readonly string[] CTRL_STR = { "-", "1:ABS", "2:INC", "3:FEED" };
        #endregion

        #region Variable
        /// <summary>
        /// Null until InitializeUnitData runs. Every getter and setter below goes through it.
        /// </summary>
        private Dictionary<string, List<string>> m_UnitDic;
        #endregion

        #region Initialize/GetOutputData
        //Takes a copy of the host's dictionary
        public void InitializeUnitData(Dictionary<string, List<string>> szInputDic)
        {
            // Both the outer dictionary and each list are new, so SetPosiData never changes the
            // lists the caller passed in. Only the dictionary from GetOutputData carries the
            // writes.
            m_UnitDic = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, List<string>> pair in szInputDic)
            {
                m_UnitDic.Add(pair.Key, new List<string>(pair.Value));
            }
        }

        //The same keys, with the entries that SetPosiData wrote
        public Dictionary<string, List<string>> GetOutputData()
        {
            // Returns the live dictionary, not a copy. Later SetPosiData calls keep changing what
            // the caller holds.
            return m_UnitDic;
        }
        #endregion

        #region Selection and parameters
        public int GetSelectAxisNo()
        {
            // A missing key or an empty list gives 0.
            return GetItemValue("SelectAxisNo", 0);
        }

        public int GetSelectPosiNo()
        {
            return GetItemValue("SelectPosiNo", 0);
        }

        public int GetParaUnitData(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            // The list index is the axis enum value, so each parameter list holds one value per
            // axis in enum order. A list shorter than that index gives 0.
            return GetItemValue("Unit", (int)iAxis);
        }

        public uint GetParaDegree10TimesData(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            return (uint)GetItemValue("Degree10Times", (int)iAxis);
        }

        public uint GetParaSpeedLimitData(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            return (uint)GetItemValue("SpeedLimit", (int)iAxis);
        }

        public int GetParaAcc0Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Acc0", (int)iAxis); }
        public int GetParaAcc1Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Acc1", (int)iAxis); }
        public int GetParaAcc2Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Acc2", (int)iAxis); }
        public int GetParaAcc3Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Acc3", (int)iAxis); }
        public int GetParaDec0Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Dec0", (int)iAxis); }
        public int GetParaDec1Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Dec1", (int)iAxis); }
        public int GetParaDec2Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Dec2", (int)iAxis); }
        public int GetParaDec3Data(PosiCommon.SRCH_AXIS_NO iAxis) { return GetItemValue("Dec3", (int)iAxis); }
        #endregion

        #region Positioning data
        public int GetPosiCtrlData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            // Each getter parses the entry string again. An unlisted entry gives 0 for every field
            // but its number.
            return GetPosiItem(iAxis, iPosiNo)[POSI_CTRL];
        }

        public int GetPosiAccData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            return GetPosiItem(iAxis, iPosiNo)[POSI_ACC];
        }

        public int GetPosiDecData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            return GetPosiItem(iAxis, iPosiNo)[POSI_DEC];
        }

        public int GetPosiAddrData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            return GetPosiItem(iAxis, iPosiNo)[POSI_ADDRESS];
        }

        //An entry the host did not list is a default entry
        public bool IsPosiDataDefault(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            // FindPosiItem stops at the first string whose number matches, so an entry listed
            // twice counts as listed.
            return FindPosiItem(iAxis, iPosiNo) < 0;
        }

        public bool IsPosiDataCtrlDefault(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            // Also true for an unlisted entry, since GetPosiItem returns 0 in the flag field.
            return 0 == GetPosiItem(iAxis, iPosiNo)[POSI_DATA_CTRL];
        }

        //Writes the whole entry; its data control flag stays as it was
        public void SetPosiData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo, PosiPosiData posiData)
        {
            // Reading the entry first keeps its number and data control flag. These are the stored
            // ones, or the number and 0 for a new entry, and only the ten fields below are
            // replaced.
            int[] item = GetPosiItem(iAxis, iPosiNo);
            item[POSI_PATTERN] = posiData.GetPattern();
            item[POSI_CTRL] = posiData.GetCtrl();
            item[POSI_AXIS] = posiData.GetAxis();
            item[POSI_ACC] = posiData.GetAcc();
            item[POSI_DEC] = posiData.GetDec();
            item[POSI_SPEED] = posiData.GetSpeed();
            item[POSI_ADDRESS] = posiData.GetAddress();
            item[POSI_ARC_ADDRESS] = posiData.GetArcAddress();
            item[POSI_DWELL_TIME] = posiData.GetDwellTime();
            item[POSI_MCODE] = posiData.GetMCode();
            // SetPosiItem finds the entry again by its number and replaces the string at the same
            // index, so the table order is kept. A new entry is appended at the end.
            SetPosiItem(iAxis, item);
        }

        //Writes acceleration, deceleration, speed and the data control flag (true = the user's)
        public void SetPosiData(bool bDataCtrl, PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo, int iAcc, int iDec, int iSpeed)
        {
            int[] item = GetPosiItem(iAxis, iPosiNo);
            item[POSI_ACC] = iAcc;
            item[POSI_DEC] = iDec;
            item[POSI_SPEED] = iSpeed;
            // Stored as 1 or 0. IsPosiDataCtrlDefault tests only for 0.
            item[POSI_DATA_CTRL] = bDataCtrl ? 1 : 0;
            SetPosiItem(iAxis, item);
        }
        #endregion

        #region Conversion and display
        //Digits with at most one decimal point
        public bool IsNumericFormat(string szBuff)
        {
            // Accepts "12", "12.", "12.5" and ".5". It rejects an empty text, a lone ".", any
            // sign, spaces and an exponent.
            return Regex.IsMatch(szBuff, @"^([0-9]+\.?[0-9]*|\.[0-9]+)$");
        }

        //Shown text -> inner value
        public double ConvBuffValue(string szBuff, PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            decimal dValue = 0;
            // NumberStyles.AllowDecimalPoint alone allows no sign and no surrounding spaces. A
            // failed parse leaves dValue at 0, so an unreadable text converts to 0.
            decimal.TryParse(szBuff, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue);
            // Not truncated. For example, "1.5" on unit 1 gives 1.5 × 100000 = 150000, and "1.27"
            // on unit 0 gives 12.7.
            return (double)(dValue * GetAddrScale(iAxis));
        }

        //The text cut to the unit's decimals; "" for a text that is no number
        public string ChangeEffectiveDigitStr(string szBuff, PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo, ref string szErrMsg)
        {
            decimal dValue = 0;
            if (!decimal.TryParse(szBuff, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue))
            {
                return "";
            }
            decimal dScale = GetAddrScale(iAxis);
            // Truncate cuts toward zero, so digits beyond the unit are dropped, not rounded. For
            // example, "1.27" on unit 0 gives 12.7, then 12, then 1.2, then "1.2". "7.9" on unit 3
            // gives "7".
            return FormatValue(decimal.Truncate(dValue * dScale) / dScale, ADDR_DECIMALS[GetUnit(iAxis)]);
        }

        //Inner address -> shown value
        public double ConvertAddrToDispData(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo, int iAddress)
        {
            // The int is divided as a decimal, so no digits are lost. For example, 150000 on unit
            // 1 gives 1.5.
            return (double)(iAddress / GetAddrScale(iAxis));
        }

        //Inner address -> shown text
        public string GetDWORDValueStr(long iValue, PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            // The decimal division keeps the fraction, and FormatValue pads it to the unit's
            // decimals. For example, -25 on unit 0 gives "-2.5", and 150000 on unit 1 gives
            // "1.50000".
            return FormatValue(iValue / GetAddrScale(iAxis), ADDR_DECIMALS[GetUnit(iAxis)]);
        }

        //Inner address -> shown text with its unit
        public string ConvertAddrToDispStrForPosiSpeedDialog(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo, int iAddress)
        {
            // For example, 12345 on unit 0 gives "1234.5 um".
            return GetDWORDValueStr(iAddress, iAxis, iPosiNo) + " " + GetPosiAddrUnitStr(iAxis, iPosiNo);
        }

        public string GetPosiAddrDispStr(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            // For an unlisted entry the address is 0, which shows as "0.0 um" under unit 0.
            return ConvertAddrToDispStrForPosiSpeedDialog(iAxis, iPosiNo, GetPosiAddrData(iAxis, iPosiNo));
        }

        public string GetPosiAddrUnitStr(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            return ADDR_UNIT_STR[GetUnit(iAxis)];
        }

        public string GetPosiSpeedUnitStr(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            return SPEED_UNIT_STR[GetUnit(iAxis)];
        }

        //Inner speed -> shown text with its unit
        public string GetPosiSpeedDispStr(PosiCommon.SRCH_AXIS_NO iAxis, int iSpeed)
        {
            int iDecimals = SPEED_DECIMALS[GetUnit(iAxis)];
            if (2 == GetUnit(iAxis) && 1 == GetParaDegree10TimesData(iAxis))
            {
                iDecimals = 2;
            }
            // For example, the inner speed 12345 on a degree axis shows as "12.345 degree/min", or
            // as "123.45 degree/min" with the 10-times setting. On a pulse axis it shows as "12345
            // pulse/s".
            return FormatValue(iSpeed / Pow10(iDecimals), iDecimals) + " " + GetPosiSpeedUnitStr(iAxis);
        }

        public string GetPosiPatternDispStr(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            // An unlisted entry has pattern 0, shown as "0:END".
            return GetCodeStr(PATTERN_STR, GetPosiItem(iAxis, iPosiNo)[POSI_PATTERN]);
        }

        public string GetPosiCtrlDispStr(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            return GetCodeStr(CTRL_STR, GetPosiCtrlData(iAxis, iPosiNo));
        }
        #endregion

        #region Private method
        //Item iIndex of the key as a number; 0 when the host gave none
        private int GetItemValue(string szKey, int iIndex)
        {
            List<string> items;
            // Reading only the entry at iIndex means a shorter list gives 0 for the axes past its
            // end.
            if (!m_UnitDic.TryGetValue(szKey, out items) || items.Count <= iIndex)
            {
                return 0;
            }
            // A stored text that is not an integer makes int.Parse throw.
            return int.Parse(items[iIndex].Trim(), CultureInfo.InvariantCulture);
        }

        private string GetPosiKey(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            // Axis enum value 0 gives "PosiData1", value 1 gives "PosiData2", and so on.
            return "PosiData" + ((int)iAxis + 1);
        }

        private static int[] ParsePosiItem(string szItem)
        {
            int[] item = new int[POSI_ITEM_COUNT];
            string[] fields = szItem.Split(',');
            // Only the first twelve fields are read, and fields the string lacks stay 0. For
            // example, "3,1" parses to number 3, pattern 1 and zeros after.
            for (int i = 0; i < POSI_ITEM_COUNT && i < fields.Length; i++)
            {
                item[i] = int.Parse(fields[i].Trim(), CultureInfo.InvariantCulture);
            }
            return item;
        }

        //Index of the entry in the axis's list, or -1
        private int FindPosiItem(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            List<string> items;
            if (m_UnitDic.TryGetValue(GetPosiKey(iAxis), out items))
            {
                // A linear scan that parses every string until the first matching number.
                for (int i = 0; i < items.Count; i++)
                {
                    if (ParsePosiItem(items[i])[POSI_NO] == iPosiNo)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        //The entry's fields; all zero but the number for a default entry
        private int[] GetPosiItem(PosiCommon.SRCH_AXIS_NO iAxis, int iPosiNo)
        {
            int iIndex = FindPosiItem(iAxis, iPosiNo);
            if (iIndex < 0)
            {
                // Not stored here. The entry is added only when SetPosiItem writes it.
                int[] item = new int[POSI_ITEM_COUNT];
                item[POSI_NO] = iPosiNo;
                return item;
            }
            return ParsePosiItem(m_UnitDic[GetPosiKey(iAxis)][iIndex]);
        }

        //Replaces the entry in the axis's list, or adds it
        private void SetPosiItem(PosiCommon.SRCH_AXIS_NO iAxis, int[] item)
        {
            string szKey = GetPosiKey(iAxis);
            // The first write on an axis the host did not list creates its table.
            if (!m_UnitDic.ContainsKey(szKey))
            {
                m_UnitDic.Add(szKey, new List<string>());
            }
            int iIndex = FindPosiItem(iAxis, item[POSI_NO]);
            // Joins all twelve ints as "n,n,...", which ParsePosiItem reads back field by field.
            string szItem = string.Join(",", item);
            if (iIndex < 0)
            {
                m_UnitDic[szKey].Add(szItem);
            }
            else
            {
                m_UnitDic[szKey][iIndex] = szItem;
            }
        }

        //Unit 0 to 3; any other code is handled as pulse, as the dialog does
        private int GetUnit(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            int iUnit = GetParaUnitData(iAxis);
            // For example, a unit code of 7 or -1 is taken as 3, so its values get no decimals and
            // the pulse unit texts.
            return (iUnit < 0 || iUnit > 3) ? 3 : iUnit;
        }

        private decimal GetAddrScale(PosiCommon.SRCH_AXIS_NO iAxis)
        {
            return Pow10(ADDR_DECIMALS[GetUnit(iAxis)]);
        }

        private static decimal Pow10(int iDecimals)
        {
            decimal dScale = 1;
            // Exact in decimal. Pow10(5) is 100000 and Pow10(0) is 1.
            for (int i = 0; i < iDecimals; i++)
            {
                dScale *= 10;
            }
            return dScale;
        }

        private static string FormatValue(decimal dValue, int iDecimals)
        {
            // "F" with the invariant culture always writes '.' as the point and pads to iDecimals,
            // so 1.5 with 5 decimals gives "1.50000".
            return dValue.ToString("F" + iDecimals, CultureInfo.InvariantCulture);
        }

        private static string GetCodeStr(string[] codeStr, int iCode)
        {
            // Negative codes also fall back to their number, so -1 gives "-1".
            return (0 <= iCode && iCode < codeStr.Length) ? codeStr[iCode] : iCode.ToString();
        }
        #endregion
    }
}
