using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Speed of one positioning entry. The speed rises from 0 to V in Ta*V/Vlim, stays at V and
    /// falls back to 0 in Td*V/Vlim, all within the operating time T, so that
    /// D = V*T - V^2*(Ta+Td)/(2*Vlim). Speeds are in units per ms (mm, inch, degree or pulse),
    /// times in ms and the distance in units.
    /// </summary>
    public class PosiSpeedCalc
    {
        #region Type
        //Time unit of the axis's speeds
        public enum TIME_UNIT
        {
            MINUTE,
            SECOND,
        };
        #endregion

        #region Variable
        private PosiUnitData m_lpUnitData;//unit data
        private PosiCommon.SRCH_AXIS_NO m_iAxis;//axis number
        private double m_dSpeedLimit;//Vlim
        private ulong m_dwAcc;//Ta
        private ulong m_dwDec;//Td
        private ulong m_dwTime;//T
        private double m_dDistance;//D
        #endregion

        #region Public method
        // The speeds arrive per ms whatever the axis's time unit, so the calculation does not
        // depend on it.
        public PosiSpeedCalc(PosiUnitData lpUnitData, PosiCommon.SRCH_AXIS_NO iAxis, double dSpeedLimit,
            ulong dwAcc, ulong dwDec, ulong dwTime, double dDistance, TIME_UNIT iTimeUnit)
        {
            m_lpUnitData = lpUnitData;
            m_iAxis = iAxis;
            m_dSpeedLimit = dSpeedLimit;
            m_dwAcc = dwAcc;
            m_dwDec = dwDec;
            m_dwTime = dwTime;
            m_dDistance = dDistance;
        }

        //The smaller speed that covers the distance in the time
        public double Calc()
        {
            if (0 == m_dwTime)
            {
                throw new PosiSpeedCalcException(PosiSpeedCalcException.ERROR_NO.SPEED_IS_ZERO);
            }

            double dTime = m_dwTime;
            // k = (Ta+Td)/(2*Vlim), so that D = V*T - k*V^2
            double dK = (0 == m_dwAcc + m_dwDec) ? 0 : (m_dwAcc + m_dwDec) / (2 * m_dSpeedLimit);
            double dDiscriminant = dTime * dTime - 4 * dK * m_dDistance;
            if (dDiscriminant < 0)
            {
                // The time is too short: the shortest time for the distance, and the farthest
                // distance in the time.
                double dMinTime = Math.Ceiling(2 * Math.Sqrt(dK * m_dDistance));
                if (dMinTime > int.MaxValue)
                {
                    throw new PosiSpeedCalcException(PosiSpeedCalcException.ERROR_NO.MIN_TIME_OVER_INT_MAX);
                }
                throw new PosiSpeedCalcException(PosiSpeedCalcException.ERROR_NO.DO_CHANGE_DISTANCE_OR_TIME,
                    (ulong)dMinTime, (ulong)Math.Floor(dTime * dTime / (4 * dK)), m_iAxis, m_lpUnitData);
            }

            // The smaller root of k*V^2 - T*V + D = 0, written so that k = 0 gives D/T
            double dSpeed = 2 * m_dDistance / (dTime + Math.Sqrt(dDiscriminant));
            if (dSpeed > m_dSpeedLimit)
            {
                throw new PosiSpeedCalcException(PosiSpeedCalcException.ERROR_NO.EXCEED_SPEED_LIMIT);
            }
            return dSpeed;
        }
        #endregion
    }
}
