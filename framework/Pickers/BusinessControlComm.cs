using System;
using System.Collections.Generic;
using System.Data;
using Regent.Windows;
using Torvoza.Controls;

namespace Torvoza.Eip
{
    /// <summary>
    /// Sets up the goods and VIP multi-select edits of the business forms.
    /// </summary>
    public static class BusinessControlComm
    {
        /// <summary>
        /// Makes control a goods picker (key Goods_No; 货号, 品名) with a goods search bar
        /// (goodsFilter, or a new one when null) that fills its list from the server's goods; the
        /// list is loaded now when isLoadData, otherwise when the dialog first opens.
        /// isShowImportButton shows the bar's import button.
        /// </summary>
        public static void InitGoodsMultiSelectControl(ButtonEditMultiSelect control, bool isShowImportButton, GoodsSelectFilter goodsFilter, bool isLoadData)
        {
            if (goodsFilter == null)
            {
                goodsFilter = new GoodsSelectFilter();
            }
            if (isShowImportButton)
            {
                goodsFilter.IsVisibleImportGoodsBtn = true;
            }
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions["Goods_No"] = "货号";
            captions["Goods_Name"] = "品名";
            Init(control, goodsFilter, true, captions, "Goods_No");
            if (isLoadData)
            {
                goodsFilter.RunSearch();
            }
        }

        /// <summary>
        /// Makes control a VIP picker (key Vip; VIP卡号, 姓名). vipData, when given, is the list
        /// offered; otherwise the server's VIPs, found through a VIP search bar (shown when
        /// isShowFilter), loaded now when isLoadData (or when the bar is not shown), otherwise when
        /// the dialog first opens.
        /// </summary>
        public static void InitVipMultiSelectControl(ButtonEditMultiSelect control, DataSet vipData, bool isShowFilter, bool isLoadData)
        {
            Dictionary<string, string> captions = new Dictionary<string, string>();
            captions["Vip"] = "VIP卡号";
            captions["Name"] = "姓名";
            VipSelectFilter vipFilter = new VipSelectFilter();
            Init(control, vipFilter, isShowFilter, captions, "Vip");
            if (vipData != null && vipData.Tables.Count > 0)
            {
                control.SelectProperties.DataSource = vipData.Tables[0];
            }
            else if (isLoadData || !isShowFilter)
            {
                vipFilter.RunSearch();
            }
        }

        private static void Init(ButtonEditMultiSelect control, DataSelectFilter filter, bool showFilter, Dictionary<string, string> captions, string key)
        {
            MultiSelectProperties properties = control.SelectProperties;
            properties.Captions = captions;
            properties.KeyFields = new string[] { key };
            filter.DatsSourceChanged += delegate(object sender, EventArgs e)
            {
                properties.DataSource = filter.DataSource;
            };
            control.FormMultiSelect.FilterProperties.AlFilterControls.Clear();
            if (showFilter)
            {
                RegentControl wrapper = new RegentControl();
                wrapper.Control = filter;
                control.FormMultiSelect.FilterProperties.AlFilterControls.Add(wrapper);
            }
        }
    }
}
