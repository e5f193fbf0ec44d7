using System;
using System.Text;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed;
using Mileria.GXW3.WorkWindow.Parameter.PosiSpeedDialog;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    // Inheriting from Exception
    public class PosiSpeedCalcException : System.Exception 
    {
        #region  Consant

        /// <summary>
        /// Both defaults are zero, the same values the single-argument constructor writes directly.
        /// </summary>
        public const UInt64 TIME_DEFAULT_VALUE = 0;
        public const UInt64 DISTANCE_DEFAULT_VALUE = 0;
        #endregion

        #region Type
        //Error NO
        public enum ERROR_NO
        {
            //Please change the movingamount
            DO_CHANGE_DISTANCE = 0,
            //Please change the distance or time
            DO_CHANGE_DISTANCE_OR_TIME,
            //Movingamount is too big for specified time.
            EXCEED_SPEED_LIMIT,
            //Please set time
            SPEED_IS_ZERO,
            //The minimum time is more than maximum.
            MIN_TIME_OVER_INT_MAX,
        };
        #endregion

        #region Variable
        /// <summary>
        /// Stays null when the single-argument constructor is used. GetErrorMessage for
        /// DO_CHANGE_DISTANCE_OR_TIME and ChangeDistance both read it, so those paths need the
        /// five-argument constructor.
        /// </summary>
        private PosiUnitData m_lpUnitData;//unit data
        private PosiCommon.SRCH_AXIS_NO m_iAxis;//axis number
        private ERROR_NO m_iErrorNo;//Error NO
        private UInt64 m_dwTime;//Time
        private UInt64 m_dwDistance;//Movingamount
        #endregion

        #region Public method

        //Constructor
        public PosiSpeedCalcException(ERROR_NO iErrorNo)
        {
            //When it is movingamount
            m_lpUnitData = null;
            // With no axis given, the first axis is stored. It only matters to messages that read
            // unit data.
            m_iAxis = PosiCommon.SRCH_AXIS_NO.SRCH_AXIS_NO_1;
            m_iErrorNo = iErrorNo;
            m_dwTime = 0;
            m_dwDistance = 0;
            return;
        }

        //constructor
        public PosiSpeedCalcException(ERROR_NO iErrorNo, UInt64 dwTime, UInt64 dwDistance, 
            PosiCommon.SRCH_AXIS_NO iAxis, PosiUnitData lpUnitData)
        {
            m_lpUnitData = lpUnitData;
            m_iAxis = iAxis;
            m_iErrorNo = iErrorNo;
            m_dwTime = dwTime;
            m_dwDistance = dwDistance;
            return;
        }

        //copy constructor
        public PosiSpeedCalcException(PosiSpeedCalcException posiSpeedCalcException)
        {
            if (this != posiSpeedCalcException)
            {
                m_iErrorNo = posiSpeedCalcException.m_iErrorNo;
                m_dwTime = posiSpeedCalcException.m_dwTime;
                m_dwDistance = posiSpeedCalcException.m_dwDistance;
                m_iAxis = posiSpeedCalcException.m_iAxis;
                m_lpUnitData = posiSpeedCalcException.m_lpUnitData;
            }
            return;
        }

        //retrieve the error numbers
        public ERROR_NO GetErrorNo()
        {
            return m_iErrorNo;
        }

        //retrieve the error message
        public string GetErrorMessage()
        {
            string strErrorMessage = "";
            // An error number with no case below returns the initial message unchanged.
            switch (m_iErrorNo)
            {
                // Only the time is passed to Format, so this resource text may use {0} and no
                // higher index, or Format throws.
                case ERROR_NO.DO_CHANGE_DISTANCE:
                    // maximum speed is XX.XXX[mm/sec]. Please change the movingamount.
                    strErrorMessage = string.Format(StringResource.Instance.GetString(StringID.IDS_POSI_SPEED_DLG_CALC_DO_CHANGE_DISTANCE_MSG), m_dwTime);
                    break;
                // Three arguments are passed: time, converted distance text and unit text. The
                // resource text may use {0} to {2}.
                case ERROR_NO.DO_CHANGE_DISTANCE_OR_TIME:
                    // maximum speed is XX.XXX[mm/sec]. Please change movingamount at speed time.
                    strErrorMessage = string.Format(StringResource.Instance.GetString(StringID.IDS_POSI_SPEED_DLG_CALC_DO_CHANGE_DISTANCE_OR_TIME_MSG), 
                        m_dwTime, 
                        m_lpUnitData.GetDWORDValueStr((long)ChangeDistance(m_dwDistance), m_iAxis, 1) , 
                        m_lpUnitData.GetPosiAddrUnitStr(m_iAxis, 1));
                    break;
                // Texts fetched without Format are shown as stored, braces included.
                case ERROR_NO.EXCEED_SPEED_LIMIT:
                    // Movingamount is too big for specified speed time.
                    strErrorMessage = StringResource.Instance.GetString(StringID.IDS_POSI_SPEED_DLG_CALC_EXCEED_SPEED_LIMIT_MSG);
                    break;
                case ERROR_NO.SPEED_IS_ZERO:
                    // Please input [Speed time] and calculate.
                    strErrorMessage = StringResource.Instance.GetString(StringID.IDS_POSI_SPEED_DLG_CALC_SPEED_IS_ZERO_MSG);
                    break;
                case ERROR_NO.MIN_TIME_OVER_INT_MAX:
                    // The minimum time is more than maximum.
                    strErrorMessage = StringResource.Instance.GetString(StringID.IDS_POSI_SPEED_DLG_CALC_MIN_TIME_OVER_INT_MAX);
                    break;
            }
            return strErrorMessage;
        }
        #endregion

        #region Private method
        //Converting function -> By [mm/min]
        public UInt64 ChangeDistance(UInt64 dwDistance)
        {
            int axisUnit = 3;
            uint size_axis = 0x7FFFFFFF;
            axisUnit = m_lpUnitData.GetParaUnitData(m_iAxis);
            size_axis = m_lpUnitData.GetParaDegree10TimesData(m_iAxis);
            switch (axisUnit)
            {
                case 0:  //[10um]
                    dwDistance = dwDistance * 10 * 1000;
                    break;
                case 1:  //[um]
                    dwDistance = dwDistance * 100 * 1000;
                    break;
                case 2:  //[centi degree]
                    if (1 == size_axis)
                    {
                        dwDistance = dwDistance * 100 * 1000;
                    }
                    else
                    {
                        dwDistance = dwDistance * 100 * 1000;
                    }
                    break;
                // Pulse distances are already in the target unit.
                case 3:  //[PLS]
                    break;
            }
            return dwDistance;
        }
        #endregion
    }
}
