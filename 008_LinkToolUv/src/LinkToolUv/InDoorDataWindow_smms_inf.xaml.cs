/*
 * Builds a selection window of 128 indoor-unit rows, each with a check box, unit number, HP label
 * and model label. Each row is filled from the first unit data set that has a non-empty value for
 * that unit number, and a row is shown only when some data set marks the unit valid. Ticking rows
 * recounts the checked units and checks whether they are all hot-water models, and that result
 * decides which graph options (cycle, control, two comparisons, hot water) can be chosen. The
 * option check boxes clear one another and enable the OK button, which opens one graph window per
 * ticked option under the shared top window and then closes this window. State is read from and
 * written to the shared CmnInfo instance, including a flag on the main window set when this window
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;


namespace LinkToolUv
{
    /// <summary>
    /// InDoorDataWindow_smms_inf.xaml の相互作用ロジック
    /// </summary>
    public partial class InDoorDataWindow_smms_inf : Window, IInDoorDataWindow
    {

        #region member valiable
        /// <summary>
        /// Shared instance that supplies the system configuration data and the main and top
        /// windows, and holds the graph windows this window creates.
        /// </summary>
        CmnInfo m_cmnInfo = CmnInfo.GetInstance();


        /// <summary>
        /// OK_Buttonをプログラム上から使用するための変数
        /// 表示資料取得中などに、OK_Buttonを使用禁止にするためのもの
        /// </summary>
        public Button OK_BTN { get; set; } = new Button();


        /// <summary>
        /// 表示するStackPanelのList
        /// </summary>
        public List<StackPanel> InDoorUnitStackPanel = new List<StackPanel>();


        /// <summary>
        /// 表示するGridのList
        /// </summary>
        public List<Grid> InDoorUnitGrid = new List<Grid>();



        /// <summary>
        /// 表示するCheckBoxのList
        /// </summary>
        public List<CheckBox> InDoorUnitCheckBox { get; set; } = new List<CheckBox>();


        /// <summary>
        /// 表示する室内ユニット番号のList
        /// </summary>
        public List<Label> InDoorUnitNo { get; set; } = new List<Label>();


        /// <summary>
        /// 表示する室内ユニットHPのList
        /// </summary>
        public List<Label> InDoorUnitHP = new List<Label>();

       
        /// <summary>
        /// 表示する室内ユニット機種のList
        /// </summary>
        public List<Label> InDoorUnitTYPE = new List<Label>();


        /// <summary>
        /// Both graph flags start true. OK opens graphs, and the option handlers re-enable the OK
        /// button, only while both are true. Opening the control graph clears the second flag, and
        /// every other graph clears the first.
        /// </summary>
        public bool F_InDoorGraph1 { get; set; } = true;


        public bool F_InDoorGraph2 { get; set; } = true;


        /// <summary>
        /// 室内データのグラフ表示最大数
        /// </summary>
        public int CheckNumMax { get; } = 20;


        /// <summary>
        /// 20210104 温水機使用可否
        /// </summary>
        private bool hwm_enable = false;


        #endregion member valiable





        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InDoorDataWindow_smms_inf()
        {

            InitializeComponent();
            OK_BTN = OK_Button;

            InDoorUnitStackPanel.Clear();

            InDoorUnitGrid.Clear();

            InDoorUnitCheckBox.Clear();

            InDoorUnitNo.Clear();

            InDoorUnitHP.Clear();

            InDoorUnitTYPE.Clear();

            int SelectedId = m_cmnInfo._SystemConfigPage.SelectedId;     // 子機を表示するSelectedIdを取得
            

            // Vertical container for all 128 rows plus a trailing spacer; it becomes the scroll
            // viewer's content once built.
            StackPanel ScrollContentsStackPanel = new StackPanel()
            {
                Orientation = Orientation.Vertical,
            };


            // One row per unit number 1 to 128. Index i always maps to unit number i + 1, both in
            // the number label and in every InDoorData_get call, and the six lists stay aligned by
            // this index.
            for (int i = 0; i < 128; i++)
            {

                //スタックパネル
                InDoorUnitStackPanel.Add(new StackPanel()
                {
                    Orientation = Orientation.Horizontal,
                });

                //グリッド
                InDoorUnitGrid.Add(new Grid()
                {
                    Width = 45,
                    Margin = new Thickness(0, 5, 0, 0)
                });

                //チェックボックス
                InDoorUnitCheckBox.Add(new CheckBox()
                {
                    IsChecked = false,
                    HorizontalAlignment = HorizontalAlignment.Center,
                });
                // The check box sits centred inside a fixed 45-wide grid so the check column lines
                // up across rows.
                InDoorUnitGrid[i].Children.Add(InDoorUnitCheckBox[i]);


                //室内ユニット
                InDoorUnitNo.Add(new Label()
                {
                    Content = (i + 1),
                    Width = 30,
                    HorizontalContentAlignment = HorizontalAlignment.Center,
                    Padding = new Thickness(5, 5, 5, 0)
                });

                //HP
                InDoorUnitHP.Add(new Label()
                {
                    Width = 80,
                    HorizontalContentAlignment = HorizontalAlignment.Right,
                    Padding = new Thickness(5, 5, 5, 0)
                });

                //機種
                InDoorUnitTYPE.Add(new Label()
                {
                    Width = 150,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    Padding = new Thickness(5, 5, 5, 0),
                });


                InDoorUnitStackPanel[i].Children.Add(InDoorUnitGrid[i]);
                // Transparent borders with only a 1-unit left edge act as invisible spacers
                // between the cells of a row.
                InDoorUnitStackPanel[i].Children.Add(new Border() { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[i].Children.Add(InDoorUnitNo[i]);
                InDoorUnitStackPanel[i].Children.Add(new Border() { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[i].Children.Add(InDoorUnitHP[i]);
                InDoorUnitStackPanel[i].Children.Add(new Border() { BorderBrush = Brushes.Transparent, BorderThickness = new Thickness(1, 0, 0, 0) });
                InDoorUnitStackPanel[i].Children.Add(InDoorUnitTYPE[i]);

                ScrollContentsStackPanel.Children.Add(InDoorUnitStackPanel[i]);



                // HPの表示データを取得
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    // HP comes from the first data set with a non-null, non-empty value. For
                    // example, if set 0 returns empty and set 1 returns a value, set 1's value is
                    // shown and later sets are not read. If no set has a value, the label stays
                    // empty.
                    string str = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP;
                    // nullあるいは空でない場合表示ユニット設定を追加
                    if ((str != null) && (str != ""))
                    {
                        InDoorUnitHP[i].Content = str;
                        break;                          // ユニットデータセットが何台あろうとも一回表示したら終了でOK
                    }
                }


                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    // Model text is chosen by the same first-non-empty rule; this text is later
                    // compared against the hot-water names when checked units are counted.
                    string str = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).KIND_INFO;
                    // nullあるいは空でない場合表示ユニット設定を追加
                    if ((str != null) && (str != ""))
                    {
                        InDoorUnitTYPE[i].Content = str;
                        break;                          // ユニットデータセットが何台あろうとも一回表示したら終了でOK
                    }
                }


                // The row is hidden by default and shown when any data set reports the unit as
                // valid. Collapsed removes it from layout, so hidden units leave no gap in the
                // list.
                InDoorUnitStackPanel[i].Visibility = Visibility.Collapsed;
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).IsValid == true)
                    {
                        InDoorUnitStackPanel[i].Visibility = Visibility.Visible;
                    }
                }
            }

            //ScrollBar下に隙間を作る。（パネル同士が近いので）
            ScrollContentsStackPanel.Children.Add(new Rectangle()
            {
                Height = 5,
            });

            // DataUpdate runs only after the HP labels exist, because it writes into InDoorUnitHP
            // by index 0 to 127.
            InUnitData_Scroll.Content = ScrollContentsStackPanel;
            DataUpdate();
        }


        //ウインドウが閉じられたときのイベント
        private void Window_Closed(object sender, EventArgs e)
        {
            // Tells the main window, if it is set, that this window has closed by setting its
            // f_InDoorData flag.
            if (m_cmnInfo._MainLinkToolUvWindow != null)
            {
                m_cmnInfo._MainLinkToolUvWindow.f_InDoorData = true;
            }
        }


        private void ALLCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            // Ticks only rows whose unit some data set marks valid, the same test that makes a row
            // visible, so hidden rows stay unticked.
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                {
                    if (m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).IsValid == true)
                    {
                        InDoorUnitCheckBox[i].IsChecked = true;
                    }
                }
            }
            // Recounts explicitly so the option panels update even when every valid box was
            // already ticked and no Checked event was raised.
            InDoorUnitCheckBox_Cheched(null, null);
        }

        private void ALLUnCheck_Button_Click(object sender, RoutedEventArgs e)
        {
            // Relies on the Unchecked handlers attached in Window_Loaded to update the option
            // panels; boxes that are already clear raise no event.
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                InDoorUnitCheckBox[i].IsChecked = false;
            }
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are attached here rather than in the constructor, so the initial IsChecked
            // = false settings raise nothing. Checked and Unchecked share one handler because it
            // recounts every box each time.
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                //室内ユニットのチェック箇所が変更されたとき
                InDoorUnitCheckBox[i].Checked += InDoorUnitCheckBox_Cheched;
                InDoorUnitCheckBox[i].Unchecked += InDoorUnitCheckBox_Cheched;
            }
        }


        /// <summary>
        /// 室内ユニットのチェック箇所が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InDoorUnitCheckBox_Cheched(object sender, RoutedEventArgs e)
        {

            int checkNum = 0;  //選択されている中済み室内ユニット数

            //20210104 温水があるか
            bool check_hwm = false;
            bool check_non_hwm = false;


            //中済み室内ユニット数をカウント
            for (int i = 0; i < InDoorUnitCheckBox.Count; i++)
            {
                if (InDoorUnitCheckBox[i].IsChecked == true)
                {
                    checkNum++;

                    //20210104 温水をカウント
                    string str = (string)InDoorUnitTYPE[i].Content;
                    // A ticked unit counts as hot water only when its model text is exactly one of
                    // these three strings. Any other text, including an empty label, counts as a
                    // non-hot-water unit.
                    if ((str == "Hot Water") || (str == "温水") || (str == "高温水"))
                    {
                        check_hwm = true;
                    }
                    else
                    {
                        check_non_hwm = true;
                    }
                }
            }


            //20210104 温水があるか判定
            if (check_hwm)
            {
                // hwm_enable becomes true only when at least one ticked unit is hot water and none
                // is not. For example, units 1 and 2 both Hot Water gives true, one Hot Water and
                // one other model gives false, and nothing ticked gives false.
                if (check_non_hwm)
                {
                    hwm_enable = false;
                }
                else
                {
                    hwm_enable = true;
                }
            }
            else
            {
                hwm_enable = false;
            }


            // With a count of 0, every option is disabled and unticked, so nothing can be graphed.
            if (checkNum == 0) {         // 基本なにも選択されていない場合
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                InUnitdata_Comparison1_Stack.IsEnabled = false;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                //20210104 温水
                InUnitdata_HWM_Stack.IsEnabled = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            else if (checkNum == 1)           // 基本1台選択されている場合
            {
                // With exactly one unit, all options are available. The comparison and hot-water
                // boxes are unticked each time, while cycle and control keep their state. The
                // hot-water panel opens only when that single unit is a hot-water model.
                InUnitdata_Cycle_Stack.IsEnabled = true;
                InUnitdata_Control_Stack.IsEnabled = true;
                InUnitdata_Comparison1_Stack.IsEnabled = true;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = true;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;


                //20210104 温水
                if (hwm_enable)
                {
                    InUnitdata_HWM_Stack.IsEnabled = true;
                }
                else
                {
                    InUnitdata_HWM_Stack.IsEnabled = false;
                }
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
            else if (2 <= checkNum && checkNum <= CheckNumMax)      //チェックが2台以上の場合
            {
                // With 2 to CheckNumMax (20) units, cycle and control are single-unit options, so
                // they are disabled and cleared. Comparisons stay available, and hot water stays
                // available and keeps its tick only if every ticked unit is hot water.
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                InUnitdata_Comparison1_Stack.IsEnabled = true;
                InUnitdata_Comparison2_Stack.IsEnabled = true;

                //20210104 温水
                if (hwm_enable)
                {
                    InUnitdata_HWM_Stack.IsEnabled = true;
                }
                else
                {
                    InUnitdata_HWM_Stack.IsEnabled = false;
                    InUnitdata_HWM_CheckBox.IsChecked = false;
                }

            }
            else                                                    // グラフ無し
            {
                // Above CheckNumMax, for example 21 units, every option is disabled and cleared.
                InUnitdata_Cycle_Stack.IsEnabled = false;
                InUnitdata_Cycle_CheckBox.IsChecked = false;
                InUnitdata_Control_Stack.IsEnabled = false;
                InUnitdata_Control_CheckBox.IsChecked = false;
                InUnitdata_Comparison1_Stack.IsEnabled = false;
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_Stack.IsEnabled = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                //20210104 温水
                InUnitdata_HWM_Stack.IsEnabled = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;
            }
        }


        private void InUnitdata_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // OK is enabled only while neither graph flag has been cleared by an earlier OK.
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {                                                        // false:画面が開いていない場合 true：画面が開いていて表示可能の場合        
                OK_Button.IsEnabled = true;
            }

            // Ticking this option clears both comparisons and hot water so it cannot be combined
            // with them; it leaves the cycle and control boxes as they are.
            InUnitdata_Comparison1_CheckBox.IsChecked = false;
            InUnitdata_Comparison2_CheckBox.IsChecked = false;
            InUnitdata_HWM_CheckBox.IsChecked = false; //20210104 温水
        }


        /// <summary>
        /// 比較チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InUnitdata_Compression_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Comparison 1, comparison 2 and hot water exclude one another: whichever raised the
            // event unticks the other two.
            if (sender == InUnitdata_Comparison1_CheckBox)
            {
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;  //20210104 温水
            }

            if (sender == InUnitdata_Comparison2_CheckBox)
            {
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_HWM_CheckBox.IsChecked = false;  //20210104 温水
            }

            if (sender == InUnitdata_HWM_CheckBox)  //20210104 温水
            {
                InUnitdata_Comparison1_CheckBox.IsChecked = false;
                InUnitdata_Comparison2_CheckBox.IsChecked = false;
            }


            // These three options also exclude cycle and control, which are always unticked here.
            InUnitdata_Cycle_CheckBox.IsChecked = false;
            InUnitdata_Control_CheckBox.IsChecked = false;

            if (F_InDoorGraph1 && F_InDoorGraph2)
            {                                                        // false:画面が開いていない場合 true：画面が開いていて表示可能の場合        
                OK_Button.IsEnabled = true;
            }
        }


        private void InUnitdata_CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // OK is disabled only when none of the five options is ticked; unticking one while
            // another stays ticked leaves OK unchanged.
            if ((InUnitdata_Cycle_CheckBox.IsChecked != true)
                && (InUnitdata_Control_CheckBox.IsChecked != true)
                && (InUnitdata_Comparison1_CheckBox.IsChecked != true)
                && (InUnitdata_Comparison2_CheckBox.IsChecked != true)
                && (InUnitdata_HWM_CheckBox.IsChecked != true))  // 20210104 温水
            {
                OK_Button.IsEnabled = false;         //  基本OK_Button使用不可
            }
        }


        /// <summary>
        /// キャンセルボタンを押したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 表示ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Button_Click(object sender, RoutedEventArgs e)
        {

            // The sender is cast to Button, so this handler expects to be raised by a button.
            var okButtom = (Button)sender;
            // Graphs open only while both flags are still true; otherwise the window just closes.
            if (F_InDoorGraph1 && F_InDoorGraph2)
            {
                // Each ticked option gets its own new graph window stored in CmnInfo, owned by the
                // top window and shown without blocking. The flag is cleared and the button
                // disabled before that window is created.
                if (InUnitdata_Cycle_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    okButtom.IsEnabled = false;

                    m_cmnInfo._InDoorCycleDataGraph = new InDoorCycleDataGraph();
                    m_cmnInfo._InDoorCycleDataGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCycleDataGraph.Show();
                }
                if (InUnitdata_Control_CheckBox.IsChecked == true)
                {
                    // Only the control graph clears F_InDoorGraph2; every other option clears
                    // F_InDoorGraph1.
                    F_InDoorGraph2 = false;
                    okButtom.IsEnabled = false;

                    m_cmnInfo._InDoorControlDataGraph = new InDoorControlDataGraph();
                    m_cmnInfo._InDoorControlDataGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorControlDataGraph.Show();
                }
                if (InUnitdata_Comparison1_CheckBox.IsChecked == true)
                {
                    F_InDoorGraph1 = false;
                    okButtom.IsEnabled = false;
                    m_cmnInfo._InDoorCompression1Graph = new InDoorCompression1Graph();
                    m_cmnInfo._InDoorCompression1Graph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression1Graph.Show();
                }
                if (InUnitdata_Comparison2_CheckBox.IsChecked == true)
                {
                    //20210104 Graph追加するように変更 
                    F_InDoorGraph1 = false;
                    okButtom.IsEnabled = false;
                    m_cmnInfo._InDoorCompression2Graph = new InDoorCompression2Graph();
                    m_cmnInfo._InDoorCompression2Graph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorCompression2Graph.Show();
                }
                if (InUnitdata_HWM_CheckBox.IsChecked == true)  //20210104 温水
                {
                    //20210104 Graph追加するように変更 
                    F_InDoorGraph1 = false;
                    okButtom.IsEnabled = false;
                    m_cmnInfo._InDoorHwmGraph = new InDoorHwmGraph();
                    m_cmnInfo._InDoorHwmGraph.Owner = m_cmnInfo._TopWindow;
                    m_cmnInfo._InDoorHwmGraph.Show();
                }
            }

            // Closes the window whether or not any graph was opened.
            Close();
        }

        //データの更新
        public void DataUpdate()
        {
            // Only the NA region changes anything. The HP header switches between two resource
            // strings depending on whether the capacity unit is Ton or any other value.
            if (m_cmnInfo.Region == "NA")
            {
                if (m_cmnInfo.capacityWeightUnit == CmnInfo.CapacityWeightUnit.Ton)
                {
                    HPLabel.Content = Properties.Resources.UI04_0024;
                }
                else
                {
                    HPLabel.Content = Properties.Resources.UI04_0025;
                }

                // Rewrites the HP labels for all 128 rows using the same first-non-empty rule as
                // the constructor; a unit with no HP value in any set keeps its current label.
                for (int i = 0; i < 128; i++)
                {
                    for (int j = 0; j < m_cmnInfo._SystemConfigPage.UnitDataSet.Count; j++)
                    {
                        string str = m_cmnInfo._SystemConfigPage.UnitDataSet[j].InDoorData_get(i + 1).HP;
                        // nullあるいは空でない場合表示ユニット設定を追加
                        if ((str != null) && (str != ""))
                        {
                            InDoorUnitHP[i].Content = str;
                            break;                          // ユニットデータセットが何台あろうとも一回表示したら終了でOK
                        }
                    }
                }
            }
        }
    }
}
