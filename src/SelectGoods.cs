/*
 * Runs a dialog where the user picks goods filter conditions, each through a read-only button
 * editor that opens a multi-select picker through the Utility helpers. GetData expects every
 * editor whose text is not blank to hold its picked rows as a DataTable in Tag. On OK, GetData
 * copies those tables into one DataSet, naming each after its condition, and adds a "Goods" table
 * of upper-cased goods numbers from the goods multi-select. On Load, a goods filter is built and
 * wired in before SetData runs. SetData then refills every editor from ReturnValue, so a caller
 * that sets ReturnValue before showing the dialog reopens it with the earlier choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Regent.Common;
using Regent.Generic;
using Regent.Windows;

using Torvoza.Eip;
using Torvoza.Controls;
using WsRegentGeneric = Regent.Generic.WsRegentGeneric;
using WsRegentModule = Regent.Generic.WsRegentModule;

namespace RentaNor
{
    public partial class SelectGoods : FormDialogRegent
    {
        /// <summary>
        /// GetSupplier reads ReturnID and ReturnMessage from this same instance after calling it,
        /// so those fields report the status of the last call made through this field.
        /// </summary>
        private WebServiceRegentModule wsRegentModule = new WebServiceRegentModule();
        /// <summary>
        /// Used by the brand picker to fetch the brand list for the current user.
        /// </summary>
        private WebServiceRegentGeneric wsRegentGeneric = new WebServiceRegentGeneric();
        
        public SelectGoods()
        {
            // Only the designer controls are built here; the goods picker setup and the restoring
            // of earlier choices wait for the Load event.
            InitializeComponent();
        }

        private void bteBrand_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Brands are fetched for GlobalRegent.StaticUserID, so the list depends on the
            // signed-in user.
            DataTable dataSource = wsRegentGeneric.GetDictBrandList(GlobalRegent.StaticUserID);
            // BrandCode is dropped so the picker works on the Brand column alone;
            // DataColumnCollection.Remove throws ArgumentException if the list comes back without
            // that column.
            dataSource.Columns.Remove("BrandCode");

            // Brand is both the shown column and the key, matching the "Brand" column that SetData
            // joins into the editor text.
            Utility.ButtonEditShowMultiSelect(bteBrand, dataSource, "Brand", "品牌", "Brand");
        }

        private void bteRange_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Like the other dictionary pickers, this passes the dictionary type, the editor, the
            // column name that SetData later joins for display, and a caption.
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Range, bteRange, "Range", "系列");
        }

        private void bteCategory_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Category, bteCategory, "Category", "类别");
        }        

        private void btePattern_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Pattern, btePattern, "Pattern", "款型");
        }

        private void bteItem_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Item, bteItem, "Item", "项目");
        }

        private void bteAuthorisation_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Authorisation, bteAuthorisation, "Authorisation", "授权");
        }

        private void bteMaterial_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Material, bteMaterial, "Material", "面料");
        }

        private void bteSeason_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Season, bteSeason, "Season", "季节");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // GetData must run first, because the check below counts the tables it builds.
            this.GetData();

            // The selected goods rows are read again here so that only a table with rows counts as
            // a goods choice.
            DataTable dTable = this.bmsGoods.SelectProperties.GetSelectedDataTable(true);
            //判断当已经选择货号并且除货号之外有其他值是的情况
            if (GenericObject.IsHasRow(dTable) && this._ReturnValue.Tables.Count >= 2)
            {
                // Example: Brand and two goods numbers give the tables Brand and Goods, a count of
                // 2, so this message shows and the dialog stays open, though _ReturnValue already
                // holds the rebuilt set.
                Regent.Common.Utility.ShowMessage("货号不能和其他条件同时存在", null);
            }
            else
            {
                // btnOk has no DialogResult of its own, so setting it here is what closes the
                // modal dialog with OK; for example, goods numbers alone give 1 table and reach
                // this line.
                base.DialogResult = System.Windows.Forms.DialogResult.OK;    
            }
            
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton, so pressing Esc runs this handler too.
            this.Close();
        }

        private void bteYear_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Year, bteYear, "Year", "年份");
        }

        private void bteSex_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Sex, bteSex, "Sex", "性别");
        }

        private void bteUnit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Utility.ButtonEditShowMultiSelectDict(WsRegentGeneric.DictType.Unit, bteUnit, "Unit", "单位");
        }

        private void bteSupplier_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // GetSupplier returns null after showing its message when the service reports a
            // failure.
            DataTable supplierList = GetSupplier();
            // Three columns are shown with their captions, and Supply_No is the key, which is also
            // the column SetData joins for the supplier text.
            Utility.ButtonEditShowMultiSelect(bteSupplier, supplierList, "Supply_No,Supply_Abv,Supply_Na",
                                              "供应商编号,供应商简称,供应商名称",
                                              "Supply_No");
        }

        private void bteNewOld_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The picker gets a fresh one-column table holding only the NewOld values.
            DataTable dSource = new DataTable("NewOld");
            dSource.Columns.Add("NewOld", typeof(System.String));

            // The filter text adds a non-empty test and a GROUP BY to the query, so each NewOld
            // value comes back once.
            DataTable dTable = Torvoza.Fgs.Agent.Generic.GetTableData("Goods", "NewOld", "AND NewOld <> '' GROUP BY NewOld").Tables[0];
            // When no rows come back, the picker still gets the empty NewOld table.
            if (GenericObject.IsHasRow(dTable))
            {
                DataRow dRow;
                foreach (DataRow item in dTable.Rows)
                {
                    dRow = dSource.NewRow();
                    dSource.Rows.Add(dRow);

                    // Values are converted to strings to fit the String column.
                    dRow["NewOld"] = GenericObject.ConvertToString(item["NewOld"]);
                }
            }

            // NewOld is both the shown column and the key, matching the column SetData joins for
            // this editor.
            Utility.ButtonEditShowMultiSelect(bteNewOld, dSource, "NewOld", "上货日期", "NewOld");
        }

        /// <summary>
        /// 获得供应商
        /// </summary>
        /// <returns></returns>
        private DataTable GetSupplier()
        {
            // The columns are built by hand so the picker and SetData can rely on the names
            // Supply_No, Supply_Na and Supply_Abv.
            DataTable supplier = new DataTable("Supply");
            supplier.Columns.Add("Supply_No", typeof(System.String));
            supplier.Columns.Add("Supply_Na", typeof(System.String));
            supplier.Columns.Add("Supply_Abv", typeof(System.String));

            // Only the suppliers linked to the current user are requested.
            WsRegentModule.Supply[] supplyList = wsRegentModule.GetSupplyListByUser(GlobalRegent.StaticUserID);
            // A negative ReturnID is how this service reports a failure, with ReturnMessage
            // holding the text.
            if (wsRegentModule.ReturnID < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(wsRegentModule.ReturnMessage, "",
                          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Callers get null, not an empty table, when the service reports an error.
                return null;
            }
            else
            {
                DataRow dRow;
                // Each supplier becomes one row; the row is added first and filled in afterwards.
                foreach (WsRegentModule.Supply s in supplyList)
                {
                    dRow = supplier.NewRow();
                    supplier.Rows.Add(dRow);

                    dRow["Supply_No"] = s.Supply_No;
                    // DataRow lookup by name falls back to a case-insensitive match, so
                    // "Supply_na" fills the Supply_Na column.
                    dRow["Supply_na"] = s.Supply_Na;
                    dRow["Supply_Abv"] = s.Supply_Abv;
                }
                return supplier;
            }
        }

        /// <summary>
        /// 获得值
        /// </summary>
        /// <returns></returns>
        private void GetData()
        {
            // A new DataSet is built on every call, so conditions cleared since the last call drop
            // out.
            this._ReturnValue = new DataSet();
            DataTable dt;

            // Inclusion depends only on the trimmed text: text of "  " trims to empty and the
            // condition is skipped even if Tag still holds a table.
            if (this.IsHaveData(this.bteBrand))
            {
                dt = (DataTable)this.bteBrand.Tag;
                // The rename is applied to the Tag table itself, before copying.
                dt.TableName = "Brand";
                // A copy is added because a DataTable can belong to only one DataSet, and a Tag
                // table restored by SetData still belongs to the earlier ReturnValue.
                this._ReturnValue.Tables.Add( dt.Copy() );
            }
            if (this.IsHaveData(this.bteCategory))
            {
                dt = (DataTable)this.bteCategory.Tag;
                dt.TableName = "Category";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteRange))
            {   
                dt = (DataTable)this.bteRange.Tag;
                dt.TableName = "Range";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.btePattern))
            {
                dt = (DataTable)this.btePattern.Tag;
                dt.TableName = "Pattern";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteItem))
            {
                dt = (DataTable)this.bteItem.Tag;
                dt.TableName = "Item";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteAuthorisation))
            {   
                dt = (DataTable)this.bteAuthorisation.Tag;
                dt.TableName = "Authorisation";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteMaterial))
            {
                dt = (DataTable)this.bteMaterial.Tag;
                dt.TableName = "Material";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteSeason))
            {
                dt = (DataTable)this.bteSeason.Tag;
                dt.TableName = "Season";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteYear))
            {
                dt = (DataTable)this.bteYear.Tag;
                dt.TableName = "Year";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteSex))
            {
                dt = (DataTable)this.bteSex.Tag;
                dt.TableName = "Sex";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteUnit))
            {
                dt = (DataTable)this.bteUnit.Tag;
                dt.TableName = "Unit";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteSupplier))
            {
                dt = (DataTable)this.bteSupplier.Tag;
                dt.TableName = "Supplier";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteNewOld))
            {
                dt = (DataTable)this.bteNewOld.Tag;
                dt.TableName = "NewOld";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            if (this.IsHaveData(this.bteProperty))
            {
                dt = (DataTable)this.bteProperty.Tag;
                dt.TableName = "Property";
                this._ReturnValue.Tables.Add(dt.Copy());
            }
            // A null result means no goods are selected, and no Goods table is added.
            if (this.bmsGoods.SelectProperties.GetSelectedDataTable(true) != null)
            {
                // The copy keeps the picker's own table unchanged; its Goods_No column is made
                // writable for the upper-casing, since writing to a read-only column throws.
                dt = this.bmsGoods.SelectProperties.GetSelectedDataTable(true).Copy();

                //把货号全部改为大写
                dt.Columns["Goods_No"].ReadOnly = false;
                foreach (DataRow item in dt.Rows)
                {
                    item["Goods_No"] = item["Goods_No"].ToString().ToUpper();
                }
                // Read-only is set again once every goods number is upper-case.
                dt.Columns["Goods_No"].ReadOnly = true;

                dt.TableName = "Goods";
                dt.Columns["Goods_No"].ColumnName = "Goods_No";
                // No further copy is needed here because dt is already a copy owned by this
                // DataSet alone.
                this._ReturnValue.Tables.Add(dt);
            }
        }

        /// <summary>
        /// 塞值
        /// </summary>
        private void SetData()
        {
            // With no earlier result, every editor keeps its designer defaults.
            if (this._ReturnValue == null)
            {
                return;
            }

            // Each condition is restored only when its table exists, so absent conditions stay
            // blank.
            if (this._ReturnValue.Tables.Contains("Brand"))
            {
                // The table is stored as is, not copied, which is why GetData copies Tag tables
                // before adding them to a new DataSet.
                this.bteBrand.Tag = this._ReturnValue.Tables["Brand"];
                // The editor text is built from the Brand column with a comma separator; it must
                // not be blank, or GetData will skip this condition.
                this.bteBrand.Text = Utility.StringConnecter(this._ReturnValue.Tables["Brand"], "Brand", ",");
            }
            if (this._ReturnValue.Tables.Contains("Category"))
            {
                this.bteCategory.Tag = this._ReturnValue.Tables["Category"];
                this.bteCategory.Text = Utility.StringConnecter(this._ReturnValue.Tables["Category"], "Category", ",");
            }
            if (this._ReturnValue.Tables.Contains("Range"))
            {
                this.bteRange.Tag = this._ReturnValue.Tables["Range"];
                this.bteRange.Text = Utility.StringConnecter(this._ReturnValue.Tables["Range"], "Range", ",");
            }
            if (this._ReturnValue.Tables.Contains("Pattern"))
            {
                this.btePattern.Tag = this._ReturnValue.Tables["Pattern"];
                this.btePattern.Text = Utility.StringConnecter(this._ReturnValue.Tables["Pattern"], "Pattern", ",");
            }
            if (this._ReturnValue.Tables.Contains("Item"))
            {
                this.bteItem.Tag = this._ReturnValue.Tables["Item"];
                this.bteItem.Text = Utility.StringConnecter(this._ReturnValue.Tables["Item"], "Item", ",");
            }
            if (this._ReturnValue.Tables.Contains("Authorisation"))
            {
                this.bteAuthorisation.Tag = this._ReturnValue.Tables["Authorisation"];
                this.bteAuthorisation.Text = Utility.StringConnecter(this._ReturnValue.Tables["Authorisation"], "Authorisation", ",");
            }
            if (this._ReturnValue.Tables.Contains("Material"))
            {
                this.bteMaterial.Tag = this._ReturnValue.Tables["Material"];
                this.bteMaterial.Text = Utility.StringConnecter(this._ReturnValue.Tables["Material"], "Material", ",");
            }
            if (this._ReturnValue.Tables.Contains("Season"))
            {
                this.bteSeason.Tag = this._ReturnValue.Tables["Season"];
                this.bteSeason.Text = Utility.StringConnecter(this._ReturnValue.Tables["Season"], "Season", ",");
            }
            if (this._ReturnValue.Tables.Contains("Year"))
            {
                this.bteYear.Tag = this._ReturnValue.Tables["Year"];
                this.bteYear.Text = Utility.StringConnecter(this._ReturnValue.Tables["Year"], "Year", ",");
            }
            if (this._ReturnValue.Tables.Contains("Sex"))
            {
                this.bteSex.Tag = this._ReturnValue.Tables["Sex"];
                this.bteSex.Text = Utility.StringConnecter(this._ReturnValue.Tables["Sex"], "Sex", ",");
            }
            if (this._ReturnValue.Tables.Contains("Unit"))
            {
                this.bteUnit.Tag = this._ReturnValue.Tables["Unit"];
                this.bteUnit.Text = Utility.StringConnecter(this._ReturnValue.Tables["Unit"], "Unit", ",");
            }
            if (this._ReturnValue.Tables.Contains("Supplier"))
            {
                this.bteSupplier.Tag = this._ReturnValue.Tables["Supplier"];
                // Supplier tables are keyed by Supply_No, so that column gives the display text,
                // not a column named after the table.
                this.bteSupplier.Text = Utility.StringConnecter(this._ReturnValue.Tables["Supplier"], "Supply_No", ",");
            }
            if (this._ReturnValue.Tables.Contains("NewOld"))
            {
                this.bteNewOld.Tag = this._ReturnValue.Tables["NewOld"];
                this.bteNewOld.Text = Utility.StringConnecter(this._ReturnValue.Tables["NewOld"], "NewOld", ",");
            }
            if (this._ReturnValue.Tables.Contains("Property"))
            {
                this.bteProperty.Tag = this._ReturnValue.Tables["Property"];
                this.bteProperty.Text = Utility.StringConnecter(this._ReturnValue.Tables["Property"], "Property", ",");
            }
            if (this._ReturnValue.Tables.Contains("Goods"))
            {
                // A copy is taken so the picker does not take ownership of the Goods table held in
                // ReturnValue.
                DataTable goods = this._ReturnValue.Tables["Goods"].Copy();
                goods.AcceptChanges();
                // The first column, Goods_No in tables built by GetData, becomes the primary key
                // of the copied rows.
                goods.PrimaryKey = new DataColumn[] { goods.Columns[0] };
                // With no data source yet, one is created from the goods table's layout so
                // SetSelectData has something to select into.
                if (this.bmsGoods.SelectProperties.DataSource == null)
                {
                    // The cast expects the first filter control to wrap a GoodsSelectFilter, the
                    // kind handed to InitGoodsMultiSelectControl in Load, so Load must run that
                    // setup first.
                    RegentControl rc = (RegentControl)this.bmsGoods.FormMultiSelect.FilterProperties.AlFilterControls[0];
                    GoodsSelectFilter goodsFilter = (GoodsSelectFilter)rc.Control;
                    goodsFilter.CreateEmptyDataSource(goods);
                }
                // Rows are matched by Goods_No, and the display text is then rebuilt from the new
                // selection.
                this.bmsGoods.SelectProperties.SetSelectData(goods, new object[] {"Goods_No"});
                this.bmsGoods.ResetDisplayText();
            }
        }

        private void GoodsFilter_DatsSourceChanged(object sender, EventArgs e)
        {
            GoodsSelectFilter filter = (GoodsSelectFilter)sender;
            // Whenever the filter's data source changes, the goods multi-select is switched to it,
            // so both keep using the same rows.
            bmsGoods.SelectProperties.DataSource = filter.DataSource;
        }

        private bool IsHaveData(ButtonEditRegent bte)
        {
            // Only the text is tested, not Tag, so an editor whose text is cleared counts as
            // empty.
            return !String.IsNullOrEmpty(bte.Text.Trim());
        }

        private void SelectGoods_Load(object sender, EventArgs e)
        {
            RegentControl rc = new RegentControl();
           
            GoodsSelectFilter goodsFilter = new GoodsSelectFilter();
            // This keeps the multi-select's DataSource in step with the filter.
            goodsFilter.DatsSourceChanged += new EventHandler<EventArgs>(GoodsFilter_DatsSourceChanged);
            goodsFilter.IsVisibleImportGoodsBtn = true;
            // The filter's Click event is wired to the import of goods from a file.
            goodsFilter.Click += new EventHandler<EventArgs>(goodsFilter_Click);

            // This overrides the designer's HideTextEditor style before the control is set up.
            this.bmsGoods.Properties.TextEditStyle = TextEditStyles.Standard;
            // The multi-select must be set up with the filter before SetData, which reaches its
            // filter controls.
            BusinessControlComm.InitGoodsMultiSelectControl(this.bmsGoods, false, goodsFilter, false);

            // This restores any ReturnValue the caller set before showing the dialog.
            this.SetData();
        }

        private void goodsFilter_Click(object sender, EventArgs e)
        {
            // Goods come from a file through BusinessCommon.
            DataTable goodsData = BusinessCommon.GetGoodsFromFile();

            // AcceptChanges marks the imported rows as unchanged before they are handed to the
            // picker.
            goodsData.AcceptChanges();
            // The first column becomes the key before the headers are renamed below.
            goodsData.PrimaryKey = new DataColumn[] { goodsData.Columns[0] };
            if (goodsData.Columns.Contains("货号"))
            {
                goodsData.Columns["货号"].ColumnName = "Goods_No";
            }
            if (goodsData.Columns.Contains("品名"))
            {
                goodsData.Columns["品名"].ColumnName = "Goods_Name";
            }
            // The empty data source is built here, after the columns are renamed, so it takes its
            // layout from the renamed columns, as SetData's does.
            if (this.bmsGoods.SelectProperties.DataSource == null)
            {
                // This repeats SetData's fallback: without a data source, one is built from the
                // imported table so the selection can be applied.
                RegentControl rc = (RegentControl)this.bmsGoods.FormMultiSelect.FilterProperties.AlFilterControls[0];
                GoodsSelectFilter goodsFilter = (GoodsSelectFilter)rc.Control;
                goodsFilter.CreateEmptyDataSource(goodsData);
            }
            // Imported rows are matched on Goods_No, which is why the header rename above matters.
            this.bmsGoods.SelectProperties.SetSelectData(goodsData, new object[] { "Goods_No" });
            this.bmsGoods.ResetDisplayText();
        }

        /// <summary>
        /// 返回值(货品列)
        /// </summary>
        public DataSet ReturnValue
        {
            // This holds null until a caller sets it or OK is pressed; one table per condition,
            // named Brand, Category, Supplier, Goods and so on.
            get { return _ReturnValue; }
            set { _ReturnValue = value; }
        } private DataSet _ReturnValue = null;
        
        private void bteProperty_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // This overload takes no dictionary type, only the editor, the column name "Property"
            // that SetData joins, and a caption.
            Utility.ButtonEditShowMultiSelectDict(bteProperty, "Property", "属性");
        }
    }
}
