/*
 * Builds the third tab's display by first refreshing the data objects and then wiring every
 * display control on the tab to them through WPF data bindings. Tab3_Disp runs
 * UpdateSystemDataDispInfo unconditionally and InUnitUpdate only when DataSystemTab is set. After
 * that, it binds images and labels to properties of bindSystemDataDispInfo, then binds the
 * combined indoor section's controls to properties of bindInUnitCycleDispInfo. All bindings are
 * one-way, so data flows from those two objects to the screen and never back. Image controls get
 * their value through SycleImageConverter, and two pairs of controls take their Visibility from a
 * unit-count property instead of showing text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;

namespace LinkToolUv
{
	public partial class SystemConfigPage_smms_inf : Page, ISystemConfigPage
	{
		/// <summary>
		/// Creates one Binding per displayed value and attaches it with SetBinding. SetBinding
		/// replaces whatever binding the target property already had, so calling this again for the
		/// same tab rebinds each control rather than stacking bindings. Each call allocates fresh
		/// Binding and converter objects. Each Source is the object held in the field at the moment
		/// of the call. If a field is later pointed at a different object, these bindings keep
		/// reading the old one until Tab3_Disp runs again.
		/// </summary>
		private void Tab3_Disp()
		{
			// Runs before any binding is attached. Whatever it writes into the system data source
			// is therefore already in place when each binding below first reads its property. Any
			// later change reaches the controls only if the source raises property-change
			// notifications.
			UpdateSystemDataDispInfo();
			// The indoor-unit data is refreshed only when this flag is true. When it is false, the
			// indoor bindings further down still attach to bindInUnitCycleDispInfo and show
			// whatever that object currently holds.
			if (DataSystemTab)
			{
				InUnitUpdate();
			}

			// Every binding below follows the same four-step pattern: set the source object, set
			// the property path, set the converter (images only) and set the mode, then attach it
			// to one control property. The path is a string resolved by reflection when the
			// binding activates. A misspelled or renamed property does not fail to compile; the
			// control simply stays empty and WPF reports a binding error in its trace output.
			Binding ImageSource = new Binding();
			ImageSource.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			ImageSource.Path = new PropertyPath("BASE_Image");				// 表示するプロパティを指定
			// Image.Source takes an ImageSource, so each image binding passes the property value
			// through a SycleImageConverter instance. What the converter produces from the raw
			// value is decided in that class, not here. Each image binding gets its own converter
			// instance.
			ImageSource.Converter = new SycleImageConverter();
			// OneWay means source-to-target only. Nothing typed into or set on the control is
			// written back to bindSystemDataDispInfo.
			ImageSource.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_01.SetBinding(Image.SourceProperty, ImageSource);

			// Text values go to ContentControl.ContentProperty, so the control shows whatever
			// object the property returns, using its string form unless a template says otherwise.
			// No converter or StringFormat is set, so formatting of numbers is entirely up to the
			// source property.
			Binding HP_Name = new Binding();
			HP_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			HP_Name.Path = new PropertyPath("OUTUNIT_HP_Name");				// 表示するプロパティを指定
			HP_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_OutUnitName.SetBinding(ContentControl.ContentProperty, HP_Name);

			Binding HP_Num = new Binding();
			HP_Num.Source = bindSystemDataDispInfo;						// 表示するオブジェクトを設定
			HP_Num.Path = new PropertyPath("OUTUNIT_HP_Num");				// 表示するプロパティを指定
			HP_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_OutUnitNum.SetBinding(ContentControl.ContentProperty, HP_Num);

			// The check-code name and number for the outdoor side come from properties prefixed
			// OUTUNIT_ on the system source. The indoor section later binds unprefixed CHECKCODE_
			// properties on a different object, so the two pairs are independent.
			Binding CodeName = new Binding();
			CodeName.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			CodeName.Path = new PropertyPath("OUTUNIT_CHECKCODE_Name");				// 表示するプロパティを指定
			CodeName.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CheckCode_OutUnitName.SetBinding(ContentControl.ContentProperty, CodeName);

			Binding CodeNum = new Binding();
			CodeNum.Source = bindSystemDataDispInfo;						// 表示するオブジェクトを設定
			CodeNum.Path = new PropertyPath("OUTUNIT_CHECKCODE_Num");				// 表示するプロパティを指定
			CodeNum.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CheckCode_OutUnitNum.SetBinding(ContentControl.ContentProperty, CodeNum);

			// The path spelling NORTICECODE must match the source property exactly as written.
			// Changing either side alone breaks the binding silently.
			Binding Code_Name = new Binding();
			Code_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			Code_Name.Path = new PropertyPath("OUTUNIT_NORTICECODE_Name");				// 表示するプロパティを指定
			Code_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			NorticeCode_OutUnitName.SetBinding(ContentControl.ContentProperty, Code_Name);

			Binding Code_Num = new Binding();
			Code_Num.Source = bindSystemDataDispInfo;						// 表示するオブジェクトを設定
			Code_Num.Path = new PropertyPath("OUTUNIT_NORTICECODE_Num");				// 表示するプロパティを指定
			Code_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			NorticeCode_OutUnitNum.SetBinding(ContentControl.ContentProperty, Code_Num);

			// Exchanger images: the path suffixes map one-to-one onto the control names. For
			// example, EXCHANGER4_3_Image feeds Image_02_4_3.
			Binding CodeSource21 = new Binding();
			CodeSource21.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource21.Path = new PropertyPath("EXCHANGER2_1_Image");				// 表示するプロパティを指定
			CodeSource21.Converter = new SycleImageConverter();
			CodeSource21.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_02_2_1.SetBinding(Image.SourceProperty, CodeSource21);

			Binding CodeSource22 = new Binding();
			CodeSource22.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource22.Path = new PropertyPath("EXCHANGER2_2_Image");				// 表示するプロパティを指定
			CodeSource22.Converter = new SycleImageConverter();
			CodeSource22.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_02_2_2.SetBinding(Image.SourceProperty, CodeSource22);

			Binding CodeSource41 = new Binding();
			CodeSource41.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource41.Path = new PropertyPath("EXCHANGER4_1_Image");				// 表示するプロパティを指定
			CodeSource41.Converter = new SycleImageConverter();
			CodeSource41.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_02_4_1.SetBinding(Image.SourceProperty, CodeSource41);

			Binding CodeSource42 = new Binding();
			CodeSource42.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource42.Path = new PropertyPath("EXCHANGER4_2_Image");				// 表示するプロパティを指定
			CodeSource42.Converter = new SycleImageConverter();
			CodeSource42.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_02_4_2.SetBinding(Image.SourceProperty, CodeSource42);

			Binding CodeSource43 = new Binding();
			CodeSource43.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource43.Path = new PropertyPath("EXCHANGER4_3_Image");				// 表示するプロパティを指定
			CodeSource43.Converter = new SycleImageConverter();
			CodeSource43.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_02_4_3.SetBinding(Image.SourceProperty, CodeSource43);

			// Compressor images: the control suffix does not follow the local variable's number.
			// What each image shows is fixed by the path string alone.
			Binding CodeSource31 = new Binding();
			CodeSource31.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource31.Path = new PropertyPath("CMP1_1_Image");				// 表示するプロパティを指定
			CodeSource31.Converter = new SycleImageConverter();
			CodeSource31.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_03_1.SetBinding(Image.SourceProperty, CodeSource31);

			// The local CodeSource32 carries CMP1_2_Image into Image_03_2_1. Swapping the path and
			// target here would swap which compressor picture appears in each slot.
			Binding CodeSource32 = new Binding();
			CodeSource32.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource32.Path = new PropertyPath("CMP1_2_Image");				// 表示するプロパティを指定
			CodeSource32.Converter = new SycleImageConverter();
			CodeSource32.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_03_2_1.SetBinding(Image.SourceProperty, CodeSource32);

			// The local CodeSource33 carries CMP2_2_Image into Image_03_2_2. This is the only
			// image in this method taken from a CMP2_ property.
			Binding CodeSource33 = new Binding();
			CodeSource33.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource33.Path = new PropertyPath("CMP2_2_Image");				// 表示するプロパティを指定
			CodeSource33.Converter = new SycleImageConverter();
			CodeSource33.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_03_2_2.SetBinding(Image.SourceProperty, CodeSource33);

			// The FOURWAY_Image picture is paired further down with FOURWAY_Name and FOURWAY_Num.
			// Those go to the FWV_ labels, so these three controls share one source prefix but not
			// one control prefix.
			Binding CodeSource4 = new Binding();
			CodeSource4.Source = bindSystemDataDispInfo;		// 表示するオブジェクトを設定
			CodeSource4.Path = new PropertyPath("FOURWAY_Image");				// 表示するプロパティを指定
			CodeSource4.Converter = new SycleImageConverter();
			CodeSource4.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_04.SetBinding(Image.SourceProperty, CodeSource4);

			// From here, name and number values go into Label controls via Label.ContentProperty.
			// Label derives from ContentControl, so this is the same dependency property used
			// above for the ContentControl targets. Each pair binds a "_Name" property to a
			// *_Name_Label and the matching "_Num" property to a *_Num_Label.
			Binding TO_Name = new Binding();
			TO_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			// The local variable, path and control share the TO prefix here. Where these three
			// diverge further down, only the path decides the value shown.
			TO_Name.Path = new PropertyPath("TO_Name");				// 表示するプロパティを指定
			TO_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TO_Name_Label.SetBinding(Label.ContentProperty, TO_Name);

			Binding TO_Num = new Binding();
			TO_Num.Source = bindSystemDataDispInfo;						// 表示するオブジェクトを設定
			TO_Num.Path = new PropertyPath("TO_Num");					// 表示するプロパティを指定
			TO_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TO_Num_Label.SetBinding(Label.ContentProperty, TO_Num);

			Binding TL3_Name = new Binding();
			TL3_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL3_Name.Path = new PropertyPath("TL3_Name");			// 表示するプロパティを指定
			TL3_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL3_Name_Label.SetBinding(Label.ContentProperty, TL3_Name);

			Binding TL3_Num = new Binding();
			TL3_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL3_Num.Path = new PropertyPath("TL3_Num");				// 表示するプロパティを指定
			TL3_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL3_Num_Label.SetBinding(Label.ContentProperty, TL3_Num);

			Binding PMV4_Name = new Binding();
			PMV4_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV4_Name.Path = new PropertyPath("PMV4_Name");			// 表示するプロパティを指定
			PMV4_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV4_Name_Label.SetBinding(Label.ContentProperty, PMV4_Name);

			Binding PMV4_Num = new Binding();
			PMV4_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV4_Num.Path = new PropertyPath("PMV4_Num");			// 表示するプロパティを指定
			PMV4_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV4_Num_Label.SetBinding(Label.ContentProperty, PMV4_Num);

			Binding TS3_Name = new Binding();
			TS3_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TS3_Name.Path = new PropertyPath("TS3_Name");			// 表示するプロパティを指定
			TS3_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TS3_Name_Label.SetBinding(Label.ContentProperty, TS3_Name);

			Binding TS3_Num = new Binding();
			TS3_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TS3_Num.Path = new PropertyPath("TS3_Num");				// 表示するプロパティを指定
			TS3_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TS3_Num_Label.SetBinding(Label.ContentProperty, TS3_Num);

			Binding TL1_Name = new Binding();
			TL1_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL1_Name.Path = new PropertyPath("TL1_Name");			// 表示するプロパティを指定
			TL1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL1_Name_Label.SetBinding(Label.ContentProperty, TL1_Name);

			Binding TL1_Num = new Binding();
			TL1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL1_Num.Path = new PropertyPath("TL1_Num");				// 表示するプロパティを指定
			TL1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL1_Num_Label.SetBinding(Label.ContentProperty, TL1_Num);

			Binding TL2_Name = new Binding();
			TL2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL2_Name.Path = new PropertyPath("TL2_Name");			// 表示するプロパティを指定
			TL2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL2_Name_Label.SetBinding(Label.ContentProperty, TL2_Name);

			Binding TL2_Num = new Binding();
			TL2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL2_Num.Path = new PropertyPath("TL2_Num");				// 表示するプロパティを指定
			TL2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL2_Num_Label.SetBinding(Label.ContentProperty, TL2_Num);

			Binding TL2_2_Name = new Binding();
			TL2_2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL2_2_Name.Path = new PropertyPath("TL2_2_Name");			// 表示するプロパティを指定
			TL2_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL2_2_Name_Label.SetBinding(Label.ContentProperty, TL2_2_Name);

			Binding TL2_2_Num = new Binding();
			TL2_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TL2_2_Num.Path = new PropertyPath("TL2_2_Num");				// 表示するプロパティを指定
			TL2_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TL2_2_Num_Label.SetBinding(Label.ContentProperty, TL2_2_Num);

			Binding PMV1_Name = new Binding();
			PMV1_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV1_Name.Path = new PropertyPath("PMV1_Name");			// 表示するプロパティを指定
			PMV1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV1_Name_Label.SetBinding(Label.ContentProperty, PMV1_Name);

			Binding PMV1_Num = new Binding();
			PMV1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV1_Num.Path = new PropertyPath("PMV1_Num");				// 表示するプロパティを指定
			PMV1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV1_Num_Label.SetBinding(Label.ContentProperty, PMV1_Num);

			Binding PMV2_Name = new Binding();
			PMV2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV2_Name.Path = new PropertyPath("PMV2_Name");			// 表示するプロパティを指定
			PMV2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV2_Name_Label.SetBinding(Label.ContentProperty, PMV2_Name);

			Binding PMV2_Num = new Binding();
			PMV2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV2_Num.Path = new PropertyPath("PMV2_Num");				// 表示するプロパティを指定
			PMV2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV2_Num_Label.SetBinding(Label.ContentProperty, PMV2_Num);

			Binding PMV3_Name = new Binding();
			PMV3_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV3_Name.Path = new PropertyPath("PMV3_Name");			// 表示するプロパティを指定
			PMV3_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV3_Name_Label.SetBinding(Label.ContentProperty, PMV3_Name);

			Binding PMV3_Num = new Binding();
			PMV3_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PMV3_Num.Path = new PropertyPath("PMV3_Num");				// 表示するプロパティを指定
			PMV3_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV3_Num_Label.SetBinding(Label.ContentProperty, PMV3_Num);

			// The fan row binds a single FAN_Name to FanMode_Name_Label and only FAN1_Num for the
			// number. The indoor section later binds a separate FAN_Num on the indoor source to
			// Fan_Num_Label.
			Binding FAN_Name = new Binding();
			FAN_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			FAN_Name.Path = new PropertyPath("FAN_Name");			// 表示するプロパティを指定
			FAN_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			FanMode_Name_Label.SetBinding(Label.ContentProperty, FAN_Name);

			Binding FAN1_Num = new Binding();
			FAN1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			FAN1_Num.Path = new PropertyPath("FAN1_Num");				// 表示するプロパティを指定
			FAN1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			FanMode_1_Num_Label.SetBinding(Label.ContentProperty, FAN1_Num);

			Binding TE1_Name = new Binding();
			TE1_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TE1_Name.Path = new PropertyPath("TE1_Name");			// 表示するプロパティを指定
			TE1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TE1_Name_Label.SetBinding(Label.ContentProperty, TE1_Name);

			Binding TE1_Num = new Binding();
			TE1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TE1_Num.Path = new PropertyPath("TE1_Num");				// 表示するプロパティを指定
			TE1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TE1_Num_Label.SetBinding(Label.ContentProperty, TE1_Num);

			Binding TE2_Name = new Binding();
			TE2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TE2_Name.Path = new PropertyPath("TE2_Name");			// 表示するプロパティを指定
			TE2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TE2_Name_Label.SetBinding(Label.ContentProperty, TE2_Name);

			Binding TE2_Num = new Binding();
			TE2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TE2_Num.Path = new PropertyPath("TE2_Num");				// 表示するプロパティを指定
			TE2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TE2_Num_Label.SetBinding(Label.ContentProperty, TE2_Num);

			Binding TE3_Name = new Binding();
			TE3_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			TE3_Name.Path = new PropertyPath("TE3_Name");			// 表示するプロパティを指定
			TE3_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TE3_Name_Label.SetBinding(Label.ContentProperty, TE3_Name);

			Binding TE3_Num = new Binding();
			TE3_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TE3_Num.Path = new PropertyPath("TE3_Num");				// 表示するプロパティを指定
			TE3_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TE3_Num_Label.SetBinding(Label.ContentProperty, TE3_Num);

			Binding TG1_Name = new Binding();
			TG1_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TG1_Name.Path = new PropertyPath("TG1_Name");			// 表示するプロパティを指定
			TG1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TG1_Name_Label.SetBinding(Label.ContentProperty, TG1_Name);

			Binding TG1_Num = new Binding();
			TG1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TG1_Num.Path = new PropertyPath("TG1_Num");				// 表示するプロパティを指定
			TG1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TG1_Num_Label.SetBinding(Label.ContentProperty, TG1_Num);

			Binding TG2_Name = new Binding();
			TG2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TG2_Name.Path = new PropertyPath("TG2_Name");			// 表示するプロパティを指定
			TG2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TG2_Name_Label.SetBinding(Label.ContentProperty, TG2_Name);

			Binding TG2_Num = new Binding();
			TG2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TG2_Num.Path = new PropertyPath("TG2_Num");				// 表示するプロパティを指定
			TG2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TG2_Num_Label.SetBinding(Label.ContentProperty, TG2_Num);

			Binding TG3_Name = new Binding();
			TG3_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			TG3_Name.Path = new PropertyPath("TG3_Name");			// 表示するプロパティを指定
			TG3_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TG3_Name_Label.SetBinding(Label.ContentProperty, TG3_Name);

			Binding TG3_Num = new Binding();
			TG3_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TG3_Num.Path = new PropertyPath("TG3_Num");				// 表示するプロパティを指定
			TG3_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TG3_Num_Label.SetBinding(Label.ContentProperty, TG3_Num);

			Binding TS1_Name = new Binding();
			TS1_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TS1_Name.Path = new PropertyPath("TS1_Name");			// 表示するプロパティを指定
			TS1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TS1_Name_Label.SetBinding(Label.ContentProperty, TS1_Name);

			Binding TS1_Num = new Binding();
			TS1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TS1_Num.Path = new PropertyPath("TS1_Num");				// 表示するプロパティを指定
			TS1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TS1_Num_Label.SetBinding(Label.ContentProperty, TS1_Num);

			// FOURWAY_Name and FOURWAY_Num land in the FWV_ labels, not in labels named FOURWAY.
			Binding FOURWAY_Name = new Binding();
			FOURWAY_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			FOURWAY_Name.Path = new PropertyPath("FOURWAY_Name");			// 表示するプロパティを指定
			FOURWAY_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			FWV_Name_Label.SetBinding(Label.ContentProperty, FOURWAY_Name);

			Binding FOURWAY_Num = new Binding();
			FOURWAY_Num.Source = bindSystemDataDispInfo;						// 表示するオブジェクトを設定
			FOURWAY_Num.Path = new PropertyPath("FOURWAY_Num");				// 表示するプロパティを指定
			FOURWAY_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			FWV_Num_Label.SetBinding(Label.ContentProperty, FOURWAY_Num);

			// PS_Name pairs with PS_Num below, even though that number binding uses a local named
			// TE4_Num.
			Binding PS_Name = new Binding();
			PS_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PS_Name.Path = new PropertyPath("PS_Name");				// 表示するプロパティを指定
			PS_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PS_Name_Label.SetBinding(Label.ContentProperty, PS_Name);

			// The local is named TE4_Num, but its path is PS_Num and its target is PS_Num_Label.
			// Renaming the local changes nothing on screen; changing the path string would.
			Binding TE4_Num = new Binding();
			TE4_Num.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			TE4_Num.Path = new PropertyPath("PS_Num");				// 表示するプロパティを指定
			TE4_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PS_Num_Label.SetBinding(Label.ContentProperty, TE4_Num);

			Binding PD_Name = new Binding();
			PD_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			PD_Name.Path = new PropertyPath("PD_Name");				// 表示するプロパティを指定
			PD_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PD_Name_Label.SetBinding(Label.ContentProperty, PD_Name);

			// Same arrangement as above: a local named TE5_Num carries PD_Num into PD_Num_Label.
			Binding TE5_Num = new Binding();
			TE5_Num.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			TE5_Num.Path = new PropertyPath("PD_Num");				// 表示するプロパティを指定
			TE5_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PD_Num_Label.SetBinding(Label.ContentProperty, TE5_Num);

			Binding SV3D_Name = new Binding();
			SV3D_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			SV3D_Name.Path = new PropertyPath("SV3D_Name");			// 表示するプロパティを指定
			SV3D_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV3D_Name_Label.SetBinding(Label.ContentProperty, SV3D_Name);

			Binding SV3D_Num = new Binding();
			SV3D_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			SV3D_Num.Path = new PropertyPath("SV3D_Num");				// 表示するプロパティを指定
			SV3D_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV3D_Num_Label.SetBinding(Label.ContentProperty, SV3D_Num);

			Binding SV3F_Name = new Binding();
			SV3F_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			SV3F_Name.Path = new PropertyPath("SV3F_Name");				// 表示するプロパティを指定
			SV3F_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV3F_Name_Label.SetBinding(Label.ContentProperty, SV3F_Name);

			// The local SV5F_Num carries SV3F_Num into SV3F_Num_Label. The separate SV5B pair
			// follows with matching names.
			Binding SV5F_Num = new Binding();
			SV5F_Num.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			SV5F_Num.Path = new PropertyPath("SV3F_Num");				// 表示するプロパティを指定
			SV5F_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV3F_Num_Label.SetBinding(Label.ContentProperty, SV5F_Num);

			Binding SV5B_Name = new Binding();
			SV5B_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			SV5B_Name.Path = new PropertyPath("SV5B_Name");				// 表示するプロパティを指定
			SV5B_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV5B_Name_Label.SetBinding(Label.ContentProperty, SV5B_Name);

			Binding SV5B_Num = new Binding();
			SV5B_Num.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			SV5B_Num.Path = new PropertyPath("SV5B_Num");				// 表示するプロパティを指定
			SV5B_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV5B_Num_Label.SetBinding(Label.ContentProperty, SV5B_Num);

			// HP1_ and HP2_ values go to controls spelled HP_1_ and HP_2_. The extra underscore is
			// only in the control names, and these are separate from the OUTUNIT_HP_ pair bound
			// near the top.
			Binding HP1_Name = new Binding();
			HP1_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			HP1_Name.Path = new PropertyPath("HP1_Name");			// 表示するプロパティを指定
			HP1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_1_Name_Label.SetBinding(Label.ContentProperty, HP1_Name);

			Binding HP1_Num = new Binding();
			HP1_Num.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			HP1_Num.Path = new PropertyPath("HP1_Num");				// 表示するプロパティを指定
			HP1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_1_Num_Label.SetBinding(Label.ContentProperty, HP1_Num);

			Binding HP2_Name = new Binding();
			HP2_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			HP2_Name.Path = new PropertyPath("HP2_Name");			// 表示するプロパティを指定
			HP2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_2_Name_Label.SetBinding(Label.ContentProperty, HP2_Name);

			Binding HP2_Num = new Binding();
			HP2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			HP2_Num.Path = new PropertyPath("HP2_Num");				// 表示するプロパティを指定
			HP2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_2_Num_Label.SetBinding(Label.ContentProperty, HP2_Num);

			Binding TD1_Name = new Binding();
			TD1_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			TD1_Name.Path = new PropertyPath("TD1_Name");			// 表示するプロパティを指定
			TD1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TD1_Name_Label.SetBinding(Label.ContentProperty, TD1_Name);

			Binding TD1_Num = new Binding();
			TD1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TD1_Num.Path = new PropertyPath("TD1_Num");				// 表示するプロパティを指定
			TD1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TD1_Num_Label.SetBinding(Label.ContentProperty, TD1_Num);

			Binding TD2_Name = new Binding();
			TD2_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			TD2_Name.Path = new PropertyPath("TD2_Name");			// 表示するプロパティを指定
			TD2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TD2_Name_Label.SetBinding(Label.ContentProperty, TD2_Name);

			Binding TD2_Num = new Binding();
			TD2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TD2_Num.Path = new PropertyPath("TD2_Num");				// 表示するプロパティを指定
			TD2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TD2_Num_Label.SetBinding(Label.ContentProperty, TD2_Num);

			// The SV41_1, SV41_2 and SV42_2 pairs each bind name and number with matching path and
			// label prefixes. There is no SV42_1 binding in this method.
			Binding SV41_1_Name = new Binding();
			SV41_1_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			SV41_1_Name.Path = new PropertyPath("SV41_1_Name");			// 表示するプロパティを指定
			SV41_1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV41_1_Name_Label.SetBinding(Label.ContentProperty, SV41_1_Name);

			Binding SV41_1_Num = new Binding();
			SV41_1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			SV41_1_Num.Path = new PropertyPath("SV41_1_Num");				// 表示するプロパティを指定
			SV41_1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV41_1_Num_Label.SetBinding(Label.ContentProperty, SV41_1_Num);

			Binding SV41_2_Name = new Binding();
			SV41_2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			SV41_2_Name.Path = new PropertyPath("SV41_2_Name");			// 表示するプロパティを指定
			SV41_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV41_2_Name_Label.SetBinding(Label.ContentProperty, SV41_2_Name);

			Binding SV41_2_Num = new Binding();
			SV41_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			SV41_2_Num.Path = new PropertyPath("SV41_2_Num");				// 表示するプロパティを指定
			SV41_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV41_2_Num_Label.SetBinding(Label.ContentProperty, SV41_2_Num);

			Binding SV42_2_Name = new Binding();
			SV42_2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			SV42_2_Name.Path = new PropertyPath("SV42_2_Name");			// 表示するプロパティを指定
			SV42_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV42_2_Name_Label.SetBinding(Label.ContentProperty, SV42_2_Name);

			Binding SV42_2_Num = new Binding();
			SV42_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			SV42_2_Num.Path = new PropertyPath("SV42_2_Num");				// 表示するプロパティを指定
			SV42_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			SV42_2_Num_Label.SetBinding(Label.ContentProperty, SV42_2_Num);

			// Compressor labels mirror the compressor images above: CMP1_1, CMP1_2 and CMP2_2 each
			// get a name and a number. There is no CMP2_1 pair, just as there is no CMP2_1 image.
			Binding CMP1_1_Name = new Binding();
			CMP1_1_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			CMP1_1_Name.Path = new PropertyPath("CMP1_1_Name");			// 表示するプロパティを指定
			CMP1_1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CMP1_1_Name_Label.SetBinding(Label.ContentProperty, CMP1_1_Name);

			Binding CMP1_1_Num = new Binding();
			CMP1_1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			CMP1_1_Num.Path = new PropertyPath("CMP1_1_Num");				// 表示するプロパティを指定
			CMP1_1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CMP1_1_Num_Label.SetBinding(Label.ContentProperty, CMP1_1_Num);

			Binding CMP1_2_Name = new Binding();
			CMP1_2_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			CMP1_2_Name.Path = new PropertyPath("CMP1_2_Name");			// 表示するプロパティを指定
			CMP1_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CMP1_2_Name_Label.SetBinding(Label.ContentProperty, CMP1_2_Name);

			Binding CMP1_2_Num = new Binding();
			CMP1_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			CMP1_2_Num.Path = new PropertyPath("CMP1_2_Num");				// 表示するプロパティを指定
			CMP1_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CMP1_2_Num_Label.SetBinding(Label.ContentProperty, CMP1_2_Num);

			Binding CMP2_2_Name = new Binding();
			CMP2_2_Name.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			CMP2_2_Name.Path = new PropertyPath("CMP2_2_Name");			// 表示するプロパティを指定
			CMP2_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CMP2_2_Name_Label.SetBinding(Label.ContentProperty, CMP2_2_Name);

			Binding CMP2_2_Num = new Binding();
			CMP2_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			CMP2_2_Num.Path = new PropertyPath("CMP2_2_Num");				// 表示するプロパティを指定
			CMP2_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CMP2_2_Num_Label.SetBinding(Label.ContentProperty, CMP2_2_Num);

			// TK labels follow the same three-slot set as the compressors: TK1_1, TK1_2 and TK2_2.
			Binding TK1_1_Name = new Binding();
			TK1_1_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TK1_1_Name.Path = new PropertyPath("TK1_1_Name");			// 表示するプロパティを指定
			TK1_1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TK1_1_Name_Label.SetBinding(Label.ContentProperty, TK1_1_Name);

			Binding TK1_1_Num = new Binding();
			TK1_1_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TK1_1_Num.Path = new PropertyPath("TK1_1_Num");				// 表示するプロパティを指定
			TK1_1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TK1_1_Num_Label.SetBinding(Label.ContentProperty, TK1_1_Num);

			Binding TK1_2_Name = new Binding();
			TK1_2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TK1_2_Name.Path = new PropertyPath("TK1_2_Name");			// 表示するプロパティを指定
			TK1_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TK1_2_Name_Label.SetBinding(Label.ContentProperty, TK1_2_Name);

			Binding TK1_2_Num = new Binding();
			TK1_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TK1_2_Num.Path = new PropertyPath("TK1_2_Num");				// 表示するプロパティを指定
			TK1_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TK1_2_Num_Label.SetBinding(Label.ContentProperty, TK1_2_Num);

			Binding TK2_2_Name = new Binding();
			TK2_2_Name.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TK2_2_Name.Path = new PropertyPath("TK2_2_Name");			// 表示するプロパティを指定
			TK2_2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TK2_2_Name_Label.SetBinding(Label.ContentProperty, TK2_2_Name);

			Binding TK2_2_Num = new Binding();
			TK2_2_Num.Source = bindSystemDataDispInfo;				// 表示するオブジェクトを設定
			TK2_2_Num.Path = new PropertyPath("TK2_2_Num");				// 表示するプロパティを指定
			TK2_2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TK2_2_Num_Label.SetBinding(Label.ContentProperty, TK2_2_Num);

			// This binding targets Visibility instead of text, and no converter is set. OUTUNITNUM
			// must therefore already be a Visibility, or a value WPF's default conversion turns
			// into one, such as the string "Collapsed". Otherwise OutUnitNum and OutUnitTitle keep
			// their default visibility.
			Binding OutUnitNumParam = new Binding();
			OutUnitNumParam.Source = bindSystemDataDispInfo;			// 表示するオブジェクトを設定
			OutUnitNumParam.Path = new PropertyPath("OUTUNITNUM");			// 表示するプロパティを指定
			OutUnitNumParam.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			OutUnitNum.SetBinding(UIElement.VisibilityProperty, OutUnitNumParam);
			// The same Binding instance is applied to a second control. WPF allows one Binding to
			// serve several targets once it is in use, though it can no longer be modified. The
			// unit number and its title therefore always show or hide together.
			OutUnitTitle.SetBinding(UIElement.VisibilityProperty, OutUnitNumParam);

			/*****************************************/
			/*	室内室外統合の接続構成表示				*/
			/*****************************************/

			Binding ImageSource_InUnit = new Binding();
			// The second half binds the combined indoor/outdoor section to
			// bindInUnitCycleDispInfo. That object is the one InUnitUpdate may have refreshed at
			// the start, and it is separate from bindSystemDataDispInfo. Its property names, such
			// as BASE_Image here, can repeat names on the system source without conflict because
			// each binding reads only its own Source.
			ImageSource_InUnit.Source = bindInUnitCycleDispInfo;		// 表示するオブジェクトを設定
			ImageSource_InUnit.Path = new PropertyPath("BASE_Image");				// 表示するプロパティを指定
			ImageSource_InUnit.Converter = new SycleImageConverter();
			ImageSource_InUnit.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Image_InUnit_base.SetBinding(Image.SourceProperty, ImageSource_InUnit);

			// The indoor HP number comes from HP_Num on the indoor source. The outdoor
			// OUTUNIT_HP_Num above is a different property on a different object.
			Binding InUnit_1_Num = new Binding();
			InUnit_1_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			InUnit_1_Num.Path = new PropertyPath("HP_Num");					// 表示するプロパティを指定
			InUnit_1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			HP_InUnitNum.SetBinding(ContentControl.ContentProperty, InUnit_1_Num);

			Binding KINDCode_Name = new Binding();
			KINDCode_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			KINDCode_Name.Path = new PropertyPath("KIND_Name");			// 表示するプロパティを指定
			KINDCode_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Kind_InUnitName.SetBinding(ContentControl.ContentProperty, KINDCode_Name);

			Binding KINDCode_Num = new Binding();
			KINDCode_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			KINDCode_Num.Path = new PropertyPath("KIND_Num");				// 表示するプロパティを指定
			KINDCode_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Kind_InUnitNum.SetBinding(ContentControl.ContentProperty, KINDCode_Num);

			// TYPE_Name feeds Type_InUnitName. The matching number below uses a local named
			// SelecterCode_Num, but its path is TYPE_Num.
			Binding TypeCode_Name = new Binding();
			TypeCode_Name.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			TypeCode_Name.Path = new PropertyPath("TYPE_Name");				// 表示するプロパティを指定
			TypeCode_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Type_InUnitName.SetBinding(ContentControl.ContentProperty, TypeCode_Name);

			// Despite its local name, this binding carries TYPE_Num into Type_InUnitNum, so it
			// completes the TYPE name/number pair.
			Binding SelecterCode_Num = new Binding();
			SelecterCode_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			SelecterCode_Num.Path = new PropertyPath("TYPE_Num");			// 表示するプロパティを指定
			SelecterCode_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Type_InUnitNum.SetBinding(ContentControl.ContentProperty, SelecterCode_Num);

			Binding MODECode_Name = new Binding();
			MODECode_Name.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			MODECode_Name.Path = new PropertyPath("MODE_Name");				// 表示するプロパティを指定
			MODECode_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Mode_InUnitName.SetBinding(ContentControl.ContentProperty, MODECode_Name);

			Binding MODECode_Num = new Binding();
			MODECode_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			MODECode_Num.Path = new PropertyPath("MODE_Num");				// 表示するプロパティを指定
			MODECode_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Mode_InUnitNum.SetBinding(ContentControl.ContentProperty, MODECode_Num);

			// The four bindings are declared together and configured afterwards. Each is still
			// independent, so this ordering has no effect beyond layout, and each must get its
			// Source and Path before SetBinding attaches it.
			Binding REQCode_Name = new Binding();
			Binding REQCode_Num = new Binding();
			Binding CHECKCODE_Name = new Binding();
			Binding CHECKCODE_Num = new Binding();

			REQCode_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			REQCode_Name.Path = new PropertyPath("REQ_Name");				// 表示するプロパティを指定
			REQCode_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Req_InUnitName.SetBinding(ContentControl.ContentProperty, REQCode_Name);

			REQCode_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			REQCode_Num.Path = new PropertyPath("REQ_Num");				// 表示するプロパティを指定
			REQCode_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Req_InUnitNum.SetBinding(ContentControl.ContentProperty, REQCode_Num);

			// CHECKCODE_Name and CHECKCODE_Num are read from the indoor source. They fill the
			// CheckCode_InUnit controls, which sit apart from the CheckCode_OutUnit controls bound
			// from OUTUNIT_CHECKCODE_ properties.
			CHECKCODE_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			CHECKCODE_Name.Path = new PropertyPath("CHECKCODE_Name");				// 表示するプロパティを指定
			CHECKCODE_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CheckCode_InUnitName.SetBinding(ContentControl.ContentProperty, CHECKCODE_Name);

			CHECKCODE_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			CHECKCODE_Num.Path = new PropertyPath("CHECKCODE_Num");				// 表示するプロパティを指定
			CHECKCODE_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			CheckCode_InUnitNum.SetBinding(ContentControl.ContentProperty, CHECKCODE_Num);

			// TC1, TC2 and TCJ follow the usual name/number pairing, with paths, locals and labels
			// all sharing the same prefix.
			Binding TC1_Name = new Binding();
			TC1_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			TC1_Name.Path = new PropertyPath("TC1_Name");			// 表示するプロパティを指定
			TC1_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TC1_Name_Label.SetBinding(Label.ContentProperty, TC1_Name);

			Binding TC1_Num = new Binding();
			TC1_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TC1_Num.Path = new PropertyPath("TC1_Num");				// 表示するプロパティを指定
			TC1_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TC1_Num_Label.SetBinding(Label.ContentProperty, TC1_Num);

			Binding TC2_Name = new Binding();
			TC2_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			TC2_Name.Path = new PropertyPath("TC2_Name");			// 表示するプロパティを指定
			TC2_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TC2_Name_Label.SetBinding(Label.ContentProperty, TC2_Name);

			Binding TC2_Num = new Binding();
			TC2_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TC2_Num.Path = new PropertyPath("TC2_Num");				// 表示するプロパティを指定
			TC2_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TC2_Num_Label.SetBinding(Label.ContentProperty, TC2_Num);

			Binding TCJ_Name = new Binding();
			TCJ_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			TCJ_Name.Path = new PropertyPath("TCJ_Name");			// 表示するプロパティを指定
			TCJ_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TCJ_Name_Label.SetBinding(Label.ContentProperty, TCJ_Name);

			Binding TCJ_Num = new Binding();
			TCJ_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TCJ_Num.Path = new PropertyPath("TCJ_Num");				// 表示するプロパティを指定
			TCJ_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TCJ_Num_Label.SetBinding(Label.ContentProperty, TCJ_Num);

			// Only a number is bound for the indoor fan, with no FAN_Name label in this section.
			// Fan_Num_Label is a different control from the outdoor FanMode_1_Num_Label.
			Binding FAN_Num = new Binding();
			FAN_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			FAN_Num.Path = new PropertyPath("FAN_Num");					// 表示するプロパティを指定
			FAN_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			Fan_Num_Label.SetBinding(Label.ContentProperty, FAN_Num);

			// PMV_Name and PMV_Num are unnumbered properties on the indoor source. The numbered
			// PMV1_ through PMV4_ pairs above come from the system source.
			Binding PMV_Name = new Binding();
			PMV_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			PMV_Name.Path = new PropertyPath("PMV_Name");			// 表示するプロパティを指定
			PMV_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV_Name_Label.SetBinding(Label.ContentProperty, PMV_Name);

			Binding PMV_Num = new Binding();
			PMV_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			PMV_Num.Path = new PropertyPath("PMV_Num");					// 表示するプロパティを指定
			PMV_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			PMV_Num_Label.SetBinding(Label.ContentProperty, PMV_Num);

			// TA, TOA, TSA and TF each bind a name and a number from the indoor source, with
			// matching prefixes on path and label.
			Binding TA_Name = new Binding();
			TA_Name.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TA_Name.Path = new PropertyPath("TA_Name");					// 表示するプロパティを指定
			TA_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TA_Name_Label.SetBinding(Label.ContentProperty, TA_Name);

			Binding TA_Num = new Binding();
			TA_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TA_Num.Path = new PropertyPath("TA_Num");						// 表示するプロパティを指定
			TA_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TA_Num_Label.SetBinding(Label.ContentProperty, TA_Num);

			Binding TOA_Name = new Binding();
			TOA_Name.Source = bindInUnitCycleDispInfo;				// 表示するオブジェクトを設定
			TOA_Name.Path = new PropertyPath("TOA_Name");					// 表示するプロパティを指定
			TOA_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TOA_Name_Label.SetBinding(Label.ContentProperty, TOA_Name);

			Binding TOA_Num = new Binding();
			TOA_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TOA_Num.Path = new PropertyPath("TOA_Num");					// 表示するプロパティを指定
			TOA_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TOA_Num_Label.SetBinding(Label.ContentProperty, TOA_Num);

			Binding TSA_Name = new Binding();
			TSA_Name.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TSA_Name.Path = new PropertyPath("TSA_Name");					// 表示するプロパティを指定
			TSA_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TSA_Name_Label.SetBinding(Label.ContentProperty, TSA_Name);

			Binding TSA_Num = new Binding();
			TSA_Num.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TSA_Num.Path = new PropertyPath("TSA_Num");					// 表示するプロパティを指定
			TSA_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TSA_Num_Label.SetBinding(Label.ContentProperty, TSA_Num);

			Binding TF_Name = new Binding();
			TF_Name.Source = bindInUnitCycleDispInfo;						// 表示するオブジェクトを設定
			TF_Name.Path = new PropertyPath("TF_Name");					// 表示するプロパティを指定
			TF_Name.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TF_Name_Label.SetBinding(Label.ContentProperty, TF_Name);

			Binding TF_Num = new Binding();
			TF_Num.Source = bindInUnitCycleDispInfo;					// 表示するオブジェクトを設定
			TF_Num.Path = new PropertyPath("TF_Num");						// 表示するプロパティを指定
			TF_Num.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			TF_Num_Label.SetBinding(Label.ContentProperty, TF_Num);
			
			// Like OUTUNITNUM above, INUNITNUM drives Visibility with no converter. It must
			// therefore yield a Visibility or a value convertible to one by WPF's default
			// conversion.
			Binding InUnitNumParam = new Binding();
			InUnitNumParam.Source = bindInUnitCycleDispInfo;			// 表示するオブジェクトを設定
			InUnitNumParam.Path = new PropertyPath("INUNITNUM");			// 表示するプロパティを指定
			InUnitNumParam.Mode = BindingMode.OneWay;
			// 表示コンパネとデータソースをバインド
			InUnitNum.SetBinding(UIElement.VisibilityProperty, InUnitNumParam);
			// The Binding object is shared with InUnitNum, so the title and the number always
			// appear or disappear together.
			InUnitTitle.SetBinding(UIElement.VisibilityProperty, InUnitNumParam);
		}
	}
}
