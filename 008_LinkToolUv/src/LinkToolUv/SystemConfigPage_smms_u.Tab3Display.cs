/*
 * Binds the controls of one tab to two display-info objects, using WPF data bindings built in code
 * rather than in XAML. The method first calls UpdateSystemDataDispInfo. It calls InUnitUpdate only
 * when DataSystemTab is true. It then creates one OneWay Binding per control. The panel region
 * reads from bindSystemDataDispInfo, and the indoor region reads from bindInUnitCycleDispInfo.
 * Image controls receive their Source through SycleImageConverter, labels show a bound _Name or
 * _Num property as content, and the OUTUNITNUM and INUNITNUM properties drive the visibility of a
 * control and its title. Each binding keeps the object its field holds when Source is assigned, so
 * any work that swaps those objects has to happen before the bindings are built.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;

namespace LinkToolUv
{
    /// <summary>
    /// SystemConfigPage_smms_u.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemConfigPage_smms_u : Page, ISystemConfigPage
    {
        /// <summary>
        /// Rebuilds every binding on the tab each time it runs. SetBinding replaces a control's
        /// earlier binding on the same property, so repeated calls do not stack bindings, but each
        /// call allocates new Binding and converter objects. Property paths are plain strings, so a
        /// misspelled or renamed property in either display-info class passes the compiler and
        /// throws nothing at run time. WPF only writes a binding error to the debug trace, and the
        /// affected control shows its default, which is an empty label or no image.
        /// </summary>
        private void Tab3_Disp()
        {
            // Runs before any Binding is created. Each Binding below stores the object that
            // bindSystemDataDispInfo refers to at the moment Source is assigned. If this call puts
            // a new object into that field, the new object is the one displayed. An object
            // assigned to the field after this method returns stays invisible to the controls
            // until Tab3_Disp runs again.
            UpdateSystemDataDispInfo();

            // Decides whether InUnitUpdate runs. Example: with DataSystemTab false the call is
            // skipped, but the indoor region further down still binds its controls to whatever
            // bindInUnitCycleDispInfo holds at that point, so those controls show that object's
            // current values. If DataSystemTab is a nullable bool, the explicit comparison treats
            // null the same as false.
            if (DataSystemTab == true)
            {//外部ユニットTab
                // Called before any indoor binding is created. If it replaces the object held in
                // bindInUnitCycleDispInfo, the replacement is the object the indoor bindings
                // capture. Moving this call below the indoor region would leave those bindings on
                // the previous object.
                InUnitUpdate();
            }
            //系統図Img格納
            System.Windows.Data.Binding SycleImage_binding = new System.Windows.Data.Binding();
            // Source is set explicitly, so the Image ignores its DataContext. Every binding in
            // this method follows the same pattern, which means setting a DataContext on the page
            // has no effect on these controls.
            SycleImage_binding.Source = this.bindSystemDataDispInfo;
            // The path is resolved by name at run time against the source object's type. The
            // indoor region uses a property with the same BASE_Image name, but reads it from a
            // different object.
            SycleImage_binding.Path = new PropertyPath("BASE_Image");
            // The raw BASE_Image value is never assigned to Image.Source directly.
            // SycleImageConverter turns it into the value the Image receives, so the converter's
            // output decides which picture appears. A separate converter instance is created for
            // each image binding.
            SycleImage_binding.Converter = new SycleImageConverter();
            // OneWay means values flow only from the source object to the control. Later changes
            // reach the control only if the source raises property-change notifications, and
            // nothing set on the control is written back to the source.
            SycleImage_binding.Mode = BindingMode.OneWay;
            // Attaches the binding to the Image's Source dependency property, replacing any
            // binding or local value already set there. This is why calling the method again does
            // not duplicate bindings.
            this.Image_01.SetBinding(System.Windows.Controls.Image.SourceProperty, SycleImage_binding);
            #region パネル情報
            //室外機HP
            System.Windows.Data.Binding OUTUNIT_HP_NameBind = new System.Windows.Data.Binding();
            // The panel values come in Name/Num pairs: a _Name property feeds one label and the
            // matching _Num property feeds a second label. Here the pair is HP_OutUnitName and
            // HP_OutUnitNum, both read from bindSystemDataDispInfo.
            OUTUNIT_HP_NameBind.Source = this.bindSystemDataDispInfo;
            OUTUNIT_HP_NameBind.Path = new PropertyPath("OUTUNIT_HP_Name");
            OUTUNIT_HP_NameBind.Mode = BindingMode.OneWay;
            // ContentProperty accepts any object. A string is shown as text, and a null or
            // unresolved value leaves the label empty rather than raising an error.
            this.HP_OutUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, OUTUNIT_HP_NameBind);

            // No converter or StringFormat is set, so the label shows OUTUNIT_HP_Num exactly as
            // the source returns it. Any rounding, units or padding has to be done inside the
            // source property.
            System.Windows.Data.Binding OUTUNIT_HP_NumBind = new System.Windows.Data.Binding();
            OUTUNIT_HP_NumBind.Source = this.bindSystemDataDispInfo;
            OUTUNIT_HP_NumBind.Path = new PropertyPath("OUTUNIT_HP_Num");
            OUTUNIT_HP_NumBind.Mode = BindingMode.OneWay;
            // A label with no text can mean either an empty source value or an unresolved path.
            // Only the binding trace distinguishes the two.
            this.HP_OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, OUTUNIT_HP_NumBind);
            //室外機点検Code
            System.Windows.Data.Binding OUTUNIT_CHECKCODE_NameBind = new System.Windows.Data.Binding();
            // The check-code pair uses the same Name/Num arrangement and targets
            // CheckCode_OutUnitName and CheckCode_OutUnitNum.
            OUTUNIT_CHECKCODE_NameBind.Source = this.bindSystemDataDispInfo;
            OUTUNIT_CHECKCODE_NameBind.Path = new PropertyPath("OUTUNIT_CHECKCODE_Name");
            OUTUNIT_CHECKCODE_NameBind.Mode = BindingMode.OneWay;
            this.CheckCode_OutUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, OUTUNIT_CHECKCODE_NameBind);

            // The Num half of the check-code pair reads OUTUNIT_CHECKCODE_Num from the same source
            // object, so the two labels always come from one object.
            System.Windows.Data.Binding OUTUNIT_CHECKCODE_NumBind = new System.Windows.Data.Binding();
            OUTUNIT_CHECKCODE_NumBind.Source = this.bindSystemDataDispInfo;
            OUTUNIT_CHECKCODE_NumBind.Path = new PropertyPath("OUTUNIT_CHECKCODE_Num");
            OUTUNIT_CHECKCODE_NumBind.Mode = BindingMode.OneWay;
            this.CheckCode_OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, OUTUNIT_CHECKCODE_NumBind);
            //室外機通知Code
            System.Windows.Data.Binding OUTUNIT_NORTICECODE_NameBind = new System.Windows.Data.Binding();
            // The path must match the source property's spelling exactly, including the
            // NORTICECODE form, because it is looked up by name at run time and is not checked by
            // the compiler.
            OUTUNIT_NORTICECODE_NameBind.Source = this.bindSystemDataDispInfo;
            OUTUNIT_NORTICECODE_NameBind.Path = new PropertyPath("OUTUNIT_NORTICECODE_Name");
            OUTUNIT_NORTICECODE_NameBind.Mode = BindingMode.OneWay;
            this.NorticeCode_OutUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, OUTUNIT_NORTICECODE_NameBind);

            // Targets NorticeCode_OutUnitNum. The variable, control and property names all share
            // the NORTICECODE spelling, so changing it means changing all three consistently.
            System.Windows.Data.Binding OUTUNIT_NORTICECODE_NumBind = new System.Windows.Data.Binding();
            OUTUNIT_NORTICECODE_NumBind.Source = this.bindSystemDataDispInfo;
            OUTUNIT_NORTICECODE_NumBind.Path = new PropertyPath("OUTUNIT_NORTICECODE_Num");
            OUTUNIT_NORTICECODE_NumBind.Mode = BindingMode.OneWay;
            this.NorticeCode_OutUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, OUTUNIT_NORTICECODE_NumBind);

            //室外機 熱交換器2-1
            System.Windows.Data.Binding EXCHANGER2_1_Bind = new System.Windows.Data.Binding();
            // The EXCHANGER2_x and EXCHANGER4_x image properties start here. Each one targets an
            // Image_02_* control whose suffix mirrors the property number; for example,
            // EXCHANGER2_1_Image goes to Image_02_2_1.
            EXCHANGER2_1_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER2_1_Bind.Path = new PropertyPath("EXCHANGER2_1_Image");
            // Like every Image binding in this method, this one passes through its own
            // SycleImageConverter. The value the converter returns must be something Image.Source
            // can accept.
            EXCHANGER2_1_Bind.Converter = new SycleImageConverter();
            EXCHANGER2_1_Bind.Mode = BindingMode.OneWay;
            this.Image_02_2_1.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER2_1_Bind);
            //室外機 熱交換器2-2
            System.Windows.Data.Binding EXCHANGER2_2_Bind = new System.Windows.Data.Binding();
            // EXCHANGER2_2_Image goes to Image_02_2_2, following the same suffix rule.
            EXCHANGER2_2_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER2_2_Bind.Path = new PropertyPath("EXCHANGER2_2_Image");
            EXCHANGER2_2_Bind.Converter = new SycleImageConverter();
            EXCHANGER2_2_Bind.Mode = BindingMode.OneWay;
            this.Image_02_2_2.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER2_2_Bind);
            //室外機 熱交換器4-1
            System.Windows.Data.Binding EXCHANGER4_1_Bind = new System.Windows.Data.Binding();
            // EXCHANGER4_1_Image goes to Image_02_4_1.
            EXCHANGER4_1_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER4_1_Bind.Path = new PropertyPath("EXCHANGER4_1_Image");
            EXCHANGER4_1_Bind.Converter = new SycleImageConverter();
            EXCHANGER4_1_Bind.Mode = BindingMode.OneWay;
            this.Image_02_4_1.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER4_1_Bind);
            //室外機 熱交換器4-2
            System.Windows.Data.Binding EXCHANGER4_2_Bind = new System.Windows.Data.Binding();
            // EXCHANGER4_2_Image goes to Image_02_4_2.
            EXCHANGER4_2_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER4_2_Bind.Path = new PropertyPath("EXCHANGER4_2_Image");
            EXCHANGER4_2_Bind.Converter = new SycleImageConverter();
            EXCHANGER4_2_Bind.Mode = BindingMode.OneWay;
            this.Image_02_4_2.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER4_2_Bind);
            //室外機 熱交換器4-3
            System.Windows.Data.Binding EXCHANGER4_3_Bind = new System.Windows.Data.Binding();
            // EXCHANGER4_3_Image goes to Image_02_4_3. This completes the EXCHANGER4 series of
            // three images.
            EXCHANGER4_3_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER4_3_Bind.Path = new PropertyPath("EXCHANGER4_3_Image");
            EXCHANGER4_3_Bind.Converter = new SycleImageConverter();
            EXCHANGER4_3_Bind.Mode = BindingMode.OneWay;
            this.Image_02_4_3.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER4_3_Bind);
            //4方弁 熱交1-1
            System.Windows.Data.Binding EXCHANGER3_1_Bind = new System.Windows.Data.Binding();
            // EXCHANGER3_1 through EXCHANGER3_3 map to Image_02_3_1 through Image_02_3_3. They
            // share the Image_02 prefix with the EXCHANGER2 and EXCHANGER4 images, so the middle
            // digit of the control name selects the series.
            EXCHANGER3_1_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER3_1_Bind.Path = new PropertyPath("EXCHANGER3_1_Image");
            EXCHANGER3_1_Bind.Converter = new SycleImageConverter();
            EXCHANGER3_1_Bind.Mode = BindingMode.OneWay;
            this.Image_02_3_1.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER3_1_Bind);
            //4方弁 熱交1-2
            System.Windows.Data.Binding EXCHANGER3_2_Bind = new System.Windows.Data.Binding();
            // EXCHANGER3_2_Image goes to Image_02_3_2.
            EXCHANGER3_2_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER3_2_Bind.Path = new PropertyPath("EXCHANGER3_2_Image");
            EXCHANGER3_2_Bind.Converter = new SycleImageConverter();
            EXCHANGER3_2_Bind.Mode = BindingMode.OneWay;
            this.Image_02_3_2.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER3_2_Bind);
            //4方弁 熱交1-3
            System.Windows.Data.Binding EXCHANGER3_3_Bind = new System.Windows.Data.Binding();
            // EXCHANGER3_3_Image goes to Image_02_3_3.
            EXCHANGER3_3_Bind.Source = this.bindSystemDataDispInfo;
            EXCHANGER3_3_Bind.Path = new PropertyPath("EXCHANGER3_3_Image");
            EXCHANGER3_3_Bind.Converter = new SycleImageConverter();
            EXCHANGER3_3_Bind.Mode = BindingMode.OneWay;
            this.Image_02_3_3.SetBinding(System.Windows.Controls.Image.SourceProperty, EXCHANGER3_3_Bind);
            //圧力 CMP1-1
            System.Windows.Data.Binding CMP1_1_Bind = new System.Windows.Data.Binding();
            // CMP1_1_Image goes to Image_03_1. The control names for the CMP images do not follow
            // the property numbering one for one, so check each pairing when adding or moving one.
            CMP1_1_Bind.Source = this.bindSystemDataDispInfo;
            CMP1_1_Bind.Path = new PropertyPath("CMP1_1_Image");
            CMP1_1_Bind.Converter = new SycleImageConverter();
            CMP1_1_Bind.Mode = BindingMode.OneWay;
            this.Image_03_1.SetBinding(System.Windows.Controls.Image.SourceProperty, CMP1_1_Bind);
            //圧力 CMP1-2
            System.Windows.Data.Binding CMP1_2_Bind = new System.Windows.Data.Binding();
            // CMP1_2_Image targets Image_03_2_1, not a control ending in 1_2. Keep this in mind
            // when matching XAML names to properties.
            CMP1_2_Bind.Source = this.bindSystemDataDispInfo;
            CMP1_2_Bind.Path = new PropertyPath("CMP1_2_Image");
            CMP1_2_Bind.Converter = new SycleImageConverter();
            CMP1_2_Bind.Mode = BindingMode.OneWay;
            this.Image_03_2_1.SetBinding(System.Windows.Controls.Image.SourceProperty, CMP1_2_Bind);
            //圧力 CMP2-2
            System.Windows.Data.Binding CMP2_2_Bind = new System.Windows.Data.Binding();
            // CMP2_2_Image targets Image_03_2_2.
            CMP2_2_Bind.Source = this.bindSystemDataDispInfo;
            CMP2_2_Bind.Path = new PropertyPath("CMP2_2_Image");
            CMP2_2_Bind.Converter = new SycleImageConverter();
            CMP2_2_Bind.Mode = BindingMode.OneWay;
            this.Image_03_2_2.SetBinding(System.Windows.Controls.Image.SourceProperty, CMP2_2_Bind);
            //4方弁
            System.Windows.Data.Binding FOURWAY_Bind = new System.Windows.Data.Binding();
            // FOURWAY_Image goes to Image_04. Like the CMP images, it also has matching _Name and
            // _Num properties bound further down, there to FWV_Name_Label and FWV_Num_Label.
            FOURWAY_Bind.Source = this.bindSystemDataDispInfo;
            FOURWAY_Bind.Path = new PropertyPath("FOURWAY_Image");
            FOURWAY_Bind.Converter = new SycleImageConverter();
            FOURWAY_Bind.Mode = BindingMode.OneWay;
            this.Image_04.SetBinding(System.Windows.Controls.Image.SourceProperty, FOURWAY_Bind);
            //冷媒温度
            System.Windows.Data.Binding TO_Name_Bind = new System.Windows.Data.Binding();
            // From here to the OUTUNITNUM binding, each block binds an X_Name property to
            // X_Name_Label and X_Num to X_Num_Label on bindSystemDataDispInfo. The FAN, FOURWAY
            // and HP blocks are the exceptions; their control names differ from their property
            // names.
            TO_Name_Bind.Source = this.bindSystemDataDispInfo;
            TO_Name_Bind.Path = new PropertyPath("TO_Name");
            TO_Name_Bind.Mode = BindingMode.OneWay;
            this.TO_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TO_Name_Bind);

            // TO_Num goes to TO_Num_Label. It is displayed unformatted, like every _Num label
            // here.
            System.Windows.Data.Binding TO_Num_Bind = new System.Windows.Data.Binding();
            TO_Num_Bind.Source = this.bindSystemDataDispInfo;
            TO_Num_Bind.Path = new PropertyPath("TO_Num");
            TO_Num_Bind.Mode = BindingMode.OneWay;
            this.TO_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TO_Num_Bind);

            // The TL3 pair is bound in the same way. These blocks are independent of each other,
            // so their order has no effect on what is shown.
            System.Windows.Data.Binding TL3_Name_Bind = new System.Windows.Data.Binding();
            TL3_Name_Bind.Source = this.bindSystemDataDispInfo;
            TL3_Name_Bind.Path = new PropertyPath("TL3_Name");
            TL3_Name_Bind.Mode = BindingMode.OneWay;
            this.TL3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL3_Name_Bind);

            // TL3_Num goes to TL3_Num_Label.
            System.Windows.Data.Binding TL3_Num_Bind = new System.Windows.Data.Binding();
            TL3_Num_Bind.Source = this.bindSystemDataDispInfo;
            TL3_Num_Bind.Path = new PropertyPath("TL3_Num");
            TL3_Num_Bind.Mode = BindingMode.OneWay;
            this.TL3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL3_Num_Bind);

            // The PMV4 pair appears before PMV1 to PMV3, which are bound further down. Position in
            // this method does not relate to any ordering on screen.
            System.Windows.Data.Binding PMV4_Name_Bind = new System.Windows.Data.Binding();
            PMV4_Name_Bind.Source = this.bindSystemDataDispInfo;
            PMV4_Name_Bind.Path = new PropertyPath("PMV4_Name");
            PMV4_Name_Bind.Mode = BindingMode.OneWay;
            this.PMV4_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV4_Name_Bind);

            // PMV4_Num goes to PMV4_Num_Label.
            System.Windows.Data.Binding PMV4_Num_Bind = new System.Windows.Data.Binding();
            PMV4_Num_Bind.Source = this.bindSystemDataDispInfo;
            PMV4_Num_Bind.Path = new PropertyPath("PMV4_Num");
            PMV4_Num_Bind.Mode = BindingMode.OneWay;
            this.PMV4_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV4_Num_Bind);

            // The TS3 pair. TS1 is bound further down with the same naming.
            System.Windows.Data.Binding TS3_Name_Bind = new System.Windows.Data.Binding();
            TS3_Name_Bind.Source = this.bindSystemDataDispInfo;
            TS3_Name_Bind.Path = new PropertyPath("TS3_Name");
            TS3_Name_Bind.Mode = BindingMode.OneWay;
            this.TS3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TS3_Name_Bind);

            // TS3_Num goes to TS3_Num_Label.
            System.Windows.Data.Binding TS3_Num_Bind = new System.Windows.Data.Binding();
            TS3_Num_Bind.Source = this.bindSystemDataDispInfo;
            TS3_Num_Bind.Path = new PropertyPath("TS3_Num");
            TS3_Num_Bind.Mode = BindingMode.OneWay;
            this.TS3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TS3_Num_Bind);

            // TL1 and TL2 pairs; TL2_2 follows as a separate pair with its own properties and
            // labels.
            System.Windows.Data.Binding TL1_Name_Bind = new System.Windows.Data.Binding();
            TL1_Name_Bind.Source = this.bindSystemDataDispInfo;
            TL1_Name_Bind.Path = new PropertyPath("TL1_Name");
            TL1_Name_Bind.Mode = BindingMode.OneWay;
            this.TL1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL1_Name_Bind);

            System.Windows.Data.Binding TL1_Num_Bind = new System.Windows.Data.Binding();
            TL1_Num_Bind.Source = this.bindSystemDataDispInfo;
            TL1_Num_Bind.Path = new PropertyPath("TL1_Num");
            TL1_Num_Bind.Mode = BindingMode.OneWay;
            this.TL1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL1_Num_Bind);

            // TL2_Name goes to TL2_Name_Label.
            System.Windows.Data.Binding TL2_Name_Bind = new System.Windows.Data.Binding();
            TL2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TL2_Name_Bind.Path = new PropertyPath("TL2_Name");
            TL2_Name_Bind.Mode = BindingMode.OneWay;
            this.TL2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL2_Name_Bind);

            // TL2_Num goes to TL2_Num_Label.
            System.Windows.Data.Binding TL2_Num_Bind = new System.Windows.Data.Binding();
            TL2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TL2_Num_Bind.Path = new PropertyPath("TL2_Num");
            TL2_Num_Bind.Mode = BindingMode.OneWay;
            this.TL2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL2_Num_Bind);

            // TL2_2 keeps the extra suffix in both the property path and the control names, so
            // TL2_2_Name feeds TL2_2_Name_Label.
            System.Windows.Data.Binding TL2_2_Name_Bind = new System.Windows.Data.Binding();
            TL2_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TL2_2_Name_Bind.Path = new PropertyPath("TL2_2_Name");
            TL2_2_Name_Bind.Mode = BindingMode.OneWay;
            this.TL2_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL2_2_Name_Bind);

            // TL2_2_Num goes to TL2_2_Num_Label.
            System.Windows.Data.Binding TL2_2_Num_Bind = new System.Windows.Data.Binding();
            TL2_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TL2_2_Num_Bind.Path = new PropertyPath("TL2_2_Num");
            TL2_2_Num_Bind.Mode = BindingMode.OneWay;
            this.TL2_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TL2_2_Num_Bind);

            // PMV1 to PMV3 pairs, each reading _Name and _Num from the panel source object.
            System.Windows.Data.Binding PMV1_Name_Bind = new System.Windows.Data.Binding();
            PMV1_Name_Bind.Source = this.bindSystemDataDispInfo;
            PMV1_Name_Bind.Path = new PropertyPath("PMV1_Name");
            PMV1_Name_Bind.Mode = BindingMode.OneWay;
            this.PMV1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV1_Name_Bind);

            System.Windows.Data.Binding PMV1_Num_Bind = new System.Windows.Data.Binding();
            PMV1_Num_Bind.Source = this.bindSystemDataDispInfo;
            PMV1_Num_Bind.Path = new PropertyPath("PMV1_Num");
            PMV1_Num_Bind.Mode = BindingMode.OneWay;
            this.PMV1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV1_Num_Bind);

            // PMV2_Name goes to PMV2_Name_Label.
            System.Windows.Data.Binding PMV2_Name_Bind = new System.Windows.Data.Binding();
            PMV2_Name_Bind.Source = this.bindSystemDataDispInfo;
            PMV2_Name_Bind.Path = new PropertyPath("PMV2_Name");
            PMV2_Name_Bind.Mode = BindingMode.OneWay;
            this.PMV2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV2_Name_Bind);

            System.Windows.Data.Binding PMV2_Num_Bind = new System.Windows.Data.Binding();
            PMV2_Num_Bind.Source = this.bindSystemDataDispInfo;
            PMV2_Num_Bind.Path = new PropertyPath("PMV2_Num");
            PMV2_Num_Bind.Mode = BindingMode.OneWay;
            this.PMV2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV2_Num_Bind);

            // PMV3_Name goes to PMV3_Name_Label.
            System.Windows.Data.Binding PMV3_Name_Bind = new System.Windows.Data.Binding();
            PMV3_Name_Bind.Source = this.bindSystemDataDispInfo;
            PMV3_Name_Bind.Path = new PropertyPath("PMV3_Name");
            PMV3_Name_Bind.Mode = BindingMode.OneWay;
            this.PMV3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV3_Name_Bind);

            System.Windows.Data.Binding PMV3_Num_Bind = new System.Windows.Data.Binding();
            PMV3_Num_Bind.Source = this.bindSystemDataDispInfo;
            PMV3_Num_Bind.Path = new PropertyPath("PMV3_Num");
            PMV3_Num_Bind.Mode = BindingMode.OneWay;
            this.PMV3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV3_Num_Bind);

            // FAN_Name feeds FanMode_Name_Label, so here the control name does not match the
            // property name.
            System.Windows.Data.Binding FAN_Name_Bind = new System.Windows.Data.Binding();
            FAN_Name_Bind.Source = this.bindSystemDataDispInfo;
            FAN_Name_Bind.Path = new PropertyPath("FAN_Name");
            FAN_Name_Bind.Mode = BindingMode.OneWay;
            this.FanMode_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, FAN_Name_Bind);

            // The number label reads FAN1_Num rather than FAN_Num, so this pair is not built from
            // one shared prefix. Its target is FanMode_1_Num_Label.
            System.Windows.Data.Binding FAN1_Num_Bind = new System.Windows.Data.Binding();
            FAN1_Num_Bind.Source = this.bindSystemDataDispInfo;
            FAN1_Num_Bind.Path = new PropertyPath("FAN1_Num");
            FAN1_Num_Bind.Mode = BindingMode.OneWay;
            this.FanMode_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, FAN1_Num_Bind);

            // TE1 to TE3 pairs follow the standard X_Name_Label and X_Num_Label naming.
            System.Windows.Data.Binding TE1_Name_Bind = new System.Windows.Data.Binding();
            TE1_Name_Bind.Source = this.bindSystemDataDispInfo;
            TE1_Name_Bind.Path = new PropertyPath("TE1_Name");
            TE1_Name_Bind.Mode = BindingMode.OneWay;
            this.TE1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TE1_Name_Bind);

            System.Windows.Data.Binding TE1_Num_Bind = new System.Windows.Data.Binding();
            TE1_Num_Bind.Source = this.bindSystemDataDispInfo;
            TE1_Num_Bind.Path = new PropertyPath("TE1_Num");
            TE1_Num_Bind.Mode = BindingMode.OneWay;
            this.TE1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TE1_Num_Bind);

            // TE2_Name goes to TE2_Name_Label.
            System.Windows.Data.Binding TE2_Name_Bind = new System.Windows.Data.Binding();
            TE2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TE2_Name_Bind.Path = new PropertyPath("TE2_Name");
            TE2_Name_Bind.Mode = BindingMode.OneWay;
            this.TE2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TE2_Name_Bind);

            System.Windows.Data.Binding TE2_Num_Bind = new System.Windows.Data.Binding();
            TE2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TE2_Num_Bind.Path = new PropertyPath("TE2_Num");
            TE2_Num_Bind.Mode = BindingMode.OneWay;
            this.TE2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TE2_Num_Bind);

            // TE3_Name goes to TE3_Name_Label.
            System.Windows.Data.Binding TE3_Name_Bind = new System.Windows.Data.Binding();
            TE3_Name_Bind.Source = this.bindSystemDataDispInfo;
            TE3_Name_Bind.Path = new PropertyPath("TE3_Name");
            TE3_Name_Bind.Mode = BindingMode.OneWay;
            this.TE3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TE3_Name_Bind);

            System.Windows.Data.Binding TE3_Num_Bind = new System.Windows.Data.Binding();
            TE3_Num_Bind.Source = this.bindSystemDataDispInfo;
            TE3_Num_Bind.Path = new PropertyPath("TE3_Num");
            TE3_Num_Bind.Mode = BindingMode.OneWay;
            this.TE3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TE3_Num_Bind);

            // TG1 to TG3 pairs, bound in the same form as the TE series.
            System.Windows.Data.Binding TG1_Name_Bind = new System.Windows.Data.Binding();
            TG1_Name_Bind.Source = this.bindSystemDataDispInfo;
            TG1_Name_Bind.Path = new PropertyPath("TG1_Name");
            TG1_Name_Bind.Mode = BindingMode.OneWay;
            this.TG1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TG1_Name_Bind);

            System.Windows.Data.Binding TG1_Num_Bind = new System.Windows.Data.Binding();
            TG1_Num_Bind.Source = this.bindSystemDataDispInfo;
            TG1_Num_Bind.Path = new PropertyPath("TG1_Num");
            TG1_Num_Bind.Mode = BindingMode.OneWay;
            this.TG1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TG1_Num_Bind);

            // TG2_Name goes to TG2_Name_Label.
            System.Windows.Data.Binding TG2_Name_Bind = new System.Windows.Data.Binding();
            TG2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TG2_Name_Bind.Path = new PropertyPath("TG2_Name");
            TG2_Name_Bind.Mode = BindingMode.OneWay;
            this.TG2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TG2_Name_Bind);

            System.Windows.Data.Binding TG2_Num_Bind = new System.Windows.Data.Binding();
            TG2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TG2_Num_Bind.Path = new PropertyPath("TG2_Num");
            TG2_Num_Bind.Mode = BindingMode.OneWay;
            this.TG2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TG2_Num_Bind);

            // TG3_Name goes to TG3_Name_Label.
            System.Windows.Data.Binding TG3_Name_Bind = new System.Windows.Data.Binding();
            TG3_Name_Bind.Source = this.bindSystemDataDispInfo;
            TG3_Name_Bind.Path = new PropertyPath("TG3_Name");
            TG3_Name_Bind.Mode = BindingMode.OneWay;
            this.TG3_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TG3_Name_Bind);

            System.Windows.Data.Binding TG3_Num_Bind = new System.Windows.Data.Binding();
            TG3_Num_Bind.Source = this.bindSystemDataDispInfo;
            TG3_Num_Bind.Path = new PropertyPath("TG3_Num");
            TG3_Num_Bind.Mode = BindingMode.OneWay;
            this.TG3_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TG3_Num_Bind);

            // The TS1 pair, the second of the two TS blocks in this region.
            System.Windows.Data.Binding TS1_Name_Bind = new System.Windows.Data.Binding();
            TS1_Name_Bind.Source = this.bindSystemDataDispInfo;
            TS1_Name_Bind.Path = new PropertyPath("TS1_Name");
            TS1_Name_Bind.Mode = BindingMode.OneWay;
            this.TS1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TS1_Name_Bind);

            System.Windows.Data.Binding TS1_Num_Bind = new System.Windows.Data.Binding();
            TS1_Num_Bind.Source = this.bindSystemDataDispInfo;
            TS1_Num_Bind.Path = new PropertyPath("TS1_Num");
            TS1_Num_Bind.Mode = BindingMode.OneWay;
            this.TS1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TS1_Num_Bind);

            // The FWV labels read FOURWAY_Name and FOURWAY_Num. The variables and controls use FWV
            // while the paths use FOURWAY, so searching for one name misses the other.
            System.Windows.Data.Binding FWV_Name_Bind = new System.Windows.Data.Binding();
            FWV_Name_Bind.Source = this.bindSystemDataDispInfo;
            FWV_Name_Bind.Path = new PropertyPath("FOURWAY_Name");
            FWV_Name_Bind.Mode = BindingMode.OneWay;
            this.FWV_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, FWV_Name_Bind);

            // FOURWAY_Num goes to FWV_Num_Label. It shares its source object with FOURWAY_Image
            // above.
            System.Windows.Data.Binding FWV_Num_Bind = new System.Windows.Data.Binding();
            FWV_Num_Bind.Source = this.bindSystemDataDispInfo;
            FWV_Num_Bind.Path = new PropertyPath("FOURWAY_Num");
            FWV_Num_Bind.Mode = BindingMode.OneWay;
            this.FWV_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, FWV_Num_Bind);

            // The PS, PD and PL pairs are bound to labels with the same prefixes.
            System.Windows.Data.Binding PS_Name_Bind = new System.Windows.Data.Binding();
            PS_Name_Bind.Source = this.bindSystemDataDispInfo;
            PS_Name_Bind.Path = new PropertyPath("PS_Name");
            PS_Name_Bind.Mode = BindingMode.OneWay;
            this.PS_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PS_Name_Bind);

            System.Windows.Data.Binding PS_Num_Bind = new System.Windows.Data.Binding();
            PS_Num_Bind.Source = this.bindSystemDataDispInfo;
            PS_Num_Bind.Path = new PropertyPath("PS_Num");
            PS_Num_Bind.Mode = BindingMode.OneWay;
            this.PS_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PS_Num_Bind);

            // PD_Name goes to PD_Name_Label.
            System.Windows.Data.Binding PD_Name_Bind = new System.Windows.Data.Binding();
            PD_Name_Bind.Source = this.bindSystemDataDispInfo;
            PD_Name_Bind.Path = new PropertyPath("PD_Name");
            PD_Name_Bind.Mode = BindingMode.OneWay;
            this.PD_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PD_Name_Bind);

            System.Windows.Data.Binding PD_Num_Bind = new System.Windows.Data.Binding();
            PD_Num_Bind.Source = this.bindSystemDataDispInfo;
            PD_Num_Bind.Path = new PropertyPath("PD_Num");
            PD_Num_Bind.Mode = BindingMode.OneWay;
            this.PD_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PD_Num_Bind);

            // PL_Name goes to PL_Name_Label.
            System.Windows.Data.Binding PL_Name_Bind = new System.Windows.Data.Binding();
            PL_Name_Bind.Source = this.bindSystemDataDispInfo;
            PL_Name_Bind.Path = new PropertyPath("PL_Name");
            PL_Name_Bind.Mode = BindingMode.OneWay;
            this.PL_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PL_Name_Bind);

            System.Windows.Data.Binding PL_Num_Bind = new System.Windows.Data.Binding();
            PL_Num_Bind.Source = this.bindSystemDataDispInfo;
            PL_Num_Bind.Path = new PropertyPath("PL_Num");
            PL_Num_Bind.Mode = BindingMode.OneWay;
            this.PL_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PL_Num_Bind);

            // SV3D, SV3F and SV5B pairs; the letter suffix is part of both the property path and
            // the control name.
            System.Windows.Data.Binding SV3D_Name_Bind = new System.Windows.Data.Binding();
            SV3D_Name_Bind.Source = this.bindSystemDataDispInfo;
            SV3D_Name_Bind.Path = new PropertyPath("SV3D_Name");
            SV3D_Name_Bind.Mode = BindingMode.OneWay;
            this.SV3D_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV3D_Name_Bind);

            System.Windows.Data.Binding SV3D_Num_Bind = new System.Windows.Data.Binding();
            SV3D_Num_Bind.Source = this.bindSystemDataDispInfo;
            SV3D_Num_Bind.Path = new PropertyPath("SV3D_Num");
            SV3D_Num_Bind.Mode = BindingMode.OneWay;
            this.SV3D_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV3D_Num_Bind);

            // SV3F_Name goes to SV3F_Name_Label.
            System.Windows.Data.Binding SV3F_Name_Bind = new System.Windows.Data.Binding();
            SV3F_Name_Bind.Source = this.bindSystemDataDispInfo;
            SV3F_Name_Bind.Path = new PropertyPath("SV3F_Name");
            SV3F_Name_Bind.Mode = BindingMode.OneWay;
            this.SV3F_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV3F_Name_Bind);

            System.Windows.Data.Binding SV3F_Num_Bind = new System.Windows.Data.Binding();
            SV3F_Num_Bind.Source = this.bindSystemDataDispInfo;
            SV3F_Num_Bind.Path = new PropertyPath("SV3F_Num");
            SV3F_Num_Bind.Mode = BindingMode.OneWay;
            this.SV3F_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV3F_Num_Bind);

            // SV5B_Name goes to SV5B_Name_Label.
            System.Windows.Data.Binding SV5B_Name_Bind = new System.Windows.Data.Binding();
            SV5B_Name_Bind.Source = this.bindSystemDataDispInfo;
            SV5B_Name_Bind.Path = new PropertyPath("SV5B_Name");
            SV5B_Name_Bind.Mode = BindingMode.OneWay;
            this.SV5B_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV5B_Name_Bind);

            System.Windows.Data.Binding SV5B_Num_Bind = new System.Windows.Data.Binding();
            SV5B_Num_Bind.Source = this.bindSystemDataDispInfo;
            SV5B_Num_Bind.Path = new PropertyPath("SV5B_Num");
            SV5B_Num_Bind.Mode = BindingMode.OneWay;
            this.SV5B_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV5B_Num_Bind);

            // HP1_Name maps to HP_1_Name_Label, with an underscore added in the control name. HP2,
            // HP4 and HP5 follow the same form.
            System.Windows.Data.Binding HP1_Name_Bind = new System.Windows.Data.Binding();
            HP1_Name_Bind.Source = this.bindSystemDataDispInfo;
            HP1_Name_Bind.Path = new PropertyPath("HP1_Name");
            HP1_Name_Bind.Mode = BindingMode.OneWay;
            this.HP_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP1_Name_Bind);

            System.Windows.Data.Binding HP1_Num_Bind = new System.Windows.Data.Binding();
            HP1_Num_Bind.Source = this.bindSystemDataDispInfo;
            HP1_Num_Bind.Path = new PropertyPath("HP1_Num");
            HP1_Num_Bind.Mode = BindingMode.OneWay;
            this.HP_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP1_Num_Bind);

            // HP2_Name goes to HP_2_Name_Label.
            System.Windows.Data.Binding HP2_Name_Bind = new System.Windows.Data.Binding();
            HP2_Name_Bind.Source = this.bindSystemDataDispInfo;
            HP2_Name_Bind.Path = new PropertyPath("HP2_Name");
            HP2_Name_Bind.Mode = BindingMode.OneWay;
            this.HP_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP2_Name_Bind);

            System.Windows.Data.Binding HP2_Num_Bind = new System.Windows.Data.Binding();
            HP2_Num_Bind.Source = this.bindSystemDataDispInfo;
            HP2_Num_Bind.Path = new PropertyPath("HP2_Num");
            HP2_Num_Bind.Mode = BindingMode.OneWay;
            this.HP_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP2_Num_Bind);

            // HP4_Name goes to HP_4_Name_Label. The property numbers run 1, 2, 4 and 5, and each
            // control name copies its number.
            System.Windows.Data.Binding HP4_Name_Bind = new System.Windows.Data.Binding();
            HP4_Name_Bind.Source = this.bindSystemDataDispInfo;
            HP4_Name_Bind.Path = new PropertyPath("HP4_Name");
            HP4_Name_Bind.Mode = BindingMode.OneWay;
            this.HP_4_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP4_Name_Bind);

            System.Windows.Data.Binding HP4_Num_Bind = new System.Windows.Data.Binding();
            HP4_Num_Bind.Source = this.bindSystemDataDispInfo;
            HP4_Num_Bind.Path = new PropertyPath("HP4_Num");
            HP4_Num_Bind.Mode = BindingMode.OneWay;
            this.HP_4_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP4_Num_Bind);

            // HP5_Name goes to HP_5_Name_Label.
            System.Windows.Data.Binding HP5_Name_Bind = new System.Windows.Data.Binding();
            HP5_Name_Bind.Source = this.bindSystemDataDispInfo;
            HP5_Name_Bind.Path = new PropertyPath("HP5_Name");
            HP5_Name_Bind.Mode = BindingMode.OneWay;
            this.HP_5_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP5_Name_Bind);

            System.Windows.Data.Binding HP5_Num_Bind = new System.Windows.Data.Binding();
            HP5_Num_Bind.Source = this.bindSystemDataDispInfo;
            HP5_Num_Bind.Path = new PropertyPath("HP5_Num");
            HP5_Num_Bind.Mode = BindingMode.OneWay;
            this.HP_5_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP5_Num_Bind);

            // TD1 and TD2 pairs use the standard label naming.
            System.Windows.Data.Binding TD1_Name_Bind = new System.Windows.Data.Binding();
            TD1_Name_Bind.Source = this.bindSystemDataDispInfo;
            TD1_Name_Bind.Path = new PropertyPath("TD1_Name");
            TD1_Name_Bind.Mode = BindingMode.OneWay;
            this.TD1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TD1_Name_Bind);

            System.Windows.Data.Binding TD1_Num_Bind = new System.Windows.Data.Binding();
            TD1_Num_Bind.Source = this.bindSystemDataDispInfo;
            TD1_Num_Bind.Path = new PropertyPath("TD1_Num");
            TD1_Num_Bind.Mode = BindingMode.OneWay;
            this.TD1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TD1_Num_Bind);

            // TD2_Name goes to TD2_Name_Label.
            System.Windows.Data.Binding TD2_Name_Bind = new System.Windows.Data.Binding();
            TD2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TD2_Name_Bind.Path = new PropertyPath("TD2_Name");
            TD2_Name_Bind.Mode = BindingMode.OneWay;
            this.TD2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TD2_Name_Bind);

            System.Windows.Data.Binding TD2_Num_Bind = new System.Windows.Data.Binding();
            TD2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TD2_Num_Bind.Path = new PropertyPath("TD2_Num");
            TD2_Num_Bind.Mode = BindingMode.OneWay;
            this.TD2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TD2_Num_Bind);

            // SV41_1, SV41_2 and SV42_2 pairs. Both numeric parts of each prefix appear unchanged
            // in the property path and the control name.
            System.Windows.Data.Binding SV41_1_Name_Bind = new System.Windows.Data.Binding();
            SV41_1_Name_Bind.Source = this.bindSystemDataDispInfo;
            SV41_1_Name_Bind.Path = new PropertyPath("SV41_1_Name");
            SV41_1_Name_Bind.Mode = BindingMode.OneWay;
            this.SV41_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV41_1_Name_Bind);

            System.Windows.Data.Binding SV41_1_Num_Bind = new System.Windows.Data.Binding();
            SV41_1_Num_Bind.Source = this.bindSystemDataDispInfo;
            SV41_1_Num_Bind.Path = new PropertyPath("SV41_1_Num");
            SV41_1_Num_Bind.Mode = BindingMode.OneWay;
            this.SV41_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV41_1_Num_Bind);

            // SV41_2_Name goes to SV41_2_Name_Label.
            System.Windows.Data.Binding SV41_2_Name_Bind = new System.Windows.Data.Binding();
            SV41_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            SV41_2_Name_Bind.Path = new PropertyPath("SV41_2_Name");
            SV41_2_Name_Bind.Mode = BindingMode.OneWay;
            this.SV41_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV41_2_Name_Bind);

            System.Windows.Data.Binding SV41_2_Num_Bind = new System.Windows.Data.Binding();
            SV41_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            SV41_2_Num_Bind.Path = new PropertyPath("SV41_2_Num");
            SV41_2_Num_Bind.Mode = BindingMode.OneWay;
            this.SV41_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV41_2_Num_Bind);

            // SV42_2_Name goes to SV42_2_Name_Label.
            System.Windows.Data.Binding SV42_2_Name_Bind = new System.Windows.Data.Binding();
            SV42_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            SV42_2_Name_Bind.Path = new PropertyPath("SV42_2_Name");
            SV42_2_Name_Bind.Mode = BindingMode.OneWay;
            this.SV42_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV42_2_Name_Bind);

            System.Windows.Data.Binding SV42_2_Num_Bind = new System.Windows.Data.Binding();
            SV42_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            SV42_2_Num_Bind.Path = new PropertyPath("SV42_2_Num");
            SV42_2_Num_Bind.Mode = BindingMode.OneWay;
            this.SV42_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, SV42_2_Num_Bind);

            // CMP1_1_Name and CMP1_1_Num come from the same source object as CMP1_1_Image above,
            // so the picture and its two labels are drawn from one object.
            System.Windows.Data.Binding CMP1_1_Name_Bind = new System.Windows.Data.Binding();
            CMP1_1_Name_Bind.Source = this.bindSystemDataDispInfo;
            CMP1_1_Name_Bind.Path = new PropertyPath("CMP1_1_Name");
            CMP1_1_Name_Bind.Mode = BindingMode.OneWay;
            this.CMP1_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CMP1_1_Name_Bind);

            System.Windows.Data.Binding CMP1_1_Num_Bind = new System.Windows.Data.Binding();
            CMP1_1_Num_Bind.Source = this.bindSystemDataDispInfo;
            CMP1_1_Num_Bind.Path = new PropertyPath("CMP1_1_Num");
            CMP1_1_Num_Bind.Mode = BindingMode.OneWay;
            this.CMP1_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CMP1_1_Num_Bind);

            // CMP1_2 pair. Unlike Image_03_2_1 for its image, these labels keep the CMP1_2 prefix.
            System.Windows.Data.Binding CMP1_2_Name_Bind = new System.Windows.Data.Binding();
            CMP1_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            CMP1_2_Name_Bind.Path = new PropertyPath("CMP1_2_Name");
            CMP1_2_Name_Bind.Mode = BindingMode.OneWay;
            this.CMP1_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CMP1_2_Name_Bind);

            System.Windows.Data.Binding CMP1_2_Num_Bind = new System.Windows.Data.Binding();
            CMP1_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            CMP1_2_Num_Bind.Path = new PropertyPath("CMP1_2_Num");
            CMP1_2_Num_Bind.Mode = BindingMode.OneWay;
            this.CMP1_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CMP1_2_Num_Bind);

            // CMP2_2 pair, matching CMP2_2_Image above.
            System.Windows.Data.Binding CMP2_2_Name_Bind = new System.Windows.Data.Binding();
            CMP2_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            CMP2_2_Name_Bind.Path = new PropertyPath("CMP2_2_Name");
            CMP2_2_Name_Bind.Mode = BindingMode.OneWay;
            this.CMP2_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CMP2_2_Name_Bind);

            System.Windows.Data.Binding CMP2_2_Num_Bind = new System.Windows.Data.Binding();
            CMP2_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            CMP2_2_Num_Bind.Path = new PropertyPath("CMP2_2_Num");
            CMP2_2_Num_Bind.Mode = BindingMode.OneWay;
            this.CMP2_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CMP2_2_Num_Bind);

            // TK1_1, TK1_2 and TK2_2 pairs, the last Name/Num blocks of the panel region.
            System.Windows.Data.Binding TK1_1_Name_Bind = new System.Windows.Data.Binding();
            TK1_1_Name_Bind.Source = this.bindSystemDataDispInfo;
            TK1_1_Name_Bind.Path = new PropertyPath("TK1_1_Name");
            TK1_1_Name_Bind.Mode = BindingMode.OneWay;
            this.TK1_1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TK1_1_Name_Bind);

            System.Windows.Data.Binding TK1_1_Num_Bind = new System.Windows.Data.Binding();
            TK1_1_Num_Bind.Source = this.bindSystemDataDispInfo;
            TK1_1_Num_Bind.Path = new PropertyPath("TK1_1_Num");
            TK1_1_Num_Bind.Mode = BindingMode.OneWay;
            this.TK1_1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TK1_1_Num_Bind);

            // TK1_2_Name goes to TK1_2_Name_Label.
            System.Windows.Data.Binding TK1_2_Name_Bind = new System.Windows.Data.Binding();
            TK1_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TK1_2_Name_Bind.Path = new PropertyPath("TK1_2_Name");
            TK1_2_Name_Bind.Mode = BindingMode.OneWay;
            this.TK1_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TK1_2_Name_Bind);

            System.Windows.Data.Binding TK1_2_Num_Bind = new System.Windows.Data.Binding();
            TK1_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TK1_2_Num_Bind.Path = new PropertyPath("TK1_2_Num");
            TK1_2_Num_Bind.Mode = BindingMode.OneWay;
            this.TK1_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TK1_2_Num_Bind);

            // TK2_2_Name goes to TK2_2_Name_Label.
            System.Windows.Data.Binding TK2_2_Name_Bind = new System.Windows.Data.Binding();
            TK2_2_Name_Bind.Source = this.bindSystemDataDispInfo;
            TK2_2_Name_Bind.Path = new PropertyPath("TK2_2_Name");
            TK2_2_Name_Bind.Mode = BindingMode.OneWay;
            this.TK2_2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TK2_2_Name_Bind);

            System.Windows.Data.Binding TK2_2_Num_Bind = new System.Windows.Data.Binding();
            TK2_2_Num_Bind.Source = this.bindSystemDataDispInfo;
            TK2_2_Num_Bind.Path = new PropertyPath("TK2_2_Num");
            TK2_2_Num_Bind.Mode = BindingMode.OneWay;
            this.TK2_2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TK2_2_Num_Bind);
            // Unlike the blocks above, OUTUNITNUM drives visibility rather than content, and the
            // same Binding object serves two controls.
            System.Windows.Data.Binding OutUnitNum_Bind = new System.Windows.Data.Binding();
            OutUnitNum_Bind.Source = this.bindSystemDataDispInfo;
            OutUnitNum_Bind.Path = new PropertyPath("OUTUNITNUM");
            OutUnitNum_Bind.Mode = BindingMode.OneWay;
            // No converter is set, so OUTUNITNUM must already yield a Visibility value, or a value
            // WPF's built-in type conversion can turn into one. If conversion fails, an error is
            // traced and the property keeps its default, Visible. Example: Collapsed hides the
            // control and frees its layout space, while Hidden hides it but keeps the space.
            // Control.VisibilityProperty is the UIElement property reached through inheritance.
            this.OutUnitNum.SetBinding(System.Windows.Controls.Control.VisibilityProperty, OutUnitNum_Bind);
            // Reusing OutUnitNum_Bind works because each SetBinding builds its own expression from
            // the Binding. Once the Binding is in use it is sealed, and changing its properties
            // afterwards throws, so every setting must come before the first SetBinding.
            this.OutUnitTitle.SetBinding(System.Windows.Controls.Control.VisibilityProperty, OutUnitNum_Bind);
            #endregion

            #region 室内機
            //室内機画像格納
            System.Windows.Data.Binding SycleImage_InUnit_binding = new System.Windows.Data.Binding();
            // The indoor region switches Source to bindInUnitCycleDispInfo. Its BASE_Image path
            // has the same name as the panel image above, but is read from this other object and
            // shown in Image_InUnit_base.
            SycleImage_InUnit_binding.Source = this.bindInUnitCycleDispInfo;
            SycleImage_InUnit_binding.Path = new PropertyPath("BASE_Image");
            SycleImage_InUnit_binding.Converter = new SycleImageConverter();
            SycleImage_InUnit_binding.Mode = BindingMode.OneWay;
            this.Image_InUnit_base.SetBinding(System.Windows.Controls.Image.SourceProperty, SycleImage_InUnit_binding);

            // HP_Num has no matching Name binding in this region; only the number label
            // HP_InUnitNum is bound.
            System.Windows.Data.Binding HP_InUnitNum_Bind = new System.Windows.Data.Binding();
            HP_InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            HP_InUnitNum_Bind.Path = new PropertyPath("HP_Num");
            HP_InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.HP_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, HP_InUnitNum_Bind);

            // KIND, TYPE, MODE, REQ and CHECKCODE each bind a _Name and a _Num property to
            // controls named Kind_InUnitName, Kind_InUnitNum and so on.
            System.Windows.Data.Binding Kind_InUnitName_Bind = new System.Windows.Data.Binding();
            Kind_InUnitName_Bind.Source = this.bindInUnitCycleDispInfo;
            Kind_InUnitName_Bind.Path = new PropertyPath("KIND_Name");
            Kind_InUnitName_Bind.Mode = BindingMode.OneWay;
            this.Kind_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Kind_InUnitName_Bind);

            System.Windows.Data.Binding Kind_InUnitNum_Bind = new System.Windows.Data.Binding();
            Kind_InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            Kind_InUnitNum_Bind.Path = new PropertyPath("KIND_Num");
            Kind_InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.Kind_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Kind_InUnitNum_Bind);

            // TYPE_Name goes to Type_InUnitName, so the control uses mixed case while the property
            // stays upper case.
            System.Windows.Data.Binding Type_InUnitName_Bind = new System.Windows.Data.Binding();
            Type_InUnitName_Bind.Source = this.bindInUnitCycleDispInfo;
            Type_InUnitName_Bind.Path = new PropertyPath("TYPE_Name");
            Type_InUnitName_Bind.Mode = BindingMode.OneWay;
            this.Type_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Type_InUnitName_Bind);

            System.Windows.Data.Binding Type_InUnitNum_Bind = new System.Windows.Data.Binding();
            Type_InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            Type_InUnitNum_Bind.Path = new PropertyPath("TYPE_Num");
            Type_InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.Type_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Type_InUnitNum_Bind);

            // MODE_Name goes to Mode_InUnitName.
            System.Windows.Data.Binding Mode_InUnitName_Bind = new System.Windows.Data.Binding();
            Mode_InUnitName_Bind.Source = this.bindInUnitCycleDispInfo;
            Mode_InUnitName_Bind.Path = new PropertyPath("MODE_Name");
            Mode_InUnitName_Bind.Mode = BindingMode.OneWay;
            this.Mode_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Mode_InUnitName_Bind);

            System.Windows.Data.Binding Mode_InUnitNum_Bind = new System.Windows.Data.Binding();
            Mode_InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            Mode_InUnitNum_Bind.Path = new PropertyPath("MODE_Num");
            Mode_InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.Mode_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Mode_InUnitNum_Bind);

            // REQ_Name goes to Req_InUnitName.
            System.Windows.Data.Binding Req_InUnitName_Bind = new System.Windows.Data.Binding();
            Req_InUnitName_Bind.Source = this.bindInUnitCycleDispInfo;
            Req_InUnitName_Bind.Path = new PropertyPath("REQ_Name");
            Req_InUnitName_Bind.Mode = BindingMode.OneWay;
            this.Req_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Req_InUnitName_Bind);

            System.Windows.Data.Binding Req_InUnitNum_Bind = new System.Windows.Data.Binding();
            // CheckCode_InUnitName_Bind is created here, before Req_InUnitNum_Bind is configured.
            // The two objects are separate, so the interleaving changes neither binding.
            System.Windows.Data.Binding CheckCode_InUnitName_Bind = new System.Windows.Data.Binding();
            Req_InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            Req_InUnitNum_Bind.Path = new PropertyPath("REQ_Num");
            Req_InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.Req_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, Req_InUnitNum_Bind);

            // Configures the CHECKCODE name binding created above. It has to be complete before
            // SetBinding, because a Binding cannot be altered after it is in use.
            CheckCode_InUnitName_Bind.Source = this.bindInUnitCycleDispInfo;
            CheckCode_InUnitName_Bind.Path = new PropertyPath("CHECKCODE_Name");
            CheckCode_InUnitName_Bind.Mode = BindingMode.OneWay;
            this.CheckCode_InUnitName.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CheckCode_InUnitName_Bind);

            // CHECKCODE_Num goes to CheckCode_InUnitNum. This finishes the _InUnitName and
            // _InUnitNum controls.
            System.Windows.Data.Binding CheckCode_InUnitNum_Bind = new System.Windows.Data.Binding();
            CheckCode_InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            CheckCode_InUnitNum_Bind.Path = new PropertyPath("CHECKCODE_Num");
            CheckCode_InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.CheckCode_InUnitNum.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, CheckCode_InUnitNum_Bind);

            // TC1 onward uses the X_Name_Label and X_Num_Label naming seen in the panel region,
            // but reads from bindInUnitCycleDispInfo. Labels with similar names in the two regions
            // therefore come from different objects.
            System.Windows.Data.Binding TC1_Name_Bind = new System.Windows.Data.Binding();
            TC1_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TC1_Name_Bind.Path = new PropertyPath("TC1_Name");
            TC1_Name_Bind.Mode = BindingMode.OneWay;
            this.TC1_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TC1_Name_Bind);

            System.Windows.Data.Binding TC1_Num_Bind = new System.Windows.Data.Binding();
            TC1_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TC1_Num_Bind.Path = new PropertyPath("TC1_Num");
            TC1_Num_Bind.Mode = BindingMode.OneWay;
            this.TC1_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TC1_Num_Bind);

            // TC2_Name goes to TC2_Name_Label.
            System.Windows.Data.Binding TC2_Name_Bind = new System.Windows.Data.Binding();
            TC2_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TC2_Name_Bind.Path = new PropertyPath("TC2_Name");
            TC2_Name_Bind.Mode = BindingMode.OneWay;
            this.TC2_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TC2_Name_Bind);

            System.Windows.Data.Binding TC2_Num_Bind = new System.Windows.Data.Binding();
            TC2_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TC2_Num_Bind.Path = new PropertyPath("TC2_Num");
            TC2_Num_Bind.Mode = BindingMode.OneWay;
            this.TC2_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TC2_Num_Bind);

            // TCJ_Name goes to TCJ_Name_Label.
            System.Windows.Data.Binding TCJ_Name_Bind = new System.Windows.Data.Binding();
            TCJ_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TCJ_Name_Bind.Path = new PropertyPath("TCJ_Name");
            TCJ_Name_Bind.Mode = BindingMode.OneWay;
            this.TCJ_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TCJ_Name_Bind);

            System.Windows.Data.Binding TCJ_Num_Bind = new System.Windows.Data.Binding();
            TCJ_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TCJ_Num_Bind.Path = new PropertyPath("TCJ_Num");
            TCJ_Num_Bind.Mode = BindingMode.OneWay;
            this.TCJ_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TCJ_Num_Bind);

            // FAN_Num goes to Fan_Num_Label with no name label in this region. The panel's FanMode
            // labels read FAN_Name and FAN1_Num from the other source object.
            System.Windows.Data.Binding FAN_Num_Bind = new System.Windows.Data.Binding();
            FAN_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            FAN_Num_Bind.Path = new PropertyPath("FAN_Num");
            FAN_Num_Bind.Mode = BindingMode.OneWay;
            this.Fan_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, FAN_Num_Bind);

            // PMV_Name has no digit, so it does not collide with the panel's PMV1 to PMV4 labels.
            System.Windows.Data.Binding PMV_Name_Bind = new System.Windows.Data.Binding();
            PMV_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            PMV_Name_Bind.Path = new PropertyPath("PMV_Name");
            PMV_Name_Bind.Mode = BindingMode.OneWay;
            this.PMV_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV_Name_Bind);

            System.Windows.Data.Binding PMV_Num_Bind = new System.Windows.Data.Binding();
            PMV_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            PMV_Num_Bind.Path = new PropertyPath("PMV_Num");
            PMV_Num_Bind.Mode = BindingMode.OneWay;
            this.PMV_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, PMV_Num_Bind);

            // TA_Name goes to TA_Name_Label on the indoor source.
            System.Windows.Data.Binding TA_Name_Bind = new System.Windows.Data.Binding();
            TA_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TA_Name_Bind.Path = new PropertyPath("TA_Name");
            TA_Name_Bind.Mode = BindingMode.OneWay;
            this.TA_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TA_Name_Bind);

            System.Windows.Data.Binding TA_Num_Bind = new System.Windows.Data.Binding();
            TA_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TA_Num_Bind.Path = new PropertyPath("TA_Num");
            TA_Num_Bind.Mode = BindingMode.OneWay;
            this.TA_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TA_Num_Bind);

            // TOA_Name goes to TOA_Name_Label.
            System.Windows.Data.Binding TOA_Name_Bind = new System.Windows.Data.Binding();
            TOA_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TOA_Name_Bind.Path = new PropertyPath("TOA_Name");
            TOA_Name_Bind.Mode = BindingMode.OneWay;
            this.TOA_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TOA_Name_Bind);

            System.Windows.Data.Binding TOA_Num_Bind = new System.Windows.Data.Binding();
            TOA_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TOA_Num_Bind.Path = new PropertyPath("TOA_Num");
            TOA_Num_Bind.Mode = BindingMode.OneWay;
            this.TOA_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TOA_Num_Bind);

            // TSA_Name goes to TSA_Name_Label.
            System.Windows.Data.Binding TSA_Name_Bind = new System.Windows.Data.Binding();
            TSA_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TSA_Name_Bind.Path = new PropertyPath("TSA_Name");
            TSA_Name_Bind.Mode = BindingMode.OneWay;
            this.TSA_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TSA_Name_Bind);

            System.Windows.Data.Binding TSA_Num_Bind = new System.Windows.Data.Binding();
            TSA_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TSA_Num_Bind.Path = new PropertyPath("TSA_Num");
            TSA_Num_Bind.Mode = BindingMode.OneWay;
            this.TSA_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TSA_Num_Bind);

            // TF_Name goes to TF_Name_Label, the last Name/Num pair of the indoor region.
            System.Windows.Data.Binding TF_Name_Bind = new System.Windows.Data.Binding();
            TF_Name_Bind.Source = this.bindInUnitCycleDispInfo;
            TF_Name_Bind.Path = new PropertyPath("TF_Name");
            TF_Name_Bind.Mode = BindingMode.OneWay;
            this.TF_Name_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TF_Name_Bind);

            System.Windows.Data.Binding TF_Num_Bind = new System.Windows.Data.Binding();
            TF_Num_Bind.Source = this.bindInUnitCycleDispInfo;
            TF_Num_Bind.Path = new PropertyPath("TF_Num");
            TF_Num_Bind.Mode = BindingMode.OneWay;
            this.TF_Num_Label.SetBinding(System.Windows.Controls.ContentControl.ContentProperty, TF_Num_Bind);
            // INUNITNUM controls the visibility of InUnitNum and InUnitTitle. It mirrors the
            // OUTUNITNUM pair above but is read from the indoor source object.
            System.Windows.Data.Binding InUnitNum_Bind = new System.Windows.Data.Binding();
            InUnitNum_Bind.Source = this.bindInUnitCycleDispInfo;
            // With no converter, INUNITNUM must yield a Visibility value or a value WPF can
            // convert to one, as with OUTUNITNUM.
            InUnitNum_Bind.Path = new PropertyPath("INUNITNUM");
            InUnitNum_Bind.Mode = BindingMode.OneWay;
            this.InUnitNum.SetBinding(System.Windows.Controls.Control.VisibilityProperty, InUnitNum_Bind);
            // The second use of InUnitNum_Bind relies on the Binding being complete before its
            // first SetBinding, the same rule as for OutUnitNum_Bind.
            this.InUnitTitle.SetBinding(System.Windows.Controls.Control.VisibilityProperty, InUnitNum_Bind);
            #endregion
        }
    }
}
