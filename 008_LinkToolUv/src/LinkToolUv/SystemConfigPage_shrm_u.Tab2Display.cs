/*
 * Builds the tab 2 unit diagram as 128 cells, grouped five to a horizontal row inside
 * CycleOutUnit128_V. Each row starts with a pipe picture. Each cell stacks five image layers, a
 * set of value labels and a toggle button. All of them draw their data from the matching entry of
 * BindInUnitCycleInfoList and are kept in class-level lists indexed by unit number. The second
 * method reads the button list filled here, so it only sees buttons after Tab2_Disp has run.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;



namespace LinkToolUv {
  public partial class SystemConfigPage_shrm_u : Page, ISystemConfigPage {

    /// <summary>
    /// Tab2_Disp
    /// </summary>
    private void Tab2_Disp() {
      // Holds the 128 per-unit grids for the loop only, unlike the images and labels, which go
      // into class-level lists. Each grid has a -1 left margin, so neighbouring cells overlap by
      // one pixel.
      List<Grid> Tab2_In_Grid = new List<Grid>();
      // Holds one horizontal row panel per five units, and i / 5 picks the row. For 128 units that
      // gives rows 0 to 25, and the last row holds only units 125, 126 and 127.
      List<StackPanel> Tab2_Uni_StackPanel = new List<StackPanel>();

      //ユニット構成図初期化
      CycleOutUnit128_V.Children.Clear();

      //ユニット構成図表示を128等分する
      for (int i = 0; i < 128; i++) {
        //128等分するグリッドをつくる
        Tab2_In_Grid.Add(new Grid() {
          Height = 150,
          Margin = new Thickness(-1, 0, 0, 0)
        });

        // A new row starts at units 0, 5, 10 and so on up to 125. The row must be created here,
        // before the unit is placed, because the later Tab2_Uni_StackPanel[i / 5] lookup reads it.
        // For i = 0 to 4 that lookup finds the row made at i = 0.
        if (i % 5 == 0) {
          //5個に一つスタックパネルをつくる
          Tab2_Uni_StackPanel.Add(new StackPanel() {
            Orientation = Orientation.Horizontal,
            Background = Brushes.Transparent,
            HorizontalAlignment = HorizontalAlignment.Left
          });
          // Rows are appended to CycleOutUnit128_V in creation order, so they stack in unit order.
          // The row just added is always the last list entry.
          CycleOutUnit128_V.Children.Add(Tab2_Uni_StackPanel[Tab2_Uni_StackPanel.Count - 1]);

          // Each row opens with a pipe cell. It is placed before the row's first unit grid, with 5
          // of space on its left.
          Grid PGrid = new Grid() {
            Height = 150,
            Margin = new Thickness(5, 0, 0, 0)
          };

          // Here i is a multiple of 5, so i / 5 is the row created just above.
          Tab2_Uni_StackPanel[i / 5].Children.Add(PGrid);

          //★配管
          Image Tab2_In_Back_Pipe_Image = new Image() {
            Height = 150,
            Stretch = Stretch.None,
            VerticalAlignment = VerticalAlignment.Top,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 0, 0, 0)
          };
          // The pipe picture is bound one way to the row's first unit, BindInUnitCycleInfoList[i],
          // through SycleImageConverter.
          Binding PBinding = new Binding();
          PBinding.Source = BindInUnitCycleInfoList[i];
          PBinding.Converter = new SycleImageConverter();
          PBinding.Mode = BindingMode.OneWay;
          //★配管は横⇔⇕でいかれ方が違う
          if ((i + 5) < 128) {
            // This branch runs while another row follows, for example i = 120, since 125 < 128.
            // Only the row started at i = 125 gives 130, fails the test and takes the
            // TAB2_PIPE_L_Image path instead.
            PBinding.Path = new PropertyPath("TAB2_PIPE_T_Image");
          } else {
            PBinding.Path = new PropertyPath("TAB2_PIPE_L_Image");
          }
          Tab2_In_Back_Pipe_Image.SetBinding(Image.SourceProperty, PBinding);
          PGrid.Children.Add(Tab2_In_Back_Pipe_Image);

        }

        // The unit grid follows the pipe cell and any earlier units in its row. For example, i = 7
        // lands in row 1 after units 5 and 6.
        Tab2_Uni_StackPanel[i / 5].Children.Add(Tab2_In_Grid[i]);

        //★ベース
        Tab2_In_Base_Image.Add(new Image() {
          Height = 150,
          Stretch = Stretch.None,
          VerticalAlignment = VerticalAlignment.Top,
          HorizontalAlignment = HorizontalAlignment.Left,
          Margin = new Thickness(0, 0, 0, 0)
        });
        // The five image layers go into the same grid in this order: base, FS base, FS left, FS
        // right, indoor unit. All are top-left aligned at height 150 with Stretch.None, so each
        // later layer draws over the earlier ones at native size. Each field list is read back at
        // index i right after Add, so the lists are expected to be empty when the loop starts.
        Binding MyBinding = new Binding();
        MyBinding.Source = BindInUnitCycleInfoList[i];
        MyBinding.Converter = new SycleImageConverter();
        MyBinding.Mode = BindingMode.OneWay;
        MyBinding.Path = new PropertyPath("TAB2_BASE_Image");
        Tab2_In_Base_Image[i].SetBinding(Image.SourceProperty, MyBinding);
        Tab2_In_Grid[i].Children.Add(Tab2_In_Base_Image[i]);

        //★FS ベース
        Tab2_In_FS_Base_Image.Add(new Image() {
          Height = 150,
          Stretch = Stretch.None,
          VerticalAlignment = VerticalAlignment.Top,
          HorizontalAlignment = HorizontalAlignment.Left,
          Margin = new Thickness(0, 0, 0, 0)
        });
        Binding FS_Left_Binding = new Binding();
        FS_Left_Binding.Source = BindInUnitCycleInfoList[i];
        FS_Left_Binding.Converter = new SycleImageConverter();
        FS_Left_Binding.Mode = BindingMode.OneWay;
        FS_Left_Binding.Path = new PropertyPath("TAB2_FSUnit_Base_Image");
        Tab2_In_FS_Base_Image[i].SetBinding(Image.SourceProperty, FS_Left_Binding);
        Tab2_In_Grid[i].Children.Add(Tab2_In_FS_Base_Image[i]);

        //★FS ベース左
        Tab2_In_FS_Left_Image.Add(new Image() {
          Height = 150,
          Stretch = Stretch.None,
          VerticalAlignment = VerticalAlignment.Top,
          HorizontalAlignment = HorizontalAlignment.Left,
          Margin = new Thickness(0, 0, 0, 0)
        });
        Binding FS_Base_Binding = new Binding();
        FS_Base_Binding.Source = BindInUnitCycleInfoList[i];
        FS_Base_Binding.Converter = new SycleImageConverter();
        FS_Base_Binding.Mode = BindingMode.OneWay;
        FS_Base_Binding.Path = new PropertyPath("TAB2_FSUnit_Left_Image");
        Tab2_In_FS_Left_Image[i].SetBinding(Image.SourceProperty, FS_Base_Binding);
        Tab2_In_Grid[i].Children.Add(Tab2_In_FS_Left_Image[i]);

        //★FS ベース右
        Tab2_In_FS_Right_Image.Add(new Image() {
          Height = 150,
          Stretch = Stretch.None,
          VerticalAlignment = VerticalAlignment.Top,
          HorizontalAlignment = HorizontalAlignment.Left,
          Margin = new Thickness(0, 0, 0, 0)
        });
        Binding InUnit_Binding = new Binding();
        InUnit_Binding.Source = BindInUnitCycleInfoList[i];
        InUnit_Binding.Converter = new SycleImageConverter();
        InUnit_Binding.Mode = BindingMode.OneWay;
        InUnit_Binding.Path = new PropertyPath("TAB2_FSUnit_Right_Image");
        Tab2_In_FS_Right_Image[i].SetBinding(Image.SourceProperty, InUnit_Binding);
        Tab2_In_Grid[i].Children.Add(Tab2_In_FS_Right_Image[i]);

        //★内機
        Tab2_In_Unit_Image.Add(new Image() {
          Height = 150,
          Stretch = Stretch.None,
          VerticalAlignment = VerticalAlignment.Top,
          HorizontalAlignment = HorizontalAlignment.Left,
          Margin = new Thickness(0, 0, 0, 0)
        });
        Binding InUnitBinding = new Binding();
        InUnitBinding.Source = BindInUnitCycleInfoList[i];
        InUnitBinding.Converter = new SycleImageConverter();
        InUnitBinding.Mode = BindingMode.OneWay;
        InUnitBinding.Path = new PropertyPath("TAB2_InUnit_Image");
        Tab2_In_Unit_Image[i].SetBinding(Image.SourceProperty, InUnitBinding);
        Tab2_In_Grid[i].Children.Add(Tab2_In_Unit_Image[i]);

        //No表示領域
        Tab2_In_No.Add(new Label() {
          Margin = new Thickness(4, 135, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        // Placed at top margin 135, near the bottom of the 150-high cell. It is added after the
        // images, so it draws in front of them.
        Tab2_In_Grid[i].Children.Add(Tab2_In_No[i]);

        // This one binding sets the Visibility of the No label and of every value label below, all
        // from INUNITNUM of the same entry. The same Binding object is passed to each SetBinding
        // call. No converter is set, so the property's value is applied to Visibility directly or
        // through default conversion.
        Binding NoBinding = new Binding();
        NoBinding.Source = BindInUnitCycleInfoList[i];
        NoBinding.Path = new PropertyPath("INUNITNUM");
        NoBinding.Mode = BindingMode.OneWay;
        //表示領域を、数字が存在している時だけ見えるように設定
        Tab2_In_No[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、Noバインド表示
        Tab2_In_No_Num.Add(new Label() {
          Content = "No." + UnitDataSet[this.SelectedId].InDoorData_get(i + 1).No.ToString()
        });
        // The No text comes from InDoorData_get(i + 1), a one-based lookup, so cell 0 shows the No
        // of entry 1. It is a plain string copied into Content, with no binding behind it.
        Tab2_In_No[i].Content = Tab2_In_No_Num[i].Content;

        //KINDInfo表示領域
        Tab2_In_KindInfo.Add(new Label() {
          Margin = new Thickness(6, 15, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        // The kind and type labels sit near the top of the cell, at top margins 15 and 25.
        Tab2_In_Grid[i].Children.Add(Tab2_In_KindInfo[i]);

        Tab2_In_KindInfo[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、KINDInfoバインド表示
        Tab2_In_KindInfo_Num.Add(new Label());
        Binding KindInfoBinding = new Binding();
        KindInfoBinding.Source = BindInUnitCycleInfoList[i];
        KindInfoBinding.Path = new PropertyPath("KIND_Num");
        KindInfoBinding.Mode = BindingMode.OneWay;
        Tab2_In_KindInfo_Num[i].SetBinding(ContentControl.ContentProperty, KindInfoBinding);
        // Pattern for each value label: a hidden _Num label, never added to the grid, holds the
        // binding (here KIND_Num). Whatever Content that label has at this moment is copied into
        // the visible label. The copy is an assignment, so the visible label does not follow later
        // changes that reach the hidden label.
        Tab2_In_KindInfo[i].Content = Tab2_In_KindInfo_Num[i].Content;

        //TYPEInfo表示領域
        Tab2_In_TypeInfo.Add(new Label() {
          Margin = new Thickness(6, 25, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_TypeInfo[i]);

        Tab2_In_TypeInfo[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、TYPEInfoバインド表示
        Tab2_In_TypeInfo_Num.Add(new Label());
        Binding TypeInfoBinding = new Binding();
        TypeInfoBinding.Source = BindInUnitCycleInfoList[i];
        TypeInfoBinding.Path = new PropertyPath("TYPE_Num");
        TypeInfoBinding.Mode = BindingMode.OneWay;
        Tab2_In_TypeInfo_Num[i].SetBinding(ContentControl.ContentProperty, TypeInfoBinding);
        Tab2_In_TypeInfo[i].Content = Tab2_In_TypeInfo_Num[i].Content;

        //PMV表示領域
        Tab2_In_PMV.Add(new Label() {
          Margin = new Thickness(0, 56, 97, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold,
          HorizontalContentAlignment=HorizontalAlignment.Right
        });
        // PMV, TC2 and TCJ labels right-align their content and keep a right margin of 96 or 97.
        // Their text therefore ends at a fixed point while the label stretches from the left edge.
        Tab2_In_Grid[i].Children.Add(Tab2_In_PMV[i]);
        
        Tab2_In_PMV[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、PMVバインド表示
        Tab2_In_PMV_Num.Add(new Label());
        Binding PMVBinding = new Binding();
        PMVBinding.Source = BindInUnitCycleInfoList[i];
        PMVBinding.Path = new PropertyPath("PMV_Num");
        PMVBinding.Mode = BindingMode.OneWay;
        Tab2_In_PMV_Num[i].SetBinding(ContentControl.ContentProperty, PMVBinding);
        Tab2_In_PMV[i].Content = Tab2_In_PMV_Num[i].Content;

        //TC1表示領域
        Tab2_In_TC1.Add(new Label() {
          Margin = new Thickness(97, 83, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_TC1[i]);

        Tab2_In_TC1[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、TC1バインド表示
        Tab2_In_TC1_Num.Add(new Label());
        Binding TC1Binding = new Binding();
        TC1Binding.Source = BindInUnitCycleInfoList[i];
        TC1Binding.Path = new PropertyPath("TC1_Num");
        TC1Binding.Mode = BindingMode.OneWay;
        Tab2_In_TC1_Num[i].SetBinding(ContentControl.ContentProperty, TC1Binding);
        // TC1 sits at left 97, top 83. TA and TF share left 102 at tops 110 and 120, and HP and
        // Fan share left 34 at the same two tops. These margins alone fix each value's spot over
        // the unit picture.
        Tab2_In_TC1[i].Content = Tab2_In_TC1_Num[i].Content;

        //TC2表示領域
        Tab2_In_TC2.Add(new Label() {
          Margin = new Thickness(0, 77, 96, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold,
          HorizontalContentAlignment = HorizontalAlignment.Right
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_TC2[i]);

        Tab2_In_TC2[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、TC2バインド表示
        Tab2_In_TC2_Num.Add(new Label());
        Binding TC2Binding = new Binding();
        TC2Binding.Source = BindInUnitCycleInfoList[i];
        TC2Binding.Path = new PropertyPath("TC2_Num");
        TC2Binding.Mode = BindingMode.OneWay;
        Tab2_In_TC2_Num[i].SetBinding(ContentControl.ContentProperty, TC2Binding);
        Tab2_In_TC2[i].Content = Tab2_In_TC2_Num[i].Content;

        //TCJ表示領域
        Tab2_In_TCJ.Add(new Label() {
          Margin = new Thickness(0, 89, 96, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold,
          HorizontalContentAlignment = HorizontalAlignment.Right
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_TCJ[i]);
        
        Tab2_In_TCJ[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、TCJバインド表示
        Tab2_In_TCJ_Num.Add(new Label());
        Binding TCJBinding = new Binding();
        TCJBinding.Source = BindInUnitCycleInfoList[i];
        TCJBinding.Path = new PropertyPath("TCJ_Num");
        TCJBinding.Mode = BindingMode.OneWay;
        Tab2_In_TCJ_Num[i].SetBinding(ContentControl.ContentProperty, TCJBinding);
        Tab2_In_TCJ[i].Content = Tab2_In_TCJ_Num[i].Content;

        //TA表示領域
        Tab2_In_TA.Add(new Label() {
          Margin = new Thickness(102, 110, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_TA[i]);

        Tab2_In_TA[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、TAバインド表示
        Tab2_In_TA_Num.Add(new Label());
        Binding TABinding = new Binding();
        TABinding.Source = BindInUnitCycleInfoList[i];
        TABinding.Path = new PropertyPath("TA_Num");
        TABinding.Mode = BindingMode.OneWay;
        Tab2_In_TA_Num[i].SetBinding(ContentControl.ContentProperty, TABinding);
        Tab2_In_TA[i].Content = Tab2_In_TA_Num[i].Content;

        //TF表示領域
        Tab2_In_TF.Add(new Label() {
          Margin = new Thickness(102, 120, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_TF[i]);
        
        Tab2_In_TF[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、TFバインド表示
        Tab2_In_TF_Num.Add(new Label());
        Binding TFBinding = new Binding();
        TFBinding.Source = BindInUnitCycleInfoList[i];
        TFBinding.Path = new PropertyPath("TF_Num");
        TFBinding.Mode = BindingMode.OneWay;
        Tab2_In_TF_Num[i].SetBinding(ContentControl.ContentProperty, TFBinding);
        Tab2_In_TF[i].Content = Tab2_In_TF_Num[i].Content;

        //HP表示領域
        Tab2_In_HP.Add(new Label() {
          Margin = new Thickness(34, 110, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_HP[i]);
        
        Tab2_In_HP[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、HPバインド表示
        Tab2_In_HP_Num.Add(new Label());
        Binding HPBinding = new Binding();
        HPBinding.Source = BindInUnitCycleInfoList[i];
        HPBinding.Path = new PropertyPath("HP_Num");
        HPBinding.Mode = BindingMode.OneWay;
        Tab2_In_HP_Num[i].SetBinding(ContentControl.ContentProperty, HPBinding);
        Tab2_In_HP[i].Content = Tab2_In_HP_Num[i].Content;

        //Fan表示領域
        Tab2_In_Fan.Add(new Label() {
          Margin = new Thickness(34, 120, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        Tab2_In_Grid[i].Children.Add(Tab2_In_Fan[i]);
        
        Tab2_In_Fan[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、Fanバインド表示
        Tab2_In_Fan_Num.Add(new Label());
        Binding FanBinding = new Binding();
        FanBinding.Source = BindInUnitCycleInfoList[i];
        FanBinding.Path = new PropertyPath("FAN_Num");
        FanBinding.Mode = BindingMode.OneWay;
        Tab2_In_Fan_Num[i].SetBinding(ContentControl.ContentProperty, FanBinding);
        Tab2_In_Fan[i].Content = Tab2_In_Fan_Num[i].Content;

        //OpeReq表示領域
        Tab2_In_OpeReq.Add(new Label() {
          Margin = new Thickness(50, 135, 0, 0),
          Padding = new Thickness(0),
          FontSize = 10,
          FontWeight = FontWeights.Bold
        });
        // OpeReq shares the bottom line (top 135) with the No label, starting 50 from the cell's
        // left edge.
        Tab2_In_Grid[i].Children.Add(Tab2_In_OpeReq[i]);
        Tab2_In_OpeReq[i].SetBinding(Label.VisibilityProperty, NoBinding);

        //数字表示領域を作り、OpeReqバインド表示
        Tab2_In_Ope_Num.Add(new Label());
        Binding OpeReqOpeBinding = new Binding();
        OpeReqOpeBinding.Source = BindInUnitCycleInfoList[i];
        OpeReqOpeBinding.Path = new PropertyPath("MODE_Num");
        OpeReqOpeBinding.Mode = BindingMode.OneWay;
        Tab2_In_Ope_Num[i].SetBinding(ContentControl.ContentProperty, OpeReqOpeBinding);

        // The REQ value gets its own hidden label, because it is later merged with MODE into one
        // visible label.
        Tab2_In_Req_Num.Add(new Label());
        Binding OpeReqReqBinding = new Binding();
        OpeReqReqBinding.Source = BindInUnitCycleInfoList[i];
        OpeReqReqBinding.Path = new PropertyPath("REQ_Num");
        OpeReqReqBinding.Mode = BindingMode.OneWay;
        Tab2_In_Req_Num[i].SetBinding(ContentControl.ContentProperty, OpeReqReqBinding);

        // The ?. calls turn a null Content into null, which string concatenation treats as empty.
        // With neither value present the label shows " ", and with contents 2 and 1 it shows "2
        // 1".
        Tab2_In_OpeReq[i].Content = Tab2_In_Ope_Num[i].Content?.ToString() + " " + Tab2_In_Req_Num[i].Content?.ToString();

        //ダウンロード対象選択ボタン
        Tab2_In_Button.Add(new ToggleButton() {
          Background = Brushes.Transparent,
          Style = this.FindResource("Cycle_Button") as Style,
          Tag = i.ToString()
        });
        // Added last, the toggle button is the topmost child and covers the cell for clicks. Its
        // transparent background, unlike a null one, keeps it hit-testable. FindResource throws if
        // "Cycle_Button" is missing. Tag holds the zero-based i as a string, while the No text
        // used i + 1.
        Tab2_In_Grid[i].Children.Add(Tab2_In_Button[i]);
        // Every button shares the same InUnitClick handler; the Tag string is the only per-unit
        // value set on the button.
        Tab2_In_Button[i].Click += InUnitClick;
      }
    }

    /// <summary>
    /// Tab2_In_ButtonSelectedCheck
    /// </summary>
    /// <returns></returns>
    private bool Tab2_In_ButtonSelectedCheck() {
      // Stays false when Tab2_In_Button is empty, for example before Tab2_Disp has filled it.
      bool SelectCheck = false;
      for (int i = 0; i < Tab2_In_Button.Count; i++) {
        // IsChecked is a nullable bool, so comparing with true counts neither unchecked (false)
        // nor indeterminate (null).
        if (Tab2_In_Button[i].IsChecked == true) {
          SelectCheck = true;

          // Stops at the first checked button, since later buttons cannot change the result.
          break;
        }
      }

      return SelectCheck;
    }
  }
}
