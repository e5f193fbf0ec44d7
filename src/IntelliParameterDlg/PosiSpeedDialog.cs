/*
 * Runs a modal dialog that computes a command speed for one position-table entry of an axis from a
 * moving distance, an operating time and chosen acceleration and deceleration entries. The host
 * must call Initialize first, because the Load handler reads the selected axis and entry from
 * m_lpUnitData. Change and leave handlers validate input into m_iPosiNo, m_iDistance, m_iTime,
 * m_iAcc and m_iDec. These are compared with the snapshot saved by the last successful calculation
 * to decide whether recalculation is offered. OnClickedCalc stores the integer speed in
 * m_posiPosiData together with a RESULT_KIND. OnOK writes that into the unit data, which
 * GetOutputData returns to the host.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PosiData;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;
using System.Drawing.Drawing2D;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiSpeed.StringResource;

#endregion

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// 位置テーブル　速度計算ダイアログ
    /// </summary>
    public class PosiSpeedDialog : Form, ISpecialToolDialog
    {
        #region Define
        /// <summary>
        /// Chooses which of three write-back paths OnOK takes. OnClickedCalc sets it from whether
        /// the entry held default data and from the user's Yes/No answer. ShowPosiDataToPosiGrid
        /// also reads it to decide what the position grid shows.
        /// </summary>
        private enum RESULT_KIND
        {
            RESULT_KIND_EXIST = 1,
            RESULT_KIND_DEFAULT,
            RESULT_KIND_NO_DEFAULT
        };

        /// <summary>
        /// Pixel width of the single column of the speed result grid, applied in InitSpeedGrid.
        /// </summary>
        private const int COL_WIDTH_SPEED = 100;
        /// <summary>
        /// These bounds are enforced twice: by the NumericUpDown, whose limits are set in Load, and
        /// by the range check on typed text in IsValidPosiNo.
        /// </summary>
        private const int POSI_NO_MIN_VALUE = PosiSpeedCommon.NUMERIC_UP_DOWN_POSI_NO_MINIMUM;
        private const int POSI_NO_MAX_VALUE = PosiSpeedCommon.NUMERIC_UP_DOWN_POSI_NO_MAXIMUM;
        
        /// <summary>
        /// The gray is both the data-row background and the highlight colour of both grids, so
        /// clicking a cell shows no visible selection.
        /// </summary>
        private readonly Color POSI_COLOR_GRAY  = Color.FromArgb( PosiSpeedCommon.GRID_GRAY_R_VALUE, PosiSpeedCommon.GRID_GRAY_G_VALUE, PosiSpeedCommon.GRID_GRAY_B_VALUE );
        private readonly Color POSI_COLOR_BLACK = Color.FromArgb( PosiSpeedCommon.GRID_BLACK_R_VALUE, PosiSpeedCommon.GRID_BLACK_G_VALUE, PosiSpeedCommon.GRID_BLACK_B_VALUE );
        private readonly Color GRID_LINE_COLOR  = Color.FromArgb(PosiSpeedCommon.GRID_LINE_COLOR_R_VALUE, PosiSpeedCommon.GRID_LINE_COLOR_G_VALUE, PosiSpeedCommon.GRID_LINE_COLOR_B_VALUE);
        
        #endregion

        #region Variables
        /// <summary>単位情報</summary>
        private PosiUnitData m_lpUnitData;

        /// <summary>
        /// Axis whose table is being edited. Load sets it from the unit data, and it is the key for
        /// every PosiUnitData call.
        /// </summary>
        private PosiCommon.SRCH_AXIS_NO m_iAxisNo;
        /// <summary>
        /// Position number currently entered. It is assigned only after IsValidPosiNo accepts the
        /// text.
        /// </summary>
        private int m_iPosiNo;
        /// <summary>
        /// Distance as a raw integer produced by IsDistanceInRange, not the display text.
        /// ChangePosiNo keeps it positive.
        /// </summary>
        private int m_iDistance;
        /// <summary>
        /// Operating time after the typed decimal is truncated to an integer, for example 12.9
        /// becomes 12.
        /// </summary>
        private int m_iTime;
        /// <summary>
        /// These hold combo indexes (0 to 3), not times. GetAcc and GetDec map an index to the
        /// parameter time it selects.
        /// </summary>
        private int m_iAcc;
        private int m_iDec;
        /// <summary>
        /// Set to true only after a calculation succeeds, and never reset in this class. It gates
        /// the write-back in OnOK and whether ChangeCtrlsFromResultAndInput toggles the calculate
        /// button.
        /// </summary>
        private bool m_bExistCalcResult;
        /// <summary>
        /// OnChangeNo ignores number changes until Load has finished, so events raised while
        /// controls are being filled do not reload the entry.
        /// </summary>
        private bool m_bInitFinished;
        //ダイアログが閉じる時
        private bool m_bClosingDialog;
        
        /// <summary>
        /// The number last loaded by ChangePosiNo. It starts at -1 so the first call sees a change
        /// and loads acc, dec and distance from the table.
        /// </summary>
        private int m_iBeforePosiNo;
        
        /// <summary>
        /// Snapshot of the inputs at the last successful calculation. ChangeCtrlsFromResultAndInput
        /// compares against it. m_iResultPosiNo is also the entry that OK writes and that the
        /// simulation uses.
        /// </summary>
        private int m_iResultPosiNo;
        private int m_iResultDistance;
        private int m_iResultTime;
        private int m_iResultAcc;
        private int m_iResultDec;
        
        /// <summary>
        /// Holds the computed entry. Acc, dec and speed are set on every calculation; pattern,
        /// control and address only when the user accepts a default entry.
        /// </summary>
        private PosiPosiData m_posiPosiData;
        /// <summary>
        /// Unrounded speed returned by PosiSpeedCalc.Calc. The simulation receives this value
        /// rather than the truncated integer from GetInnerSpeed.
        /// </summary>
        private double m_dMSSpeed;
        private RESULT_KIND m_iResultKind;

        /// <summary>
        /// The four acceleration times and four deceleration times for the axis, read by
        /// InitAccCombo and InitDecCombo. Combo item i shows time i.
        /// </summary>
        private int m_iAccTime0;
        private int m_iAccTime1;
        private int m_iAccTime2;
        private int m_iAccTime3;
        private int m_iDecTime0;
        private int m_iDecTime1;
        private int m_iDecTime2;
        private int m_iDecTime3;

        /// <summary>
        /// Re-entrancy guards. Validation writes normalized text back, which raises TextChanged,
        /// and shows message boxes that move focus. While a flag is set, the matching change and
        /// leave handlers return without doing anything.
        /// </summary>
        private bool m_bNoChkFlag;
        private bool m_bDistanceChkFlag;
        private bool m_bTimeChkFlag;
        #endregion

        #region Controls
        private IContainer components;
        private Label labelInputBar;
        private Label labelInputCaption;
        private Label labelOpeProc;
        private Label labelPosiDataNoRear;
        private Label labelPosiDataNoFront;
        private Label labelCalcAttention;
        private Label labelMovingDistanceUnit;
        private TextBox textBoxMovingDistance;
        private Label labelMovingDistance;
        private Label labelExplanatoryDiagram;
        private PictureBox pictureBoxExplanatoryDiagram;
        private C1FlexGrid SpeedResultPosiData;
        private Label labelDescriptionTitle;
        private TextBox textBoxExplanation;
        private Label labelPartitionLineLeft;
        private Label labelPartitionLineRight;
        private PictureBox pictureBoxArowDownPict;
        private Button buttonSpeedCalc;
        private Label labelCalculationResultBar;
        private Label labelCalculationResultCaption;
        private C1FlexGrid SpeedResultSpeedData;
        private Button buttonSpeedSimu;
        private Button buttonOk;
        private Button buttonCancel;
        private NumericUpDown numericUpDownPosiNo;
        private Label labelSpeedOkButtonMsg;
        private Label labelCtrlMethodUnderLine;
        private Label labelDataCtrlMethod;
        private Label labelCtrlMethod;
        private Label labelEditCalcEnable;
        private Label labelExpDiagramSpeed;
        private Label labelExpDiagramSpeedLimit;
        private Label labelExpDiagramCommandSpeed;
        private Label labelExpDiagramTime;
        private Label labelExpDiagramAccelerationTime;
        private Label labelExpDiagramOperatingTime;
        private Label lableExpDiagramDecelerationTime;
        private Label labelOperatingTime;
        private TextBox textBoxOperatingTime;
        private Label labelOperatingTimeUnit;
        private Label labelAccTime;
        private ComboBox comboBoxAccTime;
        private ComboBox comboBoxDecTime;
        private Label labelDecTime;
        private Label labelAccTimeUnit;
        private Label labelDecTimeUnit;
        private Label labelSpeedReCalcMsg;
        #endregion

        #region Constructor/Destructor
        public PosiSpeedDialog()
        {
            //ユーザ設定の文字列に置き換え
            StringResource.Instance.ChangeFontInControl(this);
            
            // The values below are placeholders. m_lpUnitData stays null until Initialize runs,
            // and axis and position number are replaced in Load.
            InitializeComponent();
            m_lpUnitData = null;

            m_iAxisNo = PosiCommon.SRCH_AXIS_NO.SRCH_AXIS_X;
            m_iPosiNo = 1;
            m_iDistance = 0;
            m_iTime = 0;
            m_iAcc = 0;
            m_iDec = 0;
            m_bExistCalcResult = false;
            m_bInitFinished = false;
            m_bClosingDialog = false;

            // -1 makes the first ChangePosiNo call load the table values instead of keeping the
            // text boxes as they are.
            m_iBeforePosiNo = -1;

            m_iResultPosiNo = 0;
            m_iResultDistance = 0;
            m_iResultTime = 0;
            m_iResultAcc = 0;
            m_iResultDec = 0;
            
            m_posiPosiData = new PosiPosiData();
            m_dMSSpeed = 0;
            // Only read after OnClickedCalc has assigned it, so this starting value has no effect
            // on display or write-back.
            m_iResultKind = RESULT_KIND.RESULT_KIND_EXIST;

            m_iAccTime0 = 0;
            m_iAccTime1 = 0;
            m_iAccTime2 = 0;
            m_iAccTime3 = 0;
            m_iDecTime0 = 0;
            m_iDecTime1 = 0;
            m_iDecTime2 = 0;
            m_iDecTime3 = 0;

            m_bNoChkFlag = false;
            m_bDistanceChkFlag = false;
            m_bTimeChkFlag = false;

        }

        /// <summary>
        /// The finalizer only drops two references; it releases nothing else.
        /// </summary>
        ~PosiSpeedDialog()
        {
            m_posiPosiData = null;
            m_lpUnitData = null;
        }
        #endregion

        #region Event Handlers
        //WM_INITDIALOGの代わり
        private void PosiSpeedDialog_Load(object sender, EventArgs e)
        {
            this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_CALC_SPEED_TITLE);

            // Throws if Initialize has not been called, because m_lpUnitData is still null.
            m_iAxisNo = (PosiCommon.SRCH_AXIS_NO)m_lpUnitData.GetSelectAxisNo();
            m_iPosiNo = m_lpUnitData.GetSelectPosiNo();

            // EE31対応 Pos
            Bitmap imageBack = new Bitmap(labelInputBar.Width, labelInputBar.Height);
            // The gradient bitmap is drawn once at the input bar's designer size and reused as the
            // image of the result bar below.
            Graphics g = Graphics.FromImage(imageBack);
            Rectangle rect = new Rectangle(0,0, labelInputBar.Width, labelInputBar.Height);
            LinearGradientBrush brushBar = new LinearGradientBrush(rect,
                Color.FromArgb(PosiSpeedCommon.TITLE_GRADATION_LEFT_R_VALUE, PosiSpeedCommon.TITLE_GRADATION_LEFT_G_VALUE, PosiSpeedCommon.TITLE_GRADATION_LEFT_B_VALUE),
                Color.FromArgb(PosiSpeedCommon.TITLE_GRADATION_RIGHT_R_VALUE, PosiSpeedCommon.TITLE_GRADATION_RIGHT_G_VALUE, PosiSpeedCommon.TITLE_GRADATION_RIGHT_B_VALUE),
                LinearGradientMode.Horizontal);
            g.FillRectangle(brushBar, g.VisibleClipBounds);
            brushBar.Dispose();
            g.Dispose();
            // The height is changed after the bitmap has been drawn, so the image keeps the
            // designer size.
            labelInputBar.Height = PosiSpeedCommon.TITLE_STATIC_HEIGHT;	//20ピクセルぐらい 
            labelInputBar.Margin = new Padding(PosiSpeedCommon.TITLE_STATIC_MARGIN);
            labelInputBar.Image = imageBack;

            labelInputCaption.Font = new Font(labelInputCaption.Font, FontStyle.Bold);  //bug4143対応
            labelInputCaption.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TITLE_METHOD);
            labelInputCaption.BackColor = Color.Transparent;
            // The caption is reparented onto the bar so its transparent background shows the
            // gradient. Subtracting the bar's location turns form coordinates into bar-relative
            // ones: (3,4) minus (0,0) stays (3,4).
            labelInputCaption.Parent = labelInputBar;
            labelInputCaption.Location -= (Size)labelInputBar.Location;

            // Maximum and Minimum are set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside its bounds.
            numericUpDownPosiNo.Maximum = POSI_NO_MAX_VALUE;
            numericUpDownPosiNo.Minimum = POSI_NO_MIN_VALUE;
            numericUpDownPosiNo.DecimalPlaces = 0;
            numericUpDownPosiNo.Value = m_iPosiNo;
            // The handler is attached after the initial Value is set, so that value does not pass
            // through OnNumericUpDownPosiNoChanged.
            numericUpDownPosiNo.TextChanged += new EventHandler(OnNumericUpDownPosiNoChanged);
            // The wheel is handled by NumericUpDown_MouseWheel, which steps exactly one increment
            // per notch.
            numericUpDownPosiNo.MouseWheel += new MouseEventHandler(NumericUpDown_MouseWheel);
            numericUpDownPosiNo.InterceptArrowKeys = true; //EE43
            // Holding a spin button for the given number of seconds switches the step to the
            // paired increment.
            numericUpDownPosiNo.Accelerations.Add(new NumericUpDownAcceleration(PosiSpeedCommon.ACCELERATION_FIRST_SEC, PosiSpeedCommon.ACCELERATION_FIRST_INC));
            numericUpDownPosiNo.Accelerations.Add(new NumericUpDownAcceleration(PosiSpeedCommon.ACCELERATION_SECOND_SEC, PosiSpeedCommon.ACCELERATION_SECOND_INC));
            
            labelOpeProc.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_LABEL_INPUT);
            labelExplanatoryDiagram.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION);
            labelPosiDataNoFront.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_POSITION_TABLE_FRONT), m_iAxisNo);

            labelPosiDataNoRear.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_POSITION_TABLE_REAR), m_iAxisNo); // Revise GUI
            labelDataCtrlMethod.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_DATACONTROLMETHOD);
            labelCalcAttention.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_NOTE);

            labelMovingDistance.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_LABEL_DISTANCE);
            labelOperatingTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_LABEL_TIME);
            labelAccTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_LABEL_TACC);
            labelDecTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_LABEL_TDEC);

            // 移動距離
            InitDistance();
            
            // 単位表示
            InitAddrUnit();

            // 動作時間
            textBoxOperatingTime.Text = "1";
            // Setting "1" just above raised OnChangeTime, which already parsed it into m_iTime.
            // Ten characters is enough for 2147483647, the largest time IsTimeInRange accepts.
            textBoxOperatingTime.MaxLength = 10;

            // 加減速コンボボックス
            InitAccCombo();
            // Both combos are filled in order 0 to 3, so the item index equals the table's acc/dec
            // number. ChangePosiNo relies on this when it assigns SelectedIndex.
            InitDecCombo();

            // 説明図
            InitExpDiagram();

            // 説明文       
            labelDescriptionTitle.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_INCREASEDECREASE);
            
            // 「速度の計算」ボタン
            buttonSpeedCalc.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_BTN_SPEEDCALC);

            // The recalculation hint gets its text here but is hidden by InitHideCtrls until a
            // result exists and an input differs.
            labelSpeedReCalcMsg.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_NEED_RECALC);

            // 計算結果BAR
            labelCalculationResultBar.Height = PosiSpeedCommon.TITLE_STATIC_HEIGHT;	//20ピクセルぐらい
            labelCalculationResultBar.Margin = new Padding(PosiSpeedCommon.TITLE_STATIC_MARGIN);
            // Same bitmap as the input bar. The caption below is moved into bar coordinates the
            // same way: (3,469) minus (0,465) gives (3,4).
            labelCalculationResultBar.Image = imageBack;

            labelCalculationResultCaption.Font = new Font(labelCalculationResultCaption.Font, FontStyle.Bold);  //bug4143対応
            labelCalculationResultCaption.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TITLE_RESULT);
            labelCalculationResultCaption.BackColor = Color.Transparent;
            labelCalculationResultCaption.Parent = labelCalculationResultBar;
            labelCalculationResultCaption.Location -= (Size)labelCalculationResultBar.Location;

            // シミュレーションボタン
            buttonSpeedSimu.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_BTN_SIMU);
            // Simulation needs a calculated speed, so it is enabled only by OnClickedCalc.
            buttonSpeedSimu.Enabled = false;
            

            // OKボタン
            buttonOk.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_BTN_OK);
            buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_BTN_CANCEL);
            labelSpeedOkButtonMsg.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_OK_BTN_MSG);

            KeyPreview = true;

            // Both hint labels stay hidden until the first successful calculation.
            InitHideCtrls();

            //位置テーブル名グリッドの初期化
            InitPosiGrid();
            // Clearing RowSel leaves no row looking selected when the dialog opens.
            SpeedResultSpeedData.RowSel = -1;

            //速度の速度計算結果グリッドの初期化
            InitSpeedGrid();
            SpeedResultPosiData.RowSel = -1;

            // The flag is set before ChangePosiNo so that later number edits are applied.
            // ChangePosiNo then loads acc, dec and distance for the starting entry and enables or
            // disables the inputs by control method.
            m_bInitFinished = true;

            ChangePosiNo();
        }
        
        //OKボタンイベント
        private void OnOK(object sender, EventArgs e)
        {
            // Without a result, the fields are validated first so an invalid field gets its own
            // message before the "calculate first" prompt.
            if (!m_bExistCalcResult)
            {
                //入力データチェック
                if (!CheckPosiNo() || !CheckDistance() || !CheckTime())
                {
                    return;
                }
            }

            if (!m_bExistCalcResult)
            {
                // Focus goes to the calculate button if it is enabled. Otherwise it goes to the
                // position number, because the calculate button is disabled for control methods
                // that cannot be calculated.
                System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_MSG_BTN_CALCSPEED), StringResource.Instance.GetString(GXW3StringID.IDS_CALC_SPEED_WARNING), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (buttonSpeedCalc.Enabled == true)
                {
                    buttonSpeedCalc.Focus();
                }
                else
                {
                    numericUpDownPosiNo.Select(0, numericUpDownPosiNo.Value.ToString().Length);
                    numericUpDownPosiNo.Focus();
                }
            }
            else
            {
                // Writes to m_iResultPosiNo, not the current number, so edits made after the
                // calculation do not redirect the write. The DEFAULT path writes the whole
                // m_posiPosiData; the other paths pass only acc, dec and speed with a flag.
                if (RESULT_KIND.RESULT_KIND_DEFAULT == m_iResultKind)
                {//初期値で登録
                    m_lpUnitData.SetPosiData(m_iAxisNo, m_iResultPosiNo, m_posiPosiData);
                }
                else if (RESULT_KIND.RESULT_KIND_NO_DEFAULT == m_iResultKind)
                {//データコントロールには何も登録しない
                    m_lpUnitData.SetPosiData(false, m_iAxisNo, m_iResultPosiNo, m_posiPosiData.GetAcc(), m_posiPosiData.GetDec(), m_posiPosiData.GetSpeed());
                }
                else
                {//計算結果エリア
                    // For an existing entry, the flag passed to SetPosiData depends on whether the
                    // unit data reports the entry's data control as default.
                    bool bPosiDataCtrlDefault = m_lpUnitData.IsPosiDataCtrlDefault(m_iAxisNo, m_iResultPosiNo);
                    if (!bPosiDataCtrlDefault)
                    {//位置テーブルのデータコントロールがユーザーの場合は変更した結果(加減速のみ)を反映させる
                        m_lpUnitData.SetPosiData(true, m_iAxisNo, m_iResultPosiNo, m_posiPosiData.GetAcc(), m_posiPosiData.GetDec(), m_posiPosiData.GetSpeed());
                    }
                    else
                    {//データコントロールには何も登録しない
                        m_lpUnitData.SetPosiData(false, m_iAxisNo, m_iResultPosiNo, m_posiPosiData.GetAcc(), m_posiPosiData.GetDec(), m_posiPosiData.GetSpeed());
                    }
                }
                // Collect, wait for finalizers, then collect again, so objects released by
                // finalizers are reclaimed before the form closes.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                Close();
            }
        }

        //移動距離初期化
        private void InitDistance()
        {
            // The first argument is the raw value to format, as in ChangePosiNo. Passing 1 shows
            // the lowest raw distance IsDistanceInRange accepts; ChangePosiNo uses this when the
            // entry's address is zero.
            textBoxMovingDistance.Text = m_lpUnitData.GetDWORDValueStr(1, m_iAxisNo, m_iPosiNo);
            m_iDistance = StringToInt(textBoxMovingDistance.Text);
        }
        
        //加減速コンボボックス(加速)初期化
        private void InitAccCombo()
        {
            string szText = "";

            // Reads the axis's four acceleration times. Each item's text is built from a resource
            // format with the time inserted.
            m_iAccTime0 = m_lpUnitData.GetParaAcc0Data(m_iAxisNo);
            m_iAccTime1 = m_lpUnitData.GetParaAcc1Data(m_iAxisNo);
            m_iAccTime2 = m_lpUnitData.GetParaAcc2Data(m_iAxisNo);
            m_iAccTime3 = m_lpUnitData.GetParaAcc3Data(m_iAxisNo);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL0), m_iAccTime0);
            comboBoxAccTime.Items.Add(szText);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL1), m_iAccTime1);
            comboBoxAccTime.Items.Add(szText);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL2), m_iAccTime2);
            comboBoxAccTime.Items.Add(szText);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL3), m_iAccTime3);
            comboBoxAccTime.Items.Add(szText);

            // Swallowing typed characters keeps the combo text from becoming anything other than a
            // list item.
            comboBoxAccTime.KeyPress += new KeyPressEventHandler(comboBoxAccTime_KeyPress);
        }

        //加減速コンボボックス(減速)初期化
        private void InitDecCombo( )
        {
            string szText = "";

            // Reads the axis's four deceleration times in the same order as the acceleration
            // combo, so item index and time index match.
            m_iDecTime0 = m_lpUnitData.GetParaDec0Data(m_iAxisNo);
            m_iDecTime1 = m_lpUnitData.GetParaDec1Data(m_iAxisNo);
            m_iDecTime2 = m_lpUnitData.GetParaDec2Data(m_iAxisNo);
            m_iDecTime3 = m_lpUnitData.GetParaDec3Data(m_iAxisNo);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL0), m_iDecTime0);
            comboBoxDecTime.Items.Add(szText);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL1), m_iDecTime1);
            comboBoxDecTime.Items.Add(szText);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL2), m_iDecTime2);
            comboBoxDecTime.Items.Add(szText);

            szText = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_TIMES_ACCEL3), m_iDecTime3);
            comboBoxDecTime.Items.Add(szText);

            // Typed characters are swallowed here as well.
            comboBoxDecTime.KeyPress += new KeyPressEventHandler(comboBoxDecTime_KeyPress);

        }

        //選択中の速度計算用データ(加速度)を取得ラッパー
        private int GetSelectedAcc()
        {
            // Uses the live selection. The simulation instead calls GetAcc with the index saved at
            // calculation time.
            return GetAcc(m_iAcc);
        }

        //速度計算用データ(加速度)を取得
        private int GetAcc(int iAcc)
        {
            // An index outside 0 to 3, such as -1 when nothing is selected, falls back to the
            // index-0 time. For example, 2 returns m_iAccTime2.
            int iRet = m_iAccTime0;
            switch (iAcc)
            {
                case 0:
                    iRet = m_iAccTime0;
                    break;
                case 1:
                    iRet = m_iAccTime1;
                    break;
                case 2:
                    iRet = m_iAccTime2;
                    break;
                case 3:
                    iRet = m_iAccTime3;
                    break;
            }
            return iRet;
        }

        //選択中の速度計算用データ(減速度)を取得ラッパー
        private int GetSelectedDec()
        {
            return GetDec(m_iDec);
        }

        //速度計算用データ(減速度)を取得
        private int GetDec(int iDec)
        {
            // Same mapping for deceleration: 3 returns m_iDecTime3, and any other value outside 0
            // to 3 returns m_iDecTime0.
            int iRet = m_iDecTime0;
            switch (iDec)
            {
                case 0:
                    iRet = m_iDecTime0;
                    break;
                case 1:
                    iRet = m_iDecTime1;
                    break;
                case 2:
                    iRet = m_iDecTime2;
                    break;
                case 3:
						iRet = m_iDecTime3;
						break;
			}
            return iRet;
        }

        //速度制限値を取得
        //note存在意義：単位によって制限値の桁が変わってくるため、単位に合わせて対応（GXWOPEの単位によって桁が変わる場合はそちらを参照してほしい
        private double GetSpeedLimit()
        {
        	ushort iUnit = 3;
        	uint dwUnitDegree10Times = 0xffffffff;

            // Unit, degree multiplier flag and raw speed limit are all read per axis. The initial
            // values above are always overwritten.
            iUnit = (ushort)m_lpUnitData.GetParaUnitData(m_iAxisNo);
            dwUnitDegree10Times = m_lpUnitData.GetParaDegree10TimesData(m_iAxisNo);
            double dSpeed = m_lpUnitData.GetParaSpeedLimitData(m_iAxisNo);
			
			// Divides the raw limit by 60, 1000 and a per-unit factor. Unit 0: 12000000 / 60 /
			// 1000 / 100 = 2. Unit 1 divides by 1000 instead of 100. Degree uses 100 only when the
			// flag equals 1. Unit 3 only divides by 1000, and other units are returned unchanged.
			// GetInnerSpeed applies the inverse factors.
			switch( iUnit )
			{
			case 0:		// Revise INC
				dSpeed = dSpeed / 60 / 1000 / 100;	// 単位[m/time]
					break;
				case 1:	// Revise MM
					dSpeed = dSpeed / 60 / 1000 / 1000;	// 単位[m/time]
					break;
				case 2:	// Revise DEGREE
					if ( 1 == dwUnitDegree10Times )
					{
                    dSpeed = dSpeed / 60 / 1000 / 100;	// 単位[m/time]
					}
					else
					{
                    dSpeed = dSpeed / 60 / 1000 / 1000;	// 単位[m/time]
				}
					break;
				case 3:	// Revise PULSE ADD
                    dSpeed /= 1000;	// 単位[PULSE/0.001s]
					break;
				default:
					break;
			}

            return dSpeed;
		}

        // 選択中の距離(mm)を取得ラッパー
        private double GetRealDistance()
        {
            // Uses the distance currently entered; the simulation passes the snapshot distance to
            // the overload instead.
            return GetRealDistance(m_iDistance);
        }


        // 距離(mm)を取得
        private double GetRealDistance( int iDistance )
        {
        	ushort iUnit = 3;
            double dDistance = 0;

            // Converts the raw address to its display value through the unit data. Unit 0 is then
            // divided by 1000 again, so a display value of 2500 becomes 2.5.
            dDistance = m_lpUnitData.ConvertAddrToDispData(m_iAxisNo,m_iPosiNo,iDistance);
            iUnit = (ushort)m_lpUnitData.GetParaUnitData(m_iAxisNo);
            if ( 0 == iUnit )
			{
                dDistance /= 1000;
			}

            return dDistance;
		}
		
        // 計算結果をユニットデータの位置テーブル速度に変換
        private int GetInnerSpeed(double dSpeed)
        {
    		ushort iUnit = 3;
            uint dwUnitDegree10Times = 0xffffffff;
            int iRet = 0;

            dwUnitDegree10Times = m_lpUnitData.GetParaDegree10TimesData(m_iAxisNo);
            iUnit = (ushort)m_lpUnitData.GetParaUnitData(m_iAxisNo);
            // Inverse of GetSpeedLimit's scaling, followed by a truncating cast. Unit 1:
            // 0.0123456789 × 1000 × 60 × 1000 = 740740.73, stored as 740740. A result below 1, or
            // any unit without a case, gives 0, which OnClickedCalc rejects.
            switch(iUnit)
			{
			case 0:	// Revise INC
                iRet = (int)(dSpeed * 1000 * 60 * 100);
					break;
				case 1:	// Revise MM
                iRet = (int)(dSpeed * 1000 * 60 * 1000);
					break;
				case 2:	// Revise DEGREE
					if ( 1 == dwUnitDegree10Times )
					{
                    iRet = (int)(dSpeed * 1000 * 60 * 100);
					}
					else
					{
                    iRet = (int)(dSpeed * 1000 * 60 * 1000);
					}
					break;
				case 3:	// Revise PULSE ADD
                iRet = (int)(dSpeed * 1000);
					break;
				default:
					break;
			}
			
            return iRet;
		}

        //移動距離変更
        private long CheckDistanceOnKillfocus(int wparam ,long lparam)
        {
            // While the flag is set, the text written back by CheckDistance raises
            // OnChangeDistance, which then returns at once instead of parsing again.
            if(!m_bDistanceChkFlag)
            {
                m_bDistanceChkFlag = true;
                if (CheckDistance())
                {
                    // Controls are updated only when the distance passed, so a rejected entry
                    // leaves the calculate button as it was.
                    ChangeCtrlsFromResultAndInput();
                }

            }
            m_bDistanceChkFlag = false;
            return 0;
        }

        //動作時間変更
        private long CheckTimeOnKillfocus(int wparam,long lparam)
        {
            // Same guard pattern for time: CheckTime writes the truncated integer back, and
            // OnChangeTime skips that write.
            if(!m_bTimeChkFlag)
            {
                m_bTimeChkFlag = true;
                if (CheckTime())
                {
                    ChangeCtrlsFromResultAndInput();
                }
            }
            m_bTimeChkFlag = false;
            return 0;
        }

        //NO変更
        private void CheckNoOnKillfocus(object sender, EventArgs e)
        {
            // Runs on Leave through OnKillfocusNo.
            if (!m_bNoChkFlag)
            {
                // Shares m_bNoChkFlag with OnChangeNo, so the focus and selection changes made by
                // the error message do not trigger a second validation.
                m_bNoChkFlag = true;
                CheckPosiNo();
            }
            m_bNoChkFlag = false;
        }

        private void OnKillfocusNo(object sender, EventArgs e)
        {
            // Only forwards the Leave event to CheckNoOnKillfocus.
            CheckNoOnKillfocus(sender, e);
        }

        private void OnChangeNo(object sender, EventArgs e)
        {
            // Runs for every text change of the position number after OnNumericUpDownPosiNoChanged
            // has filtered the text.
            if (!m_bNoChkFlag)
            {
                m_bNoChkFlag = true;
                int iTemp = 0;
                // An empty field while the user is retyping is ignored without a message and
                // without changing any state.
                if (string.IsNullOrEmpty(numericUpDownPosiNo.Text))
                {
                    m_bNoChkFlag = false;
                    return;
                }

                if (IsValidPosiNo(ref iTemp))
                {
                    // Before Load finishes, valid numbers are not applied, so ChangePosiNo runs
                    // only once during Load.
                    if (m_bInitFinished == true)
                    {
                        m_iPosiNo = iTemp;
                        bool bResult = ChangePosiNo();
                        ChangeCtrlsFromResultAndInput();
                        // ChangeCtrlsFromResultAndInput may have just enabled the calculate button
                        // because the number differs from the result. A control method that cannot
                        // be calculated turns it off again.
                        if (!bResult)
                        {
                            buttonSpeedCalc.Enabled = false;
                        }
                    }                    
                }
                else
                {
                    if (m_bInitFinished == true)
                    {
                        if (CanShowInputErrorMsg())
                        {
							MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_BAD_POSINO), StringResource.Instance.GetString(GXW3StringID.IDS_CALC_SPEED_WARNING), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            numericUpDownPosiNo.Select(0, numericUpDownPosiNo.Value.ToString().Length); //初期値文字列選択
                            numericUpDownPosiNo.Focus();                            
                        }

                        // Passing true forces "no change": if a result exists, the calculate
                        // button is disabled and the hint hidden while the number is invalid.
                        ChangeCtrlsFromResultAndInput(true);
                    }
                }
            }
            m_bNoChkFlag = false;
        }

        //移動距離変更
        private void OnChangeDistance(object sender, EventArgs e)
        {
            // Live check on every keystroke with no message boxes. On failure m_iDistance keeps
            // its last valid value and recalculation is not offered.
            if (!m_bDistanceChkFlag)
            {
                m_bDistanceChkFlag = true;

                string szBuff = "";
                string szDstBuff = "";

                int iDst = 0;
                int iMaxValue = 0;

                bool bResult = false;

                //********************
                //* 入力値チェック
                //********************
                szBuff = textBoxMovingDistance.Text;
                // An empty box changes nothing, so the previous valid distance remains in effect.
                if (szBuff.CompareTo("") == 0)
                {
                    m_bDistanceChkFlag = false;
                    return;
                }


                // Both failure paths, and any exception from the unit-data calls, end in the catch
                // block and set bResult.
                try
                {
                    string szErrMsg = "";
                    // GetValidDistance normalizes the digits. Its warning text is ignored here and
                    // only shown by CheckDistance.
                    if (!GetValidDistance(szBuff, ref szDstBuff, ref szErrMsg))
                    {
                        throw new Exception();
                    }

                    if (!IsDistanceInRange(szDstBuff, ref iDst, ref iMaxValue))
                    {
                        throw new Exception();
                    }

                    // Only the raw value is stored; unlike CheckDistance, the text box is not
                    // rewritten while the user is typing.
                    m_iDistance = iDst;
                }
                catch
                {
                    bResult = true;
                }

                ChangeCtrlsFromResultAndInput(bResult);
            }
            m_bDistanceChkFlag = false;
        }

        //速度計算用データ(動作時間)変更
        private void OnChangeTime(object sender, EventArgs e)
        {
            if (!m_bTimeChkFlag)
            {
                m_bTimeChkFlag = true;
                string szBuff = "";
                double time = 0;
                bool bResult = false;

                //********************
                //* 入力値チェック
                //********************
                szBuff = textBoxOperatingTime.Text;
                if (szBuff.CompareTo("") == 0)
                {
                    m_bTimeChkFlag = false;
                    return;
                }

                try
                {
                    // Same checks as CheckTime but silent, and the typed text is left as it is.
                    if (!m_lpUnitData.IsNumericFormat(szBuff))
                    {
                        throw new Exception();
                    }

                    time = 0;
                    // The return value is not needed: if parsing fails, time stays 0, which
                    // IsTimeInRange rejects.
                    double.TryParse(szBuff, out time);
                    if (!IsTimeInRange(time))
                    {
                        throw new Exception();
                    }

                    // The cast truncates, so "12.9" is stored as 12 while the box still shows
                    // 12.9.
                    m_iTime = (int)time;
                }
                catch
                {
                    bResult = true;
                }

                ChangeCtrlsFromResultAndInput(bResult);
            }
            m_bTimeChkFlag = false;
        }

        //加減速コンボボックス(加速)変更
        private void OnSelchangeAcc(object sender, EventArgs e)
        {
            // Setting SelectedIndex from code, as ChangePosiNo does, also raises this handler.
            m_iAcc = comboBoxAccTime.SelectedIndex;
            ChangeCtrlsFromResultAndInput();
        }

        //加減速コンボボックス(減速)変更
        private void OnSelchangeDec(object sender, EventArgs e)
        {
            m_iDec = comboBoxDecTime.SelectedIndex;
            ChangeCtrlsFromResultAndInput();
        }

        //移動距離killfocus変更
        private void OnKillfocusDistance(object sender, EventArgs e)
        {
            // The two arguments are zero and are not read by CheckDistanceOnKillfocus.
            CheckDistanceOnKillfocus(0, 0);
        }

        //動作時間killfocus変更
        private void OnKillfocusTime(object sender, EventArgs e)
        {
            CheckTimeOnKillfocus(0, 0);
        }


        //位置Noチェック
        private bool CheckPosiNo()
        {
            //********************
            //* 入力値チェック
            //********************
            int iTemp = 0;
            bool bResult = false;

            // Stores the number but does not call ChangePosiNo. The entry's values are reloaded
            // only through OnChangeNo.
            if (IsValidPosiNo(ref iTemp))
            {
                m_iPosiNo = iTemp;
                bResult = true;
            }
            else
            {
                // The message is also suppressed while Cancel has focus or the dialog is closing;
                // see CanShowInputErrorMsg.
                if (CanShowInputErrorMsg())	// Avoid focus lost message from appearring twice.
				{
					MessageBox.Show( StringResource.Instance.GetString( GXW3StringID.IDS_MSG_ARCCALC_BAD_POSINO ), StringResource.Instance.GetString( GXW3StringID.IDS_CALC_SPEED_WARNING ), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    numericUpDownPosiNo.Select(0, numericUpDownPosiNo.Value.ToString().Length); //初期値文字列選択
                    numericUpDownPosiNo.Focus();                    
                }
            }

            return bResult;
        }

        //移動距離チェック
        private bool CheckDistance()
        {
            string szBuff = "";
            string szDstBuff = "";
            int iDst = 0;
            bool bResult = false;
            int iMaxValue = 0;
            string szErrMsg = "";

            // Normalizes the text to the effective digits, stores the value and writes the text
            // back. Outside CheckDistanceOnKillfocus (from calc, OK or simulation), that write raises
            // OnChangeDistance, which re-parses the same normalized text.
            szBuff = textBoxMovingDistance.Text;
            try
            {
                // Any failure, in format, digit normalization or range, falls to the catch block
                // and shows the unit-specific message.
                if (!GetValidDistance(szBuff, ref szDstBuff, ref szErrMsg))
                {
                    throw new Exception();
                }

                if (!IsDistanceInRange(szDstBuff, ref iDst, ref iMaxValue))
                {
                    throw new Exception();
                }

                m_iDistance = iDst;

                //テキストボックスにの内容を入力値に書き換え
                textBoxMovingDistance.Text = szDstBuff;

				// A non-empty szErrMsg means ChangeEffectiveDigitStr adjusted the value but still
				// returned one. The adjusted value is kept and reported as valid, and the user is
				// told and returned to the field.
				if ( "" != szErrMsg )
				{
					MessageBox.Show( szErrMsg, StringResource.Instance.GetString( GXW3StringID.IDS_CALC_SPEED_WARNING ), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
					textBoxMovingDistance.SelectAll();
					textBoxMovingDistance.Focus();
				}
                bResult = true;
            }
            catch
            {
                if (CanShowInputErrorMsg())	// Avoid focus lost message from appearring twice.
				{
					// The message text depends on the axis unit and control method, matching the
					// ranges in IsDistanceInRange.
					MessageBox.Show( GetDistanceErrorMessage(), StringResource.Instance.GetString( GXW3StringID.IDS_CALC_SPEED_WARNING ), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    textBoxMovingDistance.SelectAll();
                    textBoxMovingDistance.Focus();
				}
            }

            return bResult;
        }

        //動作時間チェック
        private bool CheckTime()
        {
            string szBuff = "";
            string szDstBuff = "";
            bool bResult = false;

            double time = 0;

            szBuff = textBoxOperatingTime.Text;
            try
            {
                // Rejects non-numeric text before parsing, so TryParse below only sees text in the
                // unit data's numeric format.
                if (!m_lpUnitData.IsNumericFormat(szBuff))
                {
                    throw new Exception();
                }

                time = 0;
                double.TryParse(szBuff, out time);
                if (!IsTimeInRange(time))
                {
                    throw new Exception();
                }

                // Truncates and writes the integer text back: "12.9" becomes 12 in both m_iTime
                // and the box. Outside the leave guard, that write raises OnChangeTime again.
                m_iTime = (int)time;

                szDstBuff = m_iTime.ToString();
                textBoxOperatingTime.Text = szDstBuff;
                bResult = true;
            }
            catch
            {
                if (CanShowInputErrorMsg())	// Avoid focus lost message from appearring twice.
				{
					MessageBox.Show( StringResource.Instance.GetString( GXW3StringID.IDS_MSG_ARCCALC_ILLEGAL_TIME ), StringResource.Instance.GetString( GXW3StringID.IDS_CALC_SPEED_WARNING ), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    textBoxOperatingTime.SelectAll();
                    textBoxOperatingTime.Focus();
				}
            }

            return bResult;
        }


        //速度計算ボタン
        private void OnClickedCalc(object sender, EventArgs e)
        {
            //入力データチェック
            if (!CheckPosiNo() || !CheckDistance() || !CheckTime())
            {
                // The checks short-circuit: the first failing field shows its message and the
                // later fields are not validated.
                return;
            }


            //計算
            int iSpeed = 0;
            // Minutes are the default time unit; only axis unit 3 switches to seconds.
            PosiSpeedCalc.TIME_UNIT timeunit = PosiSpeedCalc.TIME_UNIT.MINUTE;
            if (m_lpUnitData.GetParaUnitData(m_iAxisNo) == 3/*UNIT_FLG_PULSE*/)
            {
                timeunit = PosiSpeedCalc.TIME_UNIT.SECOND;
            }
            
            try
            {
                // The limit comes in the units GetSpeedLimit produces. Acc and dec are the
                // selected parameter times, and the distance is the display-based value from
                // GetRealDistance.
                PosiSpeedCalc calc = new PosiSpeedCalc(m_lpUnitData, m_iAxisNo, GetSpeedLimit(), (ulong)GetSelectedAcc(), (ulong)GetSelectedDec(), (ulong)m_iTime, GetRealDistance(), timeunit );
                m_dMSSpeed = calc.Calc();
                // Calc returns the speed in the limit's units; GetInnerSpeed scales and truncates
                // it to the table's integer.
                iSpeed = GetInnerSpeed(m_dMSSpeed);
                if (iSpeed == 0)
                {
                    // A speed that truncates to zero goes through the same exception path so it
                    // gets an error message and focus handling.
                    throw new PosiSpeedCalcException(PosiSpeedCalcException.ERROR_NO.SPEED_IS_ZERO);
                }
            }
            catch (PosiSpeedCalcException calcException)
            {
                MessageBox.Show(calcException.GetErrorMessage(), StringResource.Instance.GetString(GXW3StringID.IDS_CALC_SPEED_WARNING), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                PosiSpeedCalcException.ERROR_NO no = calcException.GetErrorNo();
				// Only MIN_TIME_OVER_INT_MAX sends focus to the distance; every other calculation
				// error sends it to the operating time.
				if ( PosiSpeedCalcException.ERROR_NO.MIN_TIME_OVER_INT_MAX == no )
				{
                    textBoxMovingDistance.SelectAll();
                    textBoxMovingDistance.Focus();
				}
				else
				{
                    textBoxOperatingTime.SelectAll();
                    textBoxOperatingTime.Focus();
				}

                return;
            }

            
				      
            //結果を退避しておく
            if (IsDefaultData())
            {//データコントロールデフォルト
                // For an entry holding default data, Yes builds a complete entry (pattern,
                // control, address taken from the distance, everything else zero). No keeps only
                // acc, dec and speed.
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_CHANGE_POSI), StringResource.Instance.GetString(GXW3StringID.IDS_CALC_SPEED_WARNING), System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {//「はい」を選択時

					// setting for position table data contorol is standard
					m_iResultKind = RESULT_KIND.RESULT_KIND_DEFAULT;

					// ShowPosiDataToPosiGrid does not read these fixed pattern and control values
					// back. For this kind it shows fixed resource strings instead.
					m_posiPosiData.SetPattern(0);
					m_posiPosiData.SetCtrl(1);
					m_posiPosiData.SetAxis(0);
                    m_posiPosiData.SetAcc(m_iAcc);
                    m_posiPosiData.SetDec(m_iDec);
                    m_posiPosiData.SetSpeed(iSpeed);
					// The raw distance is positive here, because ChangePosiNo and
					// IsDistanceInRange keep m_iDistance at 1 or more when it comes from those
					// paths.
					m_posiPosiData.SetAddress(m_iDistance);
					m_posiPosiData.SetArcAddress(0);
					m_posiPosiData.SetDwellTime(0);
					m_posiPosiData.SetMCode(0);
				}
				else
				{
					// Acc, dec and speed are kept in m_posiPosiData, and OnOK passes them with the
					// flag false.
					m_iResultKind = RESULT_KIND.RESULT_KIND_NO_DEFAULT;
                    m_posiPosiData.SetAcc(m_iAcc);
                    m_posiPosiData.SetDec(m_iDec);
                    m_posiPosiData.SetSpeed(iSpeed);
				}
			}
			else
			{
				// The entry already has data, so only acc, dec and speed are updated. OnOK chooses
				// the flag from the entry's data control.
				m_iResultKind = RESULT_KIND.RESULT_KIND_EXIST;
				m_posiPosiData.SetAcc( m_iAcc );
				m_posiPosiData.SetDec( m_iDec );
                m_posiPosiData.SetSpeed(iSpeed);
			}
			// Saves the inputs that produced this result. Later edits are detected by comparing
			// against these values.
			m_iResultPosiNo = m_iPosiNo;
			m_iResultDistance = m_iDistance;
			m_iResultTime = m_iTime;
			m_iResultAcc = m_iAcc;
			m_iResultDec = m_iDec;
	
            //結果表示
			m_bExistCalcResult = true;

            // 結果表示(位置テーブル)
            ShowPosiDataToPosiGrid();

            // 結果表示
            ShowSpeedDataToSpeedGrid();
			
			//Enable状態制御
			buttonSpeedSimu.Enabled = true;
			// Focus moves to simulation, now that a speed exists to simulate.
			buttonSpeedSimu.Focus();
			
			//計算結果再計算末尾を消去
			buttonSpeedCalc.Enabled = false;
			// The calculate button was disabled just above because inputs and snapshot are now
			// equal. The recalculation hint reappears only after an input changes.
			labelSpeedOkButtonMsg.Visible = true;
			labelSpeedReCalcMsg.Visible = false;
		}

		//キャンセルボタン
		private void OnClickedCancel(object sender, EventArgs e)
		{
			// Set before anything else so that Leave events fired while the form closes do not
			// show validation messages.
			m_bClosingDialog = true;

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
			Close();
		}

		//速度シミュレーションボタン
        private void OnClickedSimulation(object sender, EventArgs e)
		{
			// Current inputs are validated, but the simulation itself uses the values saved at
			// calculation time and the unrounded speed.
			if ( !CheckPosiNo() )
			{
				return;
			}
			if ( !CheckDistance() )
			{
				return;
			}
			if ( !CheckTime() )
			{
				return;
			}
			// The simulation dialog is disposed when the using block ends, after ShowDialog
			// returns.
			using (SimulationDialog dlg = new SimulationDialog(m_lpUnitData, m_iAxisNo))
			{
				//データセット
				dlg.SetPosiNo( m_iResultPosiNo , false);
				// Distance, acc and dec come from the result snapshot, so the simulation matches
				// the displayed result even if inputs were edited since.
				dlg.SpeedSimulation( m_dMSSpeed
                                , GetRealDistance( m_iResultDistance )
												, GetAcc( m_iResultAcc )
												, GetDec( m_iResultDec )
												, GetSpeedLimit() );
				
				//描画
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.ShowDialog();
            }
        }

		//位置Noフォーカス取得
		private void OnSetfocusNo(object sender, EventArgs e)
		{
			//説明文設定
			textBoxExplanation.Text = StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_SPEED_NO );
            //数値を文字列で選択状態に
            numericUpDownPosiNo.Select(0, numericUpDownPosiNo.Value.ToString().Length);
		}

		//移動距離フォーカス取得
		private void OnSetfocusDistance(object sender, EventArgs e)
		{
			ushort iUnit = 3;
			uint iMethod = 1;
			string szText = "";
                   
            iUnit = (ushort)m_lpUnitData.GetParaUnitData(m_iAxisNo);
            iMethod = (uint)m_lpUnitData.GetPosiCtrlData(m_iAxisNo, m_iPosiNo);
			
			// The hint's range depends on unit and method and matches IsDistanceInRange. The raw
			// limits scaled by the unit: 2147483647 × 0.1 = 214748364.7 for INC, 2147483647 ×
			// 0.00001 = 21474.83647 for MM, 35999999 × 0.00001 = 359.99999 for degree.
			switch( iUnit )
			{
			case 0: // Revise INC
				szText = String.Format( StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_SPEED_MOVDISTANCE_5D ), "0.1", "214748364.7" );
				break;
			case 1: // Revise MM
				szText = String.Format( StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_SPEED_MOVDISTANCE_5D ), "0.00001", "21474.83647" );
				break;
			case 2: // Revise DEGREE
				// Degree axes with control method 2 or 3 get the wide range; other methods are
				// limited below 360.
				if( 2 == iMethod || 3 == iMethod )
				{
					szText = String.Format( StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_SPEED_MOVDISTANCE_5D ), "0.00001", "21474.83647" );
				}
				else
				{
					szText = String.Format( StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_SPEED_MOVDISTANCE_5D ), "0.00001", "359.99999" );
				}
				break;
			default:
				szText = String.Format( StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_SPEED_MOVDISTANCE_5D ), "1", "2147483647" );
				break;
			}

			//説明文設定
			textBoxExplanation.Text = szText;
		}

        //動作時間フォーカス取得
        private void OnSetfocusTime(object sender, EventArgs e)
        {
            //説明文設定
            textBoxExplanation.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_TIME);
        }

        //加速コンボボックスフォーカス取得
        private void OnSetfocusAccTime(object sender, EventArgs e)
        {
            //説明文設定
            textBoxExplanation.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_ACCTIME);
        }

        //減速コンボボックスフォーカス取得
        private void OnSetfocusDecTime(object sender, EventArgs e)
        {
            //説明文設定
            textBoxExplanation.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_DECTIME);
        }

        //加速フォーカスアウト
        private void OnKillfocusAcc(object sender, EventArgs e)
        {
            // Re-reads the selection on leave too, so m_iAcc matches the combo even if no
            // selection event was raised.
            m_iAcc = comboBoxAccTime.SelectedIndex;
            ChangeCtrlsFromResultAndInput();
        }

        //減速フォーカスアウト
        private void OnKillfocusDec(object sender, EventArgs e)
        {
            // Same re-read for the deceleration combo.
            m_iDec = comboBoxDecTime.SelectedIndex;
            ChangeCtrlsFromResultAndInput();
        }
        #endregion
        
        #region Initialize/Terminate/GetOutputData
        //位置架線可能軸表示制御クラスから引数付きで呼ばれるので引数ないと呼べないのでIF内の実装メソッドを変更
        public bool Initialize(Dictionary<string, List<string>> szInputDic)
        {
            // A fresh PosiUnitData is built from the host's dictionary on every call. This must
            // happen before the dialog is shown.
            m_lpUnitData = new PosiUnitData();
            m_lpUnitData.InitializeUnitData(szInputDic);

            return true;
        }

        public Dictionary<string, List<string>> GetOutputData()
        {
            // Returns the unit data's output. Only OnOK calls SetPosiData in this class, so after
            // Cancel nothing from this dialog has been written.
            return m_lpUnitData.GetOutputData();
        }
		
        /// <summary>
        /// Part of the ISpecialToolDialog interface; this class has nothing to do here.
        /// </summary>
        public void Terminate()
        {
        }
        #endregion

        #region Functions
        //移動距離単位の初期化
        private void InitAddrUnit()
		{
            // The unit label comes from the axis's address unit.
            labelMovingDistanceUnit.Text = m_lpUnitData.GetPosiAddrUnitStr(m_iAxisNo, 1);
		}

        //ダイアログ内のコントロールの初期化
        private void InitHideCtrls()
        {
            labelSpeedReCalcMsg.Visible = false;
            labelSpeedOkButtonMsg.Visible = false;
        }

        //位置テーブル名グリッド：値設定共通関数
        private void SetTextToInputPosiGrid( int iRow, int iCol, string szText )
        {
            // The C1FlexGrid indexer sets cell data; row 0 is the fixed header row.
            SpeedResultPosiData[iRow, iCol] = szText;
        }

        //位置テーブル速度シミュレーション結果グリッド：値設定共通関数
        private void SetTextToInputSpeedGrid( int iRow, int iCol, string szText )
        {
            SpeedResultSpeedData[iRow, iCol] = szText;
        }

        //移動距離エラーメッセージ取得
        private string GetDistanceErrorMessage()
        {
            ushort iUnit = 3;
            string szText = "";
            uint iMethod = 1;
			
            // The message is chosen by the same unit and control-method split as
            // IsDistanceInRange. Unit 3 and any unlisted unit use the pulse message.
            iMethod = (uint)m_lpUnitData.GetPosiCtrlData(m_iAxisNo, m_iPosiNo);
            iUnit = (ushort)m_lpUnitData.GetParaUnitData(m_iAxisNo);

			switch( iUnit )
			{
			case 0:	// Revise INC
                szText = StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_INC);
				break;
			case 1:	// Revise MM
                szText = StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_MM);
				break;
			case 2:	// Revise DEGREE
            if (2 == iMethod || 3 == iMethod)
					{
                szText = StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_ABS_DEGREE);
					}
					else
					{
                szText = StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_DEGREE);
					}
				break;
			default:
                szText = StringResource.Instance.GetString(GXW3StringID.IDS_MSG_ARCCALC_ILLEGAL_DISTANCE_PULSE);
				break;
			}
            return szText;
        }

        //位置Noの制御可能か切り替える
        private bool IsEnableCtrl(uint iCtrl)
        {
            // Control methods 0 to 3 allow calculation; any other value disables the input
            // controls in ChangePosiNo.
            if (1 == iCtrl ||
                2 == iCtrl ||
                3 == iCtrl ||
                iCtrl == 0 )
            {
                return true;
            }

            return false;
        }

        //位置Noの制御法に応じてUIを変更
        private bool ChangePosiNo()
        {
            uint	iCtrl = 1;
            bool	bResult = false;
            
            // Reads the entry's control method, which decides the label text, the attention note
            // and whether inputs are enabled.
            iCtrl = (uint)m_lpUnitData.GetPosiCtrlData( m_iAxisNo, m_iPosiNo );
            
            if (iCtrl == 0)
            {
                // Method 0 is shown as "-" instead of asking the unit data for display text.
                labelCtrlMethod.Text = "-";
            }
            else
            {            
                labelCtrlMethod.Text = m_lpUnitData.GetPosiCtrlDispStr( m_iAxisNo, m_iPosiNo );
            }

			//計算で説明文の表示が必要
            if ( IsABSCtrl(iCtrl) )
			{
				// The attention note is shown only when IsABSCtrl is true, that is for method 1.
				labelCalcAttention.Visible = true;
			}
			else
			{
				labelCalcAttention.Visible = false;
			}

            //加減速及び動作時間を再選択状態でなければ位置Noを変更時に取得するように書き足し & 説明文にカットしても動かないと（自分が移動かけカットする場合も）
            if (m_iPosiNo != m_iBeforePosiNo)
            {
                //入力欄再取得
                ushort iAcc = (ushort)m_lpUnitData.GetPosiAccData(m_iAxisNo, m_iPosiNo);
                // Table values are reloaded only when the number actually changed, so user edits
                // survive repeated events for the same number. Setting SelectedIndex raises
                // OnSelchangeAcc, and a table value outside 0 to 3 makes ComboBox throw.
                comboBoxAccTime.SelectedIndex = iAcc;
                m_iAcc = iAcc;

                ushort iDec = (ushort)m_lpUnitData.GetPosiDecData(m_iAxisNo, m_iPosiNo);
                comboBoxDecTime.SelectedIndex = iDec;
                m_iDec = iDec;
                
                // The raw address becomes the new distance and then goes through sign and range
                // adjustment.
                m_iDistance = m_lpUnitData.GetPosiAddrData(m_iAxisNo, m_iPosiNo);
                //旧バージョンのデータ値が負数なら
                //m_iDistanceが負数ならプラスに戻す
                //待避動作を実行しオリジン設定時は現在位置の値が
                //マイナスで登録されているので絶対値を取る
                if (0 > m_iDistance)
                {
					// Int32.MinValue has no positive counterpart, so it is first raised by one:
					// -2147483648 becomes -2147483647, then 2147483647.
					if (System.Int32.MinValue == m_iDistance)
					{
						m_iDistance++;
					}
					m_iDistance = (-1) * m_iDistance;
				}

				// A zero address falls through to InitDistance, which shows the raw value 1.
				if (0 != m_iDistance)
				{
                    int iMaxValue = 0;
					string szDummy = "0";
                    int iDummy = 0;
                    // Called only to obtain iMaxValue, and its result is ignored. The maximum is
                    // int.MaxValue, or 35999999 for degree axes outside methods 2 and 3. A degree
                    // address of 40000000 under method 1 is clamped to 35999999.
                    IsDistanceInRange(szDummy, ref iDummy, ref iMaxValue);
					
                    if (iMaxValue < m_iDistance)
					{
						m_iDistance = iMaxValue;
					}
					
                    // Setting the text raises OnChangeDistance, which parses the formatted value
                    // back into m_iDistance.
                    textBoxMovingDistance.Text = m_lpUnitData.GetDWORDValueStr(m_iDistance, m_iAxisNo, m_iPosiNo);
				}
				else
				{
					InitDistance();
				}
            }
            // Remembers the loaded number so the next call for the same number skips the reload.
            m_iBeforePosiNo = m_iPosiNo;	// 続けて同じ値にチェンジされても処理しないようにするにはこれでいいでしょ（多分

            // The return value lets OnChangeNo disable the calculate button again after
            // ChangeCtrlsFromResultAndInput.
            if (IsEnableCtrl(iCtrl))
            {
                bResult = true;
                labelEditCalcEnable.Text = StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_EDITCALC_ENABLE );

                //********************
                //* コントロール状態制御
                //********************
                buttonSpeedCalc.Enabled = true;
                textBoxMovingDistance.Enabled = true;
                labelMovingDistanceUnit.Enabled = true;
                labelMovingDistance.Enabled = true;
    
                textBoxOperatingTime.Enabled = true;
                labelOperatingTime.Enabled = true;
                labelOperatingTimeUnit.Enabled = true;
    
                comboBoxAccTime.Enabled = true;
                labelAccTimeUnit.Enabled = true;
                labelAccTime.Enabled = true;
                
                comboBoxDecTime.Enabled = true;
                labelDecTimeUnit.Enabled = true;
                labelDecTime.Enabled = true;
	        }
            else
            {
                bResult = false;
                labelEditCalcEnable.Text = StringResource.Instance.GetString( GXW3StringID.IDS_ARCCALC_EDITCALC_DISABLE );

                //********************
                //* コントロール状態制御
                //********************
                buttonSpeedCalc.Enabled = false;
                textBoxMovingDistance.Enabled = false;
                labelMovingDistanceUnit.Enabled = false;
                labelMovingDistance.Enabled = false;
    
                textBoxOperatingTime.Enabled = false;
                labelOperatingTime.Enabled = false;
                labelOperatingTimeUnit.Enabled = false;
    
                comboBoxAccTime.Enabled = false;
                labelAccTimeUnit.Enabled = false;
                labelAccTime.Enabled = false;
                
                comboBoxDecTime.Enabled = false;
                labelDecTimeUnit.Enabled = false;
                labelDecTime.Enabled = false;
            }

            return bResult;
        }


        //位置テーブルのグリッド初期化
        private void InitPosiGrid()
        {
			string szPosiColumnLength = "";
            // One fixed header row and one data row; four columns with no fixed column.
            SpeedResultPosiData.Rows.Count = 2;
            SpeedResultPosiData.Cols.Count = 4;
			SpeedResultPosiData.Rows.Fixed = 1;
			SpeedResultPosiData.Cols.Fixed = 0;
			
			// Both rows are centered, the fixed header through TextAlignFixed and the data row
			// through TextAlign.
			for( int nRow = 0; nRow < 2; nRow++)
			{
                SpeedResultPosiData.Rows[nRow].TextAlignFixed = TextAlignEnum.CenterCenter;
                SpeedResultPosiData.Rows[nRow].TextAlign = TextAlignEnum.CenterCenter;
			}
			
			//背景色
			for( int nRow = 1; nRow < 2; nRow++)
			{
                SpeedResultPosiData.Rows[nRow].Style.BackColor = POSI_COLOR_GRAY;
			}

            //位置テーブルのグリッドタイトル設定
            SetTextToInputPosiGrid(0, 0, StringResource.Instance.GetString(GXW3StringID.IDS_POSI_TABLE));
            SetTextToInputPosiGrid(0, 1, StringResource.Instance.GetString(GXW3StringID.IDS_PATTERN));
            SetTextToInputPosiGrid(0, 2, StringResource.Instance.GetString(GXW3StringID.IDS_CTRL));
            SetTextToInputPosiGrid(0, 3, StringResource.Instance.GetString(GXW3StringID.IDS_ADDRESS));

            
            //Stringresourceに定義されている数字で列幅を設定
			szPosiColumnLength = StringResource.Instance.GetString( GXW3StringID.IDS_POSI_TABLE_LENGTH );
            // Column widths come from string resources parsed as integers; StringToInt gives 0 if
            // a resource is not a plain integer.
            SpeedResultPosiData.Cols[0].Width = StringToInt( szPosiColumnLength );
			szPosiColumnLength = StringResource.Instance.GetString( GXW3StringID.IDS_POSI_PATTERN_LENGTH );
            SpeedResultPosiData.Cols[1].Width = StringToInt(szPosiColumnLength);
            szPosiColumnLength = StringResource.Instance.GetString(GXW3StringID.IDS_POSI_CTRL_LENGTH);
			SpeedResultPosiData.Cols[2].Width = StringToInt(szPosiColumnLength);
            szPosiColumnLength = StringResource.Instance.GetString(GXW3StringID.IDS_POSI_ADDR_LENGTH);
			SpeedResultPosiData.Cols[3].Width = StringToInt(szPosiColumnLength);

            // The last column stretches to fill any remaining grid width.
            SpeedResultPosiData.ExtendLastCol = true;
            SpeedResultPosiData.Styles.Normal.Border.Color = GRID_LINE_COLOR;
            SpeedResultPosiData.Styles.Normal.ForeColor = POSI_COLOR_BLACK;
            SpeedResultPosiData.SelectionMode = SelectionModeEnum.Cell;
            SpeedResultPosiData.FocusRect = FocusRectEnum.None;
            // Highlight colours equal the normal ones, so a clicked cell does not look selected.
            SpeedResultPosiData.Styles.Highlight.BackColor = POSI_COLOR_GRAY;
            SpeedResultPosiData.Styles.Highlight.ForeColor = POSI_COLOR_BLACK;
            SpeedResultPosiData.ShowSortPosition = ShowSortPositionEnum.None;
        }

        //位置テーブル：結果表示
        private void ShowPosiDataToPosiGrid()
		{
			// Called right after a calculation, when m_iPosiNo equals m_iResultPosiNo, so the
			// number shown is the entry OK will write.
			string szColumnValue = "";

			//常にNoの値
            szColumnValue = m_iPosiNo.ToString();
            SetTextToInputPosiGrid(1, 0, szColumnValue);

			//データコントロールによって異なる値
			if( RESULT_KIND.RESULT_KIND_EXIST == m_iResultKind )
			{
				//パターン
				szColumnValue = m_lpUnitData.GetPosiPatternDispStr( m_iAxisNo, m_iPosiNo );
                // For an existing entry, pattern, control and address are read from the table
                // itself, not from m_posiPosiData.
                SetTextToInputPosiGrid(1, 1, szColumnValue);
				
				//制御法
				szColumnValue = m_lpUnitData.GetPosiCtrlDispStr( m_iAxisNo, m_iPosiNo );
                SetTextToInputPosiGrid(1, 2, szColumnValue);
				
				//アドレス
				szColumnValue = m_lpUnitData.GetPosiAddrDispStr( m_iAxisNo, m_iPosiNo );
                SetTextToInputPosiGrid(1, 3, szColumnValue);
            }
			else if( RESULT_KIND.RESULT_KIND_DEFAULT == m_iResultKind )
		    {
                //パターン：データコントロールデフォルトの値
                szColumnValue = StringResource.Instance.GetString(GXW3StringID.IDS_PATTERN_JOG);
                // For the default kind, pattern and control are fixed resource strings. The
                // address is converted from the value just stored in m_posiPosiData.
                SetTextToInputPosiGrid(1, 1, szColumnValue);

                //制御法：データコントロールデフォルトの値
                szColumnValue = StringResource.Instance.GetString(GXW3StringID.IDS_REL);
                SetTextToInputPosiGrid(1, 2, szColumnValue);

                //アドレス
                szColumnValue = m_lpUnitData.ConvertAddrToDispStrForPosiSpeedDialog(m_iAxisNo, m_iPosiNo, m_posiPosiData.GetAddress());
                SetTextToInputPosiGrid(1, 3, szColumnValue);
            }
            else
		    {
                //パターン
                SetTextToInputPosiGrid(1, 1, "-");

                //制御法
                SetTextToInputPosiGrid(1, 2, "-");

                //アドレス
                SetTextToInputPosiGrid(1, 3, "-");
		    }
		}

        //速度のグリッドの初期化
        private void InitSpeedGrid()
        {
            // One header row and one data row in a single column.
            SpeedResultSpeedData.Rows.Count = 2;
            SpeedResultSpeedData.Cols.Count = 1;
			SpeedResultSpeedData.Rows.Fixed = 1;
			SpeedResultSpeedData.Cols.Fixed = 0;
			
			for( int nRow = 0; nRow < 2; nRow++)
			{
                SpeedResultSpeedData.Rows[nRow].TextAlignFixed = TextAlignEnum.CenterCenter;
                SpeedResultSpeedData.Rows[nRow].TextAlign = TextAlignEnum.CenterCenter;
			}
			
			//背景色
			for( int nRow = 1; nRow < 2; nRow++)
			{
                SpeedResultSpeedData.Rows[nRow].Style.BackColor = POSI_COLOR_GRAY;
			}

            //速度のグリッドタイトル設定
            SetTextToInputSpeedGrid(0, 0, StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED));

            // Fixed width from COL_WIDTH_SPEED; ExtendLastCol stretches it to the grid's width.
            SpeedResultSpeedData.Cols[0].Width = COL_WIDTH_SPEED;

            SpeedResultSpeedData.ExtendLastCol = true;
            SpeedResultSpeedData.Styles.Normal.Border.Color = GRID_LINE_COLOR;
            SpeedResultSpeedData.Styles.Normal.ForeColor = POSI_COLOR_BLACK;
            SpeedResultSpeedData.SelectionMode = SelectionModeEnum.Cell;
            SpeedResultSpeedData.FocusRect = FocusRectEnum.None;
            SpeedResultSpeedData.Styles.Highlight.BackColor = POSI_COLOR_GRAY;
            SpeedResultSpeedData.Styles.Highlight.ForeColor = POSI_COLOR_BLACK;
            SpeedResultSpeedData.ShowSortPosition = ShowSortPositionEnum.None;
        }

        //速度のシミュレーション結果表示
        private void ShowSpeedDataToSpeedGrid()
        {
            // Shows the truncated integer speed formatted by the unit data, not the unrounded
            // m_dMSSpeed.
            SetTextToInputSpeedGrid(1, 0, m_lpUnitData.GetPosiSpeedDispStr(m_iAxisNo, m_posiPosiData.GetSpeed()));
        }
        
		//位置No取得
        private bool IsValidPosiNo(ref int iValue)
        {
            // Reads the typed text rather than Value, so a number still being typed is what gets
            // checked.
            string szBuff = "0";

            int iPosiNo = 0;

            bool bResult = true;
            try
            {
                //取得
                szBuff = numericUpDownPosiNo.Text;
                if ( string.IsNullOrEmpty(szBuff) )
                {
                    throw new Exception();
                }

                //形式チェック
                if (!m_lpUnitData.IsNumericFormat(szBuff))
                {
                    throw new Exception();
                }

                // Convert.ToInt32 throws on text too large for an int, such as "99999999999". The
                // catch turns that into false.
                iPosiNo = Convert.ToInt32(szBuff);
            
            
                //範囲チェック
                if ((POSI_NO_MIN_VALUE > iPosiNo) || (POSI_NO_MAX_VALUE < iPosiNo))
                {
                    throw new Exception();
                }
                
                // iValue is written only on success, so callers keep their previous value when the
                // check fails.
                iValue = iPosiNo;
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }
		
        //移動距離取得
        private bool GetValidDistance(string lpszSrcValue, ref string szDstValue, ref string szErrMsg)
		{
			string  szValue = "";
			bool    bResult = true;

            try
            {
				if (!m_lpUnitData.IsNumericFormat(lpszSrcValue))
				{
					throw new Exception();
				}
                // Reduces the text to the axis unit's allowed digits. An empty result means
                // rejection, and szErrMsg may be set even when a value is returned.
                szValue = m_lpUnitData.ChangeEffectiveDigitStr(lpszSrcValue, m_iAxisNo, 1, ref szErrMsg);
                if (szValue.CompareTo("") == 0)
                {
                    throw new Exception();
                }

                szDstValue = szValue;
            }
            catch
            {
                bResult = false;
            }
            return bResult;
		}

        //移動距離取得
        private bool IsDistanceInRange(string lpszStr, ref int iDst ,ref int iMaxValue)
        {
            double  dValue = 0;
            bool    bResult = true;

            ushort	iUnit = 3;
            uint	iMethod = 1;
            int iTemp = 0;
            string szStrTemp = "";

            // Callers read iMaxValue even when the check fails. It stays int.MaxValue except in
            // the narrow degree case below.
            iMaxValue  = int.MaxValue;
            iMethod    = (uint)m_lpUnitData.GetPosiCtrlData( m_iAxisNo, m_iPosiNo );
            iUnit = (ushort)m_lpUnitData.GetParaUnitData( m_iAxisNo );

            // Converts the display text to a raw double. "{0:f0}" rounds it to integer text before
            // parsing, so 2147483647.4 becomes 2147483647. The range test uses the unrounded
            // value, so 0.6 is rejected even though it would round to 1.
            dValue = m_lpUnitData.ConvBuffValue( lpszStr, m_iAxisNo, 1 );
            szStrTemp = string.Format("{0:f0}", dValue);
            int.TryParse(szStrTemp, out iTemp);

			switch( iUnit )
			{
			case 0: // Revise INC
            case 1: // Revise MM
            case 3: // Revise PULSE ADD
				// Raw range 1 to 2147483647 inclusive. A value that fails to parse as int is
				// always above this range and is rejected here.
				if (1.0 > dValue || 2147483647.0 < dValue)
				{
					bResult = false;
				}
				else
				{
                    iDst = iTemp;
				}
				break;
			case 2: // Revise DEGREE
				if( 2 == iMethod || 3 == iMethod )
				{
					if (1.0 > dValue || 2147483647.0 < dValue)
					{
						bResult = false;
					}
					else
					{
                        iDst = iTemp;
					}
				}
				else
				{
                    // 359 × 100 × 1000 + 99999 = 35999999, the same upper bound as the check on
                    // the next line.
                    iMaxValue = 359 * 100 * 1000 + 99999;
					if (1.0 > dValue || 35999999.0 < dValue)
					{
						bResult = false;
					}
					else
					{
                        iDst = iTemp;
                }
				}
				break;
			}
            return bResult;
        }

        //動作時間取得
        private bool IsTimeInRange( double dValue )
        {
            bool bResult = true;

            // Accepts 1 to 2147483647 inclusive before truncation, so 0.5 is rejected and 1.0
            // passes.
            if (1.0 > dValue || 2147483647.0 < dValue)
            {
                    bResult = false;
                }
                
            return bResult;
            }
            
        //位置テーブルがデフォルトデータか
        private bool IsDefaultData()
        {
            // Whether the current entry holds default data decides whether OnClickedCalc asks the
            // Yes/No question.
            return m_lpUnitData.IsPosiDataDefault(m_iAxisNo, m_iPosiNo);
        }

        //画面コントロールを入力と結果と比較して変更
        private void ChangeCtrlsFromResultAndInput(bool bForceNotChange = false)
        {
            // Any difference among the five inputs and the result snapshot counts as a change.
            bool bChange = false;
            if (m_iPosiNo != m_iResultPosiNo)
            {
                bChange = true;
            }

            if (m_iDistance != m_iResultDistance)
            {
                bChange = true;
            }

            if (m_iTime != m_iResultTime)
            {
                bChange = true;
            }

            if (m_iAcc != m_iResultAcc)
            {
                bChange = true;
            }
            if (m_iDec != m_iResultDec)  //note EE15：Decにしている
            {
                bChange = true;
            }

            //強制False(位置No以外比較結果上の計算ボタンを押下させない）
            if (bForceNotChange)
            {
                // Forcing false makes an invalid position number look unchanged, so recalculation
                // is not offered for it.
                bChange = false;
            }
            
            // Only acts once a result exists; before that, ChangePosiNo alone sets the calculate
            // button. For example, after calculating with time 100, typing 150 enables
            // recalculation and shows the hint, and typing 100 again disables it.
            if (bChange && m_bExistCalcResult)
            {
                buttonSpeedCalc.Enabled = true;
                labelSpeedReCalcMsg.Visible = true;
            }
            else if (!bChange && m_bExistCalcResult)
            {
                buttonSpeedCalc.Enabled = false;
                labelSpeedReCalcMsg.Visible = false;
            }
        }

        //エラーメッセージを表示していいか　note：入力キャンセルボタンが無いのでキャンセルの場合表示は×にする
        private bool CanShowInputErrorMsg()
        {
            bool bRet = true;

            // When Cancel has focus, the Leave event of the field just exited is still running. No
            // message is shown, so the dialog can close without an error.
            if (this.buttonCancel.Focused)
            {
                bRet = false;
            }

			if ( m_bClosingDialog )
			{
				bRet = false;
			}
            
            return bRet;
        }

        //制御法（位置操作登録ウィンドウでは位置、注視点）がアーク角度から指示法の値
        private bool IsABSCtrl( uint iCtrl )
        {
            bool bRet = false;

            // Only control method 1 returns true; it decides whether the calculation note is
            // shown.
            if ( 1 == iCtrl )
            {
                bRet = true;
            }

            return bRet;
        }

		#endregion

        private int StringToInt(string str)
        {
            int iRet = 0;
            // Returns 0 when the text is not a plain integer.
            int.TryParse(str, out iRet);
            return iRet;
        }

        private void numericUpDownPosiNo_KeyDown(object sender, KeyEventArgs e)
        {
            //修飾キーが場合は抜ける
            if (e.Modifiers != Keys.None)
            {
                // Key combinations with modifiers pass through unchanged.
                return;
            }

            // Suppressing decimal point and minus keys keeps the typed number a non-negative
            // integer. Other non-digits are caught by OnNumericUpDownPosiNoChanged.
            if (e.KeyValue ==  (int)Keys.Decimal || e.KeyValue == (int)Keys.OemPeriod)
            {
                e.SuppressKeyPress = true; //テキストに確定値入力させない
            }
            else if (e.KeyValue == (int)Keys.Subtract || e.KeyValue == (int)Keys.OemMinus)
            {
                e.SuppressKeyPress = true;
            }
        }

        #region TextChanged

        private void OnNumericUpDownPosiNoChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(numericUpDownPosiNo.Text))
            {
                return;
            }

            // Text with any non-digit, for example pasted "1a", is replaced by the last accepted
            // number. That write raises this handler again with valid text.
            bool isMatch = System.Text.RegularExpressions.Regex.IsMatch(numericUpDownPosiNo.Text, @"^[0-9]+$");
            if(!isMatch)
            {
                numericUpDownPosiNo.Text = m_iPosiNo.ToString();
                return;
            }

            //桁落ちで値が変わるのを防ぐ
            int iValue = 0;
            // Reading Value makes NumericUpDown parse the typed text and clamp it to Minimum and
            // Maximum. A typed number outside the range, or too large for int (TryParse gives 0),
            // differs from Value and is replaced by the clamped value.
            int.TryParse(numericUpDownPosiNo.Text, out iValue);
            if( numericUpDownPosiNo.Value != iValue )
            {
                numericUpDownPosiNo.Text = numericUpDownPosiNo.Value.ToString();
            }

            // Only digit text that agrees with Value reaches validation and the entry reload in
            // OnChangeNo.
            OnChangeNo( sender, e );
        }
        #endregion



        /// <summary>
        /// 位置テーブル　速度計算ダイアログの説明図の初期化処理
        /// </summary>
        private void InitExpDiagram()
        {            
            // 速度を文字列表示
            labelExpDiagramSpeed.Font = new Font("", 7);
            labelExpDiagramSpeed.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_1);
			
			// 透明にするかつ表示物によってずれるので調整
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            labelExpDiagramSpeed.BackColor = Color.Transparent;
            labelExpDiagramSpeed.Parent = pictureBoxExplanatoryDiagram;
            labelExpDiagramSpeed.Location -= (Size)pictureBoxExplanatoryDiagram.Location;

            // 速度リミット値を文字列表示
            labelExpDiagramSpeedLimit.Font = new Font("", 7);
            labelExpDiagramSpeedLimit.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_2);
			
			// 透明にするかつ表示物によってずれるので調整
            labelExpDiagramSpeedLimit.BackColor = Color.Transparent;
            labelExpDiagramSpeedLimit.Parent = pictureBoxExplanatoryDiagram;
            labelExpDiagramSpeedLimit.Location -= (Size)pictureBoxExplanatoryDiagram.Location;

            // 速度指令値を文字列表示
            labelExpDiagramCommandSpeed.Font = new Font("", 7);
            labelExpDiagramCommandSpeed.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_3);
			
			// 透明にするかつ表示物によってずれるので調整
            labelExpDiagramCommandSpeed.BackColor = Color.Transparent;
            labelExpDiagramCommandSpeed.Parent = pictureBoxExplanatoryDiagram;
            labelExpDiagramCommandSpeed.Location -= (Size)pictureBoxExplanatoryDiagram.Location;

            // 時間を文字表示
            labelExpDiagramTime.Font = new Font("", 7);
            labelExpDiagramTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_4);
			
			// 透明にするかつ表示物によってずれるので調整
            labelExpDiagramTime.BackColor = Color.Transparent;
            labelExpDiagramTime.Parent = pictureBoxExplanatoryDiagram;
            labelExpDiagramTime.Location -= (Size)pictureBoxExplanatoryDiagram.Location;

            // 加速時間を文字列表示
            labelExpDiagramAccelerationTime.Font = new Font("", 7);
            labelExpDiagramAccelerationTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_5);
			
			// 透明にするかつ表示物によってずれるので調整
            labelExpDiagramAccelerationTime.BackColor = Color.Transparent;
            labelExpDiagramAccelerationTime.Parent = pictureBoxExplanatoryDiagram;
            labelExpDiagramAccelerationTime.Location -= (Size)pictureBoxExplanatoryDiagram.Location;

            // 動作時間を文字列表示
            labelExpDiagramOperatingTime.Font = new Font("", 7);
            labelExpDiagramOperatingTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_6);
			
			// 透明にするかつ表示物によってずれるので調整
            labelExpDiagramOperatingTime.BackColor = Color.Transparent;
            labelExpDiagramOperatingTime.Parent = pictureBoxExplanatoryDiagram;
            labelExpDiagramOperatingTime.Location -= (Size)pictureBoxExplanatoryDiagram.Location;

            // 減速時間を文字表示
            lableExpDiagramDecelerationTime.Font = new Font("", 7);
            lableExpDiagramDecelerationTime.Text = StringResource.Instance.GetString(GXW3StringID.IDS_ARCCALC_SPEED_EXPLANATION_7);
				
			// 透明にするかつ表示物によってずれるので調整
            lableExpDiagramDecelerationTime.BackColor = Color.Transparent;
            lableExpDiagramDecelerationTime.Parent = pictureBoxExplanatoryDiagram;
            lableExpDiagramDecelerationTime.Location -= (Size)pictureBoxExplanatoryDiagram.Location;
        }

        private void NumericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            // One step per wheel notch regardless of the Delta size. Marking the event handled
            // stops the control's default wheel handling.
            NumericUpDown numup = sender as NumericUpDown;
            if (0 < e.Delta)
            {
                numup.UpButton();
            }
            else if (e.Delta < 0)
            {
                numup.DownButton();
            }

            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// comboBoxのキー入力を無効化する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxAccTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Arrow keys arrive as KeyDown rather than KeyPress, so they can still change the
            // selection.
            e.Handled = true;
        }

        /// <summary>
        /// comboBoxのキー入力を無効化する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxDecTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            // Releases designer components when disposing, then lets Form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Designer layout and event wiring: text boxes use TextChanged for live checks and Leave
        /// for full validation. Cancel is the CancelButton with DialogResult.Cancel, so Esc runs
        /// OnClickedCancel. OK is the AcceptButton, so Enter runs OnOK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PosiSpeedDialog));
            this.labelInputBar = new Label();
            this.labelInputCaption = new Label();
            this.labelOpeProc = new Label();
            this.labelPosiDataNoRear = new Label();
            this.labelPosiDataNoFront = new Label();
            this.numericUpDownPosiNo = new NumericUpDown();
            this.labelDataCtrlMethod = new Label();
            this.labelCtrlMethod = new Label();
            this.labelCtrlMethodUnderLine = new Label();
            this.labelEditCalcEnable = new Label();
            this.labelCalcAttention = new Label();
            this.labelMovingDistance = new Label();
            this.textBoxMovingDistance = new TextBox();
            this.labelMovingDistanceUnit = new Label();
            this.labelOperatingTime = new Label();
            this.textBoxOperatingTime = new TextBox();
            this.labelOperatingTimeUnit = new Label();
            this.labelAccTime = new Label();
            this.comboBoxAccTime = new ComboBox();
            this.labelAccTimeUnit = new Label();
            this.labelDecTime = new Label();
            this.comboBoxDecTime = new ComboBox();
            this.labelDecTimeUnit = new Label();
            this.labelExplanatoryDiagram = new Label();
            this.pictureBoxExplanatoryDiagram = new PictureBox();
            this.labelExpDiagramSpeed = new Label();
            this.labelExpDiagramSpeedLimit = new Label();
            this.labelExpDiagramCommandSpeed = new Label();
            this.labelExpDiagramTime = new Label();
            this.labelExpDiagramAccelerationTime = new Label();
            this.labelExpDiagramOperatingTime = new Label();
            this.lableExpDiagramDecelerationTime = new Label();
            this.labelDescriptionTitle = new Label();
            this.textBoxExplanation = new TextBox();
            this.labelPartitionLineLeft = new Label();
            this.pictureBoxArowDownPict = new PictureBox();
            this.buttonSpeedCalc = new Button();
            this.labelSpeedReCalcMsg = new Label();
            this.labelPartitionLineRight = new Label();
            this.labelCalculationResultBar = new Label();
            this.labelCalculationResultCaption = new Label();
            this.SpeedResultPosiData = new C1FlexGrid();
            this.SpeedResultSpeedData = new C1FlexGrid();
            this.buttonSpeedSimu = new Button();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.labelSpeedOkButtonMsg = new Label();
            ((ISupportInitialize)(this.pictureBoxExplanatoryDiagram)).BeginInit();
            ((ISupportInitialize)(this.SpeedResultPosiData)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxArowDownPict)).BeginInit();
            ((ISupportInitialize)(this.SpeedResultSpeedData)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownPosiNo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInputBar
            // 
            this.labelInputBar.BackColor = SystemColors.Highlight;
            this.labelInputBar.ForeColor = SystemColors.Window;
            this.labelInputBar.Location = new Point(0, 0);
            this.labelInputBar.Name = "labelInputBar";
            this.labelInputBar.Size = new Size(790, 26);
            // 
            // labelInputCaption
            // 
            this.labelInputCaption.AutoSize = true;
            this.labelInputCaption.Location = new Point(3, 4);
            this.labelInputCaption.Name = "labelInputCaption";
            this.labelInputCaption.Size = new Size(120, 20);
            this.labelInputCaption.Text = "labelInputCaption";
            // 
            // labelOpeProc
            // 
            this.labelOpeProc.AutoSize = true;
            this.labelOpeProc.Location = new Point(7, 40);
            this.labelOpeProc.Name = "labelOpeProc";
            this.labelOpeProc.Size = new Size(298, 48);
            this.labelOpeProc.Text = "labelOpeProc";
            // 
            // labelPosiDataNoFront
            // 
            this.labelPosiDataNoFront.AutoSize = true;
            this.labelPosiDataNoFront.Location = new Point(7, 108);
            this.labelPosiDataNoFront.Name = "labelPosiDataNoFront";
            this.labelPosiDataNoFront.Size = new Size(23, 12);
            this.labelPosiDataNoFront.Text = "labelPosiDataNoFront";
            this.labelPosiDataNoFront.TabIndex = 1;
            // 
            // numericUpDownPosiNo
            // 
            this.numericUpDownPosiNo.Location = new Point(165, 104);
            this.numericUpDownPosiNo.Name = "numericUpDownPosiNo";
            this.numericUpDownPosiNo.Size = new Size(77, 19);
            this.numericUpDownPosiNo.TabIndex = 2;
            this.numericUpDownPosiNo.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownPosiNo.Enter += new EventHandler(this.OnSetfocusNo);
            this.numericUpDownPosiNo.KeyDown += new KeyEventHandler(this.numericUpDownPosiNo_KeyDown);
            this.numericUpDownPosiNo.Leave += new EventHandler(this.OnKillfocusNo);
            // 
            // labelPosiDataNoRear
            // 
            this.labelPosiDataNoRear.AutoSize = true;
            this.labelPosiDataNoRear.Location = new Point(262, 108);
            this.labelPosiDataNoRear.Name = "labelPosiDataNoRear";
            this.labelPosiDataNoRear.Size = new Size(112, 12);
            this.labelPosiDataNoRear.Text = "labelPosiDataNoRear";
            // 
            // labelCalcAttention
            // 
            this.labelCalcAttention.AutoSize = true;
            this.labelCalcAttention.Location = new Point(7, 168);
            this.labelCalcAttention.Name = "labelCalcAttention";
            this.labelCalcAttention.Size = new Size(452, 12);
            this.labelCalcAttention.Text = "labelCalcAttention";
            // 
            // labelExplanatoryDiagram
            // 
            this.labelExplanatoryDiagram.AutoSize = true;
            this.labelExplanatoryDiagram.Location = new Point(530, 156);
            this.labelExplanatoryDiagram.Name = "labelExplanatoryDiagram";
            this.labelExplanatoryDiagram.Size = new Size(41, 12);
            this.labelExplanatoryDiagram.Text = "labelExplanatoryDiagram";
            // 
            // pictureBoxExplanatoryDiagram
            // 
            this.pictureBoxExplanatoryDiagram.Image = Mileria.GXW3.WorkWindow.Parameter.PosiSpeedDialog.Properties.Resources.ARCCALC_SPEED_EXPLANATION;
            this.pictureBoxExplanatoryDiagram.Location = new Point(530, 170);
            this.pictureBoxExplanatoryDiagram.Name = "pictureBoxExplanatoryDiagram";
            this.pictureBoxExplanatoryDiagram.Size = new Size(211, 145);
            this.pictureBoxExplanatoryDiagram.TabStop = false;
            // 
            // labelPartitionLineLeft
            // 
            this.labelPartitionLineLeft.BackColor = SystemColors.ControlDarkDark;
            this.labelPartitionLineLeft.BorderStyle = BorderStyle.FixedSingle;
            this.labelPartitionLineLeft.Location = new Point(0, 416);
            this.labelPartitionLineLeft.Name = "labelPartitionLineLeft";
            this.labelPartitionLineLeft.Size = new Size(141, 2);
            // 
            // labelPartitionLineRight
            // 
            this.labelPartitionLineRight.BackColor = SystemColors.ControlDarkDark;
            this.labelPartitionLineRight.BorderStyle = BorderStyle.FixedSingle;
            this.labelPartitionLineRight.Location = new Point(354, 416);
            this.labelPartitionLineRight.Name = "labelPartitionLineRight";
            this.labelPartitionLineRight.Size = new Size(490, 2);
            // 
            // labelCtrlMethodUnderLine
            // 
            this.labelCtrlMethodUnderLine.BackColor = SystemColors.ControlDarkDark;
            this.labelCtrlMethodUnderLine.BorderStyle = BorderStyle.FixedSingle;
            this.labelCtrlMethodUnderLine.Location = new Point(235, 156);
            this.labelCtrlMethodUnderLine.Name = "labelCtrlMethodUnderLine";
            this.labelCtrlMethodUnderLine.Size = new Size(120, 2);
            // 
            // labelDataCtrlMethod
            // 
            this.labelDataCtrlMethod.AutoSize = false;
            this.labelDataCtrlMethod.Location = new Point(7, 138);
            this.labelDataCtrlMethod.Name = "labelDataCtrlMethod";
            this.labelDataCtrlMethod.Size = new Size(226, 12);
            this.labelDataCtrlMethod.TextAlign = ContentAlignment.MiddleRight;
            this.labelDataCtrlMethod.Text = "labelDataCtrlMethod";
            // 
            // labelCtrlMethod
            // 
            this.labelCtrlMethod.Location = new Point(235, 138);
            this.labelCtrlMethod.Name = "labelCtrlMethod";
            this.labelCtrlMethod.Size = new Size(120, 14);
            this.labelCtrlMethod.Text = "-";
            this.labelCtrlMethod.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelEditCalcEnable
            // 
            this.labelEditCalcEnable.AutoSize = true;
            this.labelEditCalcEnable.Location = new Point(365, 138);
            this.labelEditCalcEnable.Name = "labelEditCalcEnable";
            this.labelEditCalcEnable.Size = new Size(152, 12);
            this.labelEditCalcEnable.Text = "labelEditCalcEnable";
            // 
            // labelExpDiagramSpeed
            // 
            this.labelExpDiagramSpeed.AutoSize = true;
            this.labelExpDiagramSpeed.Location = new Point(585, 171);
            this.labelExpDiagramSpeed.Name = "labelExpDiagramSpeed";
            this.labelExpDiagramSpeed.Size = new Size(21, 12);
            this.labelExpDiagramSpeed.Text = "labelExpDiagramSpeed";
            // 
            // labelExpDiagramSpeedLimit
            // 
            this.labelExpDiagramSpeedLimit.AutoSize = false;
            this.labelExpDiagramSpeedLimit.Location = new Point(531, 183);
            this.labelExpDiagramSpeedLimit.Name = "labelExpDiagramSpeedLimit";
            this.labelExpDiagramSpeedLimit.Size = new Size(60, 28);
            this.labelExpDiagramSpeedLimit.Text = "labelExpDiagramSpeedLimit";
            this.labelExpDiagramSpeedLimit.TextAlign = ContentAlignment.BottomLeft;
            // 
            // labelExpDiagramCommandSpeed
            // 
            this.labelExpDiagramCommandSpeed.AutoSize = false;
            this.labelExpDiagramCommandSpeed.Location = new Point(531, 219);
            this.labelExpDiagramCommandSpeed.Name = "labelExpDiagramCommandSpeed";
            this.labelExpDiagramCommandSpeed.Size = new Size(60, 28);
            this.labelExpDiagramCommandSpeed.Text = "labelExpDiagramCommandSpeed";
            this.labelExpDiagramCommandSpeed.TextAlign = ContentAlignment.TopLeft;
            // 
            // labelExpDiagramTime
            // 
            this.labelExpDiagramTime.AutoSize = true;
            this.labelExpDiagramTime.Location = new Point(695, 265);
            this.labelExpDiagramTime.Name = "labelExpDiagramTime";
            this.labelExpDiagramTime.Size = new Size(21, 12);
            this.labelExpDiagramTime.Text = "labelExpDiagramTime";
            // 
            // labelExpDiagramAccelerationTime
            // 
            this.labelExpDiagramAccelerationTime.AutoSize = false;
            this.labelExpDiagramAccelerationTime.Location = new Point(531, 289);
            this.labelExpDiagramAccelerationTime.Name = "labelExpDiagramAccelerationTime";
            this.labelExpDiagramAccelerationTime.Size = new Size(58, 24);
            this.labelExpDiagramAccelerationTime.Text = "labelExpDiagramAccelerationTime";
            this.labelExpDiagramAccelerationTime.TextAlign = ContentAlignment.BottomCenter;
            // 
            // labelExpDiagramOperatingTime
            // 
            this.labelExpDiagramOperatingTime.AutoSize = false;
            this.labelExpDiagramOperatingTime.Location = new Point(596, 295);
            this.labelExpDiagramOperatingTime.Name = "labelExpDiagramOperatingTime";
            this.labelExpDiagramOperatingTime.Size = new Size(80, 12);
            this.labelExpDiagramOperatingTime.Text = "labelExpDiagramOperatingTime";
            this.labelExpDiagramOperatingTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lableExpDiagramDecelerationTime
            // 
            this.lableExpDiagramDecelerationTime.AutoSize = false;
            this.lableExpDiagramDecelerationTime.Location = new Point(675, 289);
            this.lableExpDiagramDecelerationTime.Name = "lableExpDiagramDecelerationTime";
            this.lableExpDiagramDecelerationTime.Size = new Size(70, 24);
            this.lableExpDiagramDecelerationTime.Text = "lableExpDiagramDecelerationTime";
            this.lableExpDiagramDecelerationTime.TextAlign = ContentAlignment.BottomCenter;
            // 
            // labelMovingDistance
            // 
            this.labelMovingDistance.AutoSize = false;
            this.labelMovingDistance.Location = new Point(7, 212);
            this.labelMovingDistance.Name = "labelMovingDistance";
            this.labelMovingDistance.Size = new Size(96, 14);
            this.labelMovingDistance.TabIndex = 3;
            this.labelMovingDistance.TextAlign = ContentAlignment.MiddleRight;
            this.labelMovingDistance.Text = "labelMovingDistance";
            // 
            // textBoxMovingDistance
            // 
            this.textBoxMovingDistance.Location = new Point(105, 208);
            this.textBoxMovingDistance.Name = "textBoxMovingDistance";
            this.textBoxMovingDistance.Size = new Size(102, 19);
            this.textBoxMovingDistance.TabIndex = 4;
            this.textBoxMovingDistance.TextAlign = HorizontalAlignment.Right;
            this.textBoxMovingDistance.TextChanged += new EventHandler(this.OnChangeDistance);
            this.textBoxMovingDistance.Enter += new EventHandler(this.OnSetfocusDistance);
            this.textBoxMovingDistance.Leave += new EventHandler(this.OnKillfocusDistance);
            // 
            // labelMovingDistanceUnit
            // 
            this.labelMovingDistanceUnit.AutoSize = true;
            this.labelMovingDistanceUnit.Location = new Point(210, 212);
            this.labelMovingDistanceUnit.Name = "labelMovingDistanceUnit";
            this.labelMovingDistanceUnit.Size = new Size(32, 12);
            this.labelMovingDistanceUnit.Text = "labelMovingDistanceUnit";
            // 
            // labelOperatingTime
            // 
            this.labelOperatingTime.AutoSize = false;
            this.labelOperatingTime.Location = new Point(260, 212);
            this.labelOperatingTime.Name = "labelOperatingTime";
            this.labelOperatingTime.Size = new Size(98, 14);
            this.labelOperatingTime.TabIndex = 5;
            this.labelOperatingTime.TextAlign = ContentAlignment.MiddleRight;
            this.labelOperatingTime.Text = "labelOperatingTime";
            // 
            // textBoxOperatingTime
            // 
            this.textBoxOperatingTime.Location = new Point(360, 208);
            this.textBoxOperatingTime.Name = "textBoxOperatingTime";
            this.textBoxOperatingTime.Size = new Size(102, 19);
            this.textBoxOperatingTime.TabIndex = 6;
            this.textBoxOperatingTime.TextAlign = HorizontalAlignment.Right;
            this.textBoxOperatingTime.TextChanged += new EventHandler(this.OnChangeTime);
            this.textBoxOperatingTime.Enter += new EventHandler(this.OnSetfocusTime);
            this.textBoxOperatingTime.Leave += new EventHandler(this.OnKillfocusTime);
            // 
            // labelOperatingTimeUnit
            // 
            this.labelOperatingTimeUnit.AutoSize = true;
            this.labelOperatingTimeUnit.Location = new Point(465, 212);
            this.labelOperatingTimeUnit.Name = "labelOperatingTime";
            this.labelOperatingTimeUnit.Size = new Size(20, 12);
            this.labelOperatingTimeUnit.Text = "ms";
            // 
            // labelAccTime
            // 
            this.labelAccTime.AutoSize = false;
            this.labelAccTime.Location = new Point(7, 261);
            this.labelAccTime.Name = "labelAccTime";
            this.labelAccTime.TabIndex = 7;
            this.labelAccTime.Size = new Size(98, 14);
            this.labelAccTime.TextAlign = ContentAlignment.MiddleRight;
            this.labelAccTime.Text = "labelAccTime";
            // 
            // comboBoxAccTime
            // 
            this.comboBoxAccTime.FormattingEnabled = true;
            this.comboBoxAccTime.Location = new Point(105, 257);
            this.comboBoxAccTime.Name = "comboBoxAccTime";
            this.comboBoxAccTime.Size = new Size(104, 20);
            this.comboBoxAccTime.TabIndex = 8;
            this.comboBoxAccTime.SelectedIndexChanged += new EventHandler(this.OnSelchangeAcc);
            this.comboBoxAccTime.Enter += new EventHandler(this.OnSetfocusAccTime);
            this.comboBoxAccTime.Leave += new EventHandler(this.OnKillfocusAcc);
            // 
            // labelAccTimeUnit
            // 
            this.labelAccTimeUnit.AutoSize = true;
            this.labelAccTimeUnit.Location = new Point(210, 261);
            this.labelAccTimeUnit.Name = "labelAccTimeUnit";
            this.labelAccTimeUnit.Size = new Size(20, 12);
            this.labelAccTimeUnit.Text = "ms";
            // 
            // labelDecTime
            // 
            this.labelDecTime.AutoSize = false;
            this.labelDecTime.Location = new Point(260, 261);
            this.labelDecTime.Name = "labelDecTime";
            this.labelDecTime.TabIndex = 9;
            this.labelDecTime.Size = new Size(98, 14);
            this.labelDecTime.TextAlign = ContentAlignment.MiddleRight;
            this.labelDecTime.Text = "labelDecTime";
            // 
            // comboBoxDecTime
            // 
            this.comboBoxDecTime.FormattingEnabled = true;
            this.comboBoxDecTime.Location = new Point(360, 257);
            this.comboBoxDecTime.Name = "comboBoxDecTime";
            this.comboBoxDecTime.Size = new Size(105, 20);
            this.comboBoxDecTime.TabIndex = 10;
            this.comboBoxDecTime.SelectedIndexChanged += new EventHandler(this.OnSelchangeDec);
            this.comboBoxDecTime.Enter += new EventHandler(this.OnSetfocusDecTime);
            this.comboBoxDecTime.Leave += new EventHandler(this.OnKillfocusDec);
            // 
            // labelDecTimeUnit
            // 
            this.labelDecTimeUnit.AutoSize = true;
            this.labelDecTimeUnit.Location = new Point(465, 261);
            this.labelDecTimeUnit.Name = "labelDecTimeUnit";
            this.labelDecTimeUnit.Size = new Size(20, 12);
            this.labelDecTimeUnit.Text = "ms";
            // 
            // labelDescriptionTitle
            // 
            this.labelDescriptionTitle.AutoSize = true;
            this.labelDescriptionTitle.Location = new Point(7, 300);
            this.labelDescriptionTitle.Name = "labelDescriptionTitle";
            this.labelDescriptionTitle.Size = new Size(29, 12);
            this.labelDescriptionTitle.Text = "labelDescriptionTitle";
            // 
            // textBoxExplanation
            // 
            this.textBoxExplanation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxExplanation.Location = new Point(7, 319);
            this.textBoxExplanation.Multiline = true;
            this.textBoxExplanation.Name = "textBoxExplanation";
            this.textBoxExplanation.ReadOnly = true;
            this.textBoxExplanation.ScrollBars = ScrollBars.Vertical;
            this.textBoxExplanation.Size = new Size(732, 78);
            this.textBoxExplanation.TabIndex = 11;
            this.textBoxExplanation.TabStop = false;
            // 
            // pictureBoxArowDownPict
            // 
            this.pictureBoxArowDownPict.Image = Mileria.GXW3.WorkWindow.Parameter.PosiSpeedDialog.Properties.Resources.ARW08DN;
            this.pictureBoxArowDownPict.Location = new Point(144, 406);
            this.pictureBoxArowDownPict.Name = "pictureBoxArowDownPict";
            this.pictureBoxArowDownPict.Size = new Size(32, 32);
            this.pictureBoxArowDownPict.TabStop = false;
            // 
            // buttonSpeedCalc
            // 
            this.buttonSpeedCalc.Location = new Point(180, 406);
            this.buttonSpeedCalc.Name = "buttonSpeedCalc";
            this.buttonSpeedCalc.Size = new Size(170, 23);
            this.buttonSpeedCalc.TabIndex = 12;
            this.buttonSpeedCalc.Text = "buttonSpeedCalc";
            this.buttonSpeedCalc.UseVisualStyleBackColor = true;
            this.buttonSpeedCalc.Click += new EventHandler(this.OnClickedCalc);
            // 
            // labelSpeedReCalcMsg
            // 
            this.labelSpeedReCalcMsg.AutoSize = true;
            this.labelSpeedReCalcMsg.Location = new Point(352, 430);
            this.labelSpeedReCalcMsg.Name = "labelSpeedReCalcMsg";
            this.labelSpeedReCalcMsg.Size = new Size(315, 24);
            this.labelSpeedReCalcMsg.Text = "labelSpeedReCalcMsg";
            // 
            // labelCalculationResultBar
            // 
            this.labelCalculationResultBar.BackColor = SystemColors.Highlight;
            this.labelCalculationResultBar.ForeColor = SystemColors.Window;
            this.labelCalculationResultBar.Location = new Point(0, 465);
            this.labelCalculationResultBar.Name = "labelCalculationResultBar";
            this.labelCalculationResultBar.Size = new Size(790, 20);
            // 
            // labelCalculationResultCaption
            // 
            this.labelCalculationResultCaption.AutoSize = true;
            this.labelCalculationResultCaption.Location = new Point(3, 469);
            this.labelCalculationResultCaption.Name = "labelCalculationResultCaption";
            this.labelCalculationResultCaption.Size = new Size(120, 20);
            this.labelCalculationResultCaption.Text = "labelCalculationResultCaption";
            // 
            // SpeedResultPosiData
            // 
            this.SpeedResultPosiData.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.SpeedResultPosiData.Location = new Point(9, 504);
            this.SpeedResultPosiData.Name = "SpeedResultPosiData";
            this.SpeedResultPosiData.Rows.DefaultSize = 18;
            this.SpeedResultPosiData.ShowSortPosition = ShowSortPositionEnum.None;
            this.SpeedResultPosiData.ScrollBars = ScrollBars.None;
            this.SpeedResultPosiData.Size = new Size(385, 40);
            this.SpeedResultPosiData.StyleInfo = resources.GetString("SpeedResultPosiData.StyleInfo");
            this.SpeedResultPosiData.AllowSorting = AllowSortingEnum.None;
            this.SpeedResultPosiData.AllowEditing = false;
            this.SpeedResultPosiData.AllowResizing = AllowResizingEnum.None;
            this.SpeedResultPosiData.AllowDragging = AllowDraggingEnum.None;
            this.SpeedResultPosiData.TabStop = false;
            // 
            // SpeedResultSpeedData
            // 
            this.SpeedResultSpeedData.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.SpeedResultSpeedData.Location = new Point(396, 504);
            this.SpeedResultSpeedData.Name = "SpeedResultSpeedData";
            this.SpeedResultSpeedData.Rows.DefaultSize = 18;
            this.SpeedResultSpeedData.ScrollBars = ScrollBars.None;
            this.SpeedResultSpeedData.Size = new Size(153, 40);
            this.SpeedResultSpeedData.AllowSorting = AllowSortingEnum.None;
            this.SpeedResultSpeedData.AllowEditing = false;
            this.SpeedResultSpeedData.AllowResizing = AllowResizingEnum.None;
            this.SpeedResultSpeedData.AllowDragging = AllowDraggingEnum.None;
            this.SpeedResultSpeedData.TabStop = false;
            // 
            // buttonSpeedSimu
            // 
            this.buttonSpeedSimu.Location = new Point(565, 514);
            this.buttonSpeedSimu.Name = "buttonSpeedSimu";
            this.buttonSpeedSimu.Size = new Size(170, 23);
            this.buttonSpeedSimu.TabIndex = 13;
            this.buttonSpeedSimu.Text = "buttonSpeedSimu";
            this.buttonSpeedSimu.UseVisualStyleBackColor = true;
            this.buttonSpeedSimu.Click += new EventHandler(this.OnClickedSimulation);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new Point(572, 562);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.OnOK);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(660, 562);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.OnClickedCancel);
            // 
            // labelSpeedOkButtonMsg
            // 
            this.labelSpeedOkButtonMsg.AutoSize = true;
            this.labelSpeedOkButtonMsg.Location = new Point(169, 544);
            this.labelSpeedOkButtonMsg.Name = "labelSpeedOkButtonMsg";
            this.labelSpeedOkButtonMsg.Size = new Size(313, 12);
            this.labelSpeedOkButtonMsg.Text = "";
            // 
            // PosiSpeedDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(755, 596);
            this.Controls.Add(this.labelSpeedReCalcMsg);
            this.Controls.Add(this.labelDecTimeUnit);
            this.Controls.Add(this.labelAccTimeUnit);
            this.Controls.Add(this.comboBoxDecTime);
            this.Controls.Add(this.labelDecTime);
            this.Controls.Add(this.comboBoxAccTime);
            this.Controls.Add(this.labelAccTime);
            this.Controls.Add(this.labelOperatingTime);
            this.Controls.Add(this.textBoxOperatingTime);
            this.Controls.Add(this.labelOperatingTimeUnit);
            this.Controls.Add(this.labelExpDiagramSpeed);
            this.Controls.Add(this.labelExpDiagramSpeedLimit);
            this.Controls.Add(this.labelExpDiagramCommandSpeed);
            this.Controls.Add(this.labelExpDiagramTime);
            this.Controls.Add(this.labelExpDiagramAccelerationTime);
            this.Controls.Add(this.labelExpDiagramOperatingTime);
            this.Controls.Add(this.lableExpDiagramDecelerationTime);
            this.Controls.Add(this.labelEditCalcEnable);
            this.Controls.Add(this.labelCtrlMethod);
            this.Controls.Add(this.labelDataCtrlMethod);
            this.Controls.Add(this.labelCtrlMethodUnderLine);
            this.Controls.Add(this.labelSpeedOkButtonMsg);
            this.Controls.Add(this.labelMovingDistanceUnit);
            this.Controls.Add(this.numericUpDownPosiNo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxMovingDistance);
            this.Controls.Add(this.labelMovingDistance);
            this.Controls.Add(this.buttonSpeedSimu);
            this.Controls.Add(this.SpeedResultSpeedData);
            this.Controls.Add(this.labelCalculationResultBar);
            this.Controls.Add(this.labelCalculationResultCaption);
            this.Controls.Add(this.buttonSpeedCalc);
            this.Controls.Add(this.pictureBoxArowDownPict);
            this.Controls.Add(this.labelPartitionLineRight);
            this.Controls.Add(this.labelPartitionLineLeft);
            this.Controls.Add(this.textBoxExplanation);
            this.Controls.Add(this.labelDescriptionTitle);
            this.Controls.Add(this.SpeedResultPosiData);
            this.Controls.Add(this.pictureBoxExplanatoryDiagram);
            this.Controls.Add(this.labelExplanatoryDiagram);
            this.Controls.Add(this.labelCalcAttention);
            this.Controls.Add(this.labelPosiDataNoFront);
            this.Controls.Add(this.labelPosiDataNoRear);
            this.Controls.Add(this.labelOpeProc);
            this.Controls.Add(this.labelInputBar);
            this.Controls.Add(this.labelInputCaption);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosiSpeedDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PosiSpeedDialog";
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Load += new EventHandler(this.PosiSpeedDialog_Load);
            ((ISupportInitialize)(this.pictureBoxExplanatoryDiagram)).EndInit();
            ((ISupportInitialize)(this.SpeedResultPosiData)).EndInit();
            ((ISupportInitialize)(this.pictureBoxArowDownPict)).EndInit();
            ((ISupportInitialize)(this.SpeedResultSpeedData)).EndInit();
            ((ISupportInitialize)(this.numericUpDownPosiNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
