/*
 * Wires the third tab's cycle diagram to its data. It first refreshes the system display data and,
 * when DataSystemTab is set, the indoor-unit data. It then creates one-way bindings from named
 * properties of bindSystemDataDispInfo and bindInUnitCycleDispInfo to the page's images and
 * labels. Image properties pass through SycleImageConverter into Image.Source, while name and
 * number properties go straight into ContentControl.Content. OUTUNITNUM, INUNITNUM and
 * IN_UNIT_DETAIL drive Visibility instead, so one property can show or hide a whole group of
 * controls. The refresh calls come before the bindings because each Binding keeps the object that
 * its source field holds when the Binding is built.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_mini.xaml 的交互逻辑
    /// </summary>
    public partial class SystemConfigPage_smms_mini : Page, ISystemConfigPage
    {
        /// <summary>
        /// Can be called more than once. SetBinding on a property that already has a binding
        /// replaces it, so each call rebuilds every binding against the current contents of the two
        /// source fields instead of adding to them. All paths are plain strings, so renaming a
        /// source property still compiles. The binding then fails at runtime: WPF writes a binding
        /// error to trace output and the control keeps its default value.
        /// </summary>
        private void Tab3_Disp()
        {
            // Must run before any Binding is built. Binding.Source stores the object reference
            // that bindSystemDataDispInfo holds at that moment. If this refresh puts a new
            // instance into the field, only bindings created afterwards follow it. If the field is
            // swapped after this method returns, these controls stay on the older object until
            // Tab3_Disp runs again.
            UpdateSystemDataDispInfo();
            // Only the indoor refresh depends on DataSystemTab. The indoor bindings further down
            // are created either way, so when the flag is false they attach to whatever
            // bindInUnitCycleDispInfo already holds.
            if (DataSystemTab)
            {
                InUnitUpdate();
            }
            //公共线圖
            {
                // Each braced block has its own scope, which is why the names BINDING, BINDING1
                // and so on can be declared again in the next block. The blocks only group the
                // code and do not change how the bindings behave.
                Binding BINDING = new Binding();
                BINDING.Source = bindSystemDataDispInfo;
                BINDING.Path = new PropertyPath("BASE_Image");
                // A new SycleImageConverter is created for each image binding, so no converter
                // instance is shared between targets. Whatever the converter returns becomes
                // Image.Source; the raw BASE_Image value never reaches the control directly.
                BINDING.Converter = new SycleImageConverter();
                // OneWay copies from the source to the control and never writes back. Later
                // changes reach the image only if the source object raises a property-change
                // notification for BASE_Image; without one, the image keeps the value read when
                // the binding attached.
                BINDING.Mode = BindingMode.OneWay;
                Image_01.SetBinding(Image.SourceProperty, BINDING);

                // Label bindings have no converter, so the property value goes into Content
                // unchanged. A string appears as text, while any other object is rendered by the
                // label's content presentation, which for a plain object falls back to its
                // ToString.
                Binding BINDING1 = new Binding();
                BINDING1.Source = bindSystemDataDispInfo;
                BINDING1.Path = new PropertyPath("OUTUNIT_HP_Name");
                BINDING1.Mode = BindingMode.OneWay;
                HP_OutUnitName.SetBinding(ContentControl.ContentProperty, BINDING1);

                Binding BINDING2 = new Binding();
                BINDING2.Source = bindSystemDataDispInfo;
                BINDING2.Path = new PropertyPath("OUTUNIT_HP_Num");
                BINDING2.Mode = BindingMode.OneWay;
                HP_OutUnitNum.SetBinding(ContentControl.ContentProperty, BINDING2);

                Binding BINDING3 = new Binding();
                BINDING3.Source = bindSystemDataDispInfo;
                BINDING3.Path = new PropertyPath("OUTUNIT_CHECKCODE_Name");
                BINDING3.Mode = BindingMode.OneWay;
                CheckCode_OutUnitName.SetBinding(ContentControl.ContentProperty, BINDING3);

                Binding BINDING4 = new Binding();
                BINDING4.Source = bindSystemDataDispInfo;
                BINDING4.Path = new PropertyPath("OUTUNIT_CHECKCODE_Num");
                BINDING4.Mode = BindingMode.OneWay;
                CheckCode_OutUnitNum.SetBinding(ContentControl.ContentProperty, BINDING4);

                Binding BINDING5 = new Binding();
                BINDING5.Source = bindSystemDataDispInfo;
                BINDING5.Path = new PropertyPath("OUTUNIT_NORTICECODE_Name");
                BINDING5.Mode = BindingMode.OneWay;
                NorticeCode_OutUnitName.SetBinding(ContentControl.ContentProperty, BINDING5);

                Binding BINDING6 = new Binding();
                BINDING6.Source = bindSystemDataDispInfo;
                BINDING6.Path = new PropertyPath("OUTUNIT_NORTICECODE_Num");
                BINDING6.Mode = BindingMode.OneWay;
                NorticeCode_OutUnitNum.SetBinding(ContentControl.ContentProperty, BINDING6);
            }
            {
                // This block and the first share the same source object, so a change notification
                // from bindSystemDataDispInfo can update controls in both. Most properties here
                // come as a _Name and _Num pair feeding a name label and a number label, matched
                // only by the path strings.
                Binding BINDING = new Binding();
                BINDING.Source = bindSystemDataDispInfo;
                BINDING.Path = new PropertyPath("CMP1_1_Image");
                BINDING.Converter = new SycleImageConverter();
                BINDING.Mode = BindingMode.OneWay;
                Image_03_1.SetBinding(Image.SourceProperty, BINDING);

                Binding BINDING2 = new Binding();
                BINDING2.Source = bindSystemDataDispInfo;
                BINDING2.Path = new PropertyPath("FOURWAY_Image");
                BINDING2.Converter = new SycleImageConverter();
                BINDING2.Mode = BindingMode.OneWay;
                Image_04.SetBinding(Image.SourceProperty, BINDING2);

                Binding BINDING3 = new Binding();
                BINDING3.Source = bindSystemDataDispInfo;
                BINDING3.Path = new PropertyPath("EXCHANGER_SD_Line_Image");
                BINDING3.Converter = new SycleImageConverter();
                BINDING3.Mode = BindingMode.OneWay;
                // Like the other two images in this block, EXCHANGER_SD_Line_Image must hold a
                // value that SycleImageConverter can turn into an image source. If the conversion
                // yields nothing usable, the image shows nothing while the labels still update.
                Image_SD_Line.SetBinding(Image.SourceProperty, BINDING3);


                Binding BINDING4 = new Binding();
                BINDING4.Source = bindSystemDataDispInfo;
                BINDING4.Path = new PropertyPath("TO_Name");
                BINDING4.Mode = BindingMode.OneWay;
                TO_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING4);

                Binding BINDING5 = new Binding();
                BINDING5.Source = bindSystemDataDispInfo;
                BINDING5.Path = new PropertyPath("TO_Num");
                BINDING5.Mode = BindingMode.OneWay;
                TO_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING5);

                Binding BINDING6 = new Binding();
                BINDING6.Source = bindSystemDataDispInfo;
                BINDING6.Path = new PropertyPath("TL1_Name");
                BINDING6.Mode = BindingMode.OneWay;
                TL1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING6);

                Binding BINDING7 = new Binding();
                BINDING7.Source = bindSystemDataDispInfo;
                BINDING7.Path = new PropertyPath("TL1_Num");
                BINDING7.Mode = BindingMode.OneWay;
                TL1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING7);

                // PMV1_Num has no matching name label in this block. Only the number is bound,
                // unlike most neighbouring properties, which come in pairs.
                Binding BINDING8 = new Binding();
                BINDING8.Source = bindSystemDataDispInfo;
                BINDING8.Path = new PropertyPath("PMV1_Num");
                BINDING8.Mode = BindingMode.OneWay;
                PMV1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING8);


                // The name path is FAN_Name and the number path is FAN1_Num, so the two properties
                // differ in more than their suffix. Both must exist on the source, or the label
                // whose path is missing stays at its default.
                Binding BINDING9 = new Binding();
                BINDING9.Source = bindSystemDataDispInfo;
                BINDING9.Path = new PropertyPath("FAN_Name");
                BINDING9.Mode = BindingMode.OneWay;
                FanMode_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING9);

                Binding BINDING10 = new Binding();
                BINDING10.Source = bindSystemDataDispInfo;
                BINDING10.Path = new PropertyPath("FAN1_Num");
                BINDING10.Mode = BindingMode.OneWay;
                FanMode_1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING10);

                Binding BINDING11 = new Binding();
                BINDING11.Source = bindSystemDataDispInfo;
                BINDING11.Path = new PropertyPath("TE1_Name");
                BINDING11.Mode = BindingMode.OneWay;
                TE1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING11);

                Binding BINDING12 = new Binding();
                BINDING12.Source = bindSystemDataDispInfo;
                BINDING12.Path = new PropertyPath("TE1_Num");
                BINDING12.Mode = BindingMode.OneWay;
                TE1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING12);

                Binding BINDING13 = new Binding();
                BINDING13.Source = bindSystemDataDispInfo;
                BINDING13.Path = new PropertyPath("TS1_Name");
                BINDING13.Mode = BindingMode.OneWay;
                TS1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING13);

                Binding BINDING14 = new Binding();
                BINDING14.Source = bindSystemDataDispInfo;
                BINDING14.Path = new PropertyPath("TS1_Num");
                BINDING14.Mode = BindingMode.OneWay;
                TS1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING14);

                Binding BINDING15 = new Binding();
                BINDING15.Source = bindSystemDataDispInfo;
                BINDING15.Path = new PropertyPath("FOURWAY_Name");
                BINDING15.Mode = BindingMode.OneWay;
                FWV_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING15);

                Binding BINDING16 = new Binding();
                BINDING16.Source = bindSystemDataDispInfo;
                BINDING16.Path = new PropertyPath("FOURWAY_Num");
                BINDING16.Mode = BindingMode.OneWay;
                FWV_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING16);

                Binding BINDING17 = new Binding();
                BINDING17.Source = bindSystemDataDispInfo;
                BINDING17.Path = new PropertyPath("PS_Name");
                BINDING17.Mode = BindingMode.OneWay;
                PS_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING17);

                Binding BINDING18 = new Binding();
                BINDING18.Source = bindSystemDataDispInfo;
                BINDING18.Path = new PropertyPath("PS_Num");
                BINDING18.Mode = BindingMode.OneWay;
                PS_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING18);

                Binding BINDING19 = new Binding();
                BINDING19.Source = bindSystemDataDispInfo;
                BINDING19.Path = new PropertyPath("PD_Name");
                BINDING19.Mode = BindingMode.OneWay;
                PD_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING19);

                Binding BINDING20 = new Binding();
                BINDING20.Source = bindSystemDataDispInfo;
                BINDING20.Path = new PropertyPath("PD_Num");
                BINDING20.Mode = BindingMode.OneWay;
                PD_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING20);

                Binding BINDING21 = new Binding();
                BINDING21.Source = bindSystemDataDispInfo;
                BINDING21.Path = new PropertyPath("SV2_Name");
                BINDING21.Mode = BindingMode.OneWay;
                SV2_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING21);

                Binding BINDING22 = new Binding();
                BINDING22.Source = bindSystemDataDispInfo;
                BINDING22.Path = new PropertyPath("SV2_Num");
                BINDING22.Mode = BindingMode.OneWay;
                SV2_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING22);

                Binding BINDING23 = new Binding();
                BINDING23.Source = bindSystemDataDispInfo;
                BINDING23.Path = new PropertyPath("SV6_Name");
                BINDING23.Mode = BindingMode.OneWay;
                SV6_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING23);

                Binding BINDING24 = new Binding();
                BINDING24.Source = bindSystemDataDispInfo;
                BINDING24.Path = new PropertyPath("SV6_Num");
                BINDING24.Mode = BindingMode.OneWay;
                SV6_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING24);

                Binding BINDING25 = new Binding();
                BINDING25.Source = bindSystemDataDispInfo;
                BINDING25.Path = new PropertyPath("TD1_Name");
                BINDING25.Mode = BindingMode.OneWay;
                TD1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING25);

                Binding BINDING26 = new Binding();
                BINDING26.Source = bindSystemDataDispInfo;
                BINDING26.Path = new PropertyPath("TD1_Num");
                BINDING26.Mode = BindingMode.OneWay;
                TD1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING26);

                Binding BINDING27 = new Binding();
                BINDING27.Source = bindSystemDataDispInfo;
                BINDING27.Path = new PropertyPath("SV41_1_Name");
                BINDING27.Mode = BindingMode.OneWay;
                SV41_1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING27);

                Binding BINDING28 = new Binding();
                BINDING28.Source = bindSystemDataDispInfo;
                BINDING28.Path = new PropertyPath("SV41_1_Num");
                BINDING28.Mode = BindingMode.OneWay;
                SV41_1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING28);


                // CMP1_1_Name and CMP1_1_Num share a prefix with CMP1_1_Image, which is bound to
                // Image_03_1 above. Each path is still resolved on its own, so a failure in one of
                // the three bindings does not affect the other two.
                Binding BINDING29 = new Binding();
                BINDING29.Source = bindSystemDataDispInfo;
                BINDING29.Path = new PropertyPath("CMP1_1_Name");
                BINDING29.Mode = BindingMode.OneWay;
                CMP1_1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING29);

                Binding BINDING30 = new Binding();
                BINDING30.Source = bindSystemDataDispInfo;
                BINDING30.Path = new PropertyPath("CMP1_1_Num");
                BINDING30.Mode = BindingMode.OneWay;
                CMP1_1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING30);

                // OUTUNITNUM feeds Visibility with no converter. Its value must therefore already
                // be a Visibility, or something WPF's default conversion can turn into one, such
                // as a string naming a Visibility member. A bool value would not convert: the
                // binding would fail and the controls would stay at their default, visible.
                Binding BINDING32 = new Binding();
                BINDING32.Source = bindSystemDataDispInfo;
                BINDING32.Path = new PropertyPath("OUTUNITNUM");
                BINDING32.Mode = BindingMode.OneWay;
                // Window.VisibilityProperty is the Visibility dependency property that Window
                // inherits from UIElement, reached through a derived type. That is why it can be
                // set on these controls, which are not windows.
                OutUnitNum.SetBinding(Window.VisibilityProperty, BINDING32);
                // One Binding object serves both targets. WPF allows this because a Binding is
                // sealed once it has been used. From then on, changing Path, Source, Mode or
                // Converter on BINDING32 throws InvalidOperationException, so any change must
                // create a new Binding.
                OutUnitTitle.SetBinding(Window.VisibilityProperty, BINDING32);
            }

            {
                //室內機
                Binding BINDING = new Binding();
                // The indoor block binds to bindInUnitCycleDispInfo, a different source from the
                // blocks above. Paths such as BASE_Image are looked up on this object even though
                // the system source uses the same name for its own image.
                BINDING.Source = bindInUnitCycleDispInfo;
                BINDING.Path = new PropertyPath("BASE_Image");
                BINDING.Converter = new SycleImageConverter();
                BINDING.Mode = BindingMode.OneWay;
                Image_InUnit_base.SetBinding(Image.SourceProperty, BINDING);

                // HP_Num is bound to a number control with no name label next to it here. FAN_Num
                // further down follows the same pattern.
                Binding BINDING2 = new Binding();
                BINDING2.Source = bindInUnitCycleDispInfo;
                BINDING2.Path = new PropertyPath("HP_Num");
                BINDING2.Mode = BindingMode.OneWay;
                HP_InUnitNum.SetBinding(ContentControl.ContentProperty, BINDING2);

                Binding BINDING5 = new Binding();
                BINDING5.Source = bindInUnitCycleDispInfo;
                BINDING5.Path = new PropertyPath("KIND_Name");
                BINDING5.Mode = BindingMode.OneWay;
                Kind_InUnitName.SetBinding(ContentControl.ContentProperty, BINDING5);

                Binding BINDING6 = new Binding();
                BINDING6.Source = bindInUnitCycleDispInfo;
                BINDING6.Path = new PropertyPath("KIND_Num");
                BINDING6.Mode = BindingMode.OneWay;
                Kind_InUnitNum.SetBinding(ContentControl.ContentProperty, BINDING6);

                Binding BINDING7 = new Binding();
                BINDING7.Source = bindInUnitCycleDispInfo;
                BINDING7.Path = new PropertyPath("TYPE_Name");
                BINDING7.Mode = BindingMode.OneWay;
                Type_InUnitName.SetBinding(ContentControl.ContentProperty, BINDING7);

                Binding BINDING8 = new Binding();
                BINDING8.Source = bindInUnitCycleDispInfo;
                BINDING8.Path = new PropertyPath("TYPE_Num");
                BINDING8.Mode = BindingMode.OneWay;
                Type_InUnitNum.SetBinding(ContentControl.ContentProperty, BINDING8);

                Binding BINDING9 = new Binding();
                BINDING9.Source = bindInUnitCycleDispInfo;
                BINDING9.Path = new PropertyPath("MODE_Name");
                BINDING9.Mode = BindingMode.OneWay;
                Mode_InUnitName.SetBinding(ContentControl.ContentProperty, BINDING9);

                Binding BINDING10 = new Binding();
                BINDING10.Source = bindInUnitCycleDispInfo;
                BINDING10.Path = new PropertyPath("MODE_Num");
                BINDING10.Mode = BindingMode.OneWay;
                Mode_InUnitNum.SetBinding(ContentControl.ContentProperty, BINDING10);

                Binding BINDING11 = new Binding();
                BINDING11.Source = bindInUnitCycleDispInfo;
                BINDING11.Path = new PropertyPath("REQ_Name");
                BINDING11.Mode = BindingMode.OneWay;
                Req_InUnitName.SetBinding(ContentControl.ContentProperty, BINDING11);

                Binding BINDING12 = new Binding();
                BINDING12.Source = bindInUnitCycleDispInfo;
                BINDING12.Path = new PropertyPath("REQ_Num");
                BINDING12.Mode = BindingMode.OneWay;
                Req_InUnitNum.SetBinding(ContentControl.ContentProperty, BINDING12);

                Binding BINDING13 = new Binding();
                BINDING13.Source = bindInUnitCycleDispInfo;
                BINDING13.Path = new PropertyPath("CHECKCODE_Name");
                BINDING13.Mode = BindingMode.OneWay;
                CheckCode_InUnitName.SetBinding(ContentControl.ContentProperty, BINDING13);

                Binding BINDING14 = new Binding();
                BINDING14.Source = bindInUnitCycleDispInfo;
                BINDING14.Path = new PropertyPath("CHECKCODE_Num");
                BINDING14.Mode = BindingMode.OneWay;
                CheckCode_InUnitNum.SetBinding(ContentControl.ContentProperty, BINDING14);


                Binding BINDING15 = new Binding();
                BINDING15.Source = bindInUnitCycleDispInfo;
                BINDING15.Path = new PropertyPath("TC1_Name");
                BINDING15.Mode = BindingMode.OneWay;
                TC1_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING15);

                Binding BINDING16 = new Binding();
                BINDING16.Source = bindInUnitCycleDispInfo;
                BINDING16.Path = new PropertyPath("TC1_Num");
                BINDING16.Mode = BindingMode.OneWay;
                TC1_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING16);

                Binding BINDING17 = new Binding();
                BINDING17.Source = bindInUnitCycleDispInfo;
                BINDING17.Path = new PropertyPath("TC2_Name");
                BINDING17.Mode = BindingMode.OneWay;
                TC2_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING17);

                Binding BINDING18 = new Binding();
                BINDING18.Source = bindInUnitCycleDispInfo;
                BINDING18.Path = new PropertyPath("TC2_Num");
                BINDING18.Mode = BindingMode.OneWay;
                TC2_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING18);

                Binding BINDING19 = new Binding();
                BINDING19.Source = bindInUnitCycleDispInfo;
                BINDING19.Path = new PropertyPath("TCJ_Name");
                BINDING19.Mode = BindingMode.OneWay;
                TCJ_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING19);

                Binding BINDING20 = new Binding();
                BINDING20.Source = bindInUnitCycleDispInfo;
                BINDING20.Path = new PropertyPath("TCJ_Num");
                BINDING20.Mode = BindingMode.OneWay;
                TCJ_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING20);

                // BINDING3_9 breaks the numbering of the surrounding locals, but the variable name
                // has no effect. Only its Path and the control it is applied to matter.
                Binding BINDING3_9 = new Binding();
                BINDING3_9.Source = bindInUnitCycleDispInfo;
                BINDING3_9.Path = new PropertyPath("FAN_Num");
                BINDING3_9.Mode = BindingMode.OneWay;
                Fan_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING3_9);

                Binding BINDING21 = new Binding();
                BINDING21.Source = bindInUnitCycleDispInfo;
                BINDING21.Path = new PropertyPath("PMV_Name");
                BINDING21.Mode = BindingMode.OneWay;
                PMV_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING21);

                Binding BINDING22 = new Binding();
                BINDING22.Source = bindInUnitCycleDispInfo;
                BINDING22.Path = new PropertyPath("PMV_Num");
                BINDING22.Mode = BindingMode.OneWay;
                PMV_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING22);
            
                Binding BINDING23 = new Binding();
                BINDING23.Source = bindInUnitCycleDispInfo;
                BINDING23.Path = new PropertyPath("TA_Name");
                BINDING23.Mode = BindingMode.OneWay;
                TA_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING23);

                Binding BINDING24 = new Binding();
                BINDING24.Source = bindInUnitCycleDispInfo;
                BINDING24.Path = new PropertyPath("TA_Num");
                BINDING24.Mode = BindingMode.OneWay;
                TA_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING24);

                Binding BINDING25 = new Binding();
                BINDING25.Source = bindInUnitCycleDispInfo;
                BINDING25.Path = new PropertyPath("TOA_Name");
                BINDING25.Mode = BindingMode.OneWay;
                TOA_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING25);

                Binding BINDING26 = new Binding();
                BINDING26.Source = bindInUnitCycleDispInfo;
                BINDING26.Path = new PropertyPath("TOA_Num");
                BINDING26.Mode = BindingMode.OneWay;
                TOA_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING26);

                Binding BINDING27 = new Binding();
                BINDING27.Source = bindInUnitCycleDispInfo;
                BINDING27.Path = new PropertyPath("TSA_Name");
                BINDING27.Mode = BindingMode.OneWay;
                TSA_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING27);

                Binding BINDING28 = new Binding();
                BINDING28.Source = bindInUnitCycleDispInfo;
                BINDING28.Path = new PropertyPath("TSA_Num");
                BINDING28.Mode = BindingMode.OneWay;
                TSA_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING28);

                Binding BINDING29 = new Binding();
                BINDING29.Source = bindInUnitCycleDispInfo;
                BINDING29.Path = new PropertyPath("TF_Name");
                BINDING29.Mode = BindingMode.OneWay;
                TF_Name_Label.SetBinding(ContentControl.ContentProperty, BINDING29);

                Binding BINDING30 = new Binding();
                BINDING30.Source = bindInUnitCycleDispInfo;
                BINDING30.Path = new PropertyPath("TF_Num");
                BINDING30.Mode = BindingMode.OneWay;
                TF_Num_Label.SetBinding(ContentControl.ContentProperty, BINDING30);

                // This follows the same rule as OUTUNITNUM: INUNITNUM goes into the Visibility of
                // both InUnitNum and InUnitTitle without a converter. It is one sealed Binding
                // shared by the two controls.
                Binding BINDING32 = new Binding();
                BINDING32.Source = bindInUnitCycleDispInfo;
                BINDING32.Path = new PropertyPath("INUNITNUM");
                BINDING32.Mode = BindingMode.OneWay;
                InUnitNum.SetBinding(Window.VisibilityProperty, BINDING32);
                InUnitTitle.SetBinding(Window.VisibilityProperty, BINDING32);

                // IN_UNIT_DETAIL toggles every detail control listed below as a single group.
                // HP_InUnitNum, the kind, type and check-code pairs, and Image_InUnit_base are not
                // in this group, so they keep their own visibility whatever this property holds.
                Binding BINDING33 = new Binding();
                BINDING33.Source = bindInUnitCycleDispInfo;
                BINDING33.Path = new PropertyPath("IN_UNIT_DETAIL");
                BINDING33.Mode = BindingMode.OneWay;
                // These controls already have a Content binding from earlier in this block. A
                // second binding on Visibility is independent of it, so a hidden label still
                // receives content updates and shows the latest value when it becomes visible
                // again.
                Mode_InUnitName.SetBinding(Window.VisibilityProperty, BINDING33);
                Mode_InUnitNum.SetBinding(Window.VisibilityProperty, BINDING33);
                Req_InUnitName.SetBinding(Window.VisibilityProperty, BINDING33);
                Req_InUnitNum.SetBinding(Window.VisibilityProperty, BINDING33);
                TC1_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TC1_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TC2_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TC2_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TCJ_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TCJ_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                PMV_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                PMV_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TA_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TA_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TOA_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TOA_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TSA_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TSA_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TF_Name_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                TF_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);
                Fan_Num_Label.SetBinding(Window.VisibilityProperty, BINDING33);

                // No Source binding is set for the two indoor fan images in this method; they
                // receive only this visibility binding. They are shown and hidden together with
                // the detail labels above.
                Image_Fan_Indoor_1.SetBinding(Window.VisibilityProperty, BINDING33);
                Image_Fan_Indoor_2.SetBinding(Window.VisibilityProperty, BINDING33);
            }

        }

    }
}
