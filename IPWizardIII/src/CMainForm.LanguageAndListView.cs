/*
 * Applies language-file entries to the main form's controls and manages the IP camera list view.
 * Choosing a language first puts eight labels back at the locations the backup stored in vm_cText,
 * then loads the chosen language file, records its id and pushes the new texts, fonts and images
 * to every control group. The string in IpCamListView.Tag ("SearchMode", "BatchMode" or
 * "WirelessMode") is shared state: it decides which column holds the IP and MAC, how each column
 * is sorted, and what a click, double-click or selection does. m_S_Set96dpiDataToObj places
 * controls at fixed pixel coordinates, and the menu buttons are positioned from the list view's
 * bottom edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.Xml.XPath;

namespace IP_Wizard_III
{
    public partial class CMainForm : XCoolForm.XCoolForm
    {
        /// <summary>
        /// 用語言檔資料，更改comboBox之語言
        /// </summary>
        /// <param name="comboBox_target"></param>
        /// <param name="vm_sAddName"></param>
        /// <param name="vm_cText"></param>
        private void m_S_SetComboBoxLangData(ComboBox comboBox_target, String vm_sAddName, ref Clanguage vm_cText)
        {
            // The lookup key is the control name followed by vm_sAddName, so one combo box can
            // carry several entries with different suffixes. Text, font, location, auto-size and
            // size all come from that one entry, so each language can also move and resize the
            // control.
            TText t = vm_cText.m_F_s_GetText(comboBox_target.Name + vm_sAddName);
            comboBox_target.Text = t.vm_sText;
            comboBox_target.Font = t.vm_cFont;
            comboBox_target.Location = t.vm_cLocaton;
            comboBox_target.AutoSize = t.vm_bIsAutoSize;
            comboBox_target.Size = t.vm_cSize;
            // Both branches assign RightToLeft, so a left-to-right entry undoes a right-to-left
            // setting left by the previous language.
            if (t.vm_sIsRightToLeft == true)
            {
                comboBox_target.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                comboBox_target.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// 把Label的位置儲存進Clanguage
        /// </summary>
        /// <param name="label_target"></param>
        /// <param name="vm_cText"></param>
        private void m_S_SaveLabelLocationInfo(Label label_target, ref Clanguage vm_cText)
        {
            // The location is stored in vm_cText under the label's Name; m_S_LoadLabelLocationInfo
            // reads it back with the same key.
            vm_cText.m_S_SetLocation(label_target.Name, label_target.Location);
        }

        /// <summary>
        /// 儲存語言檔中所有label的location資訊
        /// </summary>
        /// <param name="vm_cText"></param>
        private void m_S_BackupAllLabelLocationInfo(ref Clanguage vm_cText)
        {
            //檢視介面
            m_S_SaveLabelLocationInfo(label_Model_Name, ref vm_cText);
            // Exactly eight labels are backed up, six on the view page and two on the login page.
            // m_S_RestoreAllLabelLocationInfo restores the same eight, so a label added to only
            // one of the two lists is either never saved or never restored.
            m_S_SaveLabelLocationInfo(label_Network, ref vm_cText);
            m_S_SaveLabelLocationInfo(label_DHCP, ref vm_cText);
            m_S_SaveLabelLocationInfo(label_Wifi, ref vm_cText);
            m_S_SaveLabelLocationInfo(label_Connection, ref vm_cText);
            m_S_SaveLabelLocationInfo(label_Device_ID_for_DIPS, ref vm_cText);

            //登入介面
            m_S_SaveLabelLocationInfo(label_UserName, ref vm_cText);
            m_S_SaveLabelLocationInfo(label_Password, ref vm_cText);
        }

        /// <summary>
        /// 讀取Clanguage裡頭的location至label
        /// </summary>
        /// <param name="label_target"></param>
        /// <param name="vm_cText"></param>
        private void m_S_LoadLabelLocationInfo(Label label_target, ref Clanguage vm_cText)
        {
            // The location is looked up by the label's Name. What comes back for a name that was
            // never saved is decided inside Clanguage.
            label_target.Location = vm_cText.m_F_t_GetLocation(label_target.Name);
        }

        /// <summary>
        /// 用語言檔中label的location資訊，復原介面上label location資訊
        /// </summary>
        /// <param name="vm_cText"></param>
        private void m_S_RestoreAllLabelLocationInfo(ref Clanguage vm_cText)
        {
            //檢視介面
            m_S_LoadLabelLocationInfo(label_Model_Name, ref vm_cText);
            // This list must stay identical to the one in m_S_BackupAllLabelLocationInfo.
            m_S_LoadLabelLocationInfo(label_Network, ref vm_cText);
            m_S_LoadLabelLocationInfo(label_DHCP, ref vm_cText);
            m_S_LoadLabelLocationInfo(label_Wifi, ref vm_cText);
            m_S_LoadLabelLocationInfo(label_Connection, ref vm_cText);
            m_S_LoadLabelLocationInfo(label_Device_ID_for_DIPS, ref vm_cText);

            //登入介面
            m_S_LoadLabelLocationInfo(label_UserName, ref vm_cText);
            m_S_LoadLabelLocationInfo(label_Password, ref vm_cText);
        }

        /// <summary>
        /// Order matters here: guard the index, restore saved label positions, load the new
        /// language, record its id, then apply the texts. Applying before loading would reapply the
        /// old language.
        /// </summary>
        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index at or past the end of IO.vg_tLangDataList means the combo box holds more
            // entries than the language list. For example, with three languages, index 3 triggers
            // this branch and the process ends with exit code 1.
            if((comboBox_Language.SelectedIndex) >= (IO.vg_tLangDataList.Count))
            {
                // Invoke runs the delegate synchronously on the UI thread. The form is disabled
                // while the MB call runs, so the user cannot act on it in the meantime, and
                // Environment.Exit follows only after the delegate returns.
                this.Invoke((MethodInvoker)delegate ()
                {
                    this.Enabled = false;
                    MB.m_S_CrashError("Function:comboBox_Language_SelectedIndexChanged" + "\n" + "Reason:comboBox_Language.SelectedIndex >= IO.vg_tLangDataList.Count", "000000000042");
                    this.Enabled = true;
                });

                Environment.Exit(1);
            }

            // Labels are put back at their saved positions before the new language is loaded, so
            // the new language starts from the same positions whatever the previous one did to
            // them.
            m_S_RestoreAllLabelLocationInfo(ref vm_cText);
            vm_cText.m_S_LoadLanguageFile(comboBox_Language.SelectedIndex);
            // The chosen entry's vm_sId is written out, keyed by the same SelectedIndex that was
            // just loaded.
            IO.m_F_WriteLanguageini(IO.vg_tLangDataList[comboBox_Language.SelectedIndex].vm_sId);
            // Runs last, so every control group reads texts from the newly loaded language.
            m_S_ToChangeLanguageForAllObject(ref vm_cText);
        }


        private void m_S_ToChangeColumnHeaderText(ColumnHeader vm_cTargetColumnHeader, int vm_nIndex, ref Clanguage vm_cText)
        {
            // The key is "ColumnHeader_index" followed by the index, e.g. vm_nIndex 2 reads
            // "ColumnHeader_index2". Only the header text changes, not its font or width.
            TText t = vm_cText.m_F_s_GetText("ColumnHeader_index" + vm_nIndex.ToString());
            vm_cTargetColumnHeader.Text = t.vm_sText;
        }

        private void m_S_ToChangeIpCamListViewText(ref Clanguage vm_cText)
        {
            // Columns[key] gives null for a missing key, so this needs the four keyed columns that
            // m_S_InitIpCamListViewText adds. A list view rebuilt with other columns would fail on
            // the first missing one.
            IpCamListView.Columns["Device_Title"].Text = vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_sText;
            IpCamListView.Columns["IP_Address"].Text = vm_cText.m_F_s_GetText("ColumnHeader_index1").vm_sText;
            IpCamListView.Columns["Port"].Text = vm_cText.m_F_s_GetText("ColumnHeader_index2").vm_sText;
            IpCamListView.Columns["Mac"].Text = vm_cText.m_F_s_GetText("ColumnHeader_index3").vm_sText;
        }

        private void m_S_InitIpCamListViewText(ref Clanguage vm_cText)
        {
            // Clear removes every item as well as every column, so any listed devices are dropped
            // and the columns are rebuilt from scratch.
            IpCamListView.Clear();
            // The font of the "ColumnHeader_index0" entry is used for the whole list view, rows
            // included.
            IpCamListView.Font = vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_cFont;
            // The keys given here are the ones m_S_ToChangeIpCamListViewText looks up. The add
            // order fixes the column indexes: 0 title, 1 IP, 2 port, 3 MAC, which the search-mode
            // sort and the selection handlers rely on.
            IpCamListView.Columns.Add("Device_Title", vm_cText.m_F_s_GetText("ColumnHeader_index0").vm_sText);
            IpCamListView.Columns.Add("IP_Address", vm_cText.m_F_s_GetText("ColumnHeader_index1").vm_sText);
            IpCamListView.Columns.Add("Port", vm_cText.m_F_s_GetText("ColumnHeader_index2").vm_sText);
            IpCamListView.Columns.Add("Mac", vm_cText.m_F_s_GetText("ColumnHeader_index3").vm_sText);
        }

        private void m_S_ToChangeAllMenu(ref Clanguage vm_cText)
        {
            // Each of the six menu buttons gets its image, text, font and alignment from the
            // language entry named after it.
            SetMenuButtonLangData(button_Search, ref vm_cText);
            SetMenuButtonLangData(button_View, ref vm_cText);
            SetMenuButtonLangData(button_LAN, ref vm_cText);
            SetMenuButtonLangData(button_Wireless, ref vm_cText);
            SetMenuButtonLangData(button_Batch, ref vm_cText);
            SetMenuButtonLangData(button_Exit, ref vm_cText);
        }

        private void SetMenuButtonLangData(Button vm_cButton, ref Clanguage vm_cText)
        {
            // The image is picked by the button's name and its Enabled state at call time. If
            // Enabled changes afterwards, the image stays as it was until this runs again.
            vm_cButton.BackgroundImage = vm_cText.m_F_c_GetPicture(vm_cButton.Name,vm_cButton.Enabled);

            TText t = vm_cText.m_F_s_GetText(vm_cButton.Name);
            vm_cButton.Text = t.vm_sText;
            vm_cButton.Font = t.vm_cFont;
            vm_cButton.TextAlign = t.vm_cContentAlignment;
        }

        private float m_F_d_GetLanguageDpiRatio()
        {
            //依照目前運行語言的DPI設定，得到比例.
            Graphics g = this.CreateGraphics();
            // CreateGraphics returns a new Graphics each call, so it is disposed as soon as DpiX
            // has been read.
            float nLangDpi = g.DpiX;
            g.Dispose();
            // The ratio is 96 divided by the current horizontal DPI. For example, 96 dpi gives 1.0
            // and 120 dpi gives 0.8, so the result falls below 1 on screens above 96 dpi.
            return 96 / nLangDpi;
        }

        private void m_S_ToChangeLanguageForAllObject(ref Clanguage vm_cText)
        {
            // All groups are applied with the same vm_cText. The list view headers and the menu
            // buttons come after the per-type control groups.
            m_S_ToChangeLanguageForAllLabel(ref vm_cText);
            m_S_ToChangeLanguageForAllTextBox(ref vm_cText);
            m_S_ToChangeLanguageForAllRadioButton(ref vm_cText);
            m_S_ToChangeLanguageForAllCheckBox(ref vm_cText);
            m_S_ToChangeLanguageForAllButton(ref vm_cText);
            m_S_ToChangeLanguageForAllIpAddressControl(ref vm_cText);
            m_S_ToChangeLanguageForAllPanel(ref vm_cText);
            m_S_ToChangeLanguageForAllComboBox(ref vm_cText);

            m_S_ToChangeIpCamListViewText(ref vm_cText);
            m_S_ToChangeAllMenu(ref vm_cText);
        }

        private void m_S_LoadIpCamListFont()
        {
            // The list item font is taken from Customization, not from the language file, so it
            // does not change with the language.
            vg_tFontIpCamListViewItem = Customization.vg_clistViewFont;
        }

        private void m_S_SkinLoad()
        {
            // ThemeForm must point at this form before ApplyTheme, so the theme is applied to it
            // and the following lines adjust its title bar, border and status bar.
            xtl.ThemeForm = this;

            #region 外觀
            xtl.ApplyTheme(IO.vg_sSkinDataPath);
            // Index 1 is the second title-bar button in the collection as it stands after the
            // theme has been applied.
            xtl.ThemeForm.TitleBar.TitleBarButtons.RemoveAt(1);
            xtl.ThemeForm.Border.BorderStyle = XCoolForm.X3DBorderPrimitive.XBorderStyle.X3D;
            xtl.ThemeForm.TitleBar.TitleBarType = XCoolForm.XTitleBar.XTitleBarType.Rectangular;
            xtl.ThemeForm.TitleBar.TitleBarFill = XCoolForm.XTitleBar.XTitleBarFill.LinearRendering;
            xtl.ThemeForm.StatusBar.BarItems.Add(new XCoolForm.XStatusBar.XBarItem(60));
            // Two status bar items are added, the second starting with the text "Loading...".
            // Calling this again would add two more.
            xtl.ThemeForm.StatusBar.BarItems.Add(new XCoolForm.XStatusBar.XBarItem(400, "Loading..."));
            xtl.ThemeForm.MenuIcon = Customization.vg_cIcon16;
            #endregion
        }

        private void m_S_SetTitle()
        {
            xtl.ThemeForm.TitleBar.TitleBarCaptionFont = Customization.vg_cTitleFont;
            // The caption is built from Customization pieces plus the language entry "Interface".
            // It follows a language change only when this method runs again.
            xtl.ThemeForm.TitleBar.TitleBarCaption = Customization.vg_sTitleLeftSpace + Customization.vg_sTitleName + Customization.vg_sTitleVersion + Customization.vg_sTitleMiddleSpace + vm_cText.m_F_s_GetText("Interface").vm_sText;
        }

        private void m_S_ToolTipSetting()
        {
            // Each call creates four new ToolTip objects. Three texts come from the language file;
            // the brand logo's tooltip is Customization.vg_sBrandLogoUrl and is not translated.
            ToolTip ipCamToolTip = new ToolTip();
            ipCamToolTip.SetToolTip(IpCamListView, vm_cText.m_F_s_GetText("ToolTip_Double_click_to_link").vm_sText);
            ToolTip wiredOnly = new ToolTip();
            wiredOnly.SetToolTip(radioButton_Wired_only__WIRELESS2, vm_cText.m_F_s_GetText("ToolTip_Wired_only").vm_sText);
            ToolTip wiredOrWireless = new ToolTip();
            wiredOrWireless.SetToolTip(radioButton_Auto_WIRELESS2, vm_cText.m_F_s_GetText("ToolTip_wired_if_cable_connected").vm_sText);
            ToolTip brandLogo = new ToolTip();
            brandLogo.SetToolTip(pictureBox_BrandLogo, Customization.vg_sBrandLogoUrl);
        }

        private void m_S_ChangeSorterSortColumn_ResetToBatchMode()
        {
            // Passing true as the reset flag forces ascending order on column 1, the model name
            // column in batch mode, whatever the sorter held before.
            m_S_SortListView(IpCamListView, 1, true);
        }

        private void m_S_ChangeSorterSortColumn_ResetToSearchMode()
        {
            // Same reset, on column 0, the device title column in search mode.
            m_S_SortListView(IpCamListView, 0, true);
        }

        private void m_S_SortListView(Object sender, int vm_nColumn, bool vm_bResetSorter)
        {
            // The list view's ListViewItemSorter must be a ListViewColumnSorter; every later step
            // casts it to one.
            ListView lvw = sender as ListView;
            // Clicking the column already sorted, without a reset, flips the order. Any other
            // column, or a reset, sorts ascending on the new column. For example, three clicks on
            // column 2 give ascending, descending, ascending.
            if (vm_nColumn == (lvw.ListViewItemSorter as ListViewColumnSorter).SortColumn && vm_bResetSorter == false)
            {//往前或往後
                if ((lvw.ListViewItemSorter as ListViewColumnSorter).Order == SortOrder.Ascending)
                {
                    (lvw.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Descending;
                }
                else
                {
                    (lvw.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
                }

            }
            else
            {//新增欄位
                (lvw.ListViewItemSorter as ListViewColumnSorter).SortColumn = vm_nColumn;
                (lvw.ListViewItemSorter as ListViewColumnSorter).Order = SortOrder.Ascending;
            }

            // The Tag picks the column layout. The content type set here decides whether the
            // sorter compares the column as text, as an IP address or as a number.
            if (((String)IpCamListView.Tag) == "BatchMode")
            {
                // Batch layout: 0 check box, 1 model name, 2 IP, 3 DHCP (compared as a number), 4
                // AP name, 5 channel (compared as text).
                switch (vm_nColumn)
                {
                    case 0://checkbox
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    case 1://Model Name
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    case 2://IP Address
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.IP;
                        break;
                    case 3://DHCP
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.Number;
                        break;
                    case 4://Ap Name
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    case 5://Channel
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    case 6://Security Mode
                        // Column 6 returns before Sort: the sort column and order have already
                        // changed, but the content type stays as before and the rows are not
                        // re-sorted now.
                        return;
                    //抓不知道之字段
                    default:
                        // Any column index outside the cases throws. A new list view column
                        // therefore needs a case in this switch.
                        throw new Exception("forget define ContentType.");
                }
            }
            else
            {
                // Search layout follows m_S_InitIpCamListViewText: 0 title, 1 IP, 2 port (a
                // number), 3 MAC, plus 4 status.
                switch (vm_nColumn)
                {
                    case 0://Device Title
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    case 1://IP Address
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.IP;
                        break;
                    case 2://Port
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.Number;
                        break;
                    case 3://Mac
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    case 4://Status
                        (lvw.ListViewItemSorter as ListViewColumnSorter).ColumnContentType = ContentType.String;
                        break;
                    //抓不知道之字段
                    default:
                        throw new Exception("forget define ContentType.");
                }
            }


            ((ListView)sender).Sort();
        }

        private void IpCamListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // In batch mode a click on column 0 toggles every row's check box instead of sorting.
            // Every other click sorts.
            if (e.Column == 0 && ((String)IpCamListView.Tag) == "BatchMode")
            {
                m_S_SetCheckBoxCheckedStatus(sender, e);
            }
            else
            {
                m_S_SortListView(sender, e.Column, false);
            }
        }

        private void m_S_SetCheckBoxCheckedStatus(object sender, ColumnClickEventArgs e)
        {
            ListView lstv = (ListView)sender;
            Boolean Checked = false;
            //如果要取得專案屬性，需要以下之try catch.
            try
            {
                // Convert.ToBoolean gives false for a null Tag. A Tag that cannot be converted
                // throws, is caught, and also counts as false. So the first click, with no Tag
                // yet, checks every row.
                Checked = Convert.ToBoolean(lstv.Columns[e.Column].Tag);
            }
            catch (Exception) { }
            // The new state is kept in the column's Tag, which IpCamListView_DrawColumnHeader
            // reads to draw the header check box.
            lstv.Columns[e.Column].Tag = !Checked;
            // We'll loop through all the items in the list
            foreach (ListViewItem item in lstv.Items)
            {
                // We can call the check property and grab
                // the Checked property.
                item.Checked = !Checked;
            }
            //由於.Net為點閱更新再刷新.故需按下下面指令才會刷新.
            lstv.Invalidate();
        }

        /// <summary>
        /// Owner drawing is on in batch mode only. The check box column's header shows the state
        /// its Tag keeps; everything else is drawn as usual.
        /// </summary>
        private void IpCamListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Only column 0's header is drawn here; every other header uses default drawing.
            if (e.ColumnIndex != 0)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();
            bool vm_bChecked = Convert.ToBoolean(e.Header.Tag);
            // The check box sits 3 pixels from the left edge and is centred vertically, assuming a
            // 13-pixel glyph. For example, a 25-pixel-high header puts it 6 pixels below the top.
            Point vm_cLocation = new Point(e.Bounds.Left + 3, e.Bounds.Top + (e.Bounds.Height - 13) / 2);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, vm_cLocation, vm_bChecked ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
        }

        private void IpCamListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // With owner drawing on, rows are drawn only through these events, so both hand the
            // work back to default drawing.
            e.DrawDefault = true;
        }

        private void IpCamListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// The selection is handled in IpCamListView_SelectedIndexChanged.
        /// </summary>
        private void IpCamListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        private void IpCamListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a single selected row opens a browser. Multiple or no selection does nothing.
            if (IpCamListView.SelectedItems.Count == 1)
            {
                String vm_sTargetIP = null;
                String vm_sTargetMac = null;
                // The IP and MAC sit in different columns per mode: subitems 2 and 4 in batch
                // mode, 1 and 3 otherwise.
                if (((String)IpCamListView.Tag) == "BatchMode")
                {
                    vm_sTargetIP = IpCamListView.SelectedItems[0].SubItems[2].Text;
                    vm_sTargetMac = IpCamListView.SelectedItems[0].SubItems[4].Text;
                }
                else
                {
                    vm_sTargetIP = IpCamListView.SelectedItems[0].SubItems[1].Text;
                    vm_sTargetMac = IpCamListView.SelectedItems[0].SubItems[3].Text;
                }

                // The device record is found by MAC. The same index supplies the protocol and
                // port, and the record's vm_nBonjouIP, which is turned into a string and checked
                // with ValidChecker.
                var devIndex = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sTargetMac);
                var camProtocolAndPort = GB.vg_cBrowsePacketManager.m_F_s_CheckHttpOrHttps(devIndex, false);
                var camUri = GB.vg_cBrowsePacketManager[devIndex];
                var vm_nBonjouIP = camUri.vm_tExtInfo.vm_nBonjouIP;
                string bonjourIpStr = DataConverter.m_F_s_IpToStr(vm_nBonjouIP);
                var IsBonjourIpValid = IP_Wizard_III.Tool.ValidChecker.m_F_bIsValidIp(bonjourIpStr, false);


                // The device's subnet mask string and the host network card's mask string must be
                // exactly equal for the same-subnet check to run at all.
                var vm_sMacSubnetMask = GB.vg_cBrowsePacketManager.GetSubNetMaskIpByMac(vm_sTargetMac);
                var hostSubnetMaskIpStr = GB.vg_cBonjour.m_F_s_GetSubMaskIpFromNetworkCard();
                bool subMaskIpIsCorrect = true;
                if (vm_sMacSubnetMask == hostSubnetMaskIpStr)
                {
                    subMaskIpIsCorrect = true;
                }
                else
                {
                    subMaskIpIsCorrect = false;
                }

                bool vm_bIsSameSubSubnetMask = false;

                if (subMaskIpIsCorrect)
                {
                    // Only when the masks match is MC.IsSamePublicIp called, with the host IP, the
                    // device IP and the device mask. Otherwise the flag stays false.
                    vm_bIsSameSubSubnetMask = MC.IsSamePublicIp(GB.vg_cBonjour.m_F_s_GetIpFromNetworkCard(), vm_sTargetIP, vm_sMacSubnetMask);
                }


                // && binds tighter than ||, so this reads (masks equal and same subnet) or
                // (Bonjour address invalid). The listed IP is used when the device is reachable
                // that way or when there is no valid alternative; otherwise a warning is shown and
                // the Bonjour address is opened.
                if (subMaskIpIsCorrect && vm_bIsSameSubSubnetMask == true || IsBonjourIpValid == false)
                {
                    // The URL is protocol, "://", the listed IP, ":" and the port, opened through
                    // Process.Start with the system's handler.
                    Process.Start(camProtocolAndPort.vm_sProtocol + "://" + vm_sTargetIP + ":" + camProtocolAndPort.vm_nPort);
                }
                else
                {
                    // The form stays disabled while the warning call runs. The browser opens on
                    // the Bonjour address only after the delegate returns.
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        this.Enabled = false;
                        MB.m_S_Warning(vm_cText.m_F_s_GetText("messagebox_IPWizard_III_title").vm_sText, vm_cText.m_F_s_GetText("messagebox_AutoIP_address_169.254").vm_sText);
                        this.Enabled = true;
                    });
                    Process.Start(camProtocolAndPort.vm_sProtocol + "://" + bonjourIpStr + ":" + camProtocolAndPort.vm_nPort);
                }
            }
        }

        private String GetIpCamListViewSelectedMac()
        {
            // When not exactly one row is selected, the string "error:no selected" is returned
            // instead of a MAC, and callers compare against it.
            if (IpCamListView.SelectedItems.Count != 1)
            {
                return "error:no selected";
            }
            String vm_sTargetMac = null;
            if (((String)IpCamListView.Tag) == "BatchMode")
            {
                // The MAC column follows the mode: subitem 4 in batch mode, 3 otherwise, matching
                // IpCamListView_MouseDoubleClick.
                vm_sTargetMac = IpCamListView.SelectedItems[0].SubItems[4].Text;
            }
            else
            {
                vm_sTargetMac = IpCamListView.SelectedItems[0].SubItems[3].Text;
            }
            return vm_sTargetMac;
        }

        private int GetSelectedItemBrowsePacketManagerIndex()
        {
            String vm_sTargetMac = GetIpCamListViewSelectedMac();
            // Whatever GetIpCamListViewSelectedMac returned, sentinel included, is passed straight
            // to the MAC lookup.
            return GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sTargetMac);
        }

        private void IpCamListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only InvalidOperationException is caught below; any other exception leaves the
            // handler.
            try
            {
                //操作 行為 時不預期的處邏輯理，即無視.
                if (IpCamListView.SelectedItems.Count != 1)
                {
                    return;
                }

                //由於需要進入搜尋模式，搜尋模式會呼叫以下，故此行為僅需在此動作完成.

                m_S_SetPasswordTextBoxColorDefault();

                // In search mode the sub tab page is shown, axPLCamV is stopped, and the detail
                // boxes are filled from the device record found by the selected row's MAC.
                if ((IpCamListView.Tag as string) == "SearchMode")
                {
                    tabControl_Sub.SelectedTab = tabPage_Sub;

                    axPLCamV.Stop();

                    String vm_sTargetMac = GetIpCamListViewSelectedMac();
                    if (vm_sTargetMac == "error:no selected")
                    {
                        return;
                    }
                    int index = GB.vg_cBrowsePacketManager.m_F_n_GetIndexByMac(vm_sTargetMac);
                    // The stored byte is cast to SearchType. A value other than Basic or Onvif
                    // leaves the detail boxes unchanged, but the steps after the switch still run.
                    byte vm_nSearchType = GB.vg_cBrowsePacketManager.m_F_t_GetIpCamSearchType(index);
                    switch ((SearchType)vm_nSearchType)
                    {
                        case SearchType.Basic:
                            textBox_Model_Name.Text = GB.vg_cBrowsePacketManager.m_F_s_GetIpCamMessage_Model_Name(index);
                            textBox_Device_ID_for_DIPS.Text = GB.vg_cBrowsePacketManager.m_F_s_GetIpCamMessage_Device_ID_for_DIPS(index);
                            textBox_Network.Text = GB.vg_cBrowsePacketManager.m_F_s_GetIpCamMessage_Network(index);
                            // The DHCP flag is shown as the literal text "ON" or "OFF".
                            Boolean vm_bDHCP = GB.vg_cBrowsePacketManager.m_F_b_GetIpCamMessage_DHCP(index);
                            String vm_sDHCP = "";
                            if (vm_bDHCP == true)
                            {
                                vm_sDHCP = "ON";
                            }
                            else
                            {
                                vm_sDHCP = "OFF";
                            }
                            textBox_DHCP.Text = vm_sDHCP;
                            textBox_Wifi.Text = GB.vg_cBrowsePacketManager.m_F_s_GetIpCamMessage_Wifi(index);
                            break;
                        case SearchType.Onvif:
                            // ONVIF devices get fixed texts: empty model, ID and DHCP, "Wired" and
                            // "Ethernet Only".
                            textBox_Model_Name.Text = "";
                            textBox_Device_ID_for_DIPS.Text = "";
                            textBox_Network.Text = "Wired";
                            textBox_DHCP.Text = "";
                            textBox_Wifi.Text = "Ethernet Only";
                            vm_cStatusManager.m_S_SearchModeSelectItem(index);
                            m_S_StatusManagerUI_SetEnableByStatus();
                            break;
                    }
                    // Runs for every search type: the status manager gets the selected index, the
                    // enabled states are refreshed, and the connection box reads "Not Connected".
                    vm_cStatusManager.m_S_SearchModeSelectItem(index);
                    m_S_StatusManagerUI_SetEnableByStatus();
                    textBox_Connection.Text = "Not Connected";
                }
                else if ((IpCamListView.Tag as string) == "WirelessMode")
                {
                    // In wireless mode each row's Tag must hold a WirelessApItem. Any other Tag
                    // throws InvalidCastException, which the catch below does not handle.
                    int vm_nSelectedIndex = IpCamListView.SelectedIndices[0];
                    WirelessApItem vm_cWirelessApItem = (WirelessApItem)IpCamListView.Items[vm_nSelectedIndex].Tag;
                    m_S_ChangeWirelessPage1(vm_cWirelessApItem);

                }
            }
            catch (InvalidOperationException)
            {
                //先吃掉例外作處理。
            }

        }

        private void m_S_ChangeWirelessPage1(WirelessApItem vm_tItem)
        {
            // SSID, BSSID, mode and encryption come from the chosen access point. Channel, WEP
            // settings, keys and WPA mode come from vm_tNetwork_Wireless, the form's stored
            // wireless settings.
            textBox_SSID.Text = vm_tItem.SSID;
            textBox_BSSID.Text = vm_tItem.MAC;
            // Each mode is accepted in two spellings. An unlisted mode leaves the type and channel
            // boxes as they were.
            switch (vm_tItem.MODE)
            {
                case "managed":
                case "Infrastructure":
                    // Infrastructure mode always shows channel index 0 and disables the channel
                    // box.
                    comboBox_Type.SelectedIndex = 0;
                    comboBox_Channel.SelectedIndex = 0;
                    comboBox_Channel.Enabled = false;
                    break;
                case "ad-hoc":
                case "Adhoc":
                    comboBox_Type.SelectedIndex = 1;
                    // Ad-hoc uses the stored channel: "auto" maps to index 0, and any other value
                    // is parsed as the index itself, so "6" selects index 6. A non-numeric value
                    // throws FormatException.
                    switch (vm_tNetwork_Wireless.Channel)
                    {
                        case "auto":
                            comboBox_Channel.SelectedIndex = 0;
                            break;
                        default:
                            comboBox_Channel.SelectedIndex = Convert.ToInt32(vm_tNetwork_Wireless.Channel);
                            break;
                    }
                    comboBox_Channel.Enabled = true;
                    break;
            }
            // An unlisted encryption value leaves the security boxes and the key untouched.
            switch (vm_tItem.ENCRYPTION)
            {
                case "none":
                case "Off":
                    comboBox_Security_Mode.SelectedIndex = 0;
                    // Index -1 clears the authentication/WPA selection, since open networks have
                    // none.
                    comboBox_Authentication_OR_WPA_Mode.SelectedIndex = -1;
                    break;
                case "wep":
                case "WEP":
                    comboBox_Security_Mode.SelectedIndex = 1;
                    // A WEP authentication of "open" gives index 0; any other value gives index 1.
                    switch (vm_tNetwork_Wireless.WEP_Authentication)
                    {
                        case "open":
                            comboBox_Authentication_OR_WPA_Mode.SelectedIndex = 0;
                            break;
                        default:
                            comboBox_Authentication_OR_WPA_Mode.SelectedIndex = 1;
                            break;
                    }
                    textBox_Key.PasswordChar = '*';
                    // Active keys "1" to "4" map to indexes 0 to 3 and show the matching stored
                    // key. Anything else falls back to index 0 with an empty key.
                    switch (vm_tNetwork_Wireless.WEP_ActiveKey)
                    {
                        case "1":
                            comboBox_Key.SelectedIndex = 0;
                            textBox_Key.Text = vm_tNetwork_Wireless.WEP_Key1;
                            break;
                        case "2":
                            comboBox_Key.SelectedIndex = 1;
                            textBox_Key.Text = vm_tNetwork_Wireless.WEP_Key2;
                            break;
                        case "3":
                            comboBox_Key.SelectedIndex = 2;
                            textBox_Key.Text = vm_tNetwork_Wireless.WEP_Key3;
                            break;
                        case "4":
                            comboBox_Key.SelectedIndex = 3;
                            textBox_Key.Text = vm_tNetwork_Wireless.WEP_Key4;
                            break;
                        default:
                            comboBox_Key.SelectedIndex = 0;
                            textBox_Key.Text = "";
                            break;
                    }
                    break;
                case "wpa-psk":
                case "WPA":
                    comboBox_Security_Mode.SelectedIndex = 2;
                    // A WPA mode of "AES" gives index 0; any other value gives index 1. The key
                    // shown is always W0_Key.
                    switch (vm_tNetwork_Wireless.W0_SecurityMode)
                    {
                        case "AES":
                            comboBox_Authentication_OR_WPA_Mode.SelectedIndex = 0;
                            break;
                        default:
                            comboBox_Authentication_OR_WPA_Mode.SelectedIndex = 1;
                            break;
                    }
                    textBox_Key.PasswordChar = '*';
                    textBox_Key.Text = vm_tNetwork_Wireless.W0_Key;
                    break;
            }
        }

        private void m_S_InitTabControl()
        {
            // Each tab control's Region is cut down to its page's rectangle. The tab strip above
            // the page lies outside the region, so it is neither painted nor clickable, and pages
            // can be switched only from code.
            tabControl_Main.Region =
            new Region(new RectangleF(this.TabPage_Main.Left, this.TabPage_Main.Top, this.TabPage_Main.Width, this.TabPage_Main.Height));
            tabControl_Sub.Region =
            new Region(new RectangleF(this.tabPage_Sub.Left, this.tabPage_Sub.Top, this.tabPage_Sub.Width, this.tabPage_Sub.Height));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys kData = keyData;   //键盘整合码.
            switch (kData)
            {
                // Ctrl+Tab is swallowed so the hidden tabs cannot be cycled from the keyboard.
                case Keys.Control | Keys.Tab:
                    // Returning true marks the key as handled, so the tab control never receives
                    // it. All other keys go to the base class.
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void m_S_Set96dpiDataToObj()
        {
            //IpCamListView
            IpCamListView.Font = new System.Drawing.Font("新細明體", 10F);
            IpCamListView.Location = new System.Drawing.Point(17, 75);
            // When GB.SmallSize is true the list view is 230 pixels high instead of 330. Much of
            // the layout below follows from this height.
            if (GB.SmallSize)
                IpCamListView.Size = new System.Drawing.Size(875, 230);
            else
                IpCamListView.Size = new System.Drawing.Size(875, 330);

            //comboBox_Interface
            comboBox_interface.Location = new System.Drawing.Point(557, 2);
            comboBox_interface.Size = new System.Drawing.Size(296, 22);
            comboBox_interface.Font = new System.Drawing.Font("Arial", 8.25F);

            //ColumnHeader
            ColumnHeader_index0.Width = 150;
            // Only columns 0, 2 and 3 get fixed widths; column 1 keeps the width it already has.
            ColumnHeader_index2.Width = 200;
            ColumnHeader_index3.Width = 200;
            //progressBar
            progressBar.Size = new System.Drawing.Size(164, 18);
            // The progress bar is centred over the list view using integer division. For example,
            // left = 17 + (875 - 164) / 2 = 372, and top = 75 + (230 - 18) / 2 = 181, or 231 when
            // the list is 330 high.
            int left = IpCamListView.Location.X + (IpCamListView.Size.Width - progressBar.Size.Width) / 2;
            int top = IpCamListView.Location.Y + (IpCamListView.Size.Height - progressBar.Size.Height) / 2;
            progressBar.Location = new System.Drawing.Point(left, top);

            //IPCamera residue (The Label )
            label_ipCamCounter.Location = new System.Drawing.Point(122, 811);
            label_ipCamCounter.Size = new System.Drawing.Size(33, 12);
            //右下角Ip輸入測試
            buttontest.Location = new System.Drawing.Point(108, 780);
            buttontest.Size = new System.Drawing.Size(113, 18);


            //TabPage_Main
            TabPage_Main.Location = new System.Drawing.Point(4, 22);
            TabPage_Main.Size = new System.Drawing.Size(710, 322);
            //Picture_PLCamV1
            axPLCamV.Location = new System.Drawing.Point(419, 90);
            axPLCamV.Size = new System.Drawing.Size(286, 226);
            //panel_User
            panel_User.Location = new System.Drawing.Point(419, 0);
            panel_User.Size = new System.Drawing.Size(287, 84);
            //panel_Camera
            panel_Camera.Location = new System.Drawing.Point(0, 0);
            panel_Camera.Size = new System.Drawing.Size(415, 318);

            //tabControl_Sub
            tabControl_Sub.Location = new System.Drawing.Point(-3, -16);
            tabControl_Sub.Size = new System.Drawing.Size(416, 328);

            //tabPage_Sub
            tabPage_Sub.Location = new System.Drawing.Point(4, 22);
            tabPage_Sub.Size = new System.Drawing.Size(408, 302);

            //tabPage_LAN1
            tabPage_LAN1.Font = new System.Drawing.Font("新細明體", 10F);
            tabPage_LAN1.Location = new System.Drawing.Point(4, 22);
            tabPage_LAN1.Size = new System.Drawing.Size(408, 302);

            //tabPage_LAN2
            tabPage_LAN2.Location = new System.Drawing.Point(4, 22);
            tabPage_LAN2.Size = new System.Drawing.Size(408, 302);
            //tabPage_WIRELESS2
            tabPage_WIRELESS2.Location = new System.Drawing.Point(4, 22);
            tabPage_WIRELESS2.Size = new System.Drawing.Size(408, 302);

            //tabpage2
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Size = new System.Drawing.Size(710, 322);

            //Location
            location.Location = new System.Drawing.Point(410, 744);
            location.Size = new System.Drawing.Size(42, 12);
            //locationBox
            locationBox.Location = new System.Drawing.Point(401, 769);
            locationBox.Size = new System.Drawing.Size(81, 22);

            comboBox_Language.Font = new System.Drawing.Font("新細明體", 10F);
            comboBox_Language.Location = new System.Drawing.Point(50, 8);
            comboBox_Language.Size = new System.Drawing.Size(67, 21);

            //由於Button3a 是上方選單最後一個button，且位置會依照IpCamListView的高度不同而改變，因此放到其他位置進行初始化
            int vm_ncotrolBarPos = IpCamListView.Location.Y + IpCamListView.Size.Height;

            //tabControl_Main
            tabControl_Main.Location = new System.Drawing.Point(179, vm_ncotrolBarPos - 13);
            // vm_ncotrolBarPos is the list view's bottom edge: 75 + 230 = 305, or 405 for the
            // taller list. The main tab control (13 pixels above it), the six menu buttons and the
            // logo therefore all move down by 100 pixels together.
            tabControl_Main.Size = new System.Drawing.Size(718, 348);

            // IpCamSearch
            button_Search.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 8);
            // The buttons are 29 pixels high and start at offsets 8, 47, 88, 128, 168 and 208
            // below the bar position, about 40 pixels apart. Controls given absolute coordinates,
            // such as the counter label, stay put regardless.
            button_Search.Size = new System.Drawing.Size(141, 29);

            // IpCamOksere
            button_View.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 47);
            button_View.Size = new System.Drawing.Size(141, 29);

            // IpCamNetwork
            button_LAN.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 88);
            button_LAN.Size = new System.Drawing.Size(141, 29);

            // IpCamWirelessNetWork
            button_Wireless.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 128);
            button_Wireless.Size = new System.Drawing.Size(141, 29);

            // IpCamBatchSettings
            button_Batch.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 168);
            button_Batch.Size = new System.Drawing.Size(141, 29);

            // IpCamQuit
            button_Exit.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 208);
            button_Exit.Size = new System.Drawing.Size(141, 29);

            // pictureBox_BrandLogo
            pictureBox_BrandLogo.Location = new System.Drawing.Point(24, vm_ncotrolBarPos + 263);
            pictureBox_BrandLogo.Size = new System.Drawing.Size(146, 38);

            //description (timer count)
            pictureBox2.Location = new System.Drawing.Point(42, 780);
            pictureBox2.Size = new System.Drawing.Size(56, 27);

            //Finder
            textBox_Finder_FindText.Location = new System.Drawing.Point(129, 43);
            textBox_Finder_FindText.Size = new System.Drawing.Size(267, 25);
            textBox_Finder_FindText.Font = new System.Drawing.Font("Arial", 11.25f);
            pictureBox_Finder_FindSubmit.Location = new System.Drawing.Point(395, 43);
            // The submit picture is made square with a side equal to the height the text box
            // reports after its size and font were set.
            pictureBox_Finder_FindSubmit.Size = new Size(textBox_Finder_FindText.Size.Height, textBox_Finder_FindText.Size.Height);

            comboBox_Finder_FindCondition.Location = new System.Drawing.Point(432, 45);
            comboBox_Finder_FindCondition.Size = new System.Drawing.Size(137, 21);
        }
    }
}
