/*
 * Shows one estimate at a time with its top-level detail rows, and lets the user page through,
 * search, create, edit, register, delete and print estimates. Record and Items hold the shown
 * estimate and its rows. ShowRecord loads them from the repositories, OnShown and ShowItems copy
 * them to the screen, and ReadScreen copies the header fields back before registering. Grid events
 * set each changed row's 更新 flag and fill its master-derived fields, and the bottom menu adds
 * rows, flags them for deletion and reorders them in Items. Registration runs every validation
 * first, then writes the header, stamps its 見積NO on new rows and writes the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ServiceInfoClient.Common2;

namespace ServiceInfoClient
{
    /// <summary>
    /// 見積 (tbl見積 を1件ずつ、その第1階層の明細 tbl見積明細 と共に表示・登録する)
    /// </summary>
    public partial class QuotationForm : Form
    {
        /// <summary>
        /// The single shared form. GetInstance creates it on demand, and Dispose resets it to null
        /// so the next call builds a new form.
        /// </summary>
        static private QuotationForm instance;
        /// <summary>
        /// The estimate now shown. A new Estimate has an empty 見積NO, which the methods below treat
        /// as "not yet registered".
        /// </summary>
        Estimate Record = new Estimate();
        /// <summary>
        /// The top-level rows of Record. ShowRecord, delete and move each replace the whole list,
        /// so ShowItems must run afterwards to rebind the grid to the new list.
        /// </summary>
        List<EstimateDetail> Items = new List<EstimateDetail>();

        /// <summary>
        /// インスタンス取得
        /// </summary>
        static public QuotationForm GetInstance()
        {
            // Creates the form only on the first call, or on the first call after Dispose cleared
            // the field.
            instance = instance ?? new QuotationForm();
            return instance;
        }

        /// <summary>
        /// The constructor is private, so other code reaches the form only through GetInstance.
        /// </summary>
        private QuotationForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            /// コンボボックス
            SetList(comboBox見積担当, StaffTable.SelectRecords());
            // The combo boxes must be filled before ShowRecord runs, because OnShown picks each
            // combo's SelectedIndex with FindValue against these lists.
            SetList(comboBox見積有効期限, EstimateValidityRepository.SelectRecords());
            SetList(comboBox納期, DeliveryTimeRepository.SelectRecords());

            /// 最新の見積を表示 (見積NO の降順)
            ShowRecord(EstimateRepository.SelectRecords().Take(1).ToList());
            // Calls the edit-state handler once with a fresh EventArgsTopMenu, which applies the
            // initial read-only state to the controls and the menus.
            topMenu_EditStatusChanged(topMenu, new EventArgsTopMenu());
        }

        /// <summary>
        /// 先頭のレコードを明細と共に表示する。空なら false を返し、blank なら白紙の見積、でなければ今の見積のまま
        /// </summary>
        private bool ShowRecord(List<Estimate> list, bool blank = false)
        {
            // An empty list without blank leaves Record and Items unchanged and returns false, and
            // search uses this to report "not found". For example, ClickNew passes an empty list
            // with blank true, which gives a new Estimate, no rows and a return value of false.
            if (list.Count == 0 && !blank) return false;
            Record = list.FirstOrDefault() ?? new Estimate();
            // Rows are queried only for a registered estimate, by its 見積NO with Level 0 and Strict
            // true. An unregistered estimate starts with an empty list.
            Items = string.IsNullOrEmpty(Record.見積NO) ? new List<EstimateDetail>() :
                EstimateDetailRepository.SelectRecords(Strict: true, Level: 0, 見積NO: Record.見積NO);
            // OnShown is called directly as the redisplay routine, so the screen reflects the
            // Record and Items just set.
            OnShown(new EventArgs());
            // The result tells whether the list held a record. It does not reflect whether a blank
            // estimate was shown.
            return list.Count > 0;
        }

        /// <summary>
        /// Record を画面へ
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // This override serves both as the form's Shown handler and as the redisplay routine
            // after Record changes.
            textBox見積NO.Text = Record.見積NO;
            textBox情報NO.Text = Record.情報NO;
            // ShowCard reads textBox情報NO, so it must run after that box is filled on the line
            // above.
            ShowCard();
            textBox見積日.Text = Record.見積日;
            // FindValue maps the stored code to a list index, so the combos must already be filled
            // by Form_Load.
            comboBox見積担当.SelectedIndex = Common2.FindValue(comboBox見積担当, Record.見積担当.担当者CD);
            comboBox見積有効期限.SelectedIndex = Common2.FindValue(comboBox見積有効期限, Record.見積有効期限CD);
            textBox見積有効期限日.Text = Record.見積有効期限日;
            comboBox納期.SelectedIndex = Common2.FindValue(comboBox納期, Record.納期CD);
            textBox納期日.Text = Record.納期日;
            textBox備考.Text = Record.備考;
            ShowItems();
            base.OnShown(e);
        }

        /// <summary>
        /// 明細の再表示 (Items を差し替えたら呼ぶ)。削除予定の行は行ヘッダに D
        /// </summary>
        private void ShowItems()
        {
            // A new BindingSource binds the grid to the list Items refers to now. This matters
            // because delete and move replace Items with a new list.
            dataGridViewItem.DataSource = new BindingSource(Items, string.Empty);
            // Header cells are set after binding, because binding recreates the rows. Row index
            // and Items index line up one to one.
            for (int row = 0; row < Items.Count; row++)
            {
                dataGridViewItem.Rows[row].HeaderCell.Value = Items[row].削除 ? @"D" : @"";
            }
        }

        /// <summary>
        /// 情報NO のカードの得意先と依頼件名を表示
        /// </summary>
        private void ShowCard()
        {
            // An empty 情報NO skips the query. With no card found, both display boxes are set from
            // null and show nothing.
            var card = string.IsNullOrEmpty(textBox情報NO.Text) ? null :
                ServiceInfoRepository.SelectRecords(0, textBox情報NO.Text).FirstOrDefault();
            textBox得意先.Text = card?.得意先.取引先;
            textBox依頼件名.Text = card?.依頼件名;
        }

        /// <summary>
        /// 画面を Record へ (見積有効期限日・納期日は指定日 9999 のときだけ)
        /// </summary>
        private void ReadScreen()
        {
            // 見積NO is not read back here, because it is assigned when the estimate is inserted.
            Record.情報NO = textBox情報NO.Text;
            Record.見積日 = textBox見積日.Text;
            Record.見積担当.担当者CD = SelectedKey(comboBox見積担当);
            Record.見積有効期限CD = SelectedKey(comboBox見積有効期限);
            // The date is kept only when the selected code is 9999. For example, code 0001 with a
            // date typed in stores an empty string.
            Record.見積有効期限日 = Record.見積有効期限CD == "9999" ? textBox見積有効期限日.Text : string.Empty;
            Record.納期CD = SelectedKey(comboBox納期);
            Record.納期日 = Record.納期CD == "9999" ? textBox納期日.Text : string.Empty;
            Record.備考 = textBox備考.Text;
        }

        #region 各イベント

        /// <summary>
        /// 情報NO のカードを表示
        /// </summary>
        private void textBox情報NO_Validated(object sender, EventArgs e)
        {
            // Refreshes the customer and subject whenever focus leaves a validated 情報NO box.
            ShowCard();
        }

        private void button見積日_Click(object sender, EventArgs e)
        {
            // The PickDate result is ignored here, because the issue date does not depend on any
            // combo.
            PickDate((Button)sender, textBox見積日);
        }

        /// <summary>
        /// 日付を選ぶと有効期限・納期は指定日 (9999) になる
        /// </summary>
        private void button見積有効期限日_Click(object sender, EventArgs e)
        {
            // Picking a date switches the combo to 9999, so that ReadScreen keeps the picked date
            // instead of clearing it.
            if (PickDate((Button)sender, textBox見積有効期限日))
            {
                comboBox見積有効期限.SelectedIndex = Common2.FindValue(comboBox見積有効期限, "9999");
            }
        }

        private void button納期日_Click(object sender, EventArgs e)
        {
            if (PickDate((Button)sender, textBox納期日))
            {
                comboBox納期.SelectedIndex = Common2.FindValue(comboBox納期, "9999");
            }
        }

        #region DataGridViewイベント (ItemDetailForm と同じ参照)

        /// <summary>
        /// Copies every master field of the selected part and sets 更新, so registration includes the
        /// row. A null part, meaning no match or nothing selected, leaves the row untouched.
        /// </summary>
        private static void SetPart(EstimateDetail itm, PartNumber p)
        {
            if (p == null) return;
            itm.品番 = p.品番;
            itm.図番 = p.図番;
            itm.図面版数 = p.図面版数;
            itm.型名 = p.型名;
            itm.品名 = p.品名;
            itm.単位CD = p.単位CD;
            itm.単位 = p.単位;
            itm.品番種別CD = p.品番種別CD;
            itm.品番種別 = p.品番種別;
            itm.メーカーCD = p.メーカーCD;
            itm.メーカー = p.メーカー;
            itm.製品分類CD = p.製品分類CD;
            itm.製品分類 = p.製品分類;
            itm.単価 = p.単価;
            itm.更新 = true;
        }

        /// <summary>
        /// Copies only the maker code and name, sets 更新, and does nothing on null.
        /// </summary>
        private static void SetMaker(EstimateDetail itm, MakerRecord m)
        {
            if (m == null) return;
            itm.メーカーCD = m.メーカーCD;
            itm.メーカー = m.メーカー;
            itm.更新 = true;
        }

        /// <summary>
        /// Copies only the product category code and name, sets 更新, and does nothing on null.
        /// </summary>
        private static void SetProduct(EstimateDetail itm, ProductCategory p)
        {
            if (p == null) return;
            itm.製品分類CD = p.製品分類CD;
            itm.製品分類 = p.製品分類;
            itm.更新 = true;
        }

        /// <summary>
        /// Copies only the unit code and name, sets 更新, and does nothing on null.
        /// </summary>
        private static void SetUnit(EstimateDetail itm, Unit u)
        {
            if (u == null) return;
            itm.単位CD = u.単位CD;
            itm.単位 = u.単位;
            itm.更新 = true;
        }

        /// <summary>
        /// 虫眼鏡ボタン: 各マスタの検索ダイアログで選んだ内容を行にセット
        /// </summary>
        private void dataGridViewItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks are ignored, and so is every click while the menu is in reference
            // mode, so search dialogs only change rows while editing.
            if (e.RowIndex < 0 || topMenu.EditState == EditStates.Refference) return;
            var itm = Items[e.RowIndex];
            // Dispatches on column name. Clicks on any other column return without redrawing.
            switch (dataGridViewItem.Columns[e.ColumnIndex].Name)
            {
                case "ColumnItemQuote":
                    using (var s0202 = new PartSearchDialog())
                        if (s0202.ShowDialog() == DialogResult.OK) SetPart(itm, s0202.SelectItem);
                    break;
                case "ColumnMakerQuote":
                    using (var s0012 = new MakerSearchDialog())
                        if (s0012.ShowDialog() == DialogResult.OK) SetMaker(itm, s0012.SelectItem);
                    break;
                case "ColumnProductQuote":
                    using (var s0004 = new ProductCategorySearchDialog())
                        if (s0004.ShowDialog() == DialogResult.OK) SetProduct(itm, s0004.SelectItem);
                    break;
                case "ColumnUnitQuote":
                    using (var s0011 = new UnitSearchDialog())
                        if (s0011.ShowDialog() == DialogResult.OK) SetUnit(itm, s0011.SelectItem);
                    break;
                default:
                    return;
            }
            // Rebinding makes the grid show the values that the Set methods wrote straight into
            // the item object.
            ShowItems();
        }

        private void dataGridViewItem_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any edited data cell sets 更新 on its row, which later places the row in newItems or
            // updItems.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                Items[e.RowIndex].更新 = true;
            }
        }

        /// <summary>
        /// 品番はマスタの1件に一致すること、図番・版数は半角、数量・単価は半角数字
        /// </summary>
        private void dataGridViewItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Checks run only when the cell was actually edited, so tabbing through unchanged
            // cells raises no messages.
            if (e.RowIndex < 0 || !dataGridViewItem.IsCurrentCellEdited()) return;
            // Formatting with "{0}" turns a null formatted value into an empty string.
            string value = string.Format("{0}", e.FormattedValue);
            SimMes.MesCodes? code = null;
            switch (dataGridViewItem.Columns[e.ColumnIndex].Name)
            {
                case "ColumnItem":
                    if (value.Length == 0) break;
                    // The checks apply in order: format first, then no match, then several
                    // matches. For example, a well-formed code matching two parts gives
                    // DbcUnSpecifiedCode.
                    int count = PartNumberRepository.SelectRecords(0, value, @"", true).Count;
                    if (!Filter.IsHalfAlphaNum(value)) code = SimMes.MesCodes.ValidateAlphaNum;
                    else if (count == 0) code = SimMes.MesCodes.DbcNotExistCode;
                    else if (count > 1) code = SimMes.MesCodes.DbcUnSpecifiedCode;
                    break;
                case "ColumnPicture":
                case "ColumnPictureRev":
                    if (value.Length > 0 && !Filter.IsHalfAscii(value)) code = SimMes.MesCodes.ValidateAscii;
                    break;
                case "ColumnQuantity":
                case "ColumnPrice":
                    if (!Filter.IsHalfNumber(value)) code = SimMes.MesCodes.ValidateNumber;
                    break;
            }
            if (code.HasValue)
            {
                // Cancel keeps focus in the cell until the value passes, after the message is
                // shown.
                e.Cancel = true;
                SimMes.Show(code.Value, this);
            }
        }

        /// <summary>
        /// 品番・メーカー・製品分類・単位のコードが入力されたらマスタから名称などをセット
        /// </summary>
        private void dataGridViewItem_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // 入力された文字 (Mono はこの後でセルに値を入れる)
            string value = string.Format("{0}", dataGridViewItem.EditingControl?.Text);
            // Nothing typed, or no editing control, means there is nothing to look up.
            if (value.Length == 0) return;
            var itm = Items[e.RowIndex];
            switch (dataGridViewItem.Columns[e.ColumnIndex].Name)
            {
                case "ColumnItem":
                    // Uses the first match. A code matching nothing leaves the row unchanged, and
                    // ColumnItem has already been forced to match exactly one part during
                    // validation.
                    SetPart(itm, PartNumberRepository.SelectRecords(0, value, @"", true).FirstOrDefault());
                    break;
                case "ColumnMakerCD":
                    SetMaker(itm, MakerRepository.SelectRecords(0, value, @"", true).FirstOrDefault());
                    break;
                case "ColumnProductCD":
                    SetProduct(itm, ProductCategoryTable.SelectRecords(0, value, @"", true).FirstOrDefault());
                    break;
                case "ColumnUnitCD":
                    SetUnit(itm, UnitRepository.SelectRecords(0, value, @"", true).FirstOrDefault());
                    break;
            }
        }

        /// <summary>
        /// 参照ボタンの列に虫眼鏡を描く
        /// </summary>
        private void dataGridViewItem_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only button columns in data rows get custom painting. Header cells keep the default
            // painting.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && dataGridViewItem.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // The default cell is painted first, then the image is centered over it. For
                // example, a cell 40 wide with a 16-wide image draws the image at Left + 12.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                System.Drawing.Image img = Properties.Resources.magnifier;
                e.Graphics.DrawImage(img,
                    e.CellBounds.Left + (e.CellBounds.Width - img.Width) / 2,
                    e.CellBounds.Top + (e.CellBounds.Height - img.Height) / 2, img.Width, img.Height);
                // Handled stops the grid from painting the cell again over the image.
                e.Handled = true;
            }
        }

        #endregion DataGridViewイベント

        #endregion 各イベント

        #region TopMenuイベント

        private void topMenu_ClickNew(object sender, EventArgsTopMenu e)
        {
            // An empty list with blank gives a new, unregistered estimate with no rows.
            ShowRecord(new List<Estimate>(), true);
        }

        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            // Editing requires a registered estimate. Otherwise Result is set to Cancel and a
            // message is shown.
            if (string.IsNullOrEmpty(Record.見積NO))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.DbcNotExistCode, this);
            }
        }

        /// <summary>
        /// 見積と明細を登録する。検証をすべて済ませてから書き込む
        /// </summary>
        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            // The screen is read first, so that validation and writes use what the user entered.
            ReadScreen();
            var list = new List<Estimate>() { Record };
            // 削除フラグが更新より優先し、未編集の新規行は登録しない (ItemDetailForm と同じ)
            var delItems = Items.Where(itm => itm.削除 && !itm.新規).ToList();
            var newItems = Items.Where(itm => !itm.削除 && itm.更新 && itm.新規).ToList();
            var updItems = Items.Where(itm => !itm.削除 && itm.更新 && !itm.新規).ToList();
            // Every Validate call runs before any write, so any SimMesException before the writes
            // leaves the database unchanged.
            try
            {
                if (e.EditState == EditStates.New)
                {
                    EstimateRepository.ValidateInsert(list);
                }
                else
                {
                    EstimateRepository.ValidateUpdate(list);
                }
                // 子の明細を持つ行の削除は確認の上、子ごと削除する
                try
                {
                    // A validation failure here is treated as the case of rows with children. The
                    // user confirms, and answering No rethrows to the outer catch.
                    EstimateDetailRepository.ValidateDelete(delItems);
                }
                catch (SimMes.SimMesException)
                {
                    if (SimMes.Show(SimMes.MesCodes.ConfirmBulkDelete, this) == DialogResult.No)
                    {
                        throw;
                    }
                }
                EstimateDetailRepository.ValidateInsert(newItems);
                EstimateDetailRepository.ValidateUpdate(updItems);
                if (e.EditState == EditStates.New)
                {
                    // 見積NO は InsertRecords が採番して Record に入れる
                    EstimateRepository.InsertRecords(list);
                }
                else
                {
                    EstimateRepository.UpdateRecords(list);
                }
                // Runs after the header write, so new rows get the number that insert assigned to
                // a new estimate.
                newItems.ForEach(itm => itm.見積NO = Record.見積NO);
                // Writes rows in the order insert, delete, update.
                EstimateDetailRepository.InsertRecords(newItems);
                EstimateDetailRepository.DeleteRecords(delItems);
                EstimateDetailRepository.UpdateRecords(updItems);
                // Reloading from the repository refreshes Record and Items, so the new Items come
                // from the stored rows.
                ShowRecord(EstimateRepository.SelectRecords(0, Record.見積NO));
            }
            catch (SimMes.SimMesException ex)
            {
                // On any validation or write failure, Result is set to Cancel and the message for
                // the exception's code is shown.
                e.Result = DialogResult.Cancel;
                SimMes.Show(ex.Code, this);
            }
        }

        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // The cancel confirmation uses the ConfirmDelete message, and the screen reloads only
            // on OK.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            // blank is true, so if the reload finds nothing, the screen becomes a blank estimate
            // rather than keeping the edited one.
            if (e.Result == DialogResult.OK)
            {
                // 新規の取消は最新の見積へ戻る
                ShowRecord(string.IsNullOrEmpty(Record.見積NO) ?
                    EstimateRepository.SelectRecords().Take(1).ToList() :
                    EstimateRepository.SelectRecords(0, Record.見積NO), true);
            }
        }

        /// <summary>
        /// 見積を明細ごと削除する (明細が残る見積は確認の上)
        /// </summary>
        private void topMenu_ClickRemove(object sender, EventArgsTopMenu e)
        {
            // An unregistered estimate has nothing to remove, so Result is set to Cancel without a
            // message.
            if (string.IsNullOrEmpty(Record.見積NO))
            {
                e.Result = DialogResult.Cancel;
                return;
            }
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                var list = new List<Estimate>() { Record };
                try
                {
                    try
                    {
                        // A validation failure is taken as a request to confirm, and answering No
                        // rethrows to the outer catch.
                        EstimateRepository.ValidateDelete(list);
                    }
                    catch (SimMes.SimMesException)
                    {
                        if (SimMes.Show(SimMes.MesCodes.ConfirmBulkDelete, this) == DialogResult.No)
                        {
                            throw;
                        }
                    }
                    // Rows are deleted before their header, and the whole Items list is passed,
                    // including rows that are flagged or new.
                    EstimateDetailRepository.DeleteRecords(Items);
                    EstimateRepository.DeleteRecords(list);
                    // Shows the newest remaining estimate, or a blank one if none remain.
                    ShowRecord(EstimateRepository.SelectRecords().Take(1).ToList(), true);
                }
                catch (SimMes.SimMesException ex)
                {
                    e.Result = DialogResult.Cancel;
                    SimMes.Show(ex.Code, this);
                }
            }
        }

        private void topMenu_ClickReflesh(object sender, EventArgsTopMenu e)
        {
            if (!string.IsNullOrEmpty(Record.見積NO))
            {
                ShowRecord(EstimateRepository.SelectRecords(0, Record.見積NO));
            }
        }

        /// <summary>
        /// 見積NO 欄の番号で見積を開く
        /// </summary>
        private void topMenu_ClickSearch(object sender, EventArgsTopMenu e)
        {
            // Surrounding spaces are trimmed, so a key made only of spaces counts as empty.
            string key = textBox見積NO.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.NotInputQuoteKey, this);
                return;
            }
            // When nothing matches, ShowRecord returns false and leaves the current estimate on
            // screen.
            if (!ShowRecord(EstimateRepository.SelectRecords(0, key)))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.RecordNotFoundError, this);
            }
        }

        /// <summary>
        /// 見積NO の順に送る (SelectRecords は見積NO の降順)
        /// </summary>
        private void Page(Func<List<Estimate>, Estimate> pick)
        {
            // Each page step reloads the full list. A null pick, meaning there is no record in
            // that direction, leaves the screen unchanged.
            var rec = pick(EstimateRepository.SelectRecords());
            if (rec != null) ShowRecord(new List<Estimate>() { rec });
        }

        private void topMenu_ClickFirst(object sender, EventArgsTopMenu e)
        {
            // The list is in descending order, so the last entry is the smallest number. For
            // example, [0003, 0002, 0001] gives 0001.
            Page(list => list.LastOrDefault());
        }

        private void topMenu_ClickPrev(object sender, EventArgsTopMenu e)
        {
            // In descending order, the first entry below the current one is the nearest smaller
            // number. For example, from 0002 in [0003, 0002, 0001] this gives 0001. Ordinal
            // comparison orders numbers correctly only when they have the same width.
            Page(list => list.FirstOrDefault(r => string.CompareOrdinal(r.見積NO, Record.見積NO) < 0));
        }

        private void topMenu_ClickNext(object sender, EventArgsTopMenu e)
        {
            // In descending order, the last entry above the current one is the nearest larger
            // number. For example, from 0002 this gives 0003.
            Page(list => list.LastOrDefault(r => string.CompareOrdinal(r.見積NO, Record.見積NO) > 0));
        }

        private void topMenu_ClickLast(object sender, EventArgsTopMenu e)
        {
            // The first entry in descending order is the newest estimate.
            Page(list => list.FirstOrDefault());
        }

        /// <summary>
        /// 登録済みの見積を印刷プレビューする
        /// </summary>
        private void topMenu_ClickPrint(object sender, EventArgsTopMenu e)
        {
            // Printing requires a registered estimate. Otherwise the "unregistered" message is
            // shown.
            if (string.IsNullOrEmpty(Record.見積NO))
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnRegisted, this);
                return;
            }
            // Record is passed as last loaded or registered. ReadScreen is not called here.
            using (EstimatePrintForm form = new EstimatePrintForm(Record))
            {
                form.ShowDialog(this);
            }
        }

        private void topMenu_EditStatusChanged(object sender, EventArgsTopMenu e)
        {
            // Makes the whole form read-only outside edit mode. The lines below then set the
            // fields that differ from that.
            Common2.ControlReadOnly(this, !e.IsEdit);
            // 見積NO は参照中だけ検索用に入力でき、登録時に採番される
            textBox見積NO.ReadOnly = e.IsEdit;
            // These boxes are always read-only. The customer and subject come from the card, and
            // the two dates are set through the picker buttons.
            textBox得意先.ReadOnly = true;
            textBox依頼件名.ReadOnly = true;
            textBox見積有効期限日.ReadOnly = true;
            textBox納期日.ReadOnly = true;
            bottomMenu.EditStatesChange(e.EditState);
            // Remove is disabled while editing.
            topMenu.EnabledRemove = !e.IsEdit;
        }

        #endregion TopMenuイベント

        #region BottomMenuイベント (ItemDetailForm と同じ。第1階層の行は親作業管理NO なし、Level 0)

        private void bottomMenu_ClickInsert(object sender, EventArgsBottomMenu e)
        {
            var item = new EstimateDetail();
            //既存行で使われていない最小のゼロ付き連番を新規作業項目NOとする
            int row = 1;
            // Finds the smallest unused four-digit number. For example, with 0001 and 0003 in use,
            // it picks 0002.
            while (Items.Any(itm => itm.作業項目NO == row.ToString("D4")))
            {
                row++;
            }
            item.作業項目NO = row.ToString("D4");
            // Setting 行NO to the current count places the new row last and keeps 行NO equal to list
            // position.
            item.行NO = Items.Count;
            Items.Add(item);
            ShowItems();
        }

        private void bottomMenu_ClickDelete(object sender, EventArgsBottomMenu e)
        {
            var cell = dataGridViewItem.CurrentCell;
            if (cell == null) return;
            // Toggles the flag, so pressing delete again on the same row clears it.
            Items[cell.RowIndex].削除 = !Items[cell.RowIndex].削除;
            // 未登録で未編集の行は削除フラグが立てばすぐ消す
            Items = Items.Where(itm => !itm.新規 || itm.更新 || !itm.削除).ToList();
            // Renumbers 行NO from 0 after any removal, keeping it equal to list position as MoveRow
            // expects.
            int row = 0;
            Items.ForEach(itm => itm.行NO = row++);
            ShowItems();
        }

        /// <summary>
        /// 明細: 登録済みの行の下位明細を ItemDetailForm で編集する
        /// </summary>
        private void bottomMenu_ClickSpec(object sender, EventArgsBottomMenu e)
        {
            // Nothing happens beyond a message if no cell is selected or the row has no 作業管理NO
            // yet, which the code treats as unregistered.
            var cell = dataGridViewItem.CurrentCell;
            if (cell == null)
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnSelect, this);
            }
            else if (string.IsNullOrEmpty(Items[cell.RowIndex].作業管理NO))
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnRegisted, this);
            }
            else
            {
                // Passes the row object itself to the detail dialog.
                using (ItemDetailForm v0202 = new ItemDetailForm(Items[cell.RowIndex]))
                {
                    v0202.ShowDialog(this);
                }
            }
        }

        private void bottomMenu_ClickCopyAll(object sender, EventArgsBottomMenu e)
        {
            DataGridView ct = dataGridViewItem;
            if (ct.Rows.Count > 0)
            {
                // Copies every cell with header text, then restores the default copy mode and
                // clears the selection.
                ct.SelectAll();
                ct.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
                Clipboard.SetDataObject(ct.GetClipboardContent());
                ct.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
                ct.ClearSelection();
            }
        }

        private void bottomMenu_ClickCopyColumn(object sender, EventArgsBottomMenu e)
        {
            DataGridView ct = dataGridViewItem;
            // Widens each selected cell to its whole column. Selecting the same column twice has
            // no further effect.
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
            foreach (DataGridViewCell cel in ct.SelectedCells)
            {
                // Widens each selected cell to its whole row before copying.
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
            MoveRow(-1);
        }

        private void bottomMenu_ClickMoveDown(object sender, EventArgsBottomMenu e)
        {
            MoveRow(1);
        }

        /// <summary>
        /// 選択行を一つ上 (-1) / 下 (+1) へ。行NO を入れ替えて並べ替え、両行を登録の対象にする
        /// </summary>
        private void MoveRow(int step)
        {
            var cell = dataGridViewItem.CurrentCell;
            // 列は再表示の前に取る (差し替えた後のセルは列を持たない)
            int index = cell?.RowIndex ?? -1, column = cell?.ColumnIndex ?? -1;
            // Rejects a move past either end. For example, with 3 rows, index 2 and step +1, the
            // target 3 is out of range.
            if (index < 0 || index + step < 0 || index + step >= Items.Count) return;
            // Swaps 行NO on the assumption that it equals list position. For example, index 1 with
            // step -1 gives row 1 the value 0 and row 0 the value 1, and the sort swaps them.
            Items[index].行NO = index + step;
            Items[index + step].行NO = index;
            // Both rows are flagged so that registration writes their new order.
            Items[index].更新 = Items[index + step].更新 = true;
            Items = Items.OrderBy(itm => itm.行NO).ToList();
            ShowItems();
            // Puts the cursor back on the moved row in the same column.
            dataGridViewItem.CurrentCell = dataGridViewItem[column, index + step];
        }

        #endregion BottomMenuイベント

        /// <summary>
        /// 破棄時にインスタンスも消す
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Clearing the static field makes GetInstance build a new form after this one is
            // disposed.
            instance = null;
        }
    }
}
