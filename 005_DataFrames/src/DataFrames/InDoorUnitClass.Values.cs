/*
 * Holds the decoded state of one indoor unit as nullable raw properties, grouped by the frame each
 * group comes from, and turns those values into display strings on demand. The output getters read
 * the raw properties together with members declared elsewhere in the class: the culture check,
 * region, unit settings and lookup tables. Because nothing is cached, the raw values must be
 * stored before the strings are read, and every read recomputes the text. Getters that turn codes
 * into text choose Japanese when GetCultureType() returns "ja" and English otherwise. Several
 * getters replace their result with "---" when IsNewLeakDetector is true, and the bit-packed check
 * and notice codes are unpacked into short printable codes.
 */
using LinkToolUv;
using System;
using System.Linq;

namespace DataFrames
{
    [Serializable]
    public partial class InDoorUnitClass : Frame
    {
        #region プロパティ(string型時刻情報)

        public System.Nullable<System.DateTime> LastDTime
        {
            get;
            set;
        }
        #endregion

        #region プロパティ(室内機共通項目)
        /// <summary>
        /// 有効フラグ
        /// </summary>
        public System.Nullable<bool> IsValid
        {
            // Only a value of exactly true lets HP, Ton and kBtu look up a capacity. Null and
            // false both leave those strings empty, HP's non-"NA" path included.
            get;
            set;
        }

        /// <summary>
        /// No.
        /// </summary>
        public System.Nullable<int> No
        {
            // NO prints this in plain decimal with no padding, so 7 shows as "7". While the value
            // is null it returns an empty string.
            get;
            set;
        }
        /// <summary>
        /// ｱﾄﾞﾚｽ
        /// </summary>
        public System.Nullable<ushort> Addr
        {
            // ADDR_strval prints this as "0x" followed by four upper-case hex digits, so 26
            // becomes "0x001A". A null address gives an empty string.
            get;
            set;
        }

        /// <summary>
        /// 受信時刻
        /// </summary>
        public System.Nullable<System.DateTime> DTime
        {
            get;
            set;
        }
        #endregion
        #region プロパティ(型式情報D3-0x02)
        /// <summary>
        /// 型式名
        /// </summary>
        public string ModelName
        {
            // MODELNAME blanks control characters in a copy of this string when it displays it;
            // the stored value itself is not changed.
            get;
            set;
        }

        /// <summary>
        /// 型式
        /// </summary>
        public string ModelNumber
        {
            get;
            set;
        }

        /// <summary>
        /// 製造番号
        /// </summary>
        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// No.2 ｿﾌﾄﾊﾞｰｼﾞｮﾝ情報
        /// </summary>
        public System.Nullable<ushort> Version
        {
            get;
            set;
        }

        /// <summary>
        /// 実運転ﾓｰﾄﾞ
        /// </summary>
        public System.Nullable<byte> RealRun
        {
            // REAL_RUN maps 1 to 6 to a mode name. Both 0 and any value above 6 show the undecided
            // text.
            get;
            set;
        }

        /// <summary>
        /// 運転ﾓｰﾄﾞ運転ON/OFF
        /// </summary>
        public System.Nullable<byte> Run
        {
            // RUN shows "ON" only for 1; any other non-null value reads as "OFF".
            get;
            set;
        }

        /// <summary>
        /// 運転ﾓｰﾄﾞﾃｽﾄ運転
        /// </summary>
        public System.Nullable<byte> TestRun
        {
            get;
            set;
        }

        /// <summary>
        /// 室内機種別
        /// </summary>
        public System.Nullable<byte> Type
        {
            // Drives several outputs. KIND_INFO and TYPE use it as an index into the kind and type
            // text tables, and the value 0x60 turns IsNewLeakDetector on, which blanks several
            // display strings to "---".
            get;
            set;
        }
        /// <summary>
        /// 室内機種別コード
        /// </summary>
        public System.Nullable<byte> TypeCode
        {
            get;
            set;
        }

        /// <summary>
        /// 実ｻｰﾓｵﾝｵﾌ
        /// </summary>
        public System.Nullable<byte> RealTher
        {
            get;
            set;
        }

        /// <summary>
        /// 室内機能力
        /// </summary>
        public System.Nullable<byte> Ability
        {
            // ABILITY_strval prints the raw byte in decimal. No table lookup or unit conversion is
            // applied to it, unlike Hp.
            get;
            set;
        }

        /// <summary>
        /// 設定温度
        /// </summary>
        public System.Nullable<double> TempSetting
        {
            get;
            set;
        }

        /// <summary>
        /// 風量設定が強制ON/OFFか自動ON/OFFかを設定
        /// </summary>
        public System.Nullable<byte> Fan
        {
            // FAN_strval reads this together with FanShift. For codes 4 and 5, FanShift chooses
            // between the plain label and the "+" label.
            get;
            set;
        }

        /// <summary>
        /// fan位置（弱,強，微風など）
        /// </summary>
        public System.Nullable<byte> FanShift
        {
            // Only 0 counts as the plain level. Any other value, null included, selects the "+"
            // text for fan codes 4 and 5, because a lifted comparison with null is false.
            get;
            set;
        }

        /// <summary>
        /// 温熱環境快適度
        /// </summary>
        public System.Nullable<UInt16> Pmv
        {
            // Stored unsigned, but PMV_strval reinterprets the 16 bits as signed and shows "0" for
            // any value from 0x8000 up.
            get;
            set;
        }

        /// <summary>
        /// 吸込み温度(1)
        /// </summary>
        public System.Nullable<byte> TC1temp
        {
            get;
            set;
        }

        /// <summary>
        /// 吸込み温度(2)
        /// </summary>
        public System.Nullable<byte> TC2temp
        {
            get;
            set;
        }

        /// <summary>
        /// 配管温度(1)
        /// </summary>
        public System.Nullable<byte> TWOtemp
        {
            get;
            set;
        }

