/*
 * Holds the ten values of one positioning-table entry, each an int behind a Set and Get pair that
 * stores and returns it as given, with no range check. PosiUnitData.SetPosiData reads all ten
 * getters and writes them into the entry's stored fields, so whatever is set here reaches the
 * table unchanged.
 */
namespace PosiData
{
    /// <summary>
    /// One entry of a positioning table.
    /// </summary>
    public class PosiPosiData
    {
        private int m_iPattern;//Operation pattern
        private int m_iCtrl;//Control method
        private int m_iAxis;//Axis to be interpolated
        private int m_iAcc;//Acceleration time No. (0 to 3)
        private int m_iDec;//Deceleration time No. (0 to 3)
        private int m_iSpeed;//Command speed
        /// <summary>
        /// An inner value in the axis's unit, which PosiUnitData scales for display. For example,
        /// 12345 under unit 0 is shown as 1234.5 um.
        /// </summary>
        private int m_iAddress;//Positioning address
        private int m_iArcAddress;//Arc address
        private int m_iDwellTime;//Dwell time
        private int m_iMCode;//M code

        /// <summary>
        /// Values are kept as passed. SetAcc(7) makes GetAcc return 7, although the field comment
        /// names 0 to 3.
        /// </summary>
        public void SetPattern(int iPattern) { m_iPattern = iPattern; }
        public int GetPattern() { return m_iPattern; }
        public void SetCtrl(int iCtrl) { m_iCtrl = iCtrl; }
        public int GetCtrl() { return m_iCtrl; }
        public void SetAxis(int iAxis) { m_iAxis = iAxis; }
        public int GetAxis() { return m_iAxis; }
        public void SetAcc(int iAcc) { m_iAcc = iAcc; }
        public int GetAcc() { return m_iAcc; }
        public void SetDec(int iDec) { m_iDec = iDec; }
        public int GetDec() { return m_iDec; }
        public void SetSpeed(int iSpeed) { m_iSpeed = iSpeed; }
        public int GetSpeed() { return m_iSpeed; }
        public void SetAddress(int iAddress) { m_iAddress = iAddress; }
        public int GetAddress() { return m_iAddress; }
        public void SetArcAddress(int iArcAddress) { m_iArcAddress = iArcAddress; }
        public int GetArcAddress() { return m_iArcAddress; }
        public void SetDwellTime(int iDwellTime) { m_iDwellTime = iDwellTime; }
        public int GetDwellTime() { return m_iDwellTime; }
        public void SetMCode(int iMCode) { m_iMCode = iMCode; }
        public int GetMCode() { return m_iMCode; }
    }
}
