/*
 * Turns the indoor unit's state, held elsewhere on this partial class, into image file names and
 * display strings for a unit diagram. That state includes the validity flag, the Run and RealRun
 * codes, valve values, the fan code and text readings. Every getter computes its result on demand
 * from that shared state and stores nothing, so no call order is needed and values follow the
 * state as soon as it changes. Image getters fall back to an off or placeholder image unless
 * IsValid is exactly true, then branch on Run and RealRun. Most text getters show content only
 * while RealRun is between 1 and 6 and otherwise return an empty string, so the field blanks out.
 * Labels switch between Japanese and English on whether GetCultureType() returns "ja".
 */
using System;

namespace DataFrames
{
    public partial class InDoorUnitClass : Frame
    {
        #region ユニット図

        #region EV弁図

        /// <summary>
        /// Picks the right-hand valve image from PmvD and PmvS. An invalid unit, any null input, or
        /// both values zero gives the OFF image. Otherwise the strict comparison decides, so ties
        /// go to Cool: PmvD=6, PmvS=5 gives Heat; PmvD=5, PmvS=5 gives Cool; PmvD=0, PmvS=3 gives
        /// Cool.
        /// </summary>
        public string C_TAB2_InUnit_FSUnit_Right_Para_SHRM_u
        {
            get
            {
                string _Path = "";

                // The null checks come first so later comparisons never see a null operand. With
                // nullable operands a null makes == and > false, which would fall through to the
                // Cool image instead of OFF.
                if (IsValid != true || PmvD == null || PmvS == null)
                {                                                                                    //電磁弁をOFFにする
                    _Path = "Tab2_InUnit_FSUnit_Right_OFF.png";
                }
                else if (PmvD == 0 && PmvS == 0)                                                     //電磁弁をOFFにする
                {
                    _Path = "Tab2_InUnit_FSUnit_Right_OFF.png";
                }
                else
                {
                    if (PmvD > PmvS)                                                                 //電磁弁を紫色にする
                    {
                        _Path = "Tab2_InUnit_FSUnit_Right_Heat.png";
                    }
                    else                                                                            //電磁弁を水色にする
                    {
                        _Path = "Tab2_InUnit_FSUnit_Right_Cool.png";
                    }
                }
                return _Path;
            }
        }

