/*
 * Tab3_Disp prepares one display tab by refreshing its data, then wires WPF data bindings from two
 * source objects to the page's named controls. The call to UpdateSystemDataDispInfo comes first.
 * InUnitUpdate runs only when DataSystemTab is true. After that, dozens of one-way bindings
 * connect properties of bindSystemDataDispInfo, and later of bindInUnitCycleDispInfo, to Image and
 * content controls. Image paths go through a new SycleImageConverter each time. Text paths go
 * straight into Content, and two title/number pairs have their Visibility bound instead. The
 * method itself reads and writes no values: from then on the controls show whatever those two
 * source objects expose.
 */
using System;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using ServiceTool;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_u.xaml
    /// </summary>
    public partial class SystemConfigPage_shrm_u : System.Windows.Controls.Page, ISystemConfigPage
    {

        /*************************/
        /*  Tab3専用             */
        /*************************/
        #region Tab3

        private void Tab3_Disp()
        {
            // This runs before any binding is attached, so whatever state it prepares is already
            // in place when each binding below makes its first read. If it were moved after the
            // SetBinding calls, the first values shown could come from the earlier state of the
            // source objects. After that, only change notifications from those objects would
            // correct the display.
            UpdateSystemDataDispInfo();
            //接続中の場合は、"UnitCycle_ID"情報取得
            if (this.DataSystemTab == true)
            {
                //UnitCycle_ID取得中に消灯し、数値読み取り完了後に点灯する
                this.InUnitUpdate();
            }

            //冷凍サイクル　イメージ
            System.Windows.Data.Binding _BindSystemDataImg = new System.Windows.Data.Binding();
            // Every binding in this method sets Source to the object held in a field at the moment
            // of the call. It does not bind to the field itself. If bindSystemDataDispInfo is
            // later replaced by a new instance, these bindings keep reading the old instance until
            // Tab3_Disp runs again. Updating properties on the existing object is what keeps the
            // page current.
            _BindSystemDataImg.Source = this.bindSystemDataDispInfo;
            // The path is a plain string that is resolved by reflection at run time, so renaming
            // the property on the source type does not cause a compile error. A path that does not
            // resolve only writes a binding error to the debug output. The image then gets the
            // default value of Image.Source, which is null, and nothing is drawn.
            _BindSystemDataImg.Path = new System.Windows.PropertyPath("BASE_Image");
            // Image paths are the only ones that get a converter. It receives the raw value of
            // BASE_Image, and what it returns is what Image.Source receives. Each image binding
            // creates its own converter instance, so no converter state is shared between images.
            _BindSystemDataImg.Converter = new SycleImageConverter();
            // OneWay copies values from source to control only, and nothing a control does is
            // written back. The control refreshes only when the source raises a change
            // notification for that exact property name. Without that notification, each control
            // keeps the value read when SetBinding ran.
            _BindSystemDataImg.Mode = System.Windows.Data.BindingMode.OneWay;
            // SetBinding replaces any binding already on Image.Source rather than adding one.
            // Calling Tab3_Disp again therefore does not stack duplicate bindings, even though
            // every call builds fresh Binding objects for every control in this method.
            Image_01.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImg);


            //***************//
            //***** TAB3 *****//
            //***************//
            //室外情報 ラベル

            //HP
            System.Windows.Data.Binding _BindSystemDataText_OutUnitName_HP = new System.Windows.Data.Binding();
            // Most items from here on come as two bindings: a _Name path feeding a name label and
            // a _Num path feeding a number label. Text bindings have no converter, so
            // ContentControl.Content receives the raw property value. A string shows as text, a
            // null shows an empty label, and other objects are shown through their ToString or a
            // data template.
            _BindSystemDataText_OutUnitName_HP.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_OutUnitName_HP.Path = new System.Windows.PropertyPath("OUTUNIT_HP_Name");
            _BindSystemDataText_OutUnitName_HP.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_OutUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_OutUnitName_HP);
            System.Windows.Data.Binding _BindSystemDataText_OutUnitNum_HP = new System.Windows.Data.Binding();
            _BindSystemDataText_OutUnitNum_HP.Source = this.bindSystemDataDispInfo;
            // The number half of the HP pair reads OUTUNIT_HP_Num, separately from the name. A
            // change notification for OUTUNIT_HP_Name does not refresh this label, and the reverse
            // is also true, so the source must notify for each property it changes.
            _BindSystemDataText_OutUnitNum_HP.Path = new System.Windows.PropertyPath("OUTUNIT_HP_Num");
            _BindSystemDataText_OutUnitNum_HP.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_OutUnitNum_HP);

            //CheckCode
            System.Windows.Data.Binding _BindSystemDataText_OutUnitName_CheckCode = new System.Windows.Data.Binding();
            // CheckCode pair from the system data source: the name comes from
            // OUTUNIT_CHECKCODE_Name into CheckCode_OutUnitName. The number comes from
            // OUTUNIT_CHECKCODE_Num into CheckCode_OutUnitNum.
            _BindSystemDataText_OutUnitName_CheckCode.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_OutUnitName_CheckCode.Path = new System.Windows.PropertyPath("OUTUNIT_CHECKCODE_Name");
            _BindSystemDataText_OutUnitName_CheckCode.Mode = System.Windows.Data.BindingMode.OneWay;
            CheckCode_OutUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_OutUnitName_CheckCode);
            System.Windows.Data.Binding _BindSystemDataText_OutUnitNum_CheckCode = new System.Windows.Data.Binding();
            _BindSystemDataText_OutUnitNum_CheckCode.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_OutUnitNum_CheckCode.Path = new System.Windows.PropertyPath("OUTUNIT_CHECKCODE_Num");
            _BindSystemDataText_OutUnitNum_CheckCode.Mode = System.Windows.Data.BindingMode.OneWay;
            CheckCode_OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_OutUnitNum_CheckCode);

            //NorticeCode
            System.Windows.Data.Binding _BindSystemDataText_OutUnitName_NorticeCode = new System.Windows.Data.Binding();
            // The path strings use the spelling NORTICECODE, and the control names use
            // NorticeCode. A path has to match the source property name exactly, letter for
            // letter, so changing the spelling on only one side leaves these two labels blank with
            // no exception.
            _BindSystemDataText_OutUnitName_NorticeCode.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_OutUnitName_NorticeCode.Path = new System.Windows.PropertyPath("OUTUNIT_NORTICECODE_Name");
            _BindSystemDataText_OutUnitName_NorticeCode.Mode = System.Windows.Data.BindingMode.OneWay;
            NorticeCode_OutUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_OutUnitName_NorticeCode);
            System.Windows.Data.Binding _BindSystemDataText_OutUnitNum_NorticeCode = new System.Windows.Data.Binding();
            _BindSystemDataText_OutUnitNum_NorticeCode.Source = this.bindSystemDataDispInfo;
            // The number half of the NorticeCode pair has the same exact-spelling requirement.
            // Both halves have to be renamed together with the source property.
            _BindSystemDataText_OutUnitNum_NorticeCode.Path = new System.Windows.PropertyPath("OUTUNIT_NORTICECODE_Num");
            _BindSystemDataText_OutUnitNum_NorticeCode.Mode = System.Windows.Data.BindingMode.OneWay;
            NorticeCode_OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_OutUnitNum_NorticeCode);



            //*************//
            //室外情報 説明//
            //*************//
            //Unit#1
            System.Windows.Data.Binding _BindSystemDataImage_Exchanger2_U1 = new System.Windows.Data.Binding();
            // Images in this group use a suffix scheme: EXCHANGER2_1_Image goes to Image_02_2_1
            // and EXCHANGER2_2_Image goes to Image_02_2_2. The middle digit of the control name
            // matches the number after EXCHANGER, and the last digit matches the unit index.
            // Adding a unit means adding both a source property and a control that follow this
            // scheme.
            _BindSystemDataImage_Exchanger2_U1.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_Exchanger2_U1.Path = new System.Windows.PropertyPath("EXCHANGER2_1_Image");
            _BindSystemDataImage_Exchanger2_U1.Converter = new SycleImageConverter();
            _BindSystemDataImage_Exchanger2_U1.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_02_2_1.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_Exchanger2_U1);

            //Unit#2
            System.Windows.Data.Binding _BindSystemDataImage_Exchanger2_U2 = new System.Windows.Data.Binding();
            // Second image of the EXCHANGER2 group. It is bound independently, so it can show
            // something different from unit 1 whenever the two source properties differ.
            _BindSystemDataImage_Exchanger2_U2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_Exchanger2_U2.Path = new System.Windows.PropertyPath("EXCHANGER2_2_Image");
            _BindSystemDataImage_Exchanger2_U2.Converter = new SycleImageConverter();
            _BindSystemDataImage_Exchanger2_U2.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_02_2_2.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_Exchanger2_U2);


            //Unit#1
            System.Windows.Data.Binding _BindSystemDataImage_Exchanger4_U1 = new System.Windows.Data.Binding();
            // The EXCHANGER4 group has three images, while EXCHANGER2 has two. Here
            // EXCHANGER4_1_Image, EXCHANGER4_2_Image and EXCHANGER4_3_Image feed Image_02_4_1
            // through Image_02_4_3 in the same order.
            _BindSystemDataImage_Exchanger4_U1.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_Exchanger4_U1.Path = new System.Windows.PropertyPath("EXCHANGER4_1_Image");
            _BindSystemDataImage_Exchanger4_U1.Converter = new SycleImageConverter();
            _BindSystemDataImage_Exchanger4_U1.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_02_4_1.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_Exchanger4_U1);

            //Unit#2
            System.Windows.Data.Binding _BindSystemDataImage_Exchanger4_U2 = new System.Windows.Data.Binding();
            // Second EXCHANGER4 image, which goes to Image_02_4_2.
            _BindSystemDataImage_Exchanger4_U2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_Exchanger4_U2.Path = new System.Windows.PropertyPath("EXCHANGER4_2_Image");
            _BindSystemDataImage_Exchanger4_U2.Converter = new SycleImageConverter();
            _BindSystemDataImage_Exchanger4_U2.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_02_4_2.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_Exchanger4_U2);
            //Unit#3
            System.Windows.Data.Binding _BindSystemDataImage_Exchanger4_U3 = new System.Windows.Data.Binding();
            // Third EXCHANGER4 image, which goes to Image_02_4_3. No EXCHANGER2 counterpart
            // exists, so the two groups cannot be handled by one shared loop without covering the
            // different counts.
            _BindSystemDataImage_Exchanger4_U3.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_Exchanger4_U3.Path = new System.Windows.PropertyPath("EXCHANGER4_3_Image");
            _BindSystemDataImage_Exchanger4_U3.Converter = new SycleImageConverter();
            _BindSystemDataImage_Exchanger4_U3.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_02_4_3.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_Exchanger4_U3);


            //コンプレッサー(片方動作
            System.Windows.Data.Binding _BindSystemDataImage_CMP1_1 = new System.Windows.Data.Binding();
            // The compressor images do not follow one index pattern. CMP1_1_Image goes to
            // Image_03_1, while CMP1_2_Image and CMP2_2_Image go to Image_03_2_1 and Image_03_2_2.
            // Which control receives which image depends only on these explicit pairings.
            _BindSystemDataImage_CMP1_1.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_CMP1_1.Path = new System.Windows.PropertyPath("CMP1_1_Image");
            _BindSystemDataImage_CMP1_1.Converter = new SycleImageConverter();
            _BindSystemDataImage_CMP1_1.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_03_1.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_CMP1_1);

            //コンプレッサー(両方動作
            System.Windows.Data.Binding _BindSystemDataImage_CMP1_2 = new System.Windows.Data.Binding();
            // CMP1_2_Image is paired with Image_03_2_1. The control suffix (_2_1) and the path
            // digits (1_2) are in reverse order, so the pairing has to be read from this code and
            // not inferred from the names.
            _BindSystemDataImage_CMP1_2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_CMP1_2.Path = new System.Windows.PropertyPath("CMP1_2_Image");
            _BindSystemDataImage_CMP1_2.Converter = new SycleImageConverter();
            _BindSystemDataImage_CMP1_2.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_03_2_1.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_CMP1_2);


            // This binding has no heading of its own, but it belongs with the two compressor
            // images above it. It reads CMP2_2_Image and fills Image_03_2_2, the other slot of the
            // Image_03_2 group.
            System.Windows.Data.Binding _BindSystemDataImage_CMP2_2 = new System.Windows.Data.Binding();
            _BindSystemDataImage_CMP2_2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_CMP2_2.Path = new System.Windows.PropertyPath("CMP2_2_Image");
            _BindSystemDataImage_CMP2_2.Converter = new SycleImageConverter();
            _BindSystemDataImage_CMP2_2.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_03_2_2.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_CMP2_2);




            //FOURWAY
            System.Windows.Data.Binding _BindSystemDataImage_FourWay = new System.Windows.Data.Binding();
            // The FOURWAY images come in three: the first path has no digit (FOURWAY_Image), and
            // the others are FOURWAY2_Image and FOURWAY3_Image. The three label pairs further down
            // use the same naming, so the set of images and labels has to stay in step with it.
            _BindSystemDataImage_FourWay.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_FourWay.Path = new System.Windows.PropertyPath("FOURWAY_Image");
            _BindSystemDataImage_FourWay.Converter = new SycleImageConverter();
            _BindSystemDataImage_FourWay.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_04.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_FourWay);
            System.Windows.Data.Binding _BindSystemDataImage_FourWay2 = new System.Windows.Data.Binding();
            // Second FOURWAY image, going to Image_04_2.
            _BindSystemDataImage_FourWay2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_FourWay2.Path = new System.Windows.PropertyPath("FOURWAY2_Image");
            _BindSystemDataImage_FourWay2.Converter = new SycleImageConverter();
            _BindSystemDataImage_FourWay2.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_04_2.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_FourWay2);
            System.Windows.Data.Binding _BindSystemDataImage_FourWay3 = new System.Windows.Data.Binding();
            // Third FOURWAY image, going to Image_04_3. All three FOURWAY images use their own
            // converter instances and are refreshed independently.
            _BindSystemDataImage_FourWay3.Source = this.bindSystemDataDispInfo;
            _BindSystemDataImage_FourWay3.Path = new System.Windows.PropertyPath("FOURWAY3_Image");
            _BindSystemDataImage_FourWay3.Converter = new SycleImageConverter();
            _BindSystemDataImage_FourWay3.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_04_3.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindSystemDataImage_FourWay3);


            //**********//
            //蒸発温度TO//
            //**********//
            System.Windows.Data.Binding _BindSystemDataText_TO_Name = new System.Windows.Data.Binding();
            // From here on come the text pairs of the system data source. Each pair binds
            // <key>_Name into <key>_Name_Label and <key>_Num into <key>_Num_Label, where the key
            // is the prefix of the path string. This TO pair follows that scheme.
            _BindSystemDataText_TO_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TO_Name.Path = new System.Windows.PropertyPath("TO_Name");
            _BindSystemDataText_TO_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TO_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TO_Name);
            System.Windows.Data.Binding _BindSystemDataText_TO_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TO_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TO_Num.Path = new System.Windows.PropertyPath("TO_Num");
            _BindSystemDataText_TO_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TO_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TO_Num);


            //***********//
            //液管温度-上//
            //***********//
            System.Windows.Data.Binding _BindSystemDataText_TL3_Name = new System.Windows.Data.Binding();
            // TL3 pair. It is bound on its own, separately from the TL1, TL2 and TL2_2 pairs
            // below, even though they share a prefix.
            _BindSystemDataText_TL3_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL3_Name.Path = new System.Windows.PropertyPath("TL3_Name");
            _BindSystemDataText_TL3_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TL3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL3_Name);
            System.Windows.Data.Binding _BindSystemDataText_TL3_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TL3_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL3_Num.Path = new System.Windows.PropertyPath("TL3_Num");
            _BindSystemDataText_TL3_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TL3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL3_Num);


            //*************//
            //過冷却器圧力//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_PMV4_Name = new System.Windows.Data.Binding();
            // PMV4 pair from the system data source. It is separate from the indoor PMV pair
            // further down, which reads PMV_Name and PMV_Num from bindInUnitCycleDispInfo.
            _BindSystemDataText_PMV4_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV4_Name.Path = new System.Windows.PropertyPath("PMV4_Name");
            _BindSystemDataText_PMV4_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV4_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV4_Name);
            System.Windows.Data.Binding _BindSystemDataText_PMV4_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_PMV4_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV4_Num.Path = new System.Windows.PropertyPath("PMV4_Num");
            _BindSystemDataText_PMV4_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV4_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV4_Num);


            //*************//
            //過冷却器温度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TS3_Name = new System.Windows.Data.Binding();
            // TS3 pair. Its number label only updates when the source raises a notification for
            // TS3_Num.
            _BindSystemDataText_TS3_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TS3_Name.Path = new System.Windows.PropertyPath("TS3_Name");
            _BindSystemDataText_TS3_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TS3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TS3_Name);
            System.Windows.Data.Binding _BindSystemDataText_TS3_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TS3_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TS3_Num.Path = new System.Windows.PropertyPath("TS3_Num");
            _BindSystemDataText_TS3_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TS3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TS3_Num);


            //*************//
            //コンデンサ出口温度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TL1_Name = new System.Windows.Data.Binding();
            // TL1 pair: the name goes into TL1_Name_Label and the number into TL1_Num_Label.
            _BindSystemDataText_TL1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL1_Name.Path = new System.Windows.PropertyPath("TL1_Name");
            _BindSystemDataText_TL1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TL1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL1_Name);
            System.Windows.Data.Binding _BindSystemDataText_TL1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TL1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL1_Num.Path = new System.Windows.PropertyPath("TL1_Num");
            _BindSystemDataText_TL1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TL1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL1_Num);


            //*************//
            //TL2//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TL2_Name = new System.Windows.Data.Binding();
            // TL2 and TL2_2 are different properties with different labels. A value set on TL2_Num
            // appears only in TL2_Num_Label and never in TL2_2_Num_Label.
            _BindSystemDataText_TL2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL2_Name.Path = new System.Windows.PropertyPath("TL2_Name");
            _BindSystemDataText_TL2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TL2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TL2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TL2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL2_Num.Path = new System.Windows.PropertyPath("TL2_Num");
            _BindSystemDataText_TL2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TL2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL2_Num);


            //***********//
            //液管温度-中//
            //***********//
            System.Windows.Data.Binding _BindSystemDataText_TL2_2_Name = new System.Windows.Data.Binding();
            // TL2_2 pair. Its label names append _2 before _Name_Label, following the path key.
            _BindSystemDataText_TL2_2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL2_2_Name.Path = new System.Windows.PropertyPath("TL2_2_Name");
            _BindSystemDataText_TL2_2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TL2_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL2_2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TL2_2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TL2_2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TL2_2_Num.Path = new System.Windows.PropertyPath("TL2_2_Num");
            _BindSystemDataText_TL2_2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TL2_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TL2_2_Num);


            //*******//
            //電子弁1//
            //*******//
            System.Windows.Data.Binding _BindSystemDataText_PMV1_Name = new System.Windows.Data.Binding();
            // PMV1 pair, the first of three numbered PMV pairs (PMV1, PMV2, PMV3) on the system
            // data source. Each is bound independently.
            _BindSystemDataText_PMV1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV1_Name.Path = new System.Windows.PropertyPath("PMV1_Name");
            _BindSystemDataText_PMV1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV1_Name);
            System.Windows.Data.Binding _BindSystemDataText_PMV1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_PMV1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV1_Num.Path = new System.Windows.PropertyPath("PMV1_Num");
            _BindSystemDataText_PMV1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV1_Num);


            //*******//
            //電子弁2//
            //*******//
            System.Windows.Data.Binding _BindSystemDataText_PMV2_Name = new System.Windows.Data.Binding();
            // PMV2 pair.
            _BindSystemDataText_PMV2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV2_Name.Path = new System.Windows.PropertyPath("PMV2_Name");
            _BindSystemDataText_PMV2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV2_Name);
            System.Windows.Data.Binding _BindSystemDataText_PMV2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_PMV2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV2_Num.Path = new System.Windows.PropertyPath("PMV2_Num");
            _BindSystemDataText_PMV2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV2_Num);


            //*******//
            //電子弁3//
            //*******//
            System.Windows.Data.Binding _BindSystemDataText_PMV3_Name = new System.Windows.Data.Binding();
            // PMV3 pair. Together with PMV4 above, the system data source has four numbered PMV
            // pairs.
            _BindSystemDataText_PMV3_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV3_Name.Path = new System.Windows.PropertyPath("PMV3_Name");
            _BindSystemDataText_PMV3_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV3_Name);
            System.Windows.Data.Binding _BindSystemDataText_PMV3_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_PMV3_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_PMV3_Num.Path = new System.Windows.PropertyPath("PMV3_Num");
            _BindSystemDataText_PMV3_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_PMV3_Num);

            //ファン1
            System.Windows.Data.Binding _BindSystemDataText_FanMode1_Name = new System.Windows.Data.Binding();
            // The fan name label reads FAN_Name, which has no digit, while the number below reads
            // FAN1_Num. The name half of this pair therefore does not follow the key_Name/key_Num
            // scheme. The indoor section also reads a FAN_Num path, but from
            // bindInUnitCycleDispInfo, so the two do not interfere.
            _BindSystemDataText_FanMode1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FanMode1_Name.Path = new System.Windows.PropertyPath("FAN_Name");
            _BindSystemDataText_FanMode1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            FanMode_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FanMode1_Name);
            System.Windows.Data.Binding _BindSystemDataText_FanMode1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_FanMode1_Num.Source = this.bindSystemDataDispInfo;
            // The number half reads FAN1_Num into FanMode_1_Num_Label. Only the number carries the
            // index 1.
            _BindSystemDataText_FanMode1_Num.Path = new System.Windows.PropertyPath("FAN1_Num");
            _BindSystemDataText_FanMode1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            FanMode_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FanMode1_Num);


            //*************//
            //外気温度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TE1_Name = new System.Windows.Data.Binding();
            // TE1 pair, the first of three TE pairs (TE1, TE2, TE3) bound one after another with
            // the same scheme.
            _BindSystemDataText_TE1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TE1_Name.Path = new System.Windows.PropertyPath("TE1_Name");
            _BindSystemDataText_TE1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TE1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TE1_Name);
            System.Windows.Data.Binding _BindSystemDataText_TE1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TE1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TE1_Num.Path = new System.Windows.PropertyPath("TE1_Num");
            _BindSystemDataText_TE1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TE1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TE1_Num);


            //*************//
            //コンデンサ入口温度S//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TE2_Name = new System.Windows.Data.Binding();
            // TE2 pair.
            _BindSystemDataText_TE2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TE2_Name.Path = new System.Windows.PropertyPath("TE2_Name");
            _BindSystemDataText_TE2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TE2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TE2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TE2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TE2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TE2_Num.Path = new System.Windows.PropertyPath("TE2_Num");
            _BindSystemDataText_TE2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TE2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TE2_Num);


            //*************//
            //熱源水温S//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TE3_Name = new System.Windows.Data.Binding();
            // TE3 pair.
            _BindSystemDataText_TE3_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TE3_Name.Path = new System.Windows.PropertyPath("TE3_Name");
            _BindSystemDataText_TE3_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TE3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TE3_Name);
            System.Windows.Data.Binding _BindSystemDataText_TE3_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TE3_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TE3_Num.Path = new System.Windows.PropertyPath("TE3_Num");
            _BindSystemDataText_TE3_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TE3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TE3_Num);


            //*************//
            //アキュムレーター過熱度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TG1_Name = new System.Windows.Data.Binding();
            // TG1 pair, the first of three TG pairs (TG1, TG2, TG3).
            _BindSystemDataText_TG1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TG1_Name.Path = new System.Windows.PropertyPath("TG1_Name");
            _BindSystemDataText_TG1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TG1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TG1_Name);
            System.Windows.Data.Binding _BindSystemDataText_TG1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TG1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TG1_Num.Path = new System.Windows.PropertyPath("TG1_Num");
            _BindSystemDataText_TG1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TG1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TG1_Num);


            //*************//
            //圧縮機過熱度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TG2_Name = new System.Windows.Data.Binding();
            // TG2 pair.
            _BindSystemDataText_TG2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TG2_Name.Path = new System.Windows.PropertyPath("TG2_Name");
            _BindSystemDataText_TG2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TG2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TG2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TG2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TG2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TG2_Num.Path = new System.Windows.PropertyPath("TG2_Num");
            _BindSystemDataText_TG2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TG2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TG2_Num);



            //*************//
            //ディストリビューター過熱度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TG3_Name = new System.Windows.Data.Binding();
            // TG3 pair.
            _BindSystemDataText_TG3_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TG3_Name.Path = new System.Windows.PropertyPath("TG3_Name");
            _BindSystemDataText_TG3_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TG3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TG3_Name);
            System.Windows.Data.Binding _BindSystemDataText_TG3_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TG3_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TG3_Num.Path = new System.Windows.PropertyPath("TG3_Num");
            _BindSystemDataText_TG3_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TG3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TG3_Num);




            //*************//
            //サブコン1/2吸込温度S//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TS1_Name = new System.Windows.Data.Binding();
            // TS1 pair. TS2 follows, and TS3 was bound earlier, so the TS pairs are not grouped
            // together in this method.
            _BindSystemDataText_TS1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TS1_Name.Path = new System.Windows.PropertyPath("TS1_Name");
            _BindSystemDataText_TS1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TS1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TS1_Name);
            System.Windows.Data.Binding _BindSystemDataText_TS1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TS1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TS1_Num.Path = new System.Windows.PropertyPath("TS1_Num");
            _BindSystemDataText_TS1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TS1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TS1_Num);
            //*************//
            //サブコン3/4吸込温度S//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TS2_Name = new System.Windows.Data.Binding();
            // TS2 pair.
            _BindSystemDataText_TS2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TS2_Name.Path = new System.Windows.PropertyPath("TS2_Name");
            _BindSystemDataText_TS2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TS2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TS2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TS2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TS2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TS2_Num.Path = new System.Windows.PropertyPath("TS2_Num");
            _BindSystemDataText_TS2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TS2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TS2_Num);



            //********************//
            //FOUR Way Valve(FWV) //
            //********************//
            System.Windows.Data.Binding _BindSystemDataText_FWV_Name = new System.Windows.Data.Binding();
            // The three FOUR Way Valve headings are identical. Only the path suffixes separate
            // them: FOURWAY_Name/FOURWAY_Num here, then FOURWAY2 and FOURWAY3. The label controls
            // carry the FWV prefix instead of FOURWAY, so the mapping has to be read from these
            // lines.
            _BindSystemDataText_FWV_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FWV_Name.Path = new System.Windows.PropertyPath("FOURWAY_Name");
            _BindSystemDataText_FWV_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            FWV_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FWV_Name);
            System.Windows.Data.Binding _BindSystemDataText_FWV_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_FWV_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FWV_Num.Path = new System.Windows.PropertyPath("FOURWAY_Num");
            _BindSystemDataText_FWV_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            FWV_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FWV_Num);

            //********************//
            //FOUR Way Valve(FWV) //
            //********************//
            System.Windows.Data.Binding _BindSystemDataText_FWV2_Name = new System.Windows.Data.Binding();
            // Second four-way pair: the paths are FOURWAY2_Name and FOURWAY2_Num, and the controls
            // are FWV2_Name_Label and FWV2_Num_Label.
            _BindSystemDataText_FWV2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FWV2_Name.Path = new System.Windows.PropertyPath("FOURWAY2_Name");
            _BindSystemDataText_FWV2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            FWV2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FWV2_Name);
            System.Windows.Data.Binding _BindSystemDataText_FWV2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_FWV2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FWV2_Num.Path = new System.Windows.PropertyPath("FOURWAY2_Num");
            _BindSystemDataText_FWV2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            FWV2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FWV2_Num);


            //********************//
            //FOUR Way Valve(FWV) //
            //********************//
            System.Windows.Data.Binding _BindSystemDataText_FWV3_Name = new System.Windows.Data.Binding();
            // Third four-way pair: the paths are FOURWAY3_Name and FOURWAY3_Num, and the controls
            // are FWV3_Name_Label and FWV3_Num_Label.
            _BindSystemDataText_FWV3_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FWV3_Name.Path = new System.Windows.PropertyPath("FOURWAY3_Name");
            _BindSystemDataText_FWV3_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            FWV3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FWV3_Name);
            System.Windows.Data.Binding _BindSystemDataText_FWV3_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_FWV3_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_FWV3_Num.Path = new System.Windows.PropertyPath("FOURWAY3_Num");
            _BindSystemDataText_FWV3_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            FWV3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_FWV3_Num);


            //*************//
            //コンプレッサー吸込温度//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_SV3S_Name = new System.Windows.Data.Binding();
            // The Binding variables are named SV3S, but their paths are PS_Name and PS_Num and
            // their targets are the PS labels. Only the path string and the target decide what is
            // shown, so the variable names here should not be used to find the source property.
            _BindSystemDataText_SV3S_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3S_Name.Path = new System.Windows.PropertyPath("PS_Name");
            _BindSystemDataText_SV3S_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PS_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3S_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV3S_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV3S_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3S_Num.Path = new System.Windows.PropertyPath("PS_Num");
            _BindSystemDataText_SV3S_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PS_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3S_Num);


            //****************//
            //コンプレッサー吐出温度//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_SV3D_Name = new System.Windows.Data.Binding();
            // As with the pair above, the variables say SV3D, but the paths are PD_Name and PD_Num
            // and the targets are the PD labels.
            _BindSystemDataText_SV3D_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3D_Name.Path = new System.Windows.PropertyPath("PD_Name");
            _BindSystemDataText_SV3D_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PD_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3D_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV3D_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV3D_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3D_Num.Path = new System.Windows.PropertyPath("PD_Num");
            _BindSystemDataText_SV3D_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PD_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3D_Num);



            //****************//
            //高圧圧力//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_SV3D_Name_3 = new System.Windows.Data.Binding();
            // These variables carry a _3 suffix so they can be told apart from the SV3D-named
            // variables just above. This pair is the one that actually reads the SV3D_Name and
            // SV3D_Num paths into the SV3D labels.
            _BindSystemDataText_SV3D_Name_3.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3D_Name_3.Path = new System.Windows.PropertyPath("SV3D_Name");
            _BindSystemDataText_SV3D_Name_3.Mode = System.Windows.Data.BindingMode.OneWay;
            SV3D_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3D_Name_3);
            System.Windows.Data.Binding _BindSystemDataText_SV3D_Num_3 = new System.Windows.Data.Binding();
            _BindSystemDataText_SV3D_Num_3.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3D_Num_3.Path = new System.Windows.PropertyPath("SV3D_Num");
            _BindSystemDataText_SV3D_Num_3.Mode = System.Windows.Data.BindingMode.OneWay;
            SV3D_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3D_Num_3);


            //****************//
            //低圧圧力//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_SV3F_Name = new System.Windows.Data.Binding();
            // SV3F pair, bound with the same scheme: SV3F_Name into SV3F_Name_Label and SV3F_Num
            // into SV3F_Num_Label.
            _BindSystemDataText_SV3F_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3F_Name.Path = new System.Windows.PropertyPath("SV3F_Name");
            _BindSystemDataText_SV3F_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            SV3F_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3F_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV3F_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV3F_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV3F_Num.Path = new System.Windows.PropertyPath("SV3F_Num");
            _BindSystemDataText_SV3F_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            SV3F_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV3F_Num);


            //****************//
            //中圧圧力//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_SV2_Name = new System.Windows.Data.Binding();
            // SV2 pair.
            _BindSystemDataText_SV2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV2_Name.Path = new System.Windows.PropertyPath("SV2_Name");
            _BindSystemDataText_SV2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            SV2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV2_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV2_Num.Path = new System.Windows.PropertyPath("SV2_Num");
            _BindSystemDataText_SV2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            SV2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV2_Num);




            //****************//
            //冷媒No//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_SV5B_Name = new System.Windows.Data.Binding();
            // SV5B pair. Like every text pair, its label stays blank if the path does not resolve
            // or if the property returns null.
            _BindSystemDataText_SV5B_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV5B_Name.Path = new System.Windows.PropertyPath("SV5B_Name");
            _BindSystemDataText_SV5B_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            SV5B_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV5B_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV5B_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV5B_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV5B_Num.Path = new System.Windows.PropertyPath("SV5B_Num");
            _BindSystemDataText_SV5B_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            SV5B_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV5B_Num);




            //****************//
            //Printf「CHP1」//
            //***************//
            System.Windows.Data.Binding _BindInUnitText_CHP1_Name = new System.Windows.Data.Binding();
            // The variable prefix here is _BindInUnitText, but Source is still
            // bindSystemDataDispInfo, so this HP1 pair shows system data and not indoor-cycle
            // data. The Source assignment, not the variable name, decides which object is read.
            _BindInUnitText_CHP1_Name.Source = this.bindSystemDataDispInfo;
            _BindInUnitText_CHP1_Name.Path = new System.Windows.PropertyPath("HP1_Name");
            _BindInUnitText_CHP1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindInUnitText_CHP1_Name);
            System.Windows.Data.Binding _BindInUnitText_CHP1_Num = new System.Windows.Data.Binding();
            _BindInUnitText_CHP1_Num.Source = this.bindSystemDataDispInfo;
            _BindInUnitText_CHP1_Num.Path = new System.Windows.PropertyPath("HP1_Num");
            _BindInUnitText_CHP1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindInUnitText_CHP1_Num);


            //****************//
            //Printf「CHP2」//
            //***************//
            System.Windows.Data.Binding _BindInUnitText_CHP2_Name = new System.Windows.Data.Binding();
            // HP2 pair, also read from bindSystemDataDispInfo despite the _BindInUnitText variable
            // prefix.
            _BindInUnitText_CHP2_Name.Source = this.bindSystemDataDispInfo;
            _BindInUnitText_CHP2_Name.Path = new System.Windows.PropertyPath("HP2_Name");
            _BindInUnitText_CHP2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindInUnitText_CHP2_Name);
            System.Windows.Data.Binding _BindInUnitText_CHP2_Num = new System.Windows.Data.Binding();
            _BindInUnitText_CHP2_Num.Source = this.bindSystemDataDispInfo;
            _BindInUnitText_CHP2_Num.Path = new System.Windows.PropertyPath("HP2_Num");
            _BindInUnitText_CHP2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindInUnitText_CHP2_Num);



            //*************//
            //製氷時間//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TD1_Name = new System.Windows.Data.Binding();
            // TD1 pair.
            _BindSystemDataText_TD1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TD1_Name.Path = new System.Windows.PropertyPath("TD1_Name");
            _BindSystemDataText_TD1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TD1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TD1_Name);
            System.Windows.Data.Binding _BindSystemDataText_TD1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TD1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TD1_Num.Path = new System.Windows.PropertyPath("TD1_Num");
            _BindSystemDataText_TD1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TD1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TD1_Num);



            //*************//
            //除霜時間//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_TD2_Name = new System.Windows.Data.Binding();
            // TD2 pair, the second of the two TD pairs.
            _BindSystemDataText_TD2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TD2_Name.Path = new System.Windows.PropertyPath("TD2_Name");
            _BindSystemDataText_TD2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TD2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TD2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TD2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TD2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TD2_Num.Path = new System.Windows.PropertyPath("TD2_Num");
            _BindSystemDataText_TD2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TD2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TD2_Num);


            //*************//
            //電磁弁(ﾒｶ/弁入口温度)-1//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_SV41_1_Name = new System.Windows.Data.Binding();
            // SV41_1 pair, the first of three valve pairs whose paths are SV41_1, SV41_2 and
            // SV42_2.
            _BindSystemDataText_SV41_1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV41_1_Name.Path = new System.Windows.PropertyPath("SV41_1_Name");
            _BindSystemDataText_SV41_1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            SV41_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV41_1_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV41_1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV41_1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV41_1_Num.Path = new System.Windows.PropertyPath("SV41_1_Num");
            _BindSystemDataText_SV41_1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            SV41_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV41_1_Num);


            //*************//
            //電磁弁(ﾒｶ/弁入口温度)-2//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_SV41_2_Name = new System.Windows.Data.Binding();
            // SV41_2 pair.
            _BindSystemDataText_SV41_2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV41_2_Name.Path = new System.Windows.PropertyPath("SV41_2_Name");
            _BindSystemDataText_SV41_2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            SV41_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV41_2_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV41_2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV41_2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV41_2_Num.Path = new System.Windows.PropertyPath("SV41_2_Num");
            _BindSystemDataText_SV41_2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            SV41_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV41_2_Num);


            //*************//
            //電磁弁(ﾒｶ/弁入口温度)-3//
            //*************//
            System.Windows.Data.Binding _BindSystemDataText_SV42_2_Name = new System.Windows.Data.Binding();
            // This third valve pair, under the heading numbered -3, reads SV42_2_Name and
            // SV42_2_Num and not an SV41_3 key. The path digits do not continue the sequence of
            // the heading.
            _BindSystemDataText_SV42_2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV42_2_Name.Path = new System.Windows.PropertyPath("SV42_2_Name");
            _BindSystemDataText_SV42_2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            SV42_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV42_2_Name);
            System.Windows.Data.Binding _BindSystemDataText_SV42_2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_SV42_2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_SV42_2_Num.Path = new System.Windows.PropertyPath("SV42_2_Num");
            _BindSystemDataText_SV42_2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            SV42_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_SV42_2_Num);


            //****************//
            //Printf「CMP1-1」//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_CMP1_1_Name = new System.Windows.Data.Binding();
            // The CMP text pairs mirror the three compressor images above: CMP1_1, CMP1_2 and
            // CMP2_2. The number binding variables drop the _Num suffix (for example
            // _BindSystemDataText_CMP1_1), but their paths still end in _Num.
            _BindSystemDataText_CMP1_1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_CMP1_1_Name.Path = new System.Windows.PropertyPath("CMP1_1_Name");
            _BindSystemDataText_CMP1_1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            CMP1_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_CMP1_1_Name);
            System.Windows.Data.Binding _BindSystemDataText_CMP1_1 = new System.Windows.Data.Binding();
            _BindSystemDataText_CMP1_1.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_CMP1_1.Path = new System.Windows.PropertyPath("CMP1_1_Num");
            _BindSystemDataText_CMP1_1.Mode = System.Windows.Data.BindingMode.OneWay;
            CMP1_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_CMP1_1);


            //****************//
            //Printf「CMP1-2」//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_CMP1_2_Name = new System.Windows.Data.Binding();
            // CMP1_2 pair, the text counterpart of the CMP1_2_Image binding.
            _BindSystemDataText_CMP1_2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_CMP1_2_Name.Path = new System.Windows.PropertyPath("CMP1_2_Name");
            _BindSystemDataText_CMP1_2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            CMP1_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_CMP1_2_Name);
            System.Windows.Data.Binding _BindSystemDataText_CMP1_2 = new System.Windows.Data.Binding();
            _BindSystemDataText_CMP1_2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_CMP1_2.Path = new System.Windows.PropertyPath("CMP1_2_Num");
            _BindSystemDataText_CMP1_2.Mode = System.Windows.Data.BindingMode.OneWay;
            CMP1_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_CMP1_2);


            //****************//
            //Printf「CMP2-2」//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_CMP2_Name = new System.Windows.Data.Binding();
            // The variable names drop the trailing _2, but the paths are CMP2_2_Name and
            // CMP2_2_Num and the targets are the CMP2_2 labels.
            _BindSystemDataText_CMP2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_CMP2_Name.Path = new System.Windows.PropertyPath("CMP2_2_Name");
            _BindSystemDataText_CMP2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            CMP2_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_CMP2_Name);
            System.Windows.Data.Binding _BindSystemDataText_CMP2 = new System.Windows.Data.Binding();
            _BindSystemDataText_CMP2.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_CMP2.Path = new System.Windows.PropertyPath("CMP2_2_Num");
            _BindSystemDataText_CMP2.Mode = System.Windows.Data.BindingMode.OneWay;
            CMP2_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_CMP2);


            //****************//
            //Printf「TK1-1」//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_TK1_1_Name = new System.Windows.Data.Binding();
            // TK pairs follow the same index layout as the CMP pairs: TK1_1, TK1_2 and TK2_2, with
            // no TK2_1.
            _BindSystemDataText_TK1_1_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TK1_1_Name.Path = new System.Windows.PropertyPath("TK1_1_Name");
            _BindSystemDataText_TK1_1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TK1_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TK1_1_Name);
            System.Windows.Data.Binding _BindSystemDataText_TK1_1_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TK1_1_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TK1_1_Num.Path = new System.Windows.PropertyPath("TK1_1_Num");
            _BindSystemDataText_TK1_1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TK1_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TK1_1_Num);


            //****************//
            //Printf「TK1-2」//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_TK1_2_Name = new System.Windows.Data.Binding();
            // TK1_2 pair.
            _BindSystemDataText_TK1_2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TK1_2_Name.Path = new System.Windows.PropertyPath("TK1_2_Name");
            _BindSystemDataText_TK1_2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TK1_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TK1_2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TK1_2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TK1_2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TK1_2_Num.Path = new System.Windows.PropertyPath("TK1_2_Num");
            _BindSystemDataText_TK1_2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TK1_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TK1_2_Num);



            //****************//
            //Printf「TK2-2」//
            //***************//
            System.Windows.Data.Binding _BindSystemDataText_TK2_2_Name = new System.Windows.Data.Binding();
            // TK2_2 pair, the last text pair read from the system data source before the
            // visibility binding.
            _BindSystemDataText_TK2_2_Name.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TK2_2_Name.Path = new System.Windows.PropertyPath("TK2_2_Name");
            _BindSystemDataText_TK2_2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TK2_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TK2_2_Name);
            System.Windows.Data.Binding _BindSystemDataText_TK2_2_Num = new System.Windows.Data.Binding();
            _BindSystemDataText_TK2_2_Num.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_TK2_2_Num.Path = new System.Windows.PropertyPath("TK2_2_Num");
            _BindSystemDataText_TK2_2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TK2_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_TK2_2_Num);

            //室外ユニット数
            System.Windows.Data.Binding _BindSystemDataText_OutUnitNum = new System.Windows.Data.Binding();
            // No converter is set, so the value of OUTUNITNUM goes to Visibility as it is. It must
            // be a Visibility value or one the binding engine can convert to Visibility, such as
            // the string "Collapsed". If conversion or the path fails, the target falls back to
            // the default of Visibility, which is Visible.
            _BindSystemDataText_OutUnitNum.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_OutUnitNum.Path = new System.Windows.PropertyPath("OUTUNITNUM");
            _BindSystemDataText_OutUnitNum.Mode = System.Windows.Data.BindingMode.OneWay;
            // The name OutUnitNum suggests a count, but only its Visibility is bound here; its
            // content is not set in this method.
            OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.VisibilityProperty, _BindSystemDataText_OutUnitNum);
            // One Binding instance serves both OutUnitNum and OutUnitTitle, so the two always show
            // or hide together. A Binding cannot be changed once it has been used, so giving the
            // two elements different behaviour requires a separate Binding for each.
            OutUnitTitle.SetBinding(System.Windows.Controls.ContentControl.VisibilityProperty, _BindSystemDataText_OutUnitNum);


            //室内情報 ラベル
            //冷凍サイクル　イメージ
            System.Windows.Data.Binding _BindUnitCycleImg = new System.Windows.Data.Binding();
            // From here on, Source switches to bindInUnitCycleDispInfo. This binding uses the same
            // BASE_Image path as the first image binding, but reads it from the other object, so
            // the two images are independent.
            _BindUnitCycleImg.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleImg.Path = new System.Windows.PropertyPath("BASE_Image");
            _BindUnitCycleImg.Converter = new SycleImageConverter();
            _BindUnitCycleImg.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_InUnit_base.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindUnitCycleImg);

            // The PMVD_Image and PMVS_Image paths feed Image_PMV_D and Image_PMV_S. Each uses its
            // own converter instance and reads the indoor-cycle object.
            System.Windows.Data.Binding _BindUnitCycleImg_D = new System.Windows.Data.Binding();
            _BindUnitCycleImg_D.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleImg_D.Path = new System.Windows.PropertyPath("PMVD_Image");
            _BindUnitCycleImg_D.Converter = new SycleImageConverter();
            _BindUnitCycleImg_D.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_PMV_D.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindUnitCycleImg_D);
            System.Windows.Data.Binding _BindUnitCycleImg_S = new System.Windows.Data.Binding();
            // The S-suffixed image is bound separately from the D image, so each one refreshes
            // only on its own property notification.
            _BindUnitCycleImg_S.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleImg_S.Path = new System.Windows.PropertyPath("PMVS_Image");
            _BindUnitCycleImg_S.Converter = new SycleImageConverter();
            _BindUnitCycleImg_S.Mode = System.Windows.Data.BindingMode.OneWay;
            Image_PMV_S.SetBinding(System.Windows.Controls.Image.SourceProperty, _BindUnitCycleImg_S);

            //*******//
            //HP番号 //
            //*******//
            System.Windows.Data.Binding _BindUnitCycleText_HP_Num = new System.Windows.Data.Binding();
            // Only the number of this item is bound (HP_Num into HP_InUnitNum). The name label
            // beside it, HP_InUnitName, is bound at the end of the method and reads the system
            // data source.
            _BindUnitCycleText_HP_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_HP_Num.Path = new System.Windows.PropertyPath("HP_Num");
            _BindUnitCycleText_HP_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_HP_Num);


            //******//
            //種別  //
            //******//
            System.Windows.Data.Binding _BindUnitCycleText_Kind_Name = new System.Windows.Data.Binding();
            // KIND pair from the indoor-cycle source, feeding Kind_InUnitName and Kind_InUnitNum.
            _BindUnitCycleText_Kind_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Kind_Name.Path = new System.Windows.PropertyPath("KIND_Name");
            _BindUnitCycleText_Kind_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            Kind_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Kind_Name);
            System.Windows.Data.Binding _BindUnitCycleText_Kind_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_Kind_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Kind_Num.Path = new System.Windows.PropertyPath("KIND_Num");
            _BindUnitCycleText_Kind_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            Kind_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Kind_Num);


            //******//
            //機種  //
            //******//
            System.Windows.Data.Binding _BindUnitCycleText_Type_Name = new System.Windows.Data.Binding();
            // TYPE pair from the indoor-cycle source.
            _BindUnitCycleText_Type_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Type_Name.Path = new System.Windows.PropertyPath("TYPE_Name");
            _BindUnitCycleText_Type_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            Type_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Type_Name);
            System.Windows.Data.Binding _BindUnitCycleText_Type_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_Type_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Type_Num.Path = new System.Windows.PropertyPath("TYPE_Num");
            _BindUnitCycleText_Type_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            Type_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Type_Num);


            //****************//
            //室内P「動作情報」//
            //***************//
            //Mode(動作情報)
            System.Windows.Data.Binding _BindUnitCycleText_Mode_Name = new System.Windows.Data.Binding();
            // MODE pair, the first of three pairs (MODE, REQ, CHECKCODE) grouped under the
            // operating information heading. All three read the indoor-cycle object.
            _BindUnitCycleText_Mode_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Mode_Name.Path = new System.Windows.PropertyPath("MODE_Name");
            _BindUnitCycleText_Mode_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            Mode_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Mode_Name);
            System.Windows.Data.Binding _BindUnitCycleText_Mode_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_Mode_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Mode_Num.Path = new System.Windows.PropertyPath("MODE_Num");
            _BindUnitCycleText_Mode_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            Mode_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Mode_Num);

            //Req(動作情報)
            System.Windows.Data.Binding _BindUnitCycleText_Req_Name = new System.Windows.Data.Binding();
            // REQ pair.
            _BindUnitCycleText_Req_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Req_Name.Path = new System.Windows.PropertyPath("REQ_Name");
            _BindUnitCycleText_Req_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            Req_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Req_Name);
            System.Windows.Data.Binding _BindUnitCycleText_Req_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_Req_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Req_Num.Path = new System.Windows.PropertyPath("REQ_Num");
            _BindUnitCycleText_Req_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            Req_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Req_Num);


            //CheckCode(動作情報)
            System.Windows.Data.Binding _BindUnitCycleText_CheckCode_Name = new System.Windows.Data.Binding();
            // CHECKCODE pair on the indoor-cycle object. It is separate from OUTUNIT_CHECKCODE on
            // the system data object, and each appears only in its own labels.
            _BindUnitCycleText_CheckCode_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_CheckCode_Name.Path = new System.Windows.PropertyPath("CHECKCODE_Name");
            _BindUnitCycleText_CheckCode_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            CheckCode_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_CheckCode_Name);
            System.Windows.Data.Binding _BindUnitCycleText_CheckCode_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_CheckCode_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_CheckCode_Num.Path = new System.Windows.PropertyPath("CHECKCODE_Num");
            _BindUnitCycleText_CheckCode_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            CheckCode_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_CheckCode_Num);


            //熱源入口温度
            System.Windows.Data.Binding _BindUnitCycleText_TC1_Name = new System.Windows.Data.Binding();
            // TC1 pair, read from bindInUnitCycleDispInfo like every binding from here to the last
            // one.
            _BindUnitCycleText_TC1_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TC1_Name.Path = new System.Windows.PropertyPath("TC1_Name");
            _BindUnitCycleText_TC1_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TC1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TC1_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TC1_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TC1_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TC1_Num.Path = new System.Windows.PropertyPath("TC1_Num");
            _BindUnitCycleText_TC1_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TC1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TC1_Num);

            //熱源出口温度
            System.Windows.Data.Binding _BindUnitCycleText_TC2_Name = new System.Windows.Data.Binding();
            // TC2 pair.
            _BindUnitCycleText_TC2_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TC2_Name.Path = new System.Windows.PropertyPath("TC2_Name");
            _BindUnitCycleText_TC2_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TC2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TC2_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TC2_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TC2_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TC2_Num.Path = new System.Windows.PropertyPath("TC2_Num");
            _BindUnitCycleText_TC2_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TC2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TC2_Num);

            //ジャケット温度
            System.Windows.Data.Binding _BindUnitCycleText_TCJ_Name = new System.Windows.Data.Binding();
            // TCJ pair.
            _BindUnitCycleText_TCJ_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TCJ_Name.Path = new System.Windows.PropertyPath("TCJ_Name");
            _BindUnitCycleText_TCJ_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TCJ_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TCJ_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TCJ_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TCJ_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TCJ_Num.Path = new System.Windows.PropertyPath("TCJ_Num");
            _BindUnitCycleText_TCJ_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TCJ_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TCJ_Num);

            //ファン
            System.Windows.Data.Binding _BindUnitCycleText_Fan_Num = new System.Windows.Data.Binding();
            // Only the fan number is bound in the indoor section: FAN_Num goes into Fan_Num_Label,
            // and there is no name label. This FAN_Num lives on the indoor-cycle object, which is
            // separate from FAN_Name and FAN1_Num on the system data object.
            _BindUnitCycleText_Fan_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_Fan_Num.Path = new System.Windows.PropertyPath("FAN_Num");
            _BindUnitCycleText_Fan_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            Fan_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_Fan_Num);
            //PMV
            System.Windows.Data.Binding _BindUnitCycleText_PMV_Name = new System.Windows.Data.Binding();
            // PMV pair without a digit, read from the indoor-cycle object.
            _BindUnitCycleText_PMV_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_PMV_Name.Path = new System.Windows.PropertyPath("PMV_Name");
            _BindUnitCycleText_PMV_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_PMV_Name);
            System.Windows.Data.Binding _BindUnitCycleText_PMV_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_PMV_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_PMV_Num.Path = new System.Windows.PropertyPath("PMV_Num");
            _BindUnitCycleText_PMV_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            PMV_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_PMV_Num);

            //室内入口温度
            System.Windows.Data.Binding _BindUnitCycleText_TA_Name = new System.Windows.Data.Binding();
            // TA pair.
            _BindUnitCycleText_TA_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TA_Name.Path = new System.Windows.PropertyPath("TA_Name");
            _BindUnitCycleText_TA_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TA_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TA_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TA_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TA_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TA_Num.Path = new System.Windows.PropertyPath("TA_Num");
            _BindUnitCycleText_TA_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TA_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TA_Num);

            //室内A出口温度
            System.Windows.Data.Binding _BindUnitCycleText_TOA_Name = new System.Windows.Data.Binding();
            // TOA pair.
            _BindUnitCycleText_TOA_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TOA_Name.Path = new System.Windows.PropertyPath("TOA_Name");
            _BindUnitCycleText_TOA_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TOA_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TOA_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TOA_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TOA_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TOA_Num.Path = new System.Windows.PropertyPath("TOA_Num");
            _BindUnitCycleText_TOA_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TOA_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TOA_Num);

            //室内A吸込温度
            System.Windows.Data.Binding _BindUnitCycleText_TSA_Name = new System.Windows.Data.Binding();
            // TSA pair.
            _BindUnitCycleText_TSA_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TSA_Name.Path = new System.Windows.PropertyPath("TSA_Name");
            _BindUnitCycleText_TSA_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TSA_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TSA_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TSA_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TSA_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TSA_Num.Path = new System.Windows.PropertyPath("TSA_Num");
            _BindUnitCycleText_TSA_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TSA_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TSA_Num);

            //室内F温度
            System.Windows.Data.Binding _BindUnitCycleText_TF_Name = new System.Windows.Data.Binding();
            // TF pair, the last text pair on the indoor-cycle object.
            _BindUnitCycleText_TF_Name.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TF_Name.Path = new System.Windows.PropertyPath("TF_Name");
            _BindUnitCycleText_TF_Name.Mode = System.Windows.Data.BindingMode.OneWay;
            TF_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TF_Name);
            System.Windows.Data.Binding _BindUnitCycleText_TF_Num = new System.Windows.Data.Binding();
            _BindUnitCycleText_TF_Num.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_TF_Num.Path = new System.Windows.PropertyPath("TF_Num");
            _BindUnitCycleText_TF_Num.Mode = System.Windows.Data.BindingMode.OneWay;
            TF_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindUnitCycleText_TF_Num);

            //****************//
            //室内UnitCycle「ユニット数」//
            //***************//
            System.Windows.Data.Binding _BindUnitCycleText_InUnitNum = new System.Windows.Data.Binding();
            // Like OUTUNITNUM above, INUNITNUM goes to Visibility without a converter. Its value
            // must be convertible to Visibility, and if it is not, the elements stay at the
            // default, Visible.
            _BindUnitCycleText_InUnitNum.Source = this.bindInUnitCycleDispInfo;
            _BindUnitCycleText_InUnitNum.Path = new System.Windows.PropertyPath("INUNITNUM");
            _BindUnitCycleText_InUnitNum.Mode = System.Windows.Data.BindingMode.OneWay;
            // InUnitNum and InUnitTitle share this single Binding, so they always show or hide
            // together.
            InUnitNum.SetBinding(System.Windows.Controls.ContentControl.VisibilityProperty, _BindUnitCycleText_InUnitNum);
            InUnitTitle.SetBinding(System.Windows.Controls.ContentControl.VisibilityProperty, _BindUnitCycleText_InUnitNum);


            //室外情報
            //室外HP
            System.Windows.Data.Binding _BindSystemDataText_InUnitName_HP = new System.Windows.Data.Binding();
            // This binding reads OUTUNIT_HP_Name from bindSystemDataDispInfo, the same property
            // bound to HP_OutUnitName near the start. HP_InUnitName and HP_OutUnitName therefore
            // always show identical text, and a notification for that one property refreshes both
            // labels.
            _BindSystemDataText_InUnitName_HP.Source = this.bindSystemDataDispInfo;
            _BindSystemDataText_InUnitName_HP.Path = new System.Windows.PropertyPath("OUTUNIT_HP_Name");
            _BindSystemDataText_InUnitName_HP.Mode = System.Windows.Data.BindingMode.OneWay;
            HP_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, _BindSystemDataText_InUnitName_HP);
        }
        #endregion
    }
}