        /// <summary>
        /// 配管温度(2)
        /// </summary>
        public System.Nullable<byte> TCJtemp
        {
            get;
            set;
        }

        /// <summary>
        /// 制御温度
        /// </summary>
        public System.Nullable<byte> Controltemp
        {
            get;
            set;
        }

        /// <summary>
        /// 室温
        /// </summary>
        public System.Nullable<byte> TAtemp
        {
            get;
            set;
        }

        /// <summary>
        /// ﾄﾚｰ外気温
        /// </summary>
        public System.Nullable<byte> TOAtemp
        {
            get;
            set;
        }

        /// <summary>
        /// ﾄﾚｰﾊﾟｯｸ入口温
        /// </summary>
        public System.Nullable<byte> THOtemp
        {
            get;
            set;
        }

        /// <summary>
        /// 給気温度
        /// </summary>
        public System.Nullable<byte> TSAtemp
        {
            get;
            set;
        }

        /// <summary>
        /// 室内熱交ﾍﾟｱ計算地温度
        /// </summary>
        public System.Nullable<byte> Tf
        {
            get;
            set;
        }

        /// <summary>
        /// 配管温度(3)
        /// </summary>
        public System.Nullable<byte> TCJ2temp
        {
            get;
            set;
        }

        /// <summary>
        /// 室内機能力
        /// </summary>
        public System.Nullable<double> Hp
        {
            // Used only as an index into the capacity tables after truncation to int, so 3.7 reads
            // entry 3. No getter here prints the raw number itself.
            get;
            set;
        }
        #endregion
        #region プロパティ(ｺｰﾄﾞ・備考文字列D3-0x03)
        /// <summary>
        /// 通知ｺｰﾄﾞ
        /// </summary>
        public byte[] NoticeCode
        {
            // Each byte packs a two-bit group in bits 7-6 and a six-bit number in bits 5-0.
            // NOTICE_CODE reads only the first byte, while NOTICE_CODE_full needs exactly five
            // bytes.
            get;
            set;
        }

        /// <summary>
        /// ﾁｪｯｸｺｰﾄﾞ
        /// </summary>
        public byte[] CheckCode
        {
            // Two packed bytes. The second byte (index 1) carries a backup flag in bit 7, a unit
            // number in bits 6-4 and the top two bits of the error number in bits 1-0. The first
            // byte carries a category index in bits 7-5 and the low five error bits. The getters
            // below index both bytes, so any non-null array needs at least two elements.
            get;
            set;
        }
        #endregion
        #region プロパティ(追加情報用D3-0x12-01)
        /// <summary>
        /// 外調機種
        /// </summary>
        public System.Nullable<byte> OutAirProcess
        {
            // Unlike most codes here, a null value still produces text: OUT_AIR_PROCESS_strval
            // shows the reserved label for it.
            get;
            set;
        }
        /// <summary>
        /// 室内機の種類
        /// </summary>
        public string Kind
        {
            get;
            set;
        }
        #endregion
        #region プロパティ(RC用追加情報D3-0x14)
        /// <summary>
        /// RC対応情報－運転モード
        /// </summary>
        public System.Nullable<byte> RCMode
        {
            // RC_MODE decodes this with the same code set as REAL_RUN, except that 5 and 6 both
            // show the plain automatic label.
            get;
            set;
        }

        /// <summary>
        /// RC対応情報－じょう温度設定
        /// </summary>
        public System.Nullable<byte> RCSetPoint
        {
            // Raw count in half-degree steps, offset by 35 degrees Celsius. For example, 120 gives
            // 120 * 0.5 - 35 = 25.0.
            get;
            set;
        }

        /// <summary>
        /// RC対応情報－給排気ﾌｧﾝﾓｰﾄﾞ
        /// </summary>
        public System.Nullable<byte> RCFanMode
        {
            // Codes 0 and 7 both show the disabled text. Values above 7 match no case and leave
            // RC_FAN empty.
            get;
            set;
        }

        /// <summary>
        /// RC対応情報－給排気ﾌｧﾝ風量
        /// </summary>
        public System.Nullable<byte> RCFanShift
        {
            // Same rule as FanShift, applied by RC_FAN: only 0 gives the plain high or low label
            // for codes 4 and 5, and null or any other value gives the "+" label.
            get;
            set;
        }

        /// <summary>
        /// RC対応情報－ﾌﾗｯﾌﾟ位置
        /// </summary>
        public System.Nullable<byte> RCFlapPosition
        {
            // Codes 2 to 6 show F1 to F5 in both languages. Values above 7 match no case and leave
            // RC_FLAP_POSITION empty.
            get;
            set;
        }

        /// <summary>
        /// RC対応情報－ｱｯﾌﾟﾘﾝｸCV運転
        /// </summary>
        public System.Nullable<byte> DuringIduFPCtrl
        {
            get;
            set;
        }
        #endregion
        #region プロパティ(RC用追加情報D3-0x15)
        /// <summary>
        /// CV設定加入容量要求
        /// </summary>
        public System.Nullable<byte> RequirementCapa
        {
            get;
            set;
        }

        /// <summary>
        /// CV目標過熱度
        /// </summary>
        public System.Nullable<byte> UcShTarget
        {
            get;
            set;
        }

        /// <summary>
        /// CV実過熱度
        /// </summary>
        public System.Nullable<byte> UcShActual
        {
            get;
            set;
        }

        /// <summary>
        /// 温度制御
        /// </summary>
        public System.Nullable<byte> TempControl
        {
            get;
            set;
        }

        /// <summary>
        /// 給気ｴｱｺﾝ温度ｾﾝｻ
        /// </summary>
        public System.Nullable<byte> TASensorValue
        {
            get;
            set;
        }

        /// <summary>
        /// 循環水温
        /// </summary>
        public System.Nullable<byte> TWItemp
        {
            get;
            set;
        }