        /// <summary>
        /// The left valve image name encodes two states, the first from PmvL and the second from
        /// Pmv. The second part is ON only when PmvL is above zero, Run is exactly 1 and Pmv is
        /// above zero. For example, PmvL=4, Run=1, Pmv=0 gives ON_OFF, and PmvL=0 gives OFF_OFF
        /// whatever Run and Pmv hold.
        /// </summary>
        public string C_TAB2_InUnit_FSUnit_Left
        {
            get
            {
                string _Path = "";      //default                                       

                // Pmv must be non-null here even in cases PmvL alone would decide, so a missing
                // Pmv turns the whole block off.
                if (IsValid != true || PmvL == null || Pmv == null)                        //電磁弁をOFFにする
                {
                    _Path = "Tab2_InUnit_FSUnit_Left_OFF_OFF.png";
                }
                else
                {
                    if (PmvL > 0)
                    {
                        // A null Run and any value other than 1 are treated alike, as not running.
                        if (Run == null || Run != 1)
                        {
                            _Path = "Tab2_InUnit_FSUnit_Left_ON_OFF.png";               //1ブロックのみ設置
                        }
                        else
                        {
                            if (Pmv > 0)
                            {
                                _Path = "Tab2_InUnit_FSUnit_Left_ON_ON.png";            //2ブロック設置
                            }
                            else
                            {
                                _Path = "Tab2_InUnit_FSUnit_Left_ON_OFF.png";           //1ブロックのみ設置
                            }
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_FSUnit_Left_OFF_OFF.png";              //電磁弁をOFFにする
                    }
                }

                return _Path;
            }
        }


        /// <summary>
        /// Same decision as C_TAB2_InUnit_FSUnit_Left but with the _shrm_u image set and without
        /// the PmvL &gt; 0 test. Once PmvL and Pmv are non-null, the first part is always ON. So
        /// PmvL=0, Run=1, Pmv=2 gives ON_ON here but OFF_OFF on the plain left image.
        /// </summary>
        public string C_TAB2_InUnit_FSUnit_Left_SHRM_u
        {
            get
            {
                string _Path = "";      //default                                       

                if (IsValid != true || PmvL == null || Pmv == null)                        //電磁弁をOFFにする
                {
                    _Path = "Tab2_InUnit_FSUnit_Left_OFF_OFF_shrm_u.png";
                }
                else
                {
                    // Here Run alone chooses ON_OFF unless it is exactly 1, and only then is Pmv
                    // consulted.
                    if (Run == null || Run != 1)
                    {
                        _Path = "Tab2_InUnit_FSUnit_Left_ON_OFF_shrm_u.png";               //1ブロックのみ設置
                    }
                    else
                    {
                        if (Pmv > 0)
                        {
                            _Path = "Tab2_InUnit_FSUnit_Left_ON_ON_shrm_u.png";            //2ブロック設置
                        }
                        else
                        {
                            _Path = "Tab2_InUnit_FSUnit_Left_ON_OFF_shrm_u.png";           //1ブロックのみ設置
                        }
                    }
                }

                return _Path;
            }
        }
        #endregion


        #region PIPE図
        /// <summary>
        /// Fixed names for the three straight-pipe states. They are the same strings
        /// C_TAB2_PIPE_T_Image returns, so renaming an image file means changing both places.
        /// </summary>
        public string C_TAB2_PIPE_T_Image_OFF
        {
            get { return "Tab2_InUnit_pipe_off.png"; }
        }

        public string C_TAB2_PIPE_T_Image_HEAT
        {
            get { return "Tab2_InUnit_pipe_heat.png"; }
        }

        public string C_TAB2_PIPE_T_Image_COOL
        {
            get { return "Tab2_InUnit_pipe_Cool.png"; }
        }

        /// <summary>
        /// Chooses the straight-pipe image from the running state. An invalid unit, or one whose
        /// Run is not 1, shows the off pipe. While running, RealRun picks the color: 2, 4 and 6
        /// give Cool, 1 and 5 give heat, 3 gives off, and 0 or any other value gives No_Image.png.
        /// </summary>
        public string C_TAB2_PIPE_T_Image
        {
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "Tab2_InUnit_pipe_off.png";
                }
                else
                {
                    // Run is checked before RealRun, so a unit that is not running shows the off
                    // pipe whatever RealRun holds.
                    if (Run != null && Run == 1)
                    {
                        switch (RealRun)
                        {
                            // A null RealRun while Run is 1 returns an empty name rather than the
                            // placeholder, so the caller gets no image name at all in that case.
                            case null:
                                _Path = "";
                                break;
                            case 0:
                                _Path = "No_Image.png";
                                break;
                            case 2:
                            case 4:
                            case 6:
                                _Path = "Tab2_InUnit_pipe_Cool.png";
                                break;
                            case 1:
                            case 5:
                                _Path = "Tab2_InUnit_pipe_heat.png";
                                break;
                            case 3:
                                _Path = "Tab2_InUnit_pipe_off.png";
                                break;
                            default:
                                _Path = "No_Image.png";
                                break;
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_pipe_off.png";
                    }
                }

                return _Path;
            }
        }

        /// <summary>
        /// HR variants of the fixed pipe names, plus the combined cool-or-heat image that
        /// C_TAB2_PIPE_T_Image_HR_Flex returns.
        /// </summary>
        public string C_TAB2_PIPE_T_Image_OFF_HR
        {
            get { return "Tab2_InUnit_pipe_off_HR.png"; }
        }

        public string C_TAB2_PIPE_T_Image_HEAT_HR
        {
            get { return "Tab2_InUnit_pipe_heat_HR.png"; }
        }

        public string C_TAB2_PIPE_T_Image_COOL_HR
        {
            get { return "Tab2_InUnit_pipe_Cool_HR.png"; }
        }

        public string C_TAB2_PIPE_T_Image_COOL_or_HEAT_HR
        {
            get { return "Tab2_InUnit_pipe_Cool_or_heat_HR.png"; }
        }

        /// <summary>
        /// Same branching as C_TAB2_PIPE_T_Image, mapped to the _HR file names. A change to the
        /// RealRun grouping has to be repeated here and in the two end-pipe getters to keep
        /// straight and end pieces in step.
        /// </summary>
        public string C_TAB2_PIPE_T_Image_HR
        {
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "Tab2_InUnit_pipe_off_HR.png";
                }
                else
                {
                    if (Run != null && Run == 1)
                    {
                        switch (RealRun)
                        {
                            case null:
                                _Path = "";
                                break;
                            case 0:
                                _Path = "No_Image.png";
                                break;
                            case 2:
                            case 4:
                            case 6:
                                _Path = "Tab2_InUnit_pipe_Cool_HR.png";
                                break;
                            case 1:
                            case 5:
                                _Path = "Tab2_InUnit_pipe_heat_HR.png";
                                break;
                            case 3:
                                _Path = "Tab2_InUnit_pipe_off_HR.png";
                                break;
                            default:
                                _Path = "No_Image.png";
                                break;
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_pipe_off_HR.png";
                    }
                }

                return _Path;
            }
        }


