using System;
using System.Data;
using DevExpress.XtraEditors.Repository;

namespace Dorvitec.PosOne
{
    /// <summary>
    /// Dictionary lists for editors.
    /// </summary>
    public class Dictionary
    {
        /// <summary>
        /// Fills the combo with the colours of a goods number (server view vGoodsColor), one item
        /// "ColorID：Color" (full-width colon) per colour.
        /// </summary>
        public void GetDictColor(RepositoryItemComboBox comboBox, string goodsNo)
        {
            DataView colors = new DataView(Torvoza.Fgs.Agent.Generic.GetTableData("vGoodsColor"));
            colors.RowFilter = "Goods_No = '" + (goodsNo ?? "").Trim().Replace("'", "''") + "'";
            colors.Sort = "ColorID";
            foreach (DataRowView color in colors)
            {
                comboBox.Items.Add(Convert.ToString(color["ColorID"]).Trim() + "：" + Convert.ToString(color["Color"]).Trim());
            }
        }
    }
}