        /// <summary>
        /// 温水ﾕﾆｯﾄﾎﾟﾝﾌﾟ ON/OFF
        /// </summary>
        public System.Nullable<byte> HWMPump
        {
            get;
            set;
        }

        /// <summary>
        /// 温水ﾕﾆｯﾄ ON/OFF
        /// </summary>
        public System.Nullable<byte> HWMHeater
        {
            get;
            set;
        }

        /// <summary>
        /// 温水ﾕﾆｯﾄ、ｺﾝﾊﾞｲﾝｸﾞﾎﾟｰﾄ三方弁0-100%開度
        /// </summary>
        public System.Nullable<byte> HWMValve
        {
            get;
            set;
        }

        /// <summary>
        /// 中央管理ｱﾄﾞﾚｽ上位
        /// </summary>
        public System.Nullable<byte> CentralControlAddr_U
        {
            // CENTRAL_CONTROL only tests whether this is present. The number it shows is derived
            // from CentralControlAddr_L alone.
            get;
            set;
        }

        /// <summary>
        /// 中央管理ｱﾄﾞﾚｽ下位
        /// </summary>
        public System.Nullable<byte> CentralControlAddr_L
        {
            // CENTRAL_CONTROL maps 0x00-0x3F and 0x40-0x7F to two different number ranges. A value
            // of 0x80 or above leaves "---".
            get;
            set;
        }

        /// <summary>
        /// 変更通知関連
        /// </summary>
        public System.Nullable<byte> GroupControl
        {
            // GROUP_ADDRESS treats only 1 as the individual or header unit. Every other non-null
            // value, 2 included, is shown as a follower with a leading 0.
            get;
            set;
        }

        /// <summary>
        /// 空調快適性指標解除ｺｰﾄﾞ
        /// </summary>
        public string ExclusionCheckCode
        {
            get;
            set;
        }

        /// <summary>
        /// 空調快適性指標解除ｺｰﾄﾞ
        /// </summary>
        public string ExclusionCheckCode2
        {
            get;
            set;
        }

        /// <summary>
        /// 空調快適性指標解除ｺｰﾄﾞ
        /// </summary>
        public string ExclusionCheckCode3
        {
            get;
            set;
        }

        /// <summary>
        /// 空調快適性指標解除ｺｰﾄﾞ
        /// </summary>
        public string ExclusionCheckCode4
        {
            get;
            set;
        }

        /// <summary>
        /// 空調快適性指標解除ｺｰﾄﾞ
        /// </summary>
        public string ExclusionCheckCode5
        {
            get;
            set;
        }

        /// <summary>
        /// 故障履歴のうち前の履歴か後ろの履歴かを取得
        /// 0-前,1-後
        /// </summary>
        public System.Nullable<byte> FSorSV
        {
            get;
            set;
        }

        /// <summary>
        /// 申請中の運転目標値被空調者上位温度
        /// </summary>
        public System.Nullable<byte> PmvL
        {
            get;
            set;
        }

        /// <summary>
        /// 申請中の運転目標値被空調者下位温度
        /// </summary>
        public System.Nullable<byte> PmvD
        {
            get;
            set;
        }

        /// <summary>
        /// 申請中の運転目標値被空調者快適風量選択
        /// </summary>
        public System.Nullable<byte> PmvS
        {
            get;
            set;
        }

        /// <summary>
        /// 漏洩検知器
        /// </summary>
        public System.Nullable<byte> Leak_Detector
        {
            get;
            set;
        }

        /// <summary>
        /// 使用冷媒センサ
        /// </summary>
        public System.Nullable<byte> Refrigerant_sensor
        {
            get;
            set;
        }

