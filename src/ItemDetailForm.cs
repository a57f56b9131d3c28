/*
 * Edits the child rows one level below a chosen estimate detail record. Form_Load fills the
 * item-number combo with records at Record's level in the same estimate. Picking one makes it
 * Record and loads its children into Items. OnShown rebinds the grid to Items and marks deleted
 * rows. Grid events write edits and master lookups back into Items and set the 更新 flag. The top
 * menu registers rows by sorting them by their 新規/更新/削除 flags into insert, update and delete, and
 * the bottom menu adds, flags, reorders and copies rows; these mutations end by calling OnShown to
 * redisplay Items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    public partial class ItemDetailForm : Form, IPorting
    {
        bool IsKeyUp = false;
        /// <summary>
        /// Child rows bound to the grid. Handlers index this list with grid row indexes, which
        /// works because OnShown rebinds the grid to this exact list in list order and the grid has
        /// no extra new-row line.
        /// </summary>
        List<EstimateDetail> Items = new List<EstimateDetail>();
        /// <summary>
        /// Header record whose children are edited; its Level, 見積NO and 作業管理NO drive every child
        /// query and are copied into inserted rows. With the parameterless constructor it stays an
        /// empty record, so Form_Load skips the combo setup when 作業管理NO is null or empty.
        /// </summary>
        private EstimateDetail Record = new EstimateDetail();

        public ItemDetailForm()
        {
            // Column properties can only be set after InitializeComponent has created the column
            // objects.
            InitializeComponent();
            //データグリッドビューのカラム初期化
            this.ColumnSubJectNo.ReadOnly = true;
            this.ColumnSubJectNo.MaxInputLength = 10;
            // string.Format yields "N10"; DataGridView applies a numeric format only when the cell
            // value is a numeric type.
            this.ColumnSubJectNo.DefaultCellStyle.Format = string.Format(@"N{0}", 10);
            this.ColumnLevel.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Input lengths come from the repository constants, so a cell cannot take more
            // characters than the matching master field.
            this.ColumnItem.MaxInputLength = PartNumberRepository.KeyLength;
            this.ColumnPicture.MaxInputLength = PartNumberRepository.PictureLength;
            this.ColumnPictureRev.MaxInputLength = PartNumberRepository.RevisionLength;
            this.ColumnFigure.MaxInputLength = PartNumberRepository.FigureLength;
            this.ColumnName.MaxInputLength = PartNumberRepository.ValueLength;
            this.ColumnMakerCD.MaxInputLength = MakerRepository.KeyLength;
            this.ColumnMakerCD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnMaker.ReadOnly = true;
            this.ColumnMaker.DefaultCellStyle.BackColor = Common2.RefferenceColor;
            this.ColumnProductCD.MaxInputLength = ProductCategoryTable.KeyLength;
            this.ColumnProductCD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnProduct.ReadOnly = true;
            this.ColumnProduct.DefaultCellStyle.BackColor = Common2.RefferenceColor;
            this.ColumnQuantity.DefaultCellStyle.Format = @"N0";
            // The unit code length is the literal 4 rather than a repository constant.
            this.ColumnUnitCD.MaxInputLength = 4;
            this.ColumnUnitCD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnUnit.ReadOnly = true;
            this.ColumnUnit.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ColumnUnit.DefaultCellStyle.BackColor = Common2.RefferenceColor;
            this.ColumnPrice.DefaultCellStyle.Format = @"C0";
            this.ColumnSum.DefaultCellStyle.Format = @"C0";
            this.ColumnSum.ReadOnly = true;

            // With generation off, only the designer columns appear, each tied to data through the
            // DataPropertyName set below.
            this.dataGridViewItem.AutoGenerateColumns = false;
            this.dataGridViewItem.VirtualMode = true;
            //dataGridViewItemオーナードローの際の参照用名称に、DataPropertyNameを利用する
            this.ColumnKey.DataPropertyName = @"作業管理NO";
            // Each name must match a property of EstimateDetail; a misspelt name leaves that
            // column unbound and empty.
            this.ColumnLevel.DataPropertyName = @"Level";
            this.ColumnRowNo.DataPropertyName = @"行NO";
            this.ColumnSubJectNo.DataPropertyName = @"作業項目NO";
            this.ColumnItem.DataPropertyName = @"品番";
            this.ColumnPicture.DataPropertyName = @"図番";
            this.ColumnPictureRev.DataPropertyName = @"図面版数";
            this.ColumnFigure.DataPropertyName = @"型名";
            this.ColumnName.DataPropertyName = @"品名";
            this.ColumnMakerCD.DataPropertyName = @"メーカーCD";
            this.ColumnMaker.DataPropertyName = @"メーカー";
            this.ColumnProductCD.DataPropertyName = @"製品分類CD";
            this.ColumnProduct.DataPropertyName = @"製品分類";
            this.ColumnQuantity.DataPropertyName = @"数量";
            this.ColumnUnitCD.DataPropertyName = @"単位CD";
            this.ColumnUnit.DataPropertyName = @"単位";
            this.ColumnPrice.DataPropertyName = @"単価";
            this.ColumnSum.DataPropertyName = @"金額";
            // New, Upd and Del are hidden check columns bound to the flags that
            // topMenu_ClickRegist and bottomMenu_ClickDelete read.
            this.ColumnNew.DataPropertyName = @"新規";
            this.ColumnUpd.DataPropertyName = @"更新";
            this.ColumnDel.DataPropertyName = @"削除";
        }

        /// <summary>
        /// Used by bottomMenu_ClickSpec to open a nested form for one row. Record is replaced
        /// before Load runs, so Form_Load and OnShown work on that row.
        /// </summary>
        public ItemDetailForm(EstimateDetail item) : this()
        {
            Record = item;
        }


        #region IPortingインターフェイスメソッド
        /// <summary>
        /// Export and Import have empty bodies here and only satisfy IPorting.
        /// </summary>
        public void Export()
        {
        }

        public void Import()
        {
        }

        #endregion IPortingインターフェイスメソッド

        #region Initialize
        private void Form_Load(object sender, EventArgs e)
        {
            //既存行情報のセット
            if (!string.IsNullOrEmpty(Record?.作業管理NO))
            {
                // DisplayMember and ValueMember are set before DataSource so the binding picks
                // them up at once: the combo shows 作業項目NO and returns 作業管理NO as SelectedValue.
                comboBox項目No.DisplayMember = @"作業項目NO";
                comboBox項目No.ValueMember = @"作業管理NO";
                // Lists the siblings of Record, meaning records at the same Level within the same
                // 見積NO.
                comboBox項目No.DataSource = new BindingSource(
                    EstimateDetailRepository.SelectRecords(0, true, Record.Level, -1, @"", @"", @"", Record.見積NO,
                    @"", @"", @"", @"", @"", @"", @"", @"", @"", -1)
                    , string.Empty);
                // The index is cleared before the handler is attached. The selection that binding
                // makes on its own therefore loads no children.
                comboBox項目No.SelectedIndex = -1;
                comboBox項目No.SelectedIndexChanged += comboBox項目No_SelectedIndexChanged;
                // Attaching the handler first means this assignment fires it once when FindValue
                // gives an index other than -1. That loads Record's children.
                comboBox項目No.SelectedIndex = Common2.FindValue(comboBox項目No, Record.作業管理NO);
            }
            // Applies the grid, combo and menu enabled state once before any user action, using
            // the state a new EventArgsTopMenu carries.
            topMenu_EditStatusChanged(topMenu, new EventArgsTopMenu());
        }
        /// <summary>
        /// Serves as the form's refresh routine; most handlers below call it after changing Items
        /// or Record.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (Record != null)
            {
                this.textBox見積No.Text = Record.見積NO;
                this.textBox管理No.Text = Record.作業管理NO;
                this.textBox階層.Text = Record.Level.ToString();
                this.textBox品名.Text = Record.品名;
            }
            if (Items != null)
            {
                // A new BindingSource is built on each call so the grid follows Items even after
                // the list object has been replaced.
                this.dataGridViewItem.DataSource = new BindingSource(Items, string.Empty);
                int row = 0;
                Items.ForEach(itm =>
                {
                    // The row header shows "D" for rows flagged 削除. The running counter pairs each
                    // item with the grid row of the same position.
                    dataGridViewItem.Rows[row++].HeaderCell.Value = itm.削除 ? @"D" : @"";
                });
            }
            // base.OnShown raises the Shown event again on every refresh call.
            base.OnShown(e);
        }

        #endregion Initialize

        #region 各イベント
        //項目Noコンボボックスが選択された時
        private void comboBox項目No_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ct = sender as ComboBox;
            // The -1 index set in Form_Load, and any cleared selection, load nothing.
            if (ct.SelectedIndex > -1)
            {
                //階層に含まれる明細行のサインを表示
                if (!string.IsNullOrEmpty(Record?.作業管理NO))
                {
                    // Children are records one level deeper whose parent key is the chosen 作業管理NO.
                    // Example: Record at Level 1 with selected value K returns Level 2 rows under
                    // K in the same estimate.
                    Items = EstimateDetailRepository.SelectRecords(0, true, Record.Level + 1, -1, @"", @"", (string)ct.SelectedValue, Record.見積NO,
                        @"", @"", @"", @"", @"", @"", @"", @"", @"", -1);
                    // The header record follows the entry chosen in the combo box, so rows added
                    // now are saved under it and reloaded with it.
                    Record = ct.SelectedItem as EstimateDetail;
                    // Redraws the header text boxes from the new Record and the grid from the new
                    // Items.
                    OnShown(new EventArgs());
                }
            }
        }

        #region DataGridViewイベント
        //部品一覧のセルが選択された時
        private void dataGridViewItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and any click in reference mode are ignored, so lookups
            // only change rows while editing.
            if (e.RowIndex > -1 && topMenu.EditState != EditStates.Refference)
            {
                DataGridView dgv = sender as DataGridView;
                //部品コード参照ボタンが押されたら部品検索Picを表示する
                if (dgv.Columns[@"ColumnItemQuote"].Index == e.ColumnIndex)
                {
                    // On OK the selected part's fields overwrite the row and 更新 is set, so
                    // registration includes the row.
                    using (PartSearchDialog s0202 = new PartSearchDialog())
                    {
                        if (s0202.ShowDialog() == DialogResult.OK)
                        {
                            //行にセット
                            Items[e.RowIndex].品番 = s0202.SelectItem.品番;
                            Items[e.RowIndex].図番 = s0202.SelectItem.図番;
                            Items[e.RowIndex].図面版数 = s0202.SelectItem.図面版数;
                            Items[e.RowIndex].型名 = s0202.SelectItem.型名;
                            Items[e.RowIndex].品名 = s0202.SelectItem.品名;
                            Items[e.RowIndex].単位CD = s0202.SelectItem.単位CD;
                            Items[e.RowIndex].単位 = s0202.SelectItem.単位;
                            Items[e.RowIndex].単価 = s0202.SelectItem.単価;
                            Items[e.RowIndex].メーカーCD = s0202.SelectItem.メーカーCD;
                            Items[e.RowIndex].メーカー = s0202.SelectItem.メーカー;
                            Items[e.RowIndex].製品分類CD = s0202.SelectItem.製品分類CD;
                            Items[e.RowIndex].製品分類 = s0202.SelectItem.製品分類;
                            Items[e.RowIndex].単価 = s0202.SelectItem.単価;
                            Items[e.RowIndex].更新 = true;
                            // The values were written to Items directly rather than through the
                            // cells, so a rebind is needed to show them.
                            OnShown(new EventArgs());
                        }
                    }
                }
                else if (dgv.Columns[@"ColumnUnitQuote"].Index == e.ColumnIndex)
                {
                    //単位コードの参照ボタンが押されたら単位マスタ検索Picを表示する
                    using (UnitSearchDialog s0011 = new UnitSearchDialog())
                    {
                        // On OK only the unit code and unit name of the row are replaced.
                        if (s0011.ShowDialog() == DialogResult.OK)
                        {
                            //行にセット
                            Items[e.RowIndex].単位CD = s0011.SelectItem.単位CD;
                            Items[e.RowIndex].単位 = s0011.SelectItem.単位;
                            Items[e.RowIndex].更新 = true;
                            OnShown(new EventArgs());
                        }
                    }
                }
                else if (dgv.Columns[@"ColumnMakerQuote"].Index == e.ColumnIndex)
                {
                    //メーカーコードの参照ボタンが押されたらメーカーマスタ検索Picを表示する
                    using (MakerSearchDialog s0012 = new MakerSearchDialog())
                    {
                        // On OK only the maker code and maker name of the row are replaced.
                        if (s0012.ShowDialog() == DialogResult.OK)
                        {
                            //行にセット
                            Items[e.RowIndex].メーカーCD = s0012.SelectItem.メーカーCD;
                            Items[e.RowIndex].メーカー = s0012.SelectItem.メーカー;
                            Items[e.RowIndex].更新 = true;
                            OnShown(new EventArgs());
                        }
                    }
                }
                else if (dgv.Columns[@"ColumnProductQuote"].Index == e.ColumnIndex)
                {
                    //製品分類の参照ボタンが押されたら製品分類マスタ検索Picを表示する
                    using (ProductCategorySearchDialog s0004 = new ProductCategorySearchDialog())
                    {
                        // On OK only the product category code and name of the row are replaced.
                        if (s0004.ShowDialog() == DialogResult.OK)
                        {
                            //行にセット
                            Items[e.RowIndex].製品分類CD = s0004.SelectItem.製品分類CD;
                            Items[e.RowIndex].製品分類 = s0004.SelectItem.製品分類;
                            Items[e.RowIndex].更新 = true;
                            OnShown(new EventArgs());
                        }
                    }
                }
            }
        }
        //行の編集開始時
        private void dataGridViewItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Maker, product, unit and sum are display columns filled only by lookups, so their
            // edits are cancelled. In reference mode every edit is cancelled.
            if (topMenu.EditState == EditStates.Refference ||
                e.ColumnIndex == dgv.Columns[@"ColumnMaker"].Index ||
                e.ColumnIndex == dgv.Columns[@"ColumnProduct"].Index ||
                e.ColumnIndex == dgv.Columns[@"ColumnUnit"].Index ||
                e.ColumnIndex == dgv.Columns[@"ColumnSum"].Index)
            {
                e.Cancel = true;
                return;
            }
            // The edit colour set here stays until dataGridViewItems_CellEndEdit resets the cell
            // to the grid's default back colour.
            var cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            //色をセット
            cell.Style.BackColor = Common2.EditColor;
        }
        //行の編集完了時
        private void dataGridViewItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            var cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
            //色をセット
            cell.Style.BackColor = dgv.DefaultCellStyle.BackColor;
        }
        //行の変更完了時
        private void dataGridViewItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Guards against header cells, which have no item behind them.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dgv = (DataGridView)sender;
                // Any changed value marks the row for update, and the red fore colour shows which
                // cell changed.
                Items[e.RowIndex].更新 = true;
                dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }
        //バリデートチェックイベント　セキュリティ的には、必要に応じ編集不可セルも個別に検証処理が必要
        private void dataGridViewItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // Leaving a cell that was not edited (per IsCurrentCellEdited), or a header cell, is
            // never blocked.
            if (e.RowIndex == dgv.NewRowIndex || !dgv.IsCurrentCellEdited() || e.RowIndex < 0)
            {
                return;
            }
            // A null formatted value is checked as an empty string, so empty input takes the
            // Length checks below.
            string value = (e.FormattedValue ?? String.Empty).ToString();
            //項目No
            if (e.ColumnIndex == dgv.Columns[@"ColumnSubJectNo"].Index)
            {
                // An empty item number passes; a non-empty one must pass IsHalfNumber.
                if (!Filter.IsHalfNumber(value) && value.Length > 0)
                {
                    e.Cancel = true;
                    SimMes.Show(SimMes.MesCodes.ValidateNumber, this);
                    return;
                }
            }
            //品番
            else if (e.ColumnIndex == dgv.Columns[@"ColumnItem"].Index)
            {
                // A non-empty part number must be half-width alphanumeric and match exactly one
                // master record. Example: 0 matches gives DbcNotExistCode and 2 matches gives
                // DbcUnSpecifiedCode. Throwing lets one catch show any of the three messages.
                if (value.Length > 0)
                {
                    try
                    {
                        //半角英数
                        if (!Filter.IsHalfAlphaNum(value))
                        {
                            throw new SimMes.SimMesException(SimMes.MesCodes.ValidateAlphaNum);
                        }
                        var items = PartNumberRepository.SelectRecords(0, value, @"", true);
                        if (items?.Count == 0)
                        {
                            throw new SimMes.SimMesException(SimMes.MesCodes.DbcNotExistCode);
                        }
                        else if (items?.Count > 1)
                        {
                            throw new SimMes.SimMesException(SimMes.MesCodes.DbcUnSpecifiedCode);
                        }
                    }
                    catch (SimMes.SimMesException ex)
                    {
                        // Cancelling keeps focus in the cell until the input is corrected.
                        e.Cancel = true;
                        SimMes.Show(ex.Code, this, ex.Limit);
                    }
                }
            }
            //図番
            else if (e.ColumnIndex == dgv.Columns[@"ColumnPicture"].Index)
            {
                // A non-empty drawing number must be half-width ASCII.
                if (!Filter.IsHalfAscii(value) && value.Length > 0)
                {
                    e.Cancel = true;
                    SimMes.Show(SimMes.MesCodes.ValidateAscii, this);
                    return;
                }
            }
            //図面版数
            else if (e.ColumnIndex == dgv.Columns[@"ColumnPictureRev"].Index)
            {
                // A non-empty drawing revision is held to the same ASCII rule.
                if (!Filter.IsHalfAscii(value) && value.Length > 0)
                {
                    e.Cancel = true;
                    SimMes.Show(SimMes.MesCodes.ValidateAscii, this);
                    return;
                }
            }
            //型名
            else if (e.ColumnIndex == dgv.Columns[@"ColumnFigure"].Index)
            {
            }
            //品名
            else if (e.ColumnIndex == dgv.Columns[@"ColumnName"].Index)
            {
            }
            //数量
            else if (e.ColumnIndex == dgv.Columns[@"ColumnQuantity"].Index)
            {
                // Unlike the item number there is no exemption for empty text, so an empty
                // quantity passes only if Filter.IsHalfNumber accepts it.
                if (!Filter.IsHalfNumber(value))
                {
                    e.Cancel = true;
                    SimMes.Show(SimMes.MesCodes.ValidateNumber, this);
                    return;
                }
            }
            //単価
            else if (e.ColumnIndex == dgv.Columns[@"ColumnPrice"].Index)
            {
                // The unit price has the same rule as the quantity.
                if (!Filter.IsHalfNumber(value))
                {
                    e.Cancel = true;
                    SimMes.Show(SimMes.MesCodes.ValidateNumber, this);
                    return;
                }
            }
        }
        //バリデート成功時
        private void dataGridViewItem_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // 入力された文字 (Mono はこの後でセルに値を入れる)
            object value = dgv.EditingControl?.Text ?? string.Empty;
            // The editing control exists only when the cell was edited, so this skips untouched
            // cells and copies the typed text into Items.
            if (dgv.EditingControl != null)
            {
                var index = e.RowIndex;
                //項目No
                if (e.ColumnIndex == dgv.Columns[@"ColumnSubJectNo"].Index)
                {
                    // The item number is stored as typed text.
                    Items[index].作業項目NO = value.ToString();
                }
                //品番
                else if (e.ColumnIndex == dgv.Columns[@"ColumnItem"].Index)
                {
                    // CellValidating has rejected a changed part number that matches zero or
                    // several records. An unchanged one was not checked and may have left the
                    // master; it then finds nothing here and the row is left as stored.
                    var mis = value.ToString().Length > 0 ? PartNumberRepository.SelectRecords(0, value.ToString(), @"", true).FirstOrDefault() : null;
                    if (mis != null)
                    {
                        Items[e.RowIndex].品番 = mis.品番;
                        Items[e.RowIndex].図番 = mis.図番;
                        Items[e.RowIndex].図面版数 = mis.図面版数;
                        Items[e.RowIndex].型名 = mis.型名;
                        Items[e.RowIndex].品名 = mis.品名;
                        Items[e.RowIndex].単位CD = mis.単位CD;
                        Items[e.RowIndex].単位 = mis.単位;
                        Items[e.RowIndex].品番種別CD = mis.品番種別CD;
                        Items[e.RowIndex].品番種別 = mis.品番種別;
                        Items[e.RowIndex].メーカーCD = mis.メーカーCD;
                        Items[e.RowIndex].メーカー = mis.メーカー;
                        Items[e.RowIndex].製品分類CD = mis.製品分類CD;
                        Items[e.RowIndex].製品分類 = mis.製品分類;
                        Items[e.RowIndex].単価 = mis.単価;
                        Items[e.RowIndex].更新 = true;
                    }
                }
                //メーカーコード
                else if (dgv.CurrentCell.ColumnIndex == dgv.Columns[@"ColumnMakerCD"].Index)
                {
                    // An empty code, or one with no maker record, leaves the row as it was and
                    // shows no message, since CellValidating has no maker check.
                    if (value.ToString().Length > 0)
                    {
                        // When several makers match, the first returned is used.
                        var mko = MakerRepository.SelectRecords(0, value.ToString(), @"", true).FirstOrDefault();
                        if (mko != null)
                        {
                            Items[e.RowIndex].メーカーCD = mko.メーカーCD;
                            Items[e.RowIndex].メーカー = mko.メーカー;
                            Items[e.RowIndex].更新 = true;
                        }
                    }
                }
                //製品分類
                else if (dgv.CurrentCell.ColumnIndex == dgv.Columns[@"ColumnProductCD"].Index)
                {
                    if (value.ToString().Length > 0)
                    {
                        // The first matching product category is taken; an unknown code changes
                        // nothing.
                        var kbn = ProductCategoryTable.SelectRecords(0, value.ToString(), @"", true).FirstOrDefault();
                        if (kbn != null)
                        {
                            Items[e.RowIndex].製品分類CD = kbn.製品分類CD;
                            Items[e.RowIndex].製品分類 = kbn.製品分類;
                            Items[e.RowIndex].更新 = true;
                        }
                    }
                }
                //単位
                else if (dgv.CurrentCell.ColumnIndex == dgv.Columns[@"ColumnUnitCD"].Index)
                {
                    if (value.ToString().Length > 0)
                    {
                        // The first matching unit is taken; an unknown code changes nothing.
                        var utl = UnitRepository.SelectRecords(0, value.ToString(), @"", true).FirstOrDefault();
                        if (utl != null)
                        {
                            Items[e.RowIndex].単位CD = utl.単位CD;
                            Items[e.RowIndex].単位 = utl.単位;
                            Items[e.RowIndex].更新 = true;
                        }
                    }
                }
                //図番
                else if (e.ColumnIndex == dgv.Columns[@"ColumnPicture"].Index)
                {
                    Items[index].図番 = value.ToString();
                }
                //図面版数
                else if (e.ColumnIndex == dgv.Columns[@"ColumnPictureRev"].Index)
                {
                    Items[index].図面版数 = value.ToString();
                }
                //型名
                else if (e.ColumnIndex == dgv.Columns[@"ColumnFigure"].Index)
                {
                    Items[index].型名 = value.ToString();
                }
                //数量
                else if (e.ColumnIndex == dgv.Columns[@"ColumnQuantity"].Index)
                {
                    // Quantity and price are stored as int via Common2.ToInt on the typed text.
                    Items[index].数量 = Common2.ToInt(value);
                }
                //単価
                else if (e.ColumnIndex == dgv.Columns[@"ColumnPrice"].Index)
                {
                    Items[index].単価 = Common2.ToInt(value);
                }
            }
        }
        //キーを押した時
        private void dataGridViewItems_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the master lookup on the current cell's stored Value rather than its
            // editing text.
            if (e.KeyCode == Keys.Return)
            {
                DataGridView dgv = sender as DataGridView;
                var row = dgv.CurrentCell.RowIndex;
                var col = dgv.CurrentCell.ColumnIndex;
                object value = dgv.Rows[row].Cells[col].Value ?? string.Empty;
                //品番
                if (col == dgv.Columns[@"ColumnItem"].Index)
                {
                    var mpn = PartNumberRepository.SelectRecords(0, value.ToString(), @"", true);
                    // Unlike CellValidated, which takes the first match, the Enter lookup fills
                    // the row only when exactly one part matches.
                    if (value.ToString().Length > 0 && mpn.Count == 1)
                    {
                        Items[row].品番 = mpn.First().品番;
                        Items[row].図番 = mpn.First().図番;
                        Items[row].図面版数 = mpn.First().図面版数;
                        Items[row].型名 = mpn.First().型名;
                        Items[row].品名 = mpn.First().品名;
                        Items[row].単位CD = mpn.First().単位CD;
                        Items[row].単位 = mpn.First().単位;
                        Items[row].品番種別CD = mpn.First().品番種別CD;
                        Items[row].品番種別 = mpn.First().品番種別;
                        Items[row].メーカーCD = mpn.First().メーカーCD;
                        Items[row].メーカー = mpn.First().メーカー;
                        Items[row].製品分類CD = mpn.First().製品分類CD;
                        Items[row].製品分類 = mpn.First().製品分類;
                        Items[row].単価 = mpn.First().単価;
                        Items[row].更新 = true;
                    }
                }
                else if (dgv.CurrentCell.ColumnIndex == dgv.Columns[@"ColumnMakerCD"].Index)
                {
                    var mko = MakerRepository.SelectRecords(0, value.ToString(), @"", true);
                    // The maker lookup on Enter also needs exactly one match.
                    if (value.ToString().Length > 0 && mko.Count == 1)
                    {
                        Items[row].メーカーCD = mko.First().メーカーCD;
                        Items[row].メーカー = mko.First().メーカー;
                        Items[row].更新 = true;
                    }
                }
                else if (dgv.CurrentCell.ColumnIndex == dgv.Columns[@"ColumnProductCD"].Index)
                {
                    var kbn = ProductCategoryTable.SelectRecords(0, value.ToString(), @"", true);
                    // The product category is filled only on a single match.
                    if (value.ToString().Length > 0 && kbn.Count == 1)
                    {
                        Items[row].製品分類CD = kbn.First().製品分類CD;
                        Items[row].製品分類 = kbn.First().製品分類;
                        Items[row].更新 = true;
                    }
                }
                else if (dgv.CurrentCell.ColumnIndex == dgv.Columns[@"ColumnUnitCD"].Index)
                {
                    var utl = UnitRepository.SelectRecords(0, value.ToString(), @"", true);
                    // The unit is filled only on a single match.
                    if (value.ToString().Length > 0 && utl.Count == 1)
                    {
                        Items[row].単位CD = utl.First().単位CD;
                        Items[row].単位 = utl.First().単位;
                        Items[row].更新 = true;
                    }
                }
                // Commits any pending edit so the cell value and the lookup result line up.
                if (dgv.EditingControl != null)
                {
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }
        /// <summary>
        /// dataGridViewが描写される前に発生するイベント
        /// ｵｰﾅｰﾄﾞﾛｰで特定セルにボタンを追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //ヘッダー行以外
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dgv = sender as DataGridView;

                //部品コード参照ボタンの時
                if (dgv.Columns[@"ColumnItemQuote"].Index == e.ColumnIndex ||
                    //メーカーコード参照ボタンの時
                    dgv.Columns[@"ColumnMakerQuote"].Index == e.ColumnIndex || 
                    //製品分類参照ボタンの時
                    dgv.Columns[@"ColumnProductQuote"].Index == e.ColumnIndex || 
                    //単位コード検索ボタンの時
                    dgv.Columns[@"ColumnUnitQuote"].Index == e.ColumnIndex) 
                {
                    // The whole cell is painted first so the magnifier is drawn over the normal
                    // button face.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    System.Drawing.Image img = Properties.Resources.magnifier;
                    // Centres the image in the cell. Example: Left 100, Width 30 and an image 16
                    // wide give x = 100 + 15 - 8 = 107; the same is done vertically with Top and
                    // Height.
                    var wid = e.CellBounds.Left + (e.CellBounds.Width / 2) - (img.Width / 2);
                    var hei = e.CellBounds.Top + (e.CellBounds.Height / 2) - img.Height / 2;

                    e.Graphics.DrawImage(img,
                        wid, hei, img.Width, img.Height);
                    // Handled stops the grid from painting the cell again over the image.
                    e.Handled = true;
                }
            }
        }
        #endregion DataGridViewイベント

        #region TopMenuイベント
        /// <summary>
        /// Editing is allowed only when a parent estimate is shown and an item number is selected.
        /// </summary>
        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            //見積No(親)の指定
            if (!string.IsNullOrEmpty(textBox見積No.Text) && comboBox項目No.SelectedIndex > -1)
            {
                // Makes sure Items is a list before the rebind, so rows can be added in edit mode.
                Items = Items ?? new List<EstimateDetail>();
                OnShown(new EventArgs());
                return;
            }
            // Reports Cancel back through e.Result and shows the not-found message.
            e.Result = DialogResult.Cancel;
            SimMes.Show(SimMes.MesCodes.DbcNotExistCode, this);
        }

        private void dataGridViewItem_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                // Each data cell shows its column's tooltip text.
                e.ToolTipText = dataGridViewItem.Columns[e.ColumnIndex].ToolTipText;
            }
        }
        private void topMenu_ClickRemove(object sender, EventArgsTopMenu e)
        {
            // The user's answer is stored in e.Result, and nothing is deleted unless it is OK.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                try
                {
                    try
                    {
                        // If ValidateDelete throws, the user can still confirm a bulk delete.
                        EstimateDetailRepository.ValidateDelete(Items);
                    }
                    catch (SimMes.SimMesException)
                    {
                        var ret = SimMes.Show(SimMes.MesCodes.ConfirmBulkDelete, this);
                        if (ret == DialogResult.No)
                        {
                            // The bare throw rethrows ValidateDelete's exception, so the outer
                            // catch shows that code.
                            throw;
                        }
                    }
                    // Deletes every loaded child row, not only the ones flagged 削除, then clears
                    // the grid.
                    EstimateDetailRepository.DeleteRecords(Items);
                    Items = new List<EstimateDetail>();
                    OnShown(new EventArgs());
                }
                catch (SimMes.SimMesException ex)
                {
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(ex.Code, this);
                }
            }
        }
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            try
            {
                // In new mode only rows flagged 更新 and not 削除 are inserted, each stamped with the
                // estimate number from the text box.
                if (e.EditState == EditStates.New)
                {
                    var newItems = Items.Where(itm => itm.更新 && !itm.削除).ToList();
                    newItems.ForEach(itm =>
                    {
                        itm.見積NO = textBox見積No.Text;
                    });
                    EstimateDetailRepository.ValidateInsert(newItems);
                    EstimateDetailRepository.InsertRecords(newItems);
                    // Afterwards the grid shows only the inserted rows; unflagged rows are dropped
                    // from the view.
                    Items = newItems;
                }
                else if (e.EditState == EditStates.Edit)
                {
                    List<EstimateDetail> newItems = new List<EstimateDetail>();
                    List<EstimateDetail> updItems = new List<EstimateDetail>();
                    List<EstimateDetail> delItems = new List<EstimateDetail>();
                    // 削除 wins over the other flags, and rows with neither 削除 nor 更新 are left
                    // alone. Example: {削除} goes to delete, {更新, 新規} to insert, and {更新} alone to
                    // update.
                    foreach (var itm in Items)
                    {
                        if (itm.削除)
                        {
                            delItems.Add(itm);
                        }
                        else if (itm.更新)
                        {
                            if (itm.新規)
                            {
                                newItems.Add(itm);
                            }
                            else
                            {
                                updItems.Add(itm);
                            }
                        }
                    }

                    newItems.ForEach(itm =>
                    {
                        // New rows take the header's estimate number here, unlike new mode, which
                        // reads the text box.
                        itm.見積NO = Record.見積NO;
                    });

                    try
                    {
                        // A failed ValidateDelete can be overridden by the bulk-delete prompt;
                        // answering No rethrows to the outer catch.
                        EstimateDetailRepository.ValidateDelete(delItems);
                    }
                    catch (SimMes.SimMesException)
                    {
                        var ret = SimMes.Show(SimMes.MesCodes.ConfirmBulkDelete, this);
                        if (ret == DialogResult.No)
                        {
                            throw;
                        }
                    }
                    // All validations run before any write, so one that throws stops this call
                    // before it inserts, deletes or updates.
                    EstimateDetailRepository.ValidateInsert(newItems);
                    EstimateDetailRepository.ValidateUpdate(updItems);
                    EstimateDetailRepository.InsertRecords(newItems);
                    EstimateDetailRepository.DeleteRecords(delItems);
                    EstimateDetailRepository.UpdateRecords(updItems);
                    // Reloads the children from storage so the flags and row numbers reflect the
                    // saved state.
                    Items = EstimateDetailRepository.SelectRecords(0, true, Record.Level + 1, -1, @"", @"", Record.作業管理NO, Record.見積NO,
                        @"", @"", @"", @"", @"", @"", @"", @"", @"", -1);//更新されたデータを抽出
                }
                OnShown(new EventArgs());
            }
            catch (SimMes.SimMesException ex)
            {
                // A failure reports Cancel through e.Result and shows the exception's message
                // code.
                e.Result = DialogResult.Cancel;
                SimMes.Show(ex.Code, this);
            }
        }
        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // Nothing is reset unless the user answers OK.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                // New mode discards the rows. Edit mode reloads the children as stored, so no
                // edited value or flag is left for a later register.
                if (topMenu.EditState == EditStates.New)
                {
                    Items = new List<EstimateDetail>();
                }
                else
                {
                    Items = EstimateDetailRepository.SelectRecords(0, true, Record.Level + 1, -1, @"", @"", Record.作業管理NO, Record.見積NO,
                        @"", @"", @"", @"", @"", @"", @"", @"", @"", -1);
                }
                // Refreshes the grid with the emptied or reloaded list.
                OnShown(new EventArgs());
            }
        }
        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            // Reload happens only in reference mode with a parent shown and an item number
            // selected.
            if (e.EditState == EditStates.Refference &&
                    !string.IsNullOrEmpty(textBox見積No.Text) &&
                    comboBox項目No.SelectedIndex > -1)
            {
                // This query passes false and -1 where the other child queries pass true and Level
                // + 1, with the combo's value as the parent key.
                Items = EstimateDetailRepository.SelectRecords(0, false, -1, -1, @"", @"", (string)comboBox項目No.SelectedValue, Record.見積NO,
                        @"", @"", @"", @"", @"", @"", @"", @"", @"", -1);

                OnShown(new EventArgs());
            }
        }
        private void topMenu_ClickPrint(object sender, EventArgsTopMenu e)
        {
        }
        private void topMenu_EditStatusChanged(object sender, EventArgsTopMenu e)
        {
            // The grid is writable and the remove button enabled only while editing. The combo is
            // locked then, so the parent cannot change under unsaved rows.
            dataGridViewItem.ReadOnly = !e.IsEdit;
            comboBox項目No.Enabled = !e.IsEdit;
            // The bottom menu adjusts its own buttons to the new state.
            bottomMenu.EditStatesChange(e.EditState);
            topMenu.EnabledRemove = e.IsEdit;
        }
        #endregion TopMenuイベント

        #region BottomMenuイベント
        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            // "D4" pads item numbers to four digits, for example 2 becomes "0002".
            string format = string.Format(@"D{0}", 4);
            var item = new EstimateDetail();
            Items = Items ?? new List<EstimateDetail>();
            //既存行で使われていない最小のゼロ付き連番を新規作業項目NOとする
            int row = 1;
            // Finds the smallest unused number. Example: with "0001" and "0003" present, 1 is
            // taken and 2 is free, so the new row gets "0002".
            while (Items.Any(itm => itm.作業項目NO == row.ToString(format)))
            {
                row++;
            }
            item.作業項目NO = row.ToString(format);

            // The row number equals the current row count, so the new row sorts last under the
            // 0-based numbering that delete and move keep.
            item.行NO = dataGridViewItem.Rows.Count;
            // The parent key and Level + 1 place the new row under Record.
            item.親作業管理NO = Record.作業管理NO;
            item.Level = Record.Level + 1;
            Items.Add(item);
            OnShown(new EventArgs());
        }
        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            // Only whole-row selections are read. Each selected row's 削除 flag is toggled, so
            // deleting a flagged row again unflags it.
            foreach (var oj in dataGridViewItem.SelectedRows)
            {
                var index = ((DataGridViewRow)oj).Index;
                Items[index].削除 = !Items[index].削除;
            }
            // Drops only rows that are new, never updated and flagged deleted. Example: {新規, 削除}
            // is removed, while {新規, 更新, 削除} stays for registration to handle.
            Items = Items.Where(itm => !itm.新規 || itm.更新 || !itm.削除).ToList();
            int row = 0;
            // Renumbers 行NO as 0..n-1 so it matches the list index again, which the move handlers
            // rely on.
            Items.ForEach(itm =>
            {
                itm.行NO = row++;
            });
            OnShown(new EventArgs());
        }
        private void bottomMenu_ClickSpec(object sender, EventArgsBottomMenu e)
        {
            int index = -1;
            DataGridView ct;
            ct = dataGridViewItem;
            if (ct.SelectedCells.Count > 0)
            {
                // The first selected cell's row is used, falling back to the first selected row.
                index = ct.SelectedCells[0].RowIndex;
            }
            else if (ct.SelectedRows.Count > 0)
            {
                index = ct.SelectedRows[0].Index;
            }

            if (index > -1)
            {
                // Only a row with a 作業管理NO can be opened; otherwise the unregistered message is
                // shown.
                if (!string.IsNullOrEmpty(Items[index].作業管理NO))
                {
                    // Opens a modal nested form with this row as its header, disposed when it
                    // closes.
                    using (ItemDetailForm v0202 = new ItemDetailForm(Items[index]))
                    {
                        v0202.ShowDialog(this);
                    }
                }
                else
                {
                    SimMes.Show(SimMes.MesCodes.ConfirmUnRegisted, this);
                    return;
                }
            }
            else
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnSelect, this);
            }
        }
        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            DataGridView ct = dataGridViewItem;
            if (ct.Rows.Count > 0)
            {
                ct.SelectAll();
                // Header text is included just for this copy, then the mode is set back and the
                // selection cleared.
                ct.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(ct.GetClipboardContent());
                ct.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                ct.ClearSelection();
            }
        }
        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            DataGridView ct = dataGridViewItem;
            // Each selected cell extends the selection to its whole column before copying.
            foreach (DataGridViewCell cel in ct.SelectedCells)
            {
                for (int i = 0; i < ct.Rows.Count; i++)
                {
                    ct.Rows[i].Cells[cel.ColumnIndex].Selected = true;
                }
            }
            if (ct.SelectedCells.Count > 0)
            {
                Clipboard.SetDataObject(ct.GetClipboardContent());
                ct.ClearSelection();
            }
        }
        private void bottomMenu_ClickCopyRow(object sender, EventArgsBottomMenu e)
        {
            DataGridView ct = dataGridViewItem;
            // Each selected cell selects its whole row so the copy holds complete rows.
            foreach (DataGridViewCell cel in ct.SelectedCells)
            {
                ct.Rows[cel.RowIndex].Selected = true;
            }
            if (ct.Rows.GetRowCount(DataGridViewElementStates.Selected) > 0)
            {
                Clipboard.SetDataObject(ct.GetClipboardContent());
                ct.ClearSelection();
            }
        }
        private void bottomMenu_ClickMoveUp(object sender, EventArgsBottomMenu e)
        {
            int index = -1;
            DataGridView ct;
            ct = dataGridViewItem;
            if (ct.Rows.Count > 1)
            {
                // A move needs at least two rows and exactly one selected cell or row.
                if (ct.SelectedCells.Count == 1)
                {
                    index = ct.SelectedCells[0].RowIndex;
                    var colNum = ct.SelectedCells[0].ColumnIndex;
                }
                else if (ct.SelectedRows.Count == 1)
                {
                    index = ct.SelectedRows[0].Index;
                    var colNum = ct.SelectedCells[0].ColumnIndex;
                }
            }
            // Swaps the row numbers of the selected row and the one above, flags both for update
            // so registration saves the order, and re-sorts. Example: index 2 gets 行NO 1 and index
            // 1 gets 行NO 2, so after sorting the moved row sits at 1.
            if (index > 0)
            {
                Items[index].行NO = index - 1;
                Items[index - 1].行NO = index;
                Items[index].更新 = Items[index - 1].更新 = true;
                Items = Items.OrderBy(fc => fc.行NO).ToList();
                OnShown(new EventArgs());
                ct.ClearSelection();
                // After the rebind the moved row is selected again and made current.
                ct.Rows[index - 1].Selected = true;
                ct.CurrentCell = ct["ColumnSubJectNo", index - 1];
            }
        }
        private void bottomMenu_ClickMoveDown(object sender, EventArgsBottomMenu e)
        {
            int index = -1;
            DataGridView ct;
            ct = dataGridViewItem;
            if (ct.Rows.Count > 1)
            {
                if (ct.SelectedCells.Count == 1)
                {
                    index = ct.SelectedCells[0].RowIndex;
                    var colNum = ct.SelectedCells[0].ColumnIndex;
                }
                else if (ct.SelectedRows.Count == 1)
                {
                    index = ct.SelectedRows[0].Index;
                    var colNum = ct.SelectedCells[0].ColumnIndex;
                }
            }
            // The last row (and no selection, -1) is excluded, so index + 1 is always a valid row.
            if (index > -1 && index < ct.Rows.Count - 1)
            {
                ct.ClearSelection();
                // Mirrors MoveUp: the row numbers are swapped with the row below and both rows are
                // flagged 更新.
                Items[index].行NO = index + 1;
                Items[index + 1].行NO = index;
                Items[index].更新 = Items[index + 1].更新 = true;
                Items = Items.OrderBy(fc => fc.行NO).ToList();
                OnShown(new EventArgs());
                ct.ClearSelection();
                // The moved row is selected again at its new position.
                ct.Rows[index + 1].Selected = true;
                ct.CurrentCell = ct["ColumnSubJectNo", index + 1];
            }
        }
        #endregion BottomMenuイベント
        #endregion 各イベント

    }
}
