/*
 * Wires the whole-cycle tab of the system configuration page to two display-info objects through
 * WPF data bindings built in code. Tab3_Disp first calls UpdateSystemDataDispInfo. When
 * DataSystemTab is true it also calls InUnitUpdate, and only after that does it create one-way
 * Binding objects. Bindings whose source is bindSystemDataDispInfo feed the images, name labels,
 * value labels and visibility of the main cycle diagram. Those on bindInUnitCycleDispInfo feed the
 * AxUnit_shrm_02 section. Image bindings pass through SycleImageConverter, label bindings set
 * Content directly, and a few shared bindings drive the Visibility of several controls at once;
 * nothing here writes back to either source.
 */
using CreateData;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Shapes;
using DataFrames;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Wpf;
using ServiceTool.WebActivation;
using System.Net.Http;
using ScriptProcess;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_shrm_a.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_shrm_a : Page ,ISystemConfigPage
    {
        //------------------------------------------------------
        // 全体サイクルタブの表示処理
        //------------------------------------------------------
        private void Tab3_Disp()
        {
            // This runs before any binding is attached, so anything it leaves in
            // bindSystemDataDispInfo or bindInUnitCycleDispInfo is what each control reads when
            // its binding first resolves. If this call were moved after the SetBinding calls, the
            // controls would show its results only if the source objects raise property-change
            // notifications. Otherwise they would keep the values read when the bindings were
            // attached.
            UpdateSystemDataDispInfo();

            // AxUnit_shrm_03,AxUnit_shrm_04の搭載情報表示処理
            if (DataSystemTab)
            {
                // Every binding below is created whatever DataSystemTab holds. Skipping
                // InUnitUpdate when the flag is false therefore changes only what that call would
                // have done on this pass, not which controls get bound or to which paths.
                InUnitUpdate();
            }

            // システムサイクルチェック
            // BASE画像
            Binding bindImageBase = new Binding();
            // Source is set to the object instance itself rather than resolved through a
            // DataContext. The binding stays tied to whatever object bindSystemDataDispInfo holds
            // at this moment. If a different object is later assigned to that field, this binding
            // and every other one here still point at the old object until Tab3_Disp runs again.
            bindImageBase.Source = bindSystemDataDispInfo;
            // The path is a plain string that WPF resolves by reflection at run time. A misspelt
            // or renamed property gives no compile error. It gives only a binding error in the
            // debug output, and Image_01 keeps an empty Source.
            bindImageBase.Path = new PropertyPath("BASE_Image");
            // Image.Source needs an ImageSource, so the BASE_Image value reaches the control only
            // through SycleImageConverter's Convert, which decides how the value becomes a
            // picture. Every image binding in this method creates its own converter instance, so
            // no converter state is shared between them.
            bindImageBase.Converter = new SycleImageConverter();
            // With OneWay, values flow only from the source to the image, and the converter's
            // ConvertBack is never called. Later changes appear only if the source raises a change
            // notification for BASE_Image.
            bindImageBase.Mode = BindingMode.OneWay;
            // SetBinding replaces any binding already set on Image_01's Source property. Calling
            // Tab3_Disp again therefore rebinds the control instead of stacking a second binding
            // on it.
            Image_01.SetBinding(Image.SourceProperty, bindImageBase);

            // OUTUNIT_HP_Name
            Binding System_HP_OutUnitName = new Binding();
            // Text fields in this method come in pairs: a *_Name property goes to one label and
            // the matching *_Num property goes to the label beside it. Both are read from the same
            // source object, so they follow the same source and update together when it notifies.
            System_HP_OutUnitName.Source = bindSystemDataDispInfo;
            // OUTUNIT_HP_Name belongs to the system source. The similarly named HP_Num bound in
            // the AxUnit_shrm_02 section is a different property on bindInUnitCycleDispInfo.
            System_HP_OutUnitName.Path = new PropertyPath("OUTUNIT_HP_Name");
            System_HP_OutUnitName.Mode = BindingMode.OneWay;
            // ContentControl.ContentProperty is the dependency property that sets what a Label
            // shows, so a string value appears as the label's text.
            HP_OutUnitName.SetBinding(ContentControl.ContentProperty, System_HP_OutUnitName);

            // OUTUNIT_HP_Num
            Binding System_HP_OutUnitNum = new Binding();
            // None of the label bindings in this method sets a converter or StringFormat.
            // OUTUNIT_HP_Num is therefore displayed exactly as the source property supplies it,
            // and units or decimal places must already be part of that value.
            System_HP_OutUnitNum.Source = bindSystemDataDispInfo;
            System_HP_OutUnitNum.Path = new PropertyPath("OUTUNIT_HP_Num");
            System_HP_OutUnitNum.Mode = BindingMode.OneWay;
            HP_OutUnitNum.SetBinding(ContentControl.ContentProperty, System_HP_OutUnitNum);

            // OUTUNIT_CHECKCODE_Name
            Binding System_CheckCode_OutUnitName = new Binding();
            // The check-code pair follows the same Source, Path and OneWay pattern as its
            // neighbours. Only the path string and the target control differ, and those two are
            // what to edit when a field is renamed or moved to another label.
            System_CheckCode_OutUnitName.Source = bindSystemDataDispInfo;
            System_CheckCode_OutUnitName.Path = new PropertyPath("OUTUNIT_CHECKCODE_Name");
            System_CheckCode_OutUnitName.Mode = BindingMode.OneWay;
            CheckCode_OutUnitName.SetBinding(ContentControl.ContentProperty, System_CheckCode_OutUnitName);

            // OUTUNIT_CHECKCODE_Num
            Binding System_CheckCode_OutUnitNum = new Binding();
            System_CheckCode_OutUnitNum.Source = bindSystemDataDispInfo;
            System_CheckCode_OutUnitNum.Path = new PropertyPath("OUTUNIT_CHECKCODE_Num");
            System_CheckCode_OutUnitNum.Mode = BindingMode.OneWay;
            CheckCode_OutUnitNum.SetBinding(ContentControl.ContentProperty, System_CheckCode_OutUnitNum);

            // OUTUNIT_NORTICECODE_Name
            Binding System_NorticeCode_OutUnitName = new Binding();
            // The path must match the source property's name character for character, including
            // the NORTICECODE spelling. Renaming one side without the other breaks the binding
            // silently, leaving NorticeCode_OutUnitName without content.
            System_NorticeCode_OutUnitName.Source = bindSystemDataDispInfo;
            System_NorticeCode_OutUnitName.Path = new PropertyPath("OUTUNIT_NORTICECODE_Name");
            System_NorticeCode_OutUnitName.Mode = BindingMode.OneWay;
            NorticeCode_OutUnitName.SetBinding(ContentControl.ContentProperty, System_NorticeCode_OutUnitName);

            // OUTUNIT_NORTICECODE_Num
            Binding System_NorticeCode_OutUnitNum = new Binding();
            // OUTUNIT_NORTICECODE_Num completes the third name and number pair read from the
            // system source with the OUTUNIT_ prefix. The other two are HP and CHECKCODE.
            System_NorticeCode_OutUnitNum.Source = bindSystemDataDispInfo;
            System_NorticeCode_OutUnitNum.Path = new PropertyPath("OUTUNIT_NORTICECODE_Num");
            System_NorticeCode_OutUnitNum.Mode = BindingMode.OneWay;
            NorticeCode_OutUnitNum.SetBinding(ContentControl.ContentProperty, System_NorticeCode_OutUnitNum);


            // 過冷却熱交換器１の画像
            Binding bindImageExchanger2_1 = new Binding();
            // Each exchanger picture has its own property on the same source, so the diagram parts
            // can show different pictures at once. Image_02_2_1 and Image_02_2_2 follow
            // EXCHANGER2_1_Image and EXCHANGER2_2_Image respectively.
            bindImageExchanger2_1.Source = bindSystemDataDispInfo;
            bindImageExchanger2_1.Path = new PropertyPath("EXCHANGER2_1_Image");
            bindImageExchanger2_1.Converter = new SycleImageConverter();
            bindImageExchanger2_1.Mode = BindingMode.OneWay;
            Image_02_2_1.SetBinding(Image.SourceProperty, bindImageExchanger2_1);

            // 過冷却熱交換器２の画像
            Binding bindImageExchanger2_2 = new Binding();
            bindImageExchanger2_2.Source = bindSystemDataDispInfo;
            bindImageExchanger2_2.Path = new PropertyPath("EXCHANGER2_2_Image");
            bindImageExchanger2_2.Converter = new SycleImageConverter();
            bindImageExchanger2_2.Mode = BindingMode.OneWay;
            Image_02_2_2.SetBinding(Image.SourceProperty, bindImageExchanger2_2);

            // 過熱度熱交換器１の画像
            Binding bindImageExchanger4_1 = new Binding();
            // The EXCHANGER4 images run from _1 to _3 against Image_02_4_1 to Image_02_4_3. Here
            // the digits in the control name match those in the property name, unlike the
            // compressor images further down.
            bindImageExchanger4_1.Source = bindSystemDataDispInfo;
            bindImageExchanger4_1.Path = new PropertyPath("EXCHANGER4_1_Image");
            bindImageExchanger4_1.Converter = new SycleImageConverter();
            bindImageExchanger4_1.Mode = BindingMode.OneWay;
            Image_02_4_1.SetBinding(Image.SourceProperty, bindImageExchanger4_1);

            // 過熱度熱交換器２の画像
            Binding bindImageExchanger4_2 = new Binding();
            bindImageExchanger4_2.Source = bindSystemDataDispInfo;
            bindImageExchanger4_2.Path = new PropertyPath("EXCHANGER4_2_Image");
            bindImageExchanger4_2.Converter = new SycleImageConverter();
            bindImageExchanger4_2.Mode = BindingMode.OneWay;
            Image_02_4_2.SetBinding(Image.SourceProperty, bindImageExchanger4_2);

            // 過熱度熱交換器３の画像
            Binding bindImageExchanger4_3 = new Binding();
            bindImageExchanger4_3.Source = bindSystemDataDispInfo;
            bindImageExchanger4_3.Path = new PropertyPath("EXCHANGER4_3_Image");
            bindImageExchanger4_3.Converter = new SycleImageConverter();
            bindImageExchanger4_3.Mode = BindingMode.OneWay;
            Image_02_4_3.SetBinding(Image.SourceProperty, bindImageExchanger4_3);

            // 圧縮機１の画像
            Binding bindImagecmp1_1 = new Binding();
            // CMP1_1_Image drives Image_03_1, whose name carries only one digit after the group
            // number. The two compressor images that follow use a two-digit suffix instead.
            bindImagecmp1_1.Source = bindSystemDataDispInfo;
            bindImagecmp1_1.Path = new PropertyPath("CMP1_1_Image");
            bindImagecmp1_1.Converter = new SycleImageConverter();
            bindImagecmp1_1.Mode = BindingMode.OneWay;
            Image_03_1.SetBinding(Image.SourceProperty, bindImagecmp1_1);

            // 圧縮機２の画像
            Binding bindImagecmp1_2 = new Binding();
            // Control and property suffixes do not line up here: Image_03_2_1 follows
            // CMP1_2_Image. The control name alone cannot tell which source property drives it.
            bindImagecmp1_2.Source = bindSystemDataDispInfo;
            bindImagecmp1_2.Path = new PropertyPath("CMP1_2_Image");
            bindImagecmp1_2.Converter = new SycleImageConverter();
            bindImagecmp1_2.Mode = BindingMode.OneWay;
            Image_03_2_1.SetBinding(Image.SourceProperty, bindImagecmp1_2);

            // 圧縮機3の画像
            Binding bindImagecmp2 = new Binding();
            // The local is called bindImagecmp2 but binds CMP2_2_Image to Image_03_2_2. Go by the
            // Path string when tracing which field drives which picture.
            bindImagecmp2.Source = bindSystemDataDispInfo;
            bindImagecmp2.Path = new PropertyPath("CMP2_2_Image");
            bindImagecmp2.Converter = new SycleImageConverter();
            bindImagecmp2.Mode = BindingMode.OneWay;
            Image_03_2_2.SetBinding(Image.SourceProperty, bindImagecmp2);

            // バルブ切替の画像
            Binding bindImageFourWay = new Binding();
            bindImageFourWay.Source = bindSystemDataDispInfo;
            // Three valve pictures are driven by FOURWAY_Image, FOURWAY2_Image and FOURWAY3_Image.
            // The first has no digit suffix and the other two do, and the FOURWAY name and value
            // labels further down use the same naming.
            bindImageFourWay.Path = new PropertyPath("FOURWAY_Image");
            bindImageFourWay.Converter = new SycleImageConverter();
            bindImageFourWay.Mode = BindingMode.OneWay;
            Image_04.SetBinding(Image.SourceProperty, bindImageFourWay);

            // バルブ切替の画像
            Binding bindImageFourWay2 = new Binding();
            bindImageFourWay2.Source = bindSystemDataDispInfo;
            bindImageFourWay2.Path = new PropertyPath("FOURWAY2_Image");
            bindImageFourWay2.Converter = new SycleImageConverter();
            bindImageFourWay2.Mode = BindingMode.OneWay;
            Image_04_2.SetBinding(Image.SourceProperty, bindImageFourWay2);

            // バルブ切替の画像
            Binding bindImageFourWay3 = new Binding();
            bindImageFourWay3.Source = bindSystemDataDispInfo;
            bindImageFourWay3.Path = new PropertyPath("FOURWAY3_Image");
            bindImageFourWay3.Converter = new SycleImageConverter();
            bindImageFourWay3.Mode = BindingMode.OneWay;
            Image_04_3.SetBinding(Image.SourceProperty, bindImageFourWay3);


            // TO_Name 温度T21
            Binding System_TO_Name = new Binding();
            // From here the system-side readings are bound as Name and Num pairs to controls named
            // after the path plus a _Label suffix. The existing comment above each pair notes the
            // symbol associated with it.
            System_TO_Name.Source = bindSystemDataDispInfo;
            System_TO_Name.Path = new PropertyPath("TO_Name");
            System_TO_Name.Mode = BindingMode.OneWay;
            TO_Name_Label.SetBinding(ContentControl.ContentProperty, System_TO_Name);

            // TO_Num
            Binding System_TO_Num = new Binding();
            // TO_Num is read as already produced by the source. This method does no arithmetic on
            // any value it binds, so any rounding or derived figure must be prepared before it
            // reaches bindSystemDataDispInfo.
            System_TO_Num.Source = bindSystemDataDispInfo;
            System_TO_Num.Path = new PropertyPath("TO_Num");
            System_TO_Num.Mode = BindingMode.OneWay;
            TO_Num_Label.SetBinding(ContentControl.ContentProperty, System_TO_Num);

            // TL3_Name 温度T3
            Binding System_TL3_Name = new Binding();
            System_TL3_Name.Source = bindSystemDataDispInfo;
            System_TL3_Name.Path = new PropertyPath("TL3_Name");
            System_TL3_Name.Mode = BindingMode.OneWay;
            TL3_Name_Label.SetBinding(ContentControl.ContentProperty, System_TL3_Name);

            // TL3_Num
            Binding System_TL3_Num = new Binding();
            System_TL3_Num.Source = bindSystemDataDispInfo;
            System_TL3_Num.Path = new PropertyPath("TL3_Num");
            System_TL3_Num.Mode = BindingMode.OneWay;
            TL3_Num_Label.SetBinding(ContentControl.ContentProperty, System_TL3_Num);

            // PMV4_Name 圧力P4(液)
            Binding System_PMV4_Name = new Binding();
            // The pressure pairs use PMV1 to PMV6 with PMV5_2 added, and PMV4 is bound before the
            // others. The order of these blocks has no effect on the result, because each binding
            // resolves independently.
            System_PMV4_Name.Source = bindSystemDataDispInfo;
            System_PMV4_Name.Path = new PropertyPath("PMV4_Name");
            System_PMV4_Name.Mode = BindingMode.OneWay;
            PMV4_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV4_Name);

            // PMV4_Num
            Binding System_PMV4_Num = new Binding();
            System_PMV4_Num.Source = bindSystemDataDispInfo;
            System_PMV4_Num.Path = new PropertyPath("PMV4_Num");
            System_PMV4_Num.Mode = BindingMode.OneWay;
            PMV4_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV4_Num);

            // TS3_Name 温度T5.1
            Binding System_TS3_Name = new Binding();
            System_TS3_Name.Source = bindSystemDataDispInfo;
            System_TS3_Name.Path = new PropertyPath("TS3_Name");
            System_TS3_Name.Mode = BindingMode.OneWay;
            TS3_Name_Label.SetBinding(ContentControl.ContentProperty, System_TS3_Name);

            // TS3_Num
            Binding System_TS3_Num = new Binding();
            System_TS3_Num.Source = bindSystemDataDispInfo;
            System_TS3_Num.Path = new PropertyPath("TS3_Num");
            System_TS3_Num.Mode = BindingMode.OneWay;
            TS3_Num_Label.SetBinding(ContentControl.ContentProperty, System_TS3_Num);

            // TL1_Name 温度TL1
            Binding System_TL1_Name = new Binding();
            // TL1 and TL2 each get their own pair of labels. TL3 was bound earlier in the method,
            // so the TL family is not contiguous here.
            System_TL1_Name.Source = bindSystemDataDispInfo;
            System_TL1_Name.Path = new PropertyPath("TL1_Name");
            System_TL1_Name.Mode = BindingMode.OneWay;
            TL1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TL1_Name);

            // TL1_Num
            Binding System_TL1_Num = new Binding();
            System_TL1_Num.Source = bindSystemDataDispInfo;
            System_TL1_Num.Path = new PropertyPath("TL1_Num");
            System_TL1_Num.Mode = BindingMode.OneWay;
            TL1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TL1_Num);

            // TL2_Name 温度TL2
            Binding System_TL2_Name = new Binding();
            System_TL2_Name.Source = bindSystemDataDispInfo;
            System_TL2_Name.Path = new PropertyPath("TL2_Name");
            System_TL2_Name.Mode = BindingMode.OneWay;
            TL2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TL2_Name);

            // TL2_Num
            Binding System_TL2_Num = new Binding();
            System_TL2_Num.Source = bindSystemDataDispInfo;
            System_TL2_Num.Path = new PropertyPath("TL2_Num");
            System_TL2_Num.Mode = BindingMode.OneWay;
            TL2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TL2_Num);

            // TL2_2_Name 温度TL2
            Binding System_TL2_2_Name = new Binding();
            // TL2_2 is a separate source property from TL2, even though both existing comments
            // give the same temperature label. TL2_2_Name_Label and TL2_Name_Label each follow
            // their own path and can show different values.
            System_TL2_2_Name.Source = bindSystemDataDispInfo;
            System_TL2_2_Name.Path = new PropertyPath("TL2_2_Name");
            System_TL2_2_Name.Mode = BindingMode.OneWay;
            TL2_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TL2_2_Name);

            // TL2_2_Num
            Binding System_TL2_2_Num = new Binding();
            System_TL2_2_Num.Source = bindSystemDataDispInfo;
            System_TL2_2_Num.Path = new PropertyPath("TL2_2_Num");
            System_TL2_2_Num.Mode = BindingMode.OneWay;
            TL2_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TL2_2_Num);

            // PMV1_Name 圧力P1
            Binding System_PMV1_Name = new Binding();
            // The pressure name labels show whatever text the source supplies in PMV1_Name and the
            // related properties. The display symbol in the comment above is not set anywhere in
            // this method.
            System_PMV1_Name.Source = bindSystemDataDispInfo;
            System_PMV1_Name.Path = new PropertyPath("PMV1_Name");
            System_PMV1_Name.Mode = BindingMode.OneWay;
            PMV1_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV1_Name);

            // PMV1_Num 
            Binding System_PMV1_Num = new Binding();
            System_PMV1_Num.Source = bindSystemDataDispInfo;
            System_PMV1_Num.Path = new PropertyPath("PMV1_Num");
            System_PMV1_Num.Mode = BindingMode.OneWay;
            PMV1_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV1_Num);

            // PMV2_Name 圧力P2
            Binding System_PMV2_Name = new Binding();
            System_PMV2_Name.Source = bindSystemDataDispInfo;
            System_PMV2_Name.Path = new PropertyPath("PMV2_Name");
            System_PMV2_Name.Mode = BindingMode.OneWay;
            PMV2_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV2_Name);

            // PMV2_Num 
            Binding System_PMV2_Num = new Binding();
            System_PMV2_Num.Source = bindSystemDataDispInfo;
            System_PMV2_Num.Path = new PropertyPath("PMV2_Num");
            System_PMV2_Num.Mode = BindingMode.OneWay;
            PMV2_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV2_Num);

            // PMV3_Name 圧力P3
            Binding System_PMV3_Name = new Binding();
            System_PMV3_Name.Source = bindSystemDataDispInfo;
            System_PMV3_Name.Path = new PropertyPath("PMV3_Name");
            System_PMV3_Name.Mode = BindingMode.OneWay;
            PMV3_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV3_Name);

            // PMV3_Num 
            Binding System_PMV3_Num = new Binding();
            System_PMV3_Num.Source = bindSystemDataDispInfo;
            System_PMV3_Num.Path = new PropertyPath("PMV3_Num");
            System_PMV3_Num.Mode = BindingMode.OneWay;
            PMV3_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV3_Num);

            // PMV5_Name 圧力P5
            Binding System_PMV5_Name = new Binding();
            System_PMV5_Name.Source = bindSystemDataDispInfo;
            System_PMV5_Name.Path = new PropertyPath("PMV5_Name");
            System_PMV5_Name.Mode = BindingMode.OneWay;
            PMV5_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV5_Name);

            // PMV5_Num
            Binding System_PMV5_Num = new Binding();
            System_PMV5_Num.Source = bindSystemDataDispInfo;
            System_PMV5_Num.Path = new PropertyPath("PMV5_Num");
            System_PMV5_Num.Mode = BindingMode.OneWay;
            PMV5_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV5_Num);

            // PMV5_2_Name 圧力P5.1
            Binding System_PMV5_2_Name = new Binding();
            // PMV5_2 is a second property alongside PMV5, with its own pair of labels. The two
            // values are shown side by side and are not combined anywhere in this method.
            System_PMV5_2_Name.Source = bindSystemDataDispInfo;
            System_PMV5_2_Name.Path = new PropertyPath("PMV5_2_Name");
            System_PMV5_2_Name.Mode = BindingMode.OneWay;
            PMV5_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV5_2_Name);

            // PMV5_2_Num
            Binding System_PMV5_2_Num = new Binding();
            System_PMV5_2_Num.Source = bindSystemDataDispInfo;
            System_PMV5_2_Num.Path = new PropertyPath("PMV5_2_Num");
            System_PMV5_2_Num.Mode = BindingMode.OneWay;
            PMV5_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV5_2_Num);

            // PMV6_Name 圧力P6
            Binding System_PMV6_Name = new Binding();
            System_PMV6_Name.Source = bindSystemDataDispInfo;
            System_PMV6_Name.Path = new PropertyPath("PMV6_Name");
            System_PMV6_Name.Mode = BindingMode.OneWay;
            PMV6_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV6_Name);

            // PMV6_Num
            Binding System_PMV6_Num = new Binding();
            System_PMV6_Num.Source = bindSystemDataDispInfo;
            System_PMV6_Num.Path = new PropertyPath("PMV6_Num");
            System_PMV6_Num.Mode = BindingMode.OneWay;
            PMV6_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV6_Num);

            // FAN_Name
            Binding System_FAN_Name = new Binding();
            // The fan name label is FanMode_Name_Label rather than a name built from the path.
            // Only one fan value, FAN1_Num, is bound under it from bindSystemDataDispInfo.
            System_FAN_Name.Source = bindSystemDataDispInfo;
            System_FAN_Name.Path = new PropertyPath("FAN_Name");
            System_FAN_Name.Mode = BindingMode.OneWay;
            FanMode_Name_Label.SetBinding(ContentControl.ContentProperty, System_FAN_Name);

            // FAN1_Num
            Binding System_FanMode_1_Num = new Binding();
            // FAN1_Num goes to FanMode_1_Num_Label. The indoor section later binds a different
            // property, FAN_Num, from the other source to Fan_Num_Label.
            System_FanMode_1_Num.Source = bindSystemDataDispInfo;
            System_FanMode_1_Num.Path = new PropertyPath("FAN1_Num");
            System_FanMode_1_Num.Mode = BindingMode.OneWay;
            FanMode_1_Num_Label.SetBinding(ContentControl.ContentProperty, System_FanMode_1_Num);

            // TE1_Name 温度T1
            Binding System_TE1_Name = new Binding();
            // The TE pairs run TE1, TE2, TE3 against the temperature symbols given in the existing
            // comments. The numbering of the symbols does not match the numbering of the paths, so
            // rely on the path when tracing a value.
            System_TE1_Name.Source = bindSystemDataDispInfo;
            System_TE1_Name.Path = new PropertyPath("TE1_Name");
            System_TE1_Name.Mode = BindingMode.OneWay;
            TE1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TE1_Name);

            // TE1_Num
            Binding System_TE1_Num = new Binding();
            System_TE1_Num.Source = bindSystemDataDispInfo;
            System_TE1_Num.Path = new PropertyPath("TE1_Num");
            System_TE1_Num.Mode = BindingMode.OneWay;
            TE1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TE1_Num);

            // TE2_Name 温度T2
            Binding System_TE2_Name = new Binding();
            System_TE2_Name.Source = bindSystemDataDispInfo;
            System_TE2_Name.Path = new PropertyPath("TE2_Name");
            System_TE2_Name.Mode = BindingMode.OneWay;
            TE2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TE2_Name);

            // TE2_Num
            Binding System_TE2_Num = new Binding();
            System_TE2_Num.Source = bindSystemDataDispInfo;
            System_TE2_Num.Path = new PropertyPath("TE2_Num");
            System_TE2_Num.Mode = BindingMode.OneWay;
            TE2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TE2_Num);

            // TE3_Name 温度T4
            Binding System_TE3_Name = new Binding();
            System_TE3_Name.Source = bindSystemDataDispInfo;
            System_TE3_Name.Path = new PropertyPath("TE3_Name");
            System_TE3_Name.Mode = BindingMode.OneWay;
            TE3_Name_Label.SetBinding(ContentControl.ContentProperty, System_TE3_Name);

            // TE3_Num
            Binding System_TE3_Num = new Binding();
            System_TE3_Num.Source = bindSystemDataDispInfo;
            System_TE3_Num.Path = new PropertyPath("TE3_Num");
            System_TE3_Num.Mode = BindingMode.OneWay;
            TE3_Num_Label.SetBinding(ContentControl.ContentProperty, System_TE3_Num);

            // TG1_Name 温度T2'
            Binding System_TG1_Name = new Binding();
            // TG1, TG2 and TG3 are three distinct properties shown as three label pairs. A
            // maintainer adding a fourth would need both a source property and matching Name and
            // Num labels in the page markup, or SetBinding would have no control to target.
            System_TG1_Name.Source = bindSystemDataDispInfo;
            System_TG1_Name.Path = new PropertyPath("TG1_Name");
            System_TG1_Name.Mode = BindingMode.OneWay;
            TG1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TG1_Name);

            // TG1_Num
            Binding System_TG1_Num = new Binding();
            System_TG1_Num.Source = bindSystemDataDispInfo;
            System_TG1_Num.Path = new PropertyPath("TG1_Num");
            System_TG1_Num.Mode = BindingMode.OneWay;
            TG1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TG1_Num);

            // TG2_Name 温度T2''
            Binding System_TG2_Name = new Binding();
            System_TG2_Name.Source = bindSystemDataDispInfo;
            System_TG2_Name.Path = new PropertyPath("TG2_Name");
            System_TG2_Name.Mode = BindingMode.OneWay;
            TG2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TG2_Name);

            // TG2_Num
            Binding System_TG2_Num = new Binding();
            System_TG2_Num.Source = bindSystemDataDispInfo;
            System_TG2_Num.Path = new PropertyPath("TG2_Num");
            System_TG2_Num.Mode = BindingMode.OneWay;
            TG2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TG2_Num);

            // TG3_Name 温度T2'''
            Binding System_TG3_Name = new Binding();
            System_TG3_Name.Source = bindSystemDataDispInfo;
            System_TG3_Name.Path = new PropertyPath("TG3_Name");
            System_TG3_Name.Mode = BindingMode.OneWay;
            TG3_Name_Label.SetBinding(ContentControl.ContentProperty, System_TG3_Name);

            // TG3_Num
            Binding System_TG3_Num = new Binding();
            System_TG3_Num.Source = bindSystemDataDispInfo;
            System_TG3_Num.Path = new PropertyPath("TG3_Num");
            System_TG3_Num.Mode = BindingMode.OneWay;
            TG3_Num_Label.SetBinding(ContentControl.ContentProperty, System_TG3_Num);

            // TS1_Name 温度T5
            Binding System_TS1_Name = new Binding();
            // TS1 and TS2 are bound here. TS3 was bound earlier next to the liquid pressure, so
            // all three TS pairs exist but are not grouped together.
            System_TS1_Name.Source = bindSystemDataDispInfo;
            System_TS1_Name.Path = new PropertyPath("TS1_Name");
            System_TS1_Name.Mode = BindingMode.OneWay;
            TS1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TS1_Name);

            // TS1_Num
            Binding System_TS1_Num = new Binding();
            System_TS1_Num.Source = bindSystemDataDispInfo;
            System_TS1_Num.Path = new PropertyPath("TS1_Num");
            System_TS1_Num.Mode = BindingMode.OneWay;
            TS1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TS1_Num);

            // TS2_Name 温度T5'
            Binding System_TS2_Name = new Binding();
            System_TS2_Name.Source = bindSystemDataDispInfo;
            System_TS2_Name.Path = new PropertyPath("TS2_Name");
            System_TS2_Name.Mode = BindingMode.OneWay;
            TS2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TS2_Name);

            // TS2_Num
            Binding System_TS2_Num = new Binding();
            System_TS2_Num.Source = bindSystemDataDispInfo;
            System_TS2_Num.Path = new PropertyPath("TS2_Num");
            System_TS2_Num.Mode = BindingMode.OneWay;
            TS2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TS2_Num);

            // FWV_Name フォアウェイ弁
            Binding System_FWV_Name = new Binding();
            // These labels are named FWV but read FOURWAY_Name and FOURWAY_Num, the same family as
            // the FOURWAY_Image valve picture bound earlier. Searching the source for an FWV
            // property will not find them.
            System_FWV_Name.Source = bindSystemDataDispInfo;
            System_FWV_Name.Path = new PropertyPath("FOURWAY_Name");
            System_FWV_Name.Mode = BindingMode.OneWay;
            FWV_Name_Label.SetBinding(ContentControl.ContentProperty, System_FWV_Name);

            // FWV_Num
            Binding System_FWV_Num = new Binding();
            System_FWV_Num.Source = bindSystemDataDispInfo;
            System_FWV_Num.Path = new PropertyPath("FOURWAY_Num");
            System_FWV_Num.Mode = BindingMode.OneWay;
            FWV_Num_Label.SetBinding(ContentControl.ContentProperty, System_FWV_Num);

            // FWV2_Name フォアウェイ弁２
            Binding System_FWV2_Name = new Binding();
            // FOURWAY2 and FOURWAY3 pair with FWV2 and FWV3 labels in the same way. The picture
            // and the text for each valve come from separate properties, so they agree only if the
            // source keeps them in step.
            System_FWV2_Name.Source = bindSystemDataDispInfo;
            System_FWV2_Name.Path = new PropertyPath("FOURWAY2_Name");
            System_FWV2_Name.Mode = BindingMode.OneWay;
            FWV2_Name_Label.SetBinding(ContentControl.ContentProperty, System_FWV2_Name);

            // FWV2_Num
            Binding System_FWV2_Num = new Binding();
            System_FWV2_Num.Source = bindSystemDataDispInfo;
            System_FWV2_Num.Path = new PropertyPath("FOURWAY2_Num");
            System_FWV2_Num.Mode = BindingMode.OneWay;
            FWV2_Num_Label.SetBinding(ContentControl.ContentProperty, System_FWV2_Num);

            // FWV3_Name フォアウェイ弁３
            Binding System_FWV3_Name = new Binding();
            System_FWV3_Name.Source = bindSystemDataDispInfo;
            System_FWV3_Name.Path = new PropertyPath("FOURWAY3_Name");
            System_FWV3_Name.Mode = BindingMode.OneWay;
            FWV3_Name_Label.SetBinding(ContentControl.ContentProperty, System_FWV3_Name);

            // FWV3_Num
            Binding System_FWV3_Num = new Binding();
            System_FWV3_Num.Source = bindSystemDataDispInfo;
            System_FWV3_Num.Path = new PropertyPath("FOURWAY3_Num");
            System_FWV3_Num.Mode = BindingMode.OneWay;
            FWV3_Num_Label.SetBinding(ContentControl.ContentProperty, System_FWV3_Num);


            // PS_Name 圧力P100
            Binding System_PS_Name = new Binding();
            // PS and PD are two more pressure pairs on the system source. As with every binding
            // here, a missing property yields an empty label rather than an exception.
            System_PS_Name.Source = bindSystemDataDispInfo;
            System_PS_Name.Path = new PropertyPath("PS_Name");
            System_PS_Name.Mode = BindingMode.OneWay;
            PS_Name_Label.SetBinding(ContentControl.ContentProperty, System_PS_Name);

            // PS_Num
            Binding System_PS_Num = new Binding();
            System_PS_Num.Source = bindSystemDataDispInfo;
            System_PS_Num.Path = new PropertyPath("PS_Num");
            System_PS_Num.Mode = BindingMode.OneWay;
            PS_Num_Label.SetBinding(ContentControl.ContentProperty, System_PS_Num);

            // PD_Name 圧力P101
            Binding System_PD_Name = new Binding();
            System_PD_Name.Source = bindSystemDataDispInfo;
            System_PD_Name.Path = new PropertyPath("PD_Name");
            System_PD_Name.Mode = BindingMode.OneWay;
            PD_Name_Label.SetBinding(ContentControl.ContentProperty, System_PD_Name);

            // PD_Num
            Binding System_PD_Num = new Binding();
            System_PD_Num.Source = bindSystemDataDispInfo;
            System_PD_Num.Path = new PropertyPath("PD_Num");
            System_PD_Num.Mode = BindingMode.OneWay;
            PD_Num_Label.SetBinding(ContentControl.ContentProperty, System_PD_Num);

            // SV3D_Name 過熱度SHtcl
            Binding System_SV3D_Name = new Binding();
            // The SV-prefixed values are displayed as the source supplies them. Nothing here
            // computes superheat or subcooling, so any derived figure in SV3D_Num_Label has been
            // produced before it reaches the binding.
            System_SV3D_Name.Source = bindSystemDataDispInfo;
            System_SV3D_Name.Path = new PropertyPath("SV3D_Name");
            System_SV3D_Name.Mode = BindingMode.OneWay;
            SV3D_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV3D_Name);

            // SV3D_Num
            Binding System_SV3D_Num = new Binding();
            System_SV3D_Num.Source = bindSystemDataDispInfo;
            System_SV3D_Num.Path = new PropertyPath("SV3D_Num");
            System_SV3D_Num.Mode = BindingMode.OneWay;
            SV3D_Num_Label.SetBinding(ContentControl.ContentProperty, System_SV3D_Num);

            // SV3F_Name 過熱度SE
            Binding System_SV3F_Name = new Binding();
            System_SV3F_Name.Source = bindSystemDataDispInfo;
            System_SV3F_Name.Path = new PropertyPath("SV3F_Name");
            System_SV3F_Name.Mode = BindingMode.OneWay;
            SV3F_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV3F_Name);

            // SV3F_Num
            Binding System_SV3F_Num = new Binding();
            System_SV3F_Num.Source = bindSystemDataDispInfo;
            System_SV3F_Num.Path = new PropertyPath("SV3F_Num");
            System_SV3F_Num.Mode = BindingMode.OneWay;
            SV3F_Num_Label.SetBinding(ContentControl.ContentProperty, System_SV3F_Num);

            // SV2_Name 過冷却度SC
            Binding System_SV2_Name = new Binding();
            // SV2 and SV7 follow the same pattern as SV3D and SV3F. The SV41 and SV42 pairs
            // further down are bound from the same source after the drain temperatures.
            System_SV2_Name.Source = bindSystemDataDispInfo;
            System_SV2_Name.Path = new PropertyPath("SV2_Name");
            System_SV2_Name.Mode = BindingMode.OneWay;
            SV2_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV2_Name);

            // SV2_Num
            Binding System_SV2_Num = new Binding();
            System_SV2_Num.Source = bindSystemDataDispInfo;
            System_SV2_Num.Path = new PropertyPath("SV2_Num");
            System_SV2_Num.Mode = BindingMode.OneWay;
            SV2_Num_Label.SetBinding(ContentControl.ContentProperty, System_SV2_Num);

            // SV7_Name SCCJ
            Binding System_SV7_Name = new Binding();
            System_SV7_Name.Source = bindSystemDataDispInfo;
            System_SV7_Name.Path = new PropertyPath("SV7_Name");
            System_SV7_Name.Mode = BindingMode.OneWay;
            SV7_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV7_Name);

            // SV7_Num
            Binding System_SV7_Num = new Binding();
            System_SV7_Num.Source = bindSystemDataDispInfo;
            System_SV7_Num.Path = new PropertyPath("SV7_Num");
            System_SV7_Num.Mode = BindingMode.OneWay;
            SV7_Num_Label.SetBinding(ContentControl.ContentProperty, System_SV7_Num);

            // HP1_Name
            Binding System_HP_1_Name = new Binding();
            // HP1_Name and HP2_Name feed HP_1_Name_Label and HP_2_Name_Label. The underscore
            // before the digit appears only in the control names, not in the paths.
            System_HP_1_Name.Source = bindSystemDataDispInfo;
            System_HP_1_Name.Path = new PropertyPath("HP1_Name");
            System_HP_1_Name.Mode = BindingMode.OneWay;
            HP_1_Name_Label.SetBinding(ContentControl.ContentProperty, System_HP_1_Name);

            // HP1_Num
            Binding System_HP_1_Num = new Binding();
            System_HP_1_Num.Source = bindSystemDataDispInfo;
            System_HP_1_Num.Path = new PropertyPath("HP1_Num");
            System_HP_1_Num.Mode = BindingMode.OneWay;
            HP_1_Num_Label.SetBinding(ContentControl.ContentProperty, System_HP_1_Num);

            // HP2_Name
            Binding System_HP_2_Name = new Binding();
            System_HP_2_Name.Source = bindSystemDataDispInfo;
            System_HP_2_Name.Path = new PropertyPath("HP2_Name");
            System_HP_2_Name.Mode = BindingMode.OneWay;
            HP_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_HP_2_Name);

            // HP2_Num
            Binding System_HP_2_Num = new Binding();
            System_HP_2_Num.Source = bindSystemDataDispInfo;
            System_HP_2_Num.Path = new PropertyPath("HP2_Num");
            System_HP_2_Num.Mode = BindingMode.OneWay;
            HP_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_HP_2_Num);

            // TD1_Name ドレン1温度
            Binding System_TD1_Name = new Binding();
            // The drain temperatures TD1 and TD2 are bound like the other readings. A value whose
            // source property does not exist leaves its label blank without stopping the remaining
            // bindings.
            System_TD1_Name.Source = bindSystemDataDispInfo;
            System_TD1_Name.Path = new PropertyPath("TD1_Name");
            System_TD1_Name.Mode = BindingMode.OneWay;
            TD1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TD1_Name);

            // TD1_Num
            Binding System_TD1_Num = new Binding();
            System_TD1_Num.Source = bindSystemDataDispInfo;
            System_TD1_Num.Path = new PropertyPath("TD1_Num");
            System_TD1_Num.Mode = BindingMode.OneWay;
            TD1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TD1_Num);

            // TD2_Name ドレン2温度
            Binding System_TD2_Name = new Binding();
            System_TD2_Name.Source = bindSystemDataDispInfo;
            System_TD2_Name.Path = new PropertyPath("TD2_Name");
            System_TD2_Name.Mode = BindingMode.OneWay;
            TD2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TD2_Name);

            // TD2_Num
            Binding System_TD2_Num = new Binding();
            System_TD2_Num.Source = bindSystemDataDispInfo;
            System_TD2_Num.Path = new PropertyPath("TD2_Num");
            System_TD2_Num.Mode = BindingMode.OneWay;
            TD2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TD2_Num);


            // SV41_1_Name 過熱度1SH1
            Binding System_SV41_1_Name = new Binding();
            // SV41_1 and SV41_2 are distinct properties with their own label pairs. SV42_2 below
            // follows the same pattern, and no SV42_1 binding is made in this method.
            System_SV41_1_Name.Source = bindSystemDataDispInfo;
            System_SV41_1_Name.Path = new PropertyPath("SV41_1_Name");
            System_SV41_1_Name.Mode = BindingMode.OneWay;
            SV41_1_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV41_1_Name);

            // SV41_1_Num
            Binding System_SV41_1_Num = new Binding();
            System_SV41_1_Num.Source = bindSystemDataDispInfo;
            System_SV41_1_Num.Path = new PropertyPath("SV41_1_Num");
            System_SV41_1_Num.Mode = BindingMode.OneWay;
            SV41_1_Num_Label.SetBinding(ContentControl.ContentProperty, System_SV41_1_Num);

            // SV41_2_Name 過熱度2SH1
            Binding System_SV41_2_Name = new Binding();
            System_SV41_2_Name.Source = bindSystemDataDispInfo;
            System_SV41_2_Name.Path = new PropertyPath("SV41_2_Name");
            System_SV41_2_Name.Mode = BindingMode.OneWay;
            SV41_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV41_2_Name);

            // SV41_2_Num
            Binding System_SV41_2_Num = new Binding();
            System_SV41_2_Num.Source = bindSystemDataDispInfo;
            System_SV41_2_Num.Path = new PropertyPath("SV41_2_Num");
            System_SV41_2_Num.Mode = BindingMode.OneWay;
            SV41_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_SV41_2_Num);

            // SV42_2_Name 過熱度SH
            Binding System_SV42_2_Name = new Binding();
            System_SV42_2_Name.Source = bindSystemDataDispInfo;
            System_SV42_2_Name.Path = new PropertyPath("SV42_2_Name");
            System_SV42_2_Name.Mode = BindingMode.OneWay;
            SV42_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_SV42_2_Name);

            // SV42_2_Num
            Binding SV42_2_Num = new Binding();
            // This local drops the System_ prefix used by its neighbours. Only the Path string and
            // the target label affect what the binding does, so the variable name has no effect on
            // the display.
            SV42_2_Num.Source = bindSystemDataDispInfo;
            SV42_2_Num.Path = new PropertyPath("SV42_2_Num");
            SV42_2_Num.Mode = BindingMode.OneWay;
            SV42_2_Num_Label.SetBinding(ContentControl.ContentProperty, SV42_2_Num);

            // 圧縮機１比較出力数値
            // CMP1_1_Name
            Binding System_CMP1_1_Name = new Binding();
            // The compressor value pairs read CMP1_1, CMP1_2 and CMP2_2, the same suffixes as the
            // compressor image properties. Each picture and its numbers come from separate
            // properties, so they agree only if the source updates both.
            System_CMP1_1_Name.Source = bindSystemDataDispInfo;
            System_CMP1_1_Name.Path = new PropertyPath("CMP1_1_Name");
            System_CMP1_1_Name.Mode = BindingMode.OneWay;
            CMP1_1_Name_Label.SetBinding(ContentControl.ContentProperty, System_CMP1_1_Name);

            // XP1
            Binding System_CMP1_1_Num = new Binding();
            // The existing XP1 comment sits over the CMP1_1_Num binding, and the label shows
            // CMP1_1_Num whatever that comment calls it. The same holds for XP2 and CMP1_2_Num
            // below.
            System_CMP1_1_Num.Source = bindSystemDataDispInfo;
            System_CMP1_1_Num.Path = new PropertyPath("CMP1_1_Num");
            System_CMP1_1_Num.Mode = BindingMode.OneWay;
            CMP1_1_Num_Label.SetBinding(ContentControl.ContentProperty, System_CMP1_1_Num);

            // CMP1_2_Name
            Binding System_CMP1_2_Name = new Binding();
            System_CMP1_2_Name.Source = bindSystemDataDispInfo;
            System_CMP1_2_Name.Path = new PropertyPath("CMP1_2_Name");
            System_CMP1_2_Name.Mode = BindingMode.OneWay;
            CMP1_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_CMP1_2_Name);

            // XP2
            Binding System_CMP1_2_Num = new Binding();
            System_CMP1_2_Num.Source = bindSystemDataDispInfo;
            System_CMP1_2_Num.Path = new PropertyPath("CMP1_2_Num");
            System_CMP1_2_Num.Mode = BindingMode.OneWay;
            CMP1_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_CMP1_2_Num);

            // 圧縮機２比較出力数値
            // CMP2_2_Name
            Binding System_CMP2_2_Name = new Binding();
            System_CMP2_2_Name.Source = bindSystemDataDispInfo;
            System_CMP2_2_Name.Path = new PropertyPath("CMP2_2_Name");
            System_CMP2_2_Name.Mode = BindingMode.OneWay;
            CMP2_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_CMP2_2_Name);

            // CMP2_2_Num
            Binding System_CMP2_2_Num = new Binding();
            System_CMP2_2_Num.Source = bindSystemDataDispInfo;
            System_CMP2_2_Num.Path = new PropertyPath("CMP2_2_Num");
            System_CMP2_2_Num.Mode = BindingMode.OneWay;
            CMP2_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_CMP2_2_Num);

            // TK1_1_Name
            Binding System_TK1_1_Name = new Binding();
            // The TK pairs use the same suffixes as the compressors: TK1_1, TK1_2 and TK2_2. No
            // TK2_1 binding is made, matching the absence of a CMP2_1 property here.
            System_TK1_1_Name.Source = bindSystemDataDispInfo;
            System_TK1_1_Name.Path = new PropertyPath("TK1_1_Name");
            System_TK1_1_Name.Mode = BindingMode.OneWay;
            TK1_1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TK1_1_Name);

            // TK1_1_Num
            Binding System_TK1_1_Num = new Binding();
            System_TK1_1_Num.Source = bindSystemDataDispInfo;
            System_TK1_1_Num.Path = new PropertyPath("TK1_1_Num");
            System_TK1_1_Num.Mode = BindingMode.OneWay;
            TK1_1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TK1_1_Num);

            // TK1_2_Name
            Binding System_TK1_2_Name = new Binding();
            System_TK1_2_Name.Source = bindSystemDataDispInfo;
            System_TK1_2_Name.Path = new PropertyPath("TK1_2_Name");
            System_TK1_2_Name.Mode = BindingMode.OneWay;
            TK1_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TK1_2_Name);

            // TK1_2_Num
            Binding System_TK1_2_Num = new Binding();
            System_TK1_2_Num.Source = bindSystemDataDispInfo;
            System_TK1_2_Num.Path = new PropertyPath("TK1_2_Num");
            System_TK1_2_Num.Mode = BindingMode.OneWay;
            TK1_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TK1_2_Num);

            // TK2_2_Name
            Binding System_TK2_2_Name = new Binding();
            System_TK2_2_Name.Source = bindSystemDataDispInfo;
            System_TK2_2_Name.Path = new PropertyPath("TK2_2_Name");
            System_TK2_2_Name.Mode = BindingMode.OneWay;
            TK2_2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TK2_2_Name);

            // TK2_2_Num
            Binding System_TK2_2_Num = new Binding();
            System_TK2_2_Num.Source = bindSystemDataDispInfo;
            System_TK2_2_Num.Path = new PropertyPath("TK2_2_Num");
            System_TK2_2_Num.Mode = BindingMode.OneWay;
            TK2_2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TK2_2_Num);


            // OUTUNITNUM
            Binding System_OutUnitNum = new Binding();
            // One Binding object is attached to two controls, which WPF allows. After the first
            // SetBinding the binding is sealed, and both OutUnitNum and OutUnitTitle follow
            // OUTUNITNUM. Changing any property of this Binding after that point throws.
            System_OutUnitNum.Source = bindSystemDataDispInfo;
            System_OutUnitNum.Path = new PropertyPath("OUTUNITNUM");
            System_OutUnitNum.Mode = BindingMode.OneWay;
            // The value goes to Visibility with no converter, so OUTUNITNUM must supply a
            // Visibility or a value WPF converts to one by default. If conversion fails, the
            // binding error leaves the control at its default of Visible.
            OutUnitNum.SetBinding(Label.VisibilityProperty, System_OutUnitNum);
            // Label.VisibilityProperty is the same dependency property as
            // UIElement.VisibilityProperty. OutUnitTitle is hidden or shown by exactly the same
            // source value as OutUnitNum.
            OutUnitTitle.SetBinding(Label.VisibilityProperty, System_OutUnitNum);


            // AxUnit_shrm_02のサイクル表示
            //---------------------------------------------

            // 背景
            Binding bindImageBase2 = new Binding();
            // From here every binding reads bindInUnitCycleDispInfo instead of
            // bindSystemDataDispInfo. BASE_Image is the same path string used for Image_01 above,
            // but here it is resolved against the other source field.
            bindImageBase2.Source = bindInUnitCycleDispInfo;
            bindImageBase2.Path = new PropertyPath("BASE_Image");
            bindImageBase2.Converter = new SycleImageConverter();
            bindImageBase2.Mode = BindingMode.OneWay;
            Image_InUnit_base.SetBinding(Image.SourceProperty, bindImageBase2);

            // PMVD画像
            Binding bindImagePMV_D = new Binding();
            // PMVD_Image and PMVS_Image drive two separate pictures through their own converter
            // instances. These two images, like the background, are not tied to the IN_UNIT_DETAIL
            // visibility binding at the end.
            bindImagePMV_D.Source = bindInUnitCycleDispInfo;
            bindImagePMV_D.Path = new PropertyPath("PMVD_Image");
            bindImagePMV_D.Converter = new SycleImageConverter();
            bindImagePMV_D.Mode = BindingMode.OneWay;
            Image_PMV_D.SetBinding(Image.SourceProperty, bindImagePMV_D);

            // PMVS画像
            Binding bindImagePMV_S = new Binding();
            bindImagePMV_S.Source = bindInUnitCycleDispInfo;
            bindImagePMV_S.Path = new PropertyPath("PMVS_Image");
            bindImagePMV_S.Converter = new SycleImageConverter();
            bindImagePMV_S.Mode = BindingMode.OneWay;
            Image_PMV_S.SetBinding(Image.SourceProperty, bindImagePMV_S);

            // HP_InUnitのバインド
            Binding System_HP_InUnitNum = new Binding();
            // The paths in this section drop the OUTUNIT_ prefix used above, for example HP_Num
            // and CHECKCODE_Name. Names that look alike across the two sections refer to different
            // properties on different sources.
            System_HP_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_HP_InUnitNum.Path = new PropertyPath("HP_Num");
            System_HP_InUnitNum.Mode = BindingMode.OneWay;
            HP_InUnitNum.SetBinding(ContentControl.ContentProperty, System_HP_InUnitNum);

            // Kind_InUnitName
            Binding System_Kind_InUnitName = new Binding();
            // KIND and TYPE follow the same Name and Num pattern. These labels keep no visibility
            // binding from this method, so IN_UNIT_DETAIL does not hide them.
            System_Kind_InUnitName.Source = bindInUnitCycleDispInfo;
            System_Kind_InUnitName.Path = new PropertyPath("KIND_Name");
            System_Kind_InUnitName.Mode = BindingMode.OneWay;
            Kind_InUnitName.SetBinding(ContentControl.ContentProperty, System_Kind_InUnitName);

            // Kind_InUnitNum
            Binding System_Kind_InUnitNum = new Binding();
            System_Kind_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_Kind_InUnitNum.Path = new PropertyPath("KIND_Num");
            System_Kind_InUnitNum.Mode = BindingMode.OneWay;
            Kind_InUnitNum.SetBinding(ContentControl.ContentProperty, System_Kind_InUnitNum);

            // Type_InUnitName
            Binding System_Type_InUnitName = new Binding();
            System_Type_InUnitName.Source = bindInUnitCycleDispInfo;
            System_Type_InUnitName.Path = new PropertyPath("TYPE_Name");
            System_Type_InUnitName.Mode = BindingMode.OneWay;
            Type_InUnitName.SetBinding(ContentControl.ContentProperty, System_Type_InUnitName);

            // Type_InUnitNum
            Binding System_Type_InUnitNum = new Binding();
            System_Type_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_Type_InUnitNum.Path = new PropertyPath("TYPE_Num");
            System_Type_InUnitNum.Mode = BindingMode.OneWay;
            Type_InUnitNum.SetBinding(ContentControl.ContentProperty, System_Type_InUnitNum);

            // Mode_InUnitName
            Binding System_Mode_InUnitName = new Binding();
            // Mode_InUnitName and Mode_InUnitNum also get a Visibility binding at the end of the
            // method. Content and Visibility are separate dependency properties, so both bindings
            // stay active on the same label.
            System_Mode_InUnitName.Source = bindInUnitCycleDispInfo;
            System_Mode_InUnitName.Path = new PropertyPath("MODE_Name");
            System_Mode_InUnitName.Mode = BindingMode.OneWay;
            Mode_InUnitName.SetBinding(ContentControl.ContentProperty, System_Mode_InUnitName);

            // Mode_InUnitNum
            Binding System_Mode_InUnitNum = new Binding();
            System_Mode_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_Mode_InUnitNum.Path = new PropertyPath("MODE_Num");
            System_Mode_InUnitNum.Mode = BindingMode.OneWay;
            Mode_InUnitNum.SetBinding(ContentControl.ContentProperty, System_Mode_InUnitNum);

            // Req_InUnitName
            Binding System_Req_InUnitName = new Binding();
            // The REQ pair is also in the IN_UNIT_DETAIL group below, so it hides and shows
            // together with the mode and sensor labels.
            System_Req_InUnitName.Source = bindInUnitCycleDispInfo;
            System_Req_InUnitName.Path = new PropertyPath("REQ_Name");
            System_Req_InUnitName.Mode = BindingMode.OneWay;
            Req_InUnitName.SetBinding(ContentControl.ContentProperty, System_Req_InUnitName);

            // Req_InUnitNum
            Binding System_Req_InUnitNum = new Binding();
            System_Req_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_Req_InUnitNum.Path = new PropertyPath("REQ_Num");
            System_Req_InUnitNum.Mode = BindingMode.OneWay;
            Req_InUnitNum.SetBinding(ContentControl.ContentProperty, System_Req_InUnitNum);

            // CheckCode_InUnitName
            Binding System_CheckCode_InUnitName = new Binding();
            // CHECKCODE_Name is the indoor-side counterpart of OUTUNIT_CHECKCODE_Name. It is not
            // in the IN_UNIT_DETAIL group, so its visibility is not driven from this method.
            System_CheckCode_InUnitName.Source = bindInUnitCycleDispInfo;
            System_CheckCode_InUnitName.Path = new PropertyPath("CHECKCODE_Name");
            System_CheckCode_InUnitName.Mode = BindingMode.OneWay;
            CheckCode_InUnitName.SetBinding(ContentControl.ContentProperty, System_CheckCode_InUnitName);

            // CheckCode_InUnitNum
            Binding System_CheckCode_InUnitNum = new Binding();
            System_CheckCode_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_CheckCode_InUnitNum.Path = new PropertyPath("CHECKCODE_Num");
            System_CheckCode_InUnitNum.Mode = BindingMode.OneWay;
            CheckCode_InUnitNum.SetBinding(ContentControl.ContentProperty, System_CheckCode_InUnitNum);

            // TC1_Name
            Binding System_TC1_Name = new Binding();
            // TC1, TC2 and TCJ labels are later shown or hidden by IN_UNIT_DETAIL. Their Content
            // bindings stay active while hidden, so the values are already current when the labels
            // become visible again.
            System_TC1_Name.Source = bindInUnitCycleDispInfo;
            System_TC1_Name.Path = new PropertyPath("TC1_Name");
            System_TC1_Name.Mode = BindingMode.OneWay;
            TC1_Name_Label.SetBinding(ContentControl.ContentProperty, System_TC1_Name);

            // TC1_Num
            Binding System_TC1_Num = new Binding();
            System_TC1_Num.Source = bindInUnitCycleDispInfo;
            System_TC1_Num.Path = new PropertyPath("TC1_Num");
            System_TC1_Num.Mode = BindingMode.OneWay;
            TC1_Num_Label.SetBinding(ContentControl.ContentProperty, System_TC1_Num);

            // TC2_Name
            Binding System_TC2_Name = new Binding();
            System_TC2_Name.Source = bindInUnitCycleDispInfo;
            System_TC2_Name.Path = new PropertyPath("TC2_Name");
            System_TC2_Name.Mode = BindingMode.OneWay;
            TC2_Name_Label.SetBinding(ContentControl.ContentProperty, System_TC2_Name);

            // TC2_Num
            Binding System_TC2_Num = new Binding();
            System_TC2_Num.Source = bindInUnitCycleDispInfo;
            System_TC2_Num.Path = new PropertyPath("TC2_Num");
            System_TC2_Num.Mode = BindingMode.OneWay;
            TC2_Num_Label.SetBinding(ContentControl.ContentProperty, System_TC2_Num);

            // TCJ_Name
            Binding System_TCJ_Name = new Binding();
            System_TCJ_Name.Source = bindInUnitCycleDispInfo;
            System_TCJ_Name.Path = new PropertyPath("TCJ_Name");
            System_TCJ_Name.Mode = BindingMode.OneWay;
            TCJ_Name_Label.SetBinding(ContentControl.ContentProperty, System_TCJ_Name);

            // TCJ_Num
            Binding System_TCJ_Num = new Binding();
            System_TCJ_Num.Source = bindInUnitCycleDispInfo;
            System_TCJ_Num.Path = new PropertyPath("TCJ_Num");
            System_TCJ_Num.Mode = BindingMode.OneWay;
            TCJ_Num_Label.SetBinding(ContentControl.ContentProperty, System_TCJ_Num);


            // FAN_Num_Label
            Binding System_Fan_Num = new Binding();
            // Only a value label is bound for this fan. No FAN_Name binding is made from
            // bindInUnitCycleDispInfo, and Fan_Num_Label's visibility is tied to IN_UNIT_DETAIL
            // below.
            System_Fan_Num.Source = bindInUnitCycleDispInfo;
            System_Fan_Num.Path = new PropertyPath("FAN_Num");
            System_Fan_Num.Mode = BindingMode.OneWay;
            Fan_Num_Label.SetBinding(ContentControl.ContentProperty, System_Fan_Num);


            // PMV_Name
            Binding System_PMV_Name = new Binding();
            // PMV_Name here is a property of bindInUnitCycleDispInfo. It has no binding link to
            // the PMV1 to PMV6 labels fed from the system source.
            System_PMV_Name.Source = bindInUnitCycleDispInfo;
            System_PMV_Name.Path = new PropertyPath("PMV_Name");
            System_PMV_Name.Mode = BindingMode.OneWay;
            PMV_Name_Label.SetBinding(ContentControl.ContentProperty, System_PMV_Name);

            // PMV_Num
            Binding System_PMV_Num = new Binding();
            System_PMV_Num.Source = bindInUnitCycleDispInfo;
            System_PMV_Num.Path = new PropertyPath("PMV_Num");
            System_PMV_Num.Mode = BindingMode.OneWay;
            PMV_Num_Label.SetBinding(ContentControl.ContentProperty, System_PMV_Num);

            // TA_Name
            Binding System_TA_Name = new Binding();
            // TA, TOA, TSA and TF are four more indoor-side reading pairs. All of them are listed
            // in the IN_UNIT_DETAIL visibility group at the end of the method.
            System_TA_Name.Source = bindInUnitCycleDispInfo;
            System_TA_Name.Path = new PropertyPath("TA_Name");
            System_TA_Name.Mode = BindingMode.OneWay;
            TA_Name_Label.SetBinding(ContentControl.ContentProperty, System_TA_Name);

            // TA_Num
            Binding System_TA_Num = new Binding();
            System_TA_Num.Source = bindInUnitCycleDispInfo;
            System_TA_Num.Path = new PropertyPath("TA_Num");
            System_TA_Num.Mode = BindingMode.OneWay;
            TA_Num_Label.SetBinding(ContentControl.ContentProperty, System_TA_Num);

            // TOA_Name
            Binding System_TOA_Name = new Binding();
            System_TOA_Name.Source = bindInUnitCycleDispInfo;
            System_TOA_Name.Path = new PropertyPath("TOA_Name");
            System_TOA_Name.Mode = BindingMode.OneWay;
            TOA_Name_Label.SetBinding(ContentControl.ContentProperty, System_TOA_Name);

            // TOA_Num
            Binding System_TOA_Num = new Binding();
            System_TOA_Num.Source = bindInUnitCycleDispInfo;
            System_TOA_Num.Path = new PropertyPath("TOA_Num");
            System_TOA_Num.Mode = BindingMode.OneWay;
            TOA_Num_Label.SetBinding(ContentControl.ContentProperty, System_TOA_Num);

            // TSA_Name
            Binding System_TSA_Name = new Binding();
            System_TSA_Name.Source = bindInUnitCycleDispInfo;
            System_TSA_Name.Path = new PropertyPath("TSA_Name");
            System_TSA_Name.Mode = BindingMode.OneWay;
            TSA_Name_Label.SetBinding(ContentControl.ContentProperty, System_TSA_Name);

            // TSA_Num
            Binding System_TSA_Num = new Binding();
            System_TSA_Num.Source = bindInUnitCycleDispInfo;
            System_TSA_Num.Path = new PropertyPath("TSA_Num");
            System_TSA_Num.Mode = BindingMode.OneWay;
            TSA_Num_Label.SetBinding(ContentControl.ContentProperty, System_TSA_Num);

            // TF_Name
            Binding System_TF_Name = new Binding();
            System_TF_Name.Source = bindInUnitCycleDispInfo;
            System_TF_Name.Path = new PropertyPath("TF_Name");
            System_TF_Name.Mode = BindingMode.OneWay;
            TF_Name_Label.SetBinding(ContentControl.ContentProperty, System_TF_Name);

            // TF_Num
            Binding System_TF_Num = new Binding();
            System_TF_Num.Source = bindInUnitCycleDispInfo;
            System_TF_Num.Path = new PropertyPath("TF_Num");
            System_TF_Num.Mode = BindingMode.OneWay;
            TF_Num_Label.SetBinding(ContentControl.ContentProperty, System_TF_Num);

            // INUNITNUM
            Binding System_InUnitNum = new Binding();
            // As with OUTUNITNUM, one sealed Binding drives the Visibility of both InUnitNum and
            // InUnitTitle. INUNITNUM must supply a value WPF can apply as Visibility without a
            // converter.
            System_InUnitNum.Source = bindInUnitCycleDispInfo;
            System_InUnitNum.Path = new PropertyPath("INUNITNUM");
            System_InUnitNum.Mode = BindingMode.OneWay;
            InUnitNum.SetBinding(Label.VisibilityProperty, System_InUnitNum);
            InUnitTitle.SetBinding(Label.VisibilityProperty, System_InUnitNum);

            // AxUnitの搭載台数がゼロの場合は
            // 空調機ユニットの文字表示を隠す
            Binding System_In_Unit_Detail = new Binding();
            // A single IN_UNIT_DETAIL binding is attached to every detail label and to both indoor
            // fan images. One source property therefore shows or hides the whole group, and no
            // control in the group has a separate override here.
            System_In_Unit_Detail.Source = bindInUnitCycleDispInfo;
            System_In_Unit_Detail.Path = new PropertyPath("IN_UNIT_DETAIL");
            System_In_Unit_Detail.Mode = BindingMode.OneWay;
            // Kind, Type, CheckCode and HP_InUnitNum labels, the background and the PMVD and PMVS
            // images are not in this list, so IN_UNIT_DETAIL does not affect their visibility. Add
            // a control here if it should hide with the rest.
            Mode_InUnitName.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            Mode_InUnitNum.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            Req_InUnitName.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            Req_InUnitNum.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TC1_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TC1_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TC2_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TC2_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TCJ_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TCJ_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            PMV_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            PMV_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TA_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TA_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TOA_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TOA_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TSA_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TSA_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TF_Name_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            TF_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            Fan_Num_Label.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            // Label.VisibilityProperty names the UIElement visibility property, so it works on
            // these fan controls whatever their type, as long as they derive from UIElement. The
            // target does not need to be a Label.
            Image_Fan_Indoor_1.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);
            Image_Fan_Indoor_2.SetBinding(Label.VisibilityProperty, System_In_Unit_Detail);

        }





    }
}