        #endregion
        /// <summary>
        /// True only when Type equals 0x60; a null Type gives false. HP, REAL_RUN, RUN, RC_MODE,
        /// RC_SET_POINT, RC_FAN, RC_FLAP_POSITION, FAN_strval and PMV_strval test it as their last
        /// step, so it overrides whatever text they built, including an empty result from a null
        /// source value.
        /// </summary>
        public bool IsNewLeakDetector
        {
            get
            {
                // The null test comes first because casting a null Nullable<byte> to int throws
                // InvalidOperationException. The cast itself compares the raw byte value.
                if(Type != null && (int)Type == 0x60)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// ﾃﾞｰﾀ整形後の出力用変数
        /// </summary>
        // No.
        public string NO
        {
            get
            {
                if (No != null)
                {
                    return No.Value.ToString("D");
                }
                return "";
            }
        }
        // ｱﾄﾞﾚｽ
        public string ADDR_strval
        {
            get
            {
                // Stays empty when Addr is null. Otherwise the X4 format pads to four hex digits
                // even when the address fits in fewer.
                string _strval = "";
                if (Addr != null)
                {
                    _strval = "0x" + Addr.Value.ToString("X4");
                }

                return _strval;
            }
        }
        // ｼｽﾃﾑｺﾝﾄﾛｰﾗ
        public string CENTRAL_CONTROL
        {
            get
            {
                // Starts as "---" and keeps that value when either half of the address is missing
                // or when the low byte is 0x80 or more.
                string _strval = "---";
                // ｺﾝﾄﾛｰﾗを持っていたら
                if (CentralControlAddr_U != null)
                {
                    // 上位が存在していれば
                    // 下位が存在している
                    if (CentralControlAddr_L != null)
                    {
                        ushort _tmp = 0;
                        _tmp = (ushort)CentralControlAddr_L;
                        // 0x00～0x3f
                        if (_tmp < 0x40)
                        {
                            // The sum is an int printed in decimal, not a character. A low byte of
                            // 0x05 gives 5 + 0x41 = 70, shown as "70", and 0x3F gives 128.
                            _strval = (_tmp + 0x41).ToString();
                        }
                        // 0x40～0x7f
                        else if (_tmp < 0x80)
                        {
                            // Shifts the upper range so it starts at 1: 0x40 gives 1 and 0x7F
                            // gives 64.
                            _strval = (_tmp - 0x3f).ToString();
                        }
                    }
                }
                return _strval;
            }
        }
        // 集中管理ｱﾄﾞﾚｽ
        public string GROUP_ADDRESS
        {
            get
            {
                // Stays empty when GroupControl is null; only a present value selects one of the
                // two labels.
                string _strval = "";
                if (GroupControl != null)
                {
                    if(GroupControl==1)
                    {
                        // Only the exact string "ja" from GetCultureType() selects Japanese text
                        // here and in the other localized getters. Any other culture string falls
                        // to English.
                        if(GetCultureType() == "ja")
                        {
                            _strval = "1 (個別･親)";
                        }
                        else
                        {
                            _strval = "1 (Individual･Header)";
                        }
                    }                        
                    else
                    {
                        if (GetCultureType() == "ja")
                        {
                            _strval = "0 (子)";
                        }
                        else
                        {
                            _strval = "0 (Follower)";
                        }
                    }
                        
                }
                return _strval;
            }
        }
        // 型式
        public string MODELNAME
        {
            get
            {
                // A null model name returns an empty string, so the result can be displayed
                // directly.
                if (ModelName != null)
                {
                    // Control characters 0x00-0x1F are replaced with spaces before decoding. A
                    // name such as "AB\0\0" therefore shows as "AB  " instead of carrying NUL or
                    // other control bytes into the display.
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(ModelName);
                    int i = 0;
                    foreach (byte ch in bytes)
                    {
                        if ((0x00 <= ch) && (ch < 0x20))
                        {
                            bytes[i] = 0x20;
                        }
                        i++;
                    }
                    // Decoding the UTF-8 bytes as ASCII turns every byte at 0x80 or above into
                    // '?'. A non-ASCII character encoded as several bytes therefore becomes
                    // several question marks, one for each byte.
                    return System.Text.Encoding.ASCII.GetString(bytes);
                }
                return "";
            }
        }
        // 機番
        public string SERIALNUMBER
        {
            get
            {
                string _strval = "";
                if (SerialNumber != null)
                {
                    // Passed through unchanged when present. Unlike MODELNAME, control characters
                    // are not blanked.
                    _strval = SerialNumber;
                }
                return _strval;
            }
        }
        // ｿﾌﾄﾊﾞｰｼﾞｮﾝ
        public string VERSION_strval
        {
            get
            {
                string _strval = "";
                if (Version != null)
                {
                    // The ushort is widened and printed in decimal, so 0x0123 shows as "291" and
                    // not as a hex or dotted version.
                    int tmp = (int)Version; 
                    _strval = tmp.ToString("D");
                }
                return _strval;
            }
        }

        // 室内機能力（馬力）
        public string HP
        {
            get
            {

                string _strval = "";
                // Region "NA" skips the horsepower table entirely and returns the Ton or kBtu
                // text, each of which applies its own IsValid and range checks.
                if ("NA" == Region)
                {
                    //0:Ton 디폴트는 Ton
                    if (capacityWeightUnit == CapacityWeightUnit.Ton)
                    {
                        // Only capacityWeightUnit equal to CapacityWeightUnit.Ton selects Ton; any
                        // other value falls to kBtu.
                        _strval = Ton;
                    }
                    // 1:kBtu
                    else
                    {
                        _strval = kBtu;
                    }
                }
                else
                {
                    // Stays 0.0 unless a table entry is read, which is why an out-of-range Hp
                    // prints "0.0" instead of an empty string.
                    double realCalc = 0.0;
                    // 有効なデータだったら
                    if (IsValid == true)
                    {
                        if (Hp != null)
                        {
                            // ﾃｰﾌﾞﾙ外のﾃﾞｰﾀは馬力を表示しない
                            if (Hp < capacity_table_hp.Length)
                            {
                                // (int)Hp truncates, so an Hp of 3.7 passes the length check and
                                // reads entry 3.
                                realCalc = capacity_table_hp[(int)Hp];

                                // 小数点以下の桁数をﾁｪｯｸして表示する
                                if (realCalc == Math.Round(realCalc))
                                {
                                    // Whole numbers and values with one decimal both print with
                                    // one decimal: 3 shows "3.0" and 2.5 shows "2.5". Only values
                                    // with more digits reach F2, so 2.25 shows "2.25". The decimal
                                    // separator follows the current culture.
                                    _strval = realCalc.ToString("F1");
                                }
                                else if (realCalc == Math.Round(realCalc, 1))
                                {
                                    _strval = realCalc.ToString("F1");
                                }
                                else
                                {
                                    _strval = realCalc.ToString("F2");
                                }
                            }
                            else
                            {
                                // An Hp past the end of the table shows "0.0" instead of an empty
                                // string, unlike Ton and kBtu.
                                _strval = realCalc.ToString("F1");
                            }
                        }
                    }
                }

                // Checked after both branches, so a unit whose Type is 0x60 shows "---" even in
                // the "NA" region.
                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }

                return _strval;
            }
        }

        // 室内機能力（Ton）
        public string Ton
        {
            get
            {

                string _strval = "";
                // Unlike HP, an Hp past the table leaves this string empty. The default ToString
                // prints only the digits the double needs, so 1.5 shows "1.5" and 2 shows "2".
                double realCalc = 0.0;
                // 有効なデータだったら
                if (IsValid == true)
                {
                    // ﾃｰﾌﾞﾙ外のﾃﾞｰﾀは馬力を表示しない
                    if (Hp != null && Hp < capacity_table_ton.Length)
                    {
                        realCalc = capacity_table_ton[(int)Hp];
                        _strval = realCalc.ToString();
                    }
                }
                return _strval;
            }
        }

        // 室内機能力（kBtu）
        public string kBtu
        {
            get
            {

                string _strval = "";
                double realCalc = 0.0;
                // 有効なデータだったら
                if (IsValid == true)
                {
                    // ﾃｰﾌﾞﾙ外のﾃﾞｰﾀは馬力を表示しない
                    if (Hp != null && Hp < capacity_table_kBtu.Length)
                    {
                        // Same checks as Ton, against the kBtu table. Both tables are indexed by
                        // the same truncated Hp, so they must line up entry for entry.
                        realCalc = capacity_table_kBtu[(int)Hp];
                        _strval = realCalc.ToString();
                    }
                }
                return _strval;
            }
        }

        // 室内機種別情報
        public string KIND_INFO
        {
            get
            {
                string _strval = "";
                if (Type != null)
                {
                    // Only a Type below 101 is looked up, so the kind tables are read at indexes 0
                    // to 100. Larger values leave the string empty, and both language tables must
                    // cover every index in that range.
                    if ((int)Type < 101)
                    {
                        if (GetCultureType() == "ja")
                        {
                            _strval = LinkToolUv.InUnitConst.InUnitKindInfo_ja[(int)Type];
                        }
                        else
                        {
                            _strval = LinkToolUv.InUnitConst.InUnitKindInfo_en[(int)Type];
                        }
                    }
                }
                return _strval;
            }
        }
        // 室内機種別
        public string TYPE
        {
            get
            {
                string _strval = "";
                // 室内機型番が設定されていたら
                if (Type != null)
                {
                    // The loop stops at the entry whose index equals Type, so it acts as a
                    // bounds-checked lookup. A Type past the end of the table never matches and
                    // falls through to the unknown text.
                    int i;
                    if (GetCultureType() == "ja")
                    {
                        for (i = 0; i < LinkToolUv.InUnitConst.InUnitTypeInfo_ja.Count(); i++)
                        {
                            if (i == (int)Type)
                            {
                                _strval = LinkToolUv.InUnitConst.InUnitTypeInfo_ja[i];
                                break;
                            }
                        }
                        // 該当機種なしの場合は「不明」を表示する
                        if (_strval == "")
                        {
                            // An entry that is itself an empty string is also reported as unknown,
                            // because only the resulting text is tested.
                            _strval = "不明";
                        }
                    }
                    else
                    {
                        for (int j = 0; j < LinkToolUv.InUnitConst.InUnitTypeInfo_en.Count(); j++)
                        {
                            if (j == (int)Type)
                            {
                                _strval = LinkToolUv.InUnitConst.InUnitTypeInfo_en[j];
                                break;
                            }
                        }
                        // 該当機種なしの場合は「Unknown」を表示する
                        if (_strval == "")
                        {
                            _strval = "Unknown";
                        }
                    }
                }
                return _strval;
            }
        }
        // 実運転ﾓｰﾄﾞ
        public string REAL_RUN
        {
            get
            {
                string _strval = "";
                // 実運転ﾓｰﾄﾞの情報があったら
                if (RealRun != null)
                {
                    // Case 0 and the default branch give the same text, so 0 and any value above 6
                    // look alike on screen.
                    switch ((int)RealRun)
                    {
                        case 0:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "未定";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                        case 1:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "暖房";
                            }
                            else
                            {
                                _strval = "Heat";
                            }
                            break;
                        case 2:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "冷房";
                            }
                            else
                            {
                                _strval = "Cool";
                            }
                            break;
                        case 3:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "送風";
                            }
                            else
                            {
                                _strval = "Fan";
                            }
                            break;
                        case 4:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "ドライ";
                            }
                            else
                            {
                                _strval = "Dry";
                            }
                            break;
                        case 5:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "自動暖房";
                            }
                            else
                            {
                                _strval = "Auto Heat";
                            }
                            break;
                        case 6:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "自動冷房";
                            }
                            else
                            {
                                _strval = "Auto Cool";
                            }
                            break;
                        default:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "未定";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                    }
                }

                // Applied after the switch, so even a null RealRun shows "---" on a unit whose
                // Type is 0x60.
                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }
                
                return _strval;
            }
        }
        // 運転ﾓｰﾄﾞ運転ON/OFF
        public string RUN
        {
            get
            {
                string _strval = "";
                // 運転ﾓｰﾄﾞ運転ON/OFFの情報が
                if (Run != null)
                {
                    if (Run == 1)
                    {
                        _strval = "ON";
                    }
                    else
                    {
                        _strval = "OFF";
                    }
                }

                // Same late override as the mode strings. It also replaces the empty result from a
                // null Run.
                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }
                
                return _strval;
            }
        }
        // RC設定モード
        public string RC_MODE
        {
            get
            {
                string _strval = "";
                // RC設定モードの情報が
                if (RCMode != null)
                {
                    // Codes 5 and 6 are separate cases but show the same automatic text, whereas
                    // REAL_RUN labels them as automatic heat and automatic cool.
                    switch ((int)RCMode)
                    {
                        case 0:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "未定";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                        case 1:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "暖房";
                            }
                            else
                            {
                                _strval = "Heat";
                            }
                            break;
                        case 2:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "冷房";
                            }
                            else
                            {
                                _strval = "Cool";
                            }
                            break;
                        case 3:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "送風";
                            }
                            else
                            {
                                _strval = "Fan";
                            }
                            break;
                        case 4:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "ドライ";
                            }
                            else
                            {
                                _strval = "Dry";
                            }
                            break;
                        case 5:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "自動";
                            }
                            else
                            {
                                _strval = "Auto";
                            }
                            break;
                        case 6:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "自動";
                            }
                            else
                            {
                                _strval = "Auto";
                            }
                            break;
                        default:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "未定";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                    }
                }

                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }

                return _strval;
            }
        }
        // RC設定じょう温度
        public string RC_SET_POINT
        {
            get
            {
                string _strval = "";
                // RC設定じょう温度の情報が
                if (RCSetPoint != null)
                {
                    // Any temperatureUnit other than CELCIUS selects the Fahrenheit string.
                    if (temperatureUnit == TemperatureUnit.CELCIUS)
                    {
                        _strval = RCSetPoint_strval_C;
                    }
                    else
                    {
                        _strval = RCSetPoint_strval_F;
                    }
                }

                // Replaces the temperature, or an empty result from a null RCSetPoint, with "---"
                // for a unit whose Type is 0x60.
                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }

                return _strval;
            }
        }
        /// <summary>
        /// Both helpers read RCSetPoint.Value without a null check, so they are only reached
        /// through RC_SET_POINT, which tests for null first. Calling .Value on null would throw
        /// InvalidOperationException.
        /// </summary>
        private string RCSetPoint_strval_C
        {
            get
            {
                // Decimal arithmetic keeps the half-degree steps exact: 121 gives 60.5 - 35 =
                // 25.5, printed as "25.5". The lowest raw value, 0, gives -35.0.
                decimal num = RCSetPoint.Value * 0.5m - 35;
                return num.ToString("F1");
            }
        }
        private string RCSetPoint_strval_F
        {
            get
            {
                decimal num = RCSetPoint.Value * 0.5m - 35;
                // Starts from the same Celsius value, converts it with
                // TemperatureConverter.CelsiusToFahrenheitFloor, and prints it with F0, so no
                // decimal part appears in the text.
                num = TemperatureConverter.CelsiusToFahrenheitFloor(num);
                return num.ToString("F0");
            }
        }
        // RC給排気ﾌｧﾝﾓｰﾄﾞ
        public string RC_FAN
        {
            get
            {
                string _strval = "";
                // RC給排気ﾌｧﾝﾓｰﾄﾞの情報があったら
                if (RCFanMode != null)
                {
                    // RCFanShift matters only for codes 4 and 5. Every other code maps straight to
                    // a fixed label.
                    switch ((int)RCFanMode)
                    {
                        case 0:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "無効";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                        case 1:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "停止";
                            }
                            else
                            {
                                _strval = "Stop";
                            }
                            break;
                        case 2:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "自動";
                            }
                            else
                            {
                                _strval = "Auto";
                            }
                            break;
                        case 3:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "急風";
                            }
                            else
                            {
                                _strval = "HH";
                            }
                            break;
                        case 4:
                            // A null RCFanShift fails this comparison and therefore shows the "+"
                            // label.
                            if (RCFanShift == 0)
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "強風";
                                }
                                else
                                {
                                    _strval = "H";
                                }
                            }
                            else
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "強風+";
                                }
                                else
                                {
                                    _strval = "H+";
                                }
                            }
                            break;
                        case 5:
                            if (RCFanShift == 0)
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "弱風";
                                }
                                else
                                {
                                    _strval = "L";
                                }
                            }
                            else
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "弱風+";
                                }
                                else
                                {
                                    _strval = "L+";
                                }
                            }
                            break;
                        case 6:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "微風";
                            }
                            else
                            {
                                _strval = "LL";
                            }
                            break;
                        case 7:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "無効";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                    }
                }
                
                // The override runs after the switch, so an unmatched code or a null RCFanMode
                // also ends as "---" on a Type 0x60 unit.
                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }

                return _strval;
            }
        }

        // RC制御要求(ｴｱｺﾝﾌﾗｯﾌﾟ位置)
        public string RC_FLAP_POSITION
        {
            get
            {
                string _strval = "";
                // RC制御要求(ｴｱｺﾝﾌﾗｯﾌﾟ位置)の情報が
                if (RCFlapPosition != null)
                {
                    // Flap positions F1 to F5 are not localized; only the disabled, swing and stop
                    // labels change with the culture.
                    switch ((int)RCFlapPosition)
                    {
                        case 0:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "無効";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                        case 1:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "スイング";
                            }
                            else
                            {
                                _strval = "SWING";
                            }
                            break;
                        case 2:
                            _strval = "F1";
                            break;
                        case 3:
                            _strval = "F2";
                            break;
                        case 4:
                            _strval = "F3";
                            break;
                        case 5:
                            _strval = "F4";
                            break;
                        case 6:
                            _strval = "F5";
                            break;
                        case 7:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "停止";
                            }
                            else
                            {
                                _strval = "STOP";
                            }
                            break;
                    }
                }

                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }
                
                return _strval;
            }
        }
        // ﾁｪｯｸｺｰﾄﾞ
        public string CHECK_CODE_base
        {
            get
            {
                string _strval = "";
                if (CheckCode != null)
                {
                    // Two zero bytes mean no check code and show "---". Reading index 1 requires
                    // the array to hold at least two bytes.
                    if ((CheckCode[0] == 0) && (CheckCode[1] == 0))
                    {
                        _strval = "---";
                    }
                    else
                    {
                        // 室外機番号
                        byte UnitNo = 0;
                        // 異常発生詳細番号
                        byte ErrCode = 0;
                        // 異常ｺｰﾄﾞの識別頭文字
                        byte IndexNo = 0;
                        // Worked example: bytes {0x45, 0x11} give UnitNo (0x11 & 0x70) >> 4 = 1,
                        // ErrCode ((0x11 & 0x03) << 5) | (0x45 & 0x1F) = 32 | 5 = 37 and IndexNo
                        // (0x45 & 0xE0) >> 5 = 2. The result is "1" + CheckCodeCategory[2] + "37".
                        UnitNo = (byte)((CheckCode[1] & 0x70) >> 4);
                        // ErrCode spans seven bits, 0 to 127. Only 0 to 99 fit the two-digit
                        // field, so 100 and above print "--".
                        ErrCode = (byte)(((CheckCode[1] & 0x03) << 5) | (CheckCode[0] & 0x1f));
                        // IndexNo is three bits, 0 to 7, so CheckCodeCategory must hold an entry
                        // for every index up to 7.
                        IndexNo = (byte)((CheckCode[0] & 0xe0) >> 5);

                        // A unit number of 0 is left out of the text, so {0x45, 0x01} gives
                        // CheckCodeCategory[2] + "37" with no leading digit.
                        if (UnitNo == 0)
                        {
                            if (ErrCode < 100)
                            {
                                // D2 zero-pads, so an ErrCode of 5 prints as "05".
                                _strval = CheckCodeCategory[IndexNo] + ErrCode.ToString("D2");
                            }
                            else
                            {
                                _strval = CheckCodeCategory[IndexNo] + "--";
                            }
                        }
                        else
                        {
                            if (ErrCode < 100)
                            {
                                _strval = UnitNo.ToString() + CheckCodeCategory[IndexNo] + ErrCode.ToString("D2");
                            }
                            else
                            {
                                _strval = UnitNo.ToString() + CheckCodeCategory[IndexNo] + "--";
                            }
                        }
                    }
                }

                return _strval;
            }
        }
        // ﾁｪｯｸｺｰﾄﾞ
        public string CHECK_CODE
        {
            get
            {
                string _strval = "";
                if (CheckCode != null)
                {
                    if ((CheckCode[0] == 0) && (CheckCode[1] == 0))
                    {
                        _strval = "---";
                    }
                    else
                    {
                        // 室外機番号
                        byte UnitNo = 0;
                        // 異常発生詳細番号
                        byte ErrCode = 0;
                        // 異常ｺｰﾄﾞの識別頭文字
                        byte IndexNo = 0;
                        // Same bit layout and output as CHECK_CODE_base. A change to the decoding
                        // in one of them needs to be repeated in the other and in CHECK_CODE_full.
                        UnitNo = (byte)((CheckCode[1] & 0x70) >> 4);
                        ErrCode = (byte)(((CheckCode[1] & 0x03) << 5) | (CheckCode[0] & 0x1f));
                        IndexNo = (byte)((CheckCode[0] & 0xe0) >> 5);

                        if (UnitNo == 0)
                        {
                            if (ErrCode < 100)
                            {
                                // With UnitNo 0 only the category and the two-digit error appear;
                                // bits 3-2 and 7 of the second byte do not affect this text.
                                _strval = CheckCodeCategory[IndexNo] + ErrCode.ToString("D2");
                            }
                            else
                            {
                                _strval = CheckCodeCategory[IndexNo] + "--";
                            }
                        }
                        else
                        {
                            if (ErrCode < 100)
                            {
                                _strval = UnitNo.ToString() + CheckCodeCategory[IndexNo] + ErrCode.ToString("D2");
                            }
                            else
                            {
                                _strval = UnitNo.ToString() + CheckCodeCategory[IndexNo] + "--";
                            }
                        }
                    }
                }

                return _strval;
            }
        }
        // ﾁｪｯｸｺｰﾄﾞ
        public string CHECK_CODE_full
        {
            get
            {
                string _strval = "";
                if (CheckCode != null)
                {
                    if ((CheckCode[0] == 0) && (CheckCode[1] == 0))
                    {
                        _strval = "---";
                    }
                    else
                    {
                        // 室外機番号
                        byte UnitNo = 0;
                        // 異常発生詳細番号
                        byte ErrCode = 0;
                        // 異常ｺｰﾄﾞの識別頭文字
                        byte IndexNo = 0;
                        UnitNo = (byte)((CheckCode[1] & 0x70) >> 4);
                        ErrCode = (byte)(((CheckCode[1] & 0x03) << 5) | (CheckCode[0] & 0x1f));
                        IndexNo = (byte)((CheckCode[0] & 0xe0) >> 5);
                        // ﾊﾞｯｸｱｯﾌﾟ中のｵﾝﾗｲﾝｺﾝﾄﾛｰﾗ(1b)
                        int backup;
                        // Bit 7 of the second byte is the backup flag, which the two shorter
                        // check-code getters ignore. {0x45, 0x91} decodes to unit 1, error 37 like
                        // {0x45, 0x11}, but also gets the backup suffix.
                        if ((CheckCode[1] & 0x80) == 0)
                        {
                            backup = 0;
                        }
                        else
                        {
                            backup = 1;
                        }

                        if (UnitNo == 0)
                        {
                            if (ErrCode < 100)
                            {
                                _strval = CheckCodeCategory[IndexNo] + ErrCode.ToString("D2");
                            }
                            else
                            {
                                _strval = CheckCodeCategory[IndexNo] + "--";
                            }
                        }
                        else
                        {
                            if (ErrCode < 100)
                            {
                                _strval = UnitNo.ToString() + CheckCodeCategory[IndexNo] + ErrCode.ToString("D2");
                            }
                            else
                            {
                                _strval = UnitNo.ToString() + CheckCodeCategory[IndexNo] + "--";
                            }
                        }

                        // The suffix is appended after the code is built, so it also follows a
                        // "--" error number.
                        if (backup != 0)
                        {
                            if (GetCultureType() == "ja")
                            {
                                _strval += "(ﾊﾞｯｸｱｯﾌﾟ)";
                            }
                            else
                            {
                                _strval += "(Backup)";
                            }
                        }
                    }
                }
                
                return _strval;
            }
        }
        // 通知ｺｰﾄﾞ
        public string NOTICE_CODE
        {
            get
            {
                string _strval = "";
                if (NoticeCode != null)
                {
                    // A zero first byte means no notice and shows "---". Only index 0 is read, so
                    // any non-empty array works here.
                    if (NoticeCode[0] == 0)
                    {
                        _strval = "---";
                    }
                    else
                    {
                        // The top two bits become one digit and the low six bits two zero-padded
                        // digits: 0x45 gives 1 and 5, shown as "105", and 0xFF gives "363".
                        _strval = ((NoticeCode[0] & 0xc0) >> 6).ToString() + (NoticeCode[0] & 0x3f).ToString("D2");
                    }
                }
                return _strval;
            }
        }
        // 通知ｺｰﾄﾞ
        public string NOTICE_CODE_full
        {
            get
            {
                string _strval = "";
                // Null, or any length other than five, yields an empty string rather than a
                // partial list.
                if ((NoticeCode != null) && (NoticeCode.Length == 5))
                {
                    // The slots are joined in order with " / ", so {0x45, 0, 0, 0, 0} gives "105 /
                    // --- / --- / --- / ---".
                    for (int i = 0; i < 5; i++)
                    {
                        if (NoticeCode[i] == 0)
                        {
                            _strval += "---";
                        }
                        else
                        {
                            _strval += ((NoticeCode[i] & 0xc0) >> 6).ToString() + (NoticeCode[i] & 0x3f).ToString("D2");
                        }
                        if (i < 4)
                        {
                            _strval += " / ";
                        }
                    }
                }
                return _strval;
            }
        }
        // 追加情報D3-0x12
        public string OUT_AIR_PROCESS_strval
        {
            get
            {
                string _strval = "";
                // 追加度所D3-0x12以下..
                if (OutAirProcess != null)
                {
                    switch ((int)OutAirProcess)
                    {
                        case 0:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "通常室内機";
                            }
                            else
                            {
                                _strval = "Normal";
                            }
                            break;
                        case 1:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "オール外調機";
                            }
                            else
                            {
                                _strval = "AllOutDoorControl";
                            }
                            break;
                        case 2:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "室内混在タイプ";
                            }
                            else
                            {
                                _strval = "Mixed";
                            }
                            break;
                        // Code 3 shares the default branch, so the reserved label covers 3 and
                        // every value above it.
                        case 3:
                        default:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "未定義(予備)";
                            }
                            else
                            {
                                _strval = "unknown(reserved)";
                            }
                            break;

                    }
                }
                else
                {
                    // Null also gets the reserved label, so this getter never returns an empty
                    // string.
                    if (GetCultureType() == "ja")
                    {
                        _strval = "未定義(予備)";
                    }
                    else
                    {
                        _strval = "unknown(reserved)";
                    }
                }
                return _strval;
            }
        }
        // 能力
        public string ABILITY_strval
        {
            get
            {
                // 能力データの情報が
                string _strval = "";
                if (Ability != null)
                {
                    // Nullable<byte>.ToString gives the plain decimal byte value, for example
                    // "12".
                    _strval = Ability.ToString();
                }
                return _strval;
            }
        }
        // 実サーモONOFF
        public string REALTHER_strval
        {
            get
            {
                // 実サーモONOFFの情報が
                string _strval = "";
                // Reads ThermoOn, a member declared elsewhere in the class, and not RealTher. Any
                // value other than 0x01 shows "OFF", so this getter never returns an empty string.
                if (ThermoOn == 0x01)
                {
                    _strval = "ON";
                }
                else
                {
                    _strval = "OFF";
                }

                return _strval;
            }
        }
        // ﾌｧﾝﾓｰﾄﾞ状態
        public string FAN_strval
        {
            get
            {
                string _strval = "";
                if (Fan != null)
                {
                    // Same code table as RC_FAN, but code 1 reads "Off" instead of "Stop" in
                    // English and FanShift chooses the "+" variant. Values above 7 leave the
                    // string empty.
                    switch ((int)Fan)
                    {
                        case 0:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "無効";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                        case 1:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "停止";
                            }
                            else
                            {
                                _strval = "Off";
                            }
                            break;
                        case 2:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "自動";
                            }
                            else
                            {
                                _strval = "Auto";
                            }
                            break;
                        case 3:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "急風";
                            }
                            else
                            {
                                _strval = "HH";
                            }
                            break;
                        case 4:
                            if (FanShift == 0)
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "強風";
                                }
                                else
                                {
                                    _strval = "H";
                                }
                            }
                            else
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "強風+";
                                }
                                else
                                {
                                    _strval = "H+";
                                }
                            }
                            break;
                        case 5:
                            if (FanShift == 0)
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "弱風";
                                }
                                else
                                {
                                    _strval = "L";
                                }
                            }
                            else
                            {
                                if (GetCultureType() == "ja")
                                {
                                    _strval = "弱風+";
                                }
                                else
                                {
                                    _strval = "L+";
                                }
                            }
                            break;
                        case 6:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "微風";
                            }
                            else
                            {
                                _strval = "LL";
                            }
                            break;
                        case 7:
                            if (GetCultureType() == "ja")
                            {
                                _strval = "無効";
                            }
                            else
                            {
                                _strval = "----";
                            }
                            break;
                    }
                }

                if (IsNewLeakDetector)
                {
                    _strval = "---";
                }

                return _strval;
            }
        }
        // 温熱環境快適度
        public string PMV_strval
        {
            get
            {
                // 温熱環境快適度の情報が
                string _strval = "";
                if (Pmv != null)
                {
                    _strval = Pmv.ToString();
                    // The cast reinterprets the 16 bits as signed, so 65535 becomes -1 and the
                    // text is replaced with "0". 32767 stays "32767".
                    if ((short)Pmv.Value < 0)
                    {
                        _strval = "0";
                    }
                }
                // Applied last, so a Type 0x60 unit shows "---" even when Pmv is null.
                if(IsNewLeakDetector)
                {
                    _strval = "---";
                }
                return _strval;
            }
        }
        // 制御温度
        public string ControlTemp_strval
        {
           get
           {
            // ControlTemp_strval_C and ControlTemp_strval_F are declared elsewhere in the class.
            // As with RC_SET_POINT, any unit other than CELCIUS selects Fahrenheit, and no
            // IsNewLeakDetector override is applied here.
            if (temperatureUnit == TemperatureUnit.CELCIUS)
            {
                return ControlTemp_strval_C;
            }
            else
            {
                return ControlTemp_strval_F;
            }
          }
        }
    }
}