        /// <summary>
        /// Drops the per-mode color. While the unit is valid and Run is 1, any non-null RealRun
        /// gives the combined cool-or-heat image, including 0 and out-of-range values. Only a null
        /// RealRun gives an empty name, and a stopped or invalid unit gives the off HR pipe.
        /// </summary>
        public string C_TAB2_PIPE_T_Image_HR_Flex
        {
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "Tab2_InUnit_pipe_off_HR.png";
                }
                else
                {
                    if (Run != null && Run == 1)
                    {
                        switch (RealRun)
                        {
                            case null:
                                _Path = "";
                                break;
                            default:
                                _Path = "Tab2_InUnit_pipe_Cool_or_heat_HR.png";
                                break;
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_pipe_off_HR.png";
                    }
                }

                return _Path;
            }
        }

        /// <summary>
        /// Fixed end-pipe names matching the strings C_TAB2_PIPE_L_Image returns.
        /// </summary>
        public string C_TAB2_PIPE_L_Image_OFF
        {
            get { return "Tab2_InUnit_pipe_end_off.png"; }
        }

        public string C_TAB2_PIPE_L_Image_HEAT
        {
            get { return "Tab2_InUnit_pipe_end_heat.png"; }
        }

        public string C_TAB2_PIPE_L_Image_COOL
        {
            get { return "Tab2_InUnit_pipe_end_Cool.png"; }
        }

        /// <summary>
        /// End-pipe counterpart of C_TAB2_PIPE_T_Image with the same RealRun grouping. For example,
        /// Run=1 with RealRun=5 gives the heat end image, Run=1 with RealRun=7 gives No_Image.png,
        /// and Run=0 gives the off end image.
        /// </summary>
        public string C_TAB2_PIPE_L_Image
        {
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "Tab2_InUnit_pipe_end_off.png";
                }
                else
                {
                    if (Run != null && Run == 1)
                    {
                        switch (RealRun)
                        {
                            case null:
                                _Path = "";
                                break;
                            case 0:
                                _Path = "No_Image.png";
                                break;
                            case 2:
                            case 4:
                            case 6:
                                _Path = "Tab2_InUnit_pipe_end_Cool.png";
                                break;
                            case 1:
                            case 5:
                                _Path = "Tab2_InUnit_pipe_end_heat.png";
                                break;
                            case 3:
                                _Path = "Tab2_InUnit_pipe_end_off.png";
                                break;
                            default:
                                _Path = "No_Image.png";
                                break;
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_pipe_end_off.png";
                    }
                }

                return _Path;
            }
        }

        /// <summary>
        /// HR end-pipe names matching the strings C_TAB2_PIPE_L_Image_HR returns.
        /// </summary>
        public string C_TAB2_PIPE_L_Image_OFF_HR
        {
            get { return "Tab2_InUnit_pipe_end_off_HR.png"; }
        }

        public string C_TAB2_PIPE_L_Image_HEAT_HR
        {
            get { return "Tab2_InUnit_pipe_end_heat_HR.png"; }
        }

        public string C_TAB2_PIPE_L_Image_COOL_HR
        {
            get { return "Tab2_InUnit_pipe_end_Cool_HR.png"; }
        }

        /// <summary>
        /// Same mapping as C_TAB2_PIPE_L_Image with _HR names; null RealRun while running again
        /// yields an empty name.
        /// </summary>
        public string C_TAB2_PIPE_L_Image_HR
        {
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "Tab2_InUnit_pipe_end_off_HR.png";
                }
                else
                {
                    if (Run != null && Run == 1)
                    {
                        switch (RealRun)
                        {
                            case null:
                                _Path = "";
                                break;
                            case 0:
                                _Path = "No_Image.png";
                                break;
                            case 2:
                            case 4:
                            case 6:
                                _Path = "Tab2_InUnit_pipe_end_Cool_HR.png";
                                break;
                            case 1:
                            case 5:
                                _Path = "Tab2_InUnit_pipe_end_heat_HR.png";
                                break;
                            case 3:
                                _Path = "Tab2_InUnit_pipe_end_off_HR.png";
                                break;
                            default:
                                _Path = "No_Image.png";
                                break;
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_pipe_end_off_HR.png";
                    }
                }

                return _Path;
            }
        }


        /// <summary>
        /// Every branch here returns the same combined end image, so the result depends on none of
        /// IsValid, Run or RealRun. By contrast, C_TAB2_PIPE_T_Image_HR_Flex can return the off
        /// image or an empty name.
        /// </summary>
        public string C_TAB2_PIPE_L_Image_HR_Flex
        {
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "Tab2_InUnit_pipe_end_Cool_or_heat_HR.png";
                }
                else
                {
                    if (Run != null && Run == 1)
                    {
                        switch (RealRun)
                        {
                            case null:
                                _Path = "Tab2_InUnit_pipe_end_Cool_or_heat_HR.png";
                                break;
                            default:
                                _Path = "Tab2_InUnit_pipe_end_Cool_or_heat_HR.png";
                                break;
                        }
                    }
                    else
                    {
                        _Path = "Tab2_InUnit_pipe_end_Cool_or_heat_HR.png";
                    }
                }

                return _Path;
            }
        }
        #endregion


        #region ファン図
        // FAN template
        public string C_EXCHANGER_FanIn_Image
        {
            // The fan image depends only on IsValid: a valid unit shows Fan1.png and anything else
            // shows the placeholder.
            get
            {
                string _Path;
                if (IsValid != true)
                {
                    _Path = "No_Image.png";
                }
                else
                {
                    _Path = "Fan1.png";
                }

                return _Path;
            }
        }
        #endregion
        #endregion


        #region ユニット部分

        #region HP数
        /// <summary>
        /// Shows HP only while RealRun is in 1..6; otherwise the value is empty so the field blanks
        /// out.
        /// </summary>
        public string C_InUnit_HP_Num
        {
            get
            {
                string _str;

                // The unsigned cast folds both bounds into one test. RealRun - 1 is negative for 0
                // or less and wraps to a very large uint in the default unchecked context, so only
                // 1..6 pass. RealRun=0 gives 4294967295 > 5 (rejected), RealRun=6 gives 5
                // (accepted) and RealRun=7 gives 6 (rejected). The null check must stay first,
                // because casting a null value to uint throws.
                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = HP;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region KIND
        /// <summary>
        /// Label for the KIND field. It uses the same 1..6 gate as C_InUnit_KIND_Num, so the label
        /// and its value appear or vanish together.
        /// </summary>
        public string C_InUnit_KIND_Name
        {
            get
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    // GetCultureType() is compared to "ja" exactly, and any other result gets the
                    // English text.
                    if (GetCultureType() == "ja")
                    {
                        _str = "種別:";
                    }
                    else
                    {
                        _str = "Kind:";
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }

        /// <summary>
        /// Returns KIND_INFO as it is inside the range and an empty string outside it, even when
        /// KIND_INFO is set.
        /// </summary>
        public string C_InUnit_KIND_Num
        {
            get //KIND
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = KIND_INFO;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region TYPE
        /// <summary>
        /// The TYPE label and value getters share the range gate, so both blank out together when
        /// RealRun is null or outside 1..6.
        /// </summary>
        public string C_InUnit_TYPE_Name
        {
            get
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    if (GetCultureType() == "ja")
                    {
                        _str = "形態:";
                    }
                    else
                    {
                        _str = "Type:";
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }

        public string C_InUnit_TYPE_Num
        {
            get //TYPE
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = TYPE;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region REQ
        /// <summary>
        /// Gated like the other labels, but both texts end in a space, whereas the KIND and TYPE
        /// labels end in a colon.
        /// </summary>
        public string C_InUnit_MODE_Name
        {
            get
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    if (GetCultureType() == "ja")
                    {
                        _str = "運転ﾓｰﾄﾞ ";
                    }
                    else
                    {
                        _str = "Mode ";
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        /// <summary>
        /// Mode text comes from REAL_RUN only while Run is exactly 1. A null or other Run replaces
        /// it with a stop word even though RealRun is in range, so RealRun=2, Run=0 gives "Off" in
        /// English. Out of range, the result is empty whatever Run holds.
        /// </summary>
        public string C_InUnit_MODE_Num
        {
            get
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = REAL_RUN;

                    if (GetCultureType() == "ja")
                    {
                        _str = (Run!=null && Run == 1) ? _str : "停止";
                    }
                    else
                    {
                        _str = (Run != null && Run == 1) ? _str : "Off";
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }

        /// <summary>
        /// Request label, gated on RealRun and culture like the others; its value getter below has
        /// no such gate.
        /// </summary>
        public string C_InUnit_REQ_Name
        {
            get
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    if (GetCultureType() == "ja")
                    {
                        _str = "要求指令 ";
                    }
                    else
                    {
                        _str = "Req ";
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        /// <summary>
        /// Unlike the other value getters, this one has no RealRun gate and always appends "%".
        /// With REQUIRMENTCAPA_strval null the result is just "%", so the percent sign stays
        /// visible while C_InUnit_REQ_Name is blank.
        /// </summary>
        public string C_InUnit_REQ_Num
        {
            get
            {
                return REQUIRMENTCAPA_strval + "%";
            }
        }
        #endregion

        #region CHECKCODE
        /// <summary>
        /// CheckCode label, chosen by culture and shown only for RealRun 1..6.
        /// </summary>
        public string C_InUnit_CHECKCODE_Name
        {
            get
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    if (GetCultureType() == "ja")
                    {
                        _str = "点検ｺｰﾄﾞ ";
                    }
                    else
                    {
                        _str = "CheckCode ";
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        /// <summary>
        /// Returns CHECK_CODE as it is inside the range; outside it the result is empty even if a
        /// code is set.
        /// </summary>
        public string C_InUnit_CHECKCODE_Num
        {
            get //CheckCode
            {
                string _str;

                if (RealRun != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = CHECK_CODE;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region TC1
        /// <summary>
        /// The TC1 label also needs TC1_strval to be non-null. A missing reading hides both this
        /// label and C_TC1_Num instead of showing a bare name.
        /// </summary>
        public string C_TC1_Name
        {
            get
            {
                string _str;

                if (RealRun != null && TC1_strval != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = "TC1";
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }

        public string C_TC1_Num
        {
            get // TC1
            {
                string _str;

                if (RealRun != null && TC1_strval != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = TC1_strval;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region TC2
        /// <summary>
        /// Same pairing as TC1: a null TC2_strval blanks both the name and the value.
        /// </summary>
        public string C_TC2_Name
        {
            get
            {
                string _str;

                if (RealRun != null && TC2_strval != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = "TC2";
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }

        public string C_TC2_Num
        {
            get //TC2
            {
                string _str;

                if (RealRun != null && TC2_strval != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = TC2_strval;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region TCJ
        /// <summary>
        /// Same pairing for TCJ; the name appears only when TCJ_strval is non-null and RealRun is
        /// in 1..6.
        /// </summary>
        public string C_TCJ_Name
        {
            get
            {
                string _str;

                if (RealRun != null && TCJ_strval != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = "TCJ";
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }

        public string C_TCJ_Num
        {
            get // TCJ
            {
                string _str;

                if (RealRun != null && TCJ_strval != null && (uint)(RealRun - 1) <= (6 - 1))
                {
                    _str = TCJ_strval;
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

        #region FAN
        /// <summary>
        /// Gives the fan level text from the Fan code, with no RealRun gate. Null, 2 and any code
        /// outside 0..7 give an empty string, and 0 and 7 both show the disabled text. For 4 and 5
        /// a FanShift other than 0 appends "+": Fan=4, FanShift=1 gives "H+" in English, and Fan=5,
        /// FanShift=0 gives "L".
        /// </summary>
        public string C_FAN_Num
        {
            get
            {
                string _str;

                if (Fan != null)
                {
                    switch (Fan)
                    {
                        case 0:
                            _str = GetCultureType() == "ja" ? "無効" : "----";
                            break;
                        case 1:
                            _str = GetCultureType() == "ja" ? "停止" : "Stop";
                            break;
                        case 3:
                            _str = GetCultureType() == "ja" ? "急風" : "HH";
                            break;
                        case 4:
                            _str = FanShift == 0 ? (GetCultureType() == "ja" ? "強風" : "H") : (GetCultureType() == "ja" ? "強風+" : "H+");
                            break;
                        case 5:
                            _str = FanShift == 0 ? (GetCultureType() == "ja" ? "弱風" : "L") : (GetCultureType() == "ja" ? "弱風+" : "L+");
                            break;
                        case 6:
                            _str = GetCultureType() == "ja" ? "微風" : "LL";
                            break;
                        case 7:
                            _str = GetCultureType() == "ja" ? "無効" : "----";
                            break;
                        default:
                            _str = "";
                            break;
                    }
                }
                else
                {
                    _str = "";
                }

                return _str;
            }
        }
        #endregion

    }
        #endregion

}
