/*
 * Shows one service report at a time, together with its single work-content row and single
 * work-classification row, and lets the user browse, search, create, edit, delete and print
 * reports. ShowRecord loads the three objects into the fields, and OnShown copies them into the
 * controls. Before saving, ReadScreen copies the controls back into the fields. The top menu
 * drives the form through its Click handlers, and its edit state is turned into read-only controls
 * by EditStatusChanged. Form_Load fills the combo lists before showing the first report, because
 * OnShown looks up combo indexes in those lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ServiceInfoClient.Common2;

namespace ServiceInfoClient
{
    /// <summary>
    /// 報告書 (tblサービス報告 を作業内容・作業分類とともに1件ずつ表示・登録する)
    /// </summary>
    public partial class ReportForm : Form
    {
        /// <summary>
        /// Shared form instance, set by GetInstance and cleared in Dispose.
        /// </summary>
        static private ReportForm instance;
        /// <summary>
        /// Report on screen. An empty 報告書NO means it is not registered yet, so Edit, Remove and
        /// Print refuse it.
        /// </summary>
        ServiceReport Record = new ServiceReport();
        /// <summary>
        /// Work-content row for Record. ShowRecord replaces it together with Record.
        /// </summary>
        WorkContentItem Content = new WorkContentItem();
        WorkClassificationItem Classification = new WorkClassificationItem();

        /// <summary>
        /// インスタンス取得
        /// </summary>
        static public ReportForm GetInstance()
        {
            // Builds the form on the first call, or after it was disposed; later calls return the
            // same window.
            instance = instance ?? new ReportForm();
            return instance;
        }

        /// <summary>
        /// Private, so GetInstance is the only way to obtain the form.
        /// </summary>
        private ReportForm()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            /// コンボボックス
            SetList(comboBox報告担当, StaffTable.SelectRecords());
            SetList(comboBox不良区分, DefectCategoryRepository.SelectRecords());
            SetList(comboBox故障部位, FaultLocationStore.SelectRecords());
            SetList(comboBox故障部品, FaultPartStore.SelectRecords());
            SetList(comboBox故障原因, FailureCauseRepository.SelectRecords());
            SetList(comboBox検査結果, TestResultRepository.SelectRecords());

            /// 最新の報告書を表示
            ShowRecord(ServiceReportTable.SelectLastRecord());
            // Calls the edit-state handler directly with default arguments, so read-only state and
            // the remove button are set before the user acts.
            topMenu_EditStatusChanged(topMenu, new EventArgsTopMenu());
        }

        /// <summary>
        /// 先頭の報告書とその作業内容・作業分類を表示する。空なら false を返し、blank なら白紙、でなければ今のまま
        /// </summary>
        private bool ShowRecord(List<ServiceReport> list, bool blank = false)
        {
            // An empty list without blank keeps the current screen and returns false. For example,
            // Next on the last report gets an empty list and nothing changes.
            if (list.Count == 0 && !blank) return false;
            // With blank true and an empty list, Record becomes a new report with no number, which
            // clears the screen.
            Record = list.FirstOrDefault() ?? new ServiceReport();
            // 報告書NO が空だと絞り込まれず全件が返るので、未登録なら空の行
            bool saved = !string.IsNullOrEmpty(Record.報告書NO);
            // Takes the first row for this report number; when there is none, or the report is
            // unsaved, a new item is used instead.
            Content = (saved ? WorkContentRepository.SelectRecords(0, true, false, false, false, false, false, false, false, false, false, "", Record.報告書NO, -1).FirstOrDefault() : null) ?? new WorkContentItem();
            Classification = (saved ? WorkClassificationStore.SelectRecords(0, true, false, false, false, false, false, false, "", Record.報告書NO, -1).FirstOrDefault() : null) ?? new WorkClassificationItem();
            // Repaints by calling OnShown directly; base.OnShown then raises the Shown event again
            // on each call.
            OnShown(new EventArgs());
            // Reports whether a report was found, even when blank cleared the screen.
            return list.Count > 0;
        }

        /// <summary>
        /// Record を画面へ (再描画にも使う)
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Runs on first display and again on each ShowRecord. Load runs before Shown, so the
            // first display shows the report that Form_Load selected.
            textBox報告書NO.Text = Record.報告書NO;
            textBox情報NO.Text = Record.情報NO;
            // Reads the nested staff object, so Record.報告担当 must not be null.
            comboBox報告担当.SelectedIndex = Common2.FindValue(comboBox報告担当, Record.報告担当.担当者CD);
            textBox着手日.Text = Record.着手日;
            textBox完了日.Text = Record.完了日;
            textBox出荷日.Text = Record.出荷日;
            comboBox不良区分.SelectedIndex = Common2.FindValue(comboBox不良区分, Record.不良区分CD);
            comboBox故障部位.SelectedIndex = Common2.FindValue(comboBox故障部位, Record.故障部位CD);
            comboBox故障部品.SelectedIndex = Common2.FindValue(comboBox故障部品, Record.故障部品CD);
            comboBox故障原因.SelectedIndex = Common2.FindValue(comboBox故障原因, Record.故障原因CD);
            comboBox検査結果.SelectedIndex = Common2.FindValue(comboBox検査結果, Record.検査結果CD);
            textBox状況.Text = Record.状況;
            textBox原因.Text = Record.原因;
            textBox処置.Text = Record.処置;
            checkBox清掃.Checked = Content.清掃;
            checkBox診断.Checked = Content.診断;
            checkBox交換.Checked = Content.交換;
            checkBox調整.Checked = Content.調整;
            checkBox確認.Checked = Content.確認;
            checkBox校正.Checked = Content.校正;
            checkBoxエージング.Checked = Content.エージング;
            checkBox温度試験.Checked = Content.温度試験;
            checkBoxその他.Checked = Content.その他;
            checkBox修理.Checked = Classification.修理;
            checkBox調査.Checked = Classification.調査;
            checkBox増設.Checked = Classification.増設;
            checkBox改造.Checked = Classification.改造;
            // The 校正1 box belongs to the classification; checkBox校正 is the content flag of the
            // same name.
            checkBox校正1.Checked = Classification.校正;
            checkBoxその他1.Checked = Classification.その他;
            base.OnShown(e);
        }

        /// <summary>
        /// 画面を Record・Content・Classification へ
        /// </summary>
        private void ReadScreen()
        {
            // 報告書NO is not read back. The number comes from the loaded report or from the insert;
            // the textbox text is only used for search.
            Record.情報NO = textBox情報NO.Text;
            // Writes into Record's nested staff object rather than replacing it.
            Record.報告担当.担当者CD = SelectedKey(comboBox報告担当);
            Record.着手日 = textBox着手日.Text;
            Record.完了日 = textBox完了日.Text;
            Record.出荷日 = textBox出荷日.Text;
            Record.不良区分CD = SelectedKey(comboBox不良区分);
            Record.故障部位CD = SelectedKey(comboBox故障部位);
            Record.故障部品CD = SelectedKey(comboBox故障部品);
            Record.故障原因CD = SelectedKey(comboBox故障原因);
            Record.検査結果CD = SelectedKey(comboBox検査結果);
            Record.状況 = textBox状況.Text;
            Record.原因 = textBox原因.Text;
            Record.処置 = textBox処置.Text;
            Content.清掃 = checkBox清掃.Checked;
            Content.診断 = checkBox診断.Checked;
            Content.交換 = checkBox交換.Checked;
            Content.調整 = checkBox調整.Checked;
            Content.確認 = checkBox確認.Checked;
            Content.校正 = checkBox校正.Checked;
            Content.エージング = checkBoxエージング.Checked;
            Content.温度試験 = checkBox温度試験.Checked;
            Content.その他 = checkBoxその他.Checked;
            Classification.修理 = checkBox修理.Checked;
            Classification.調査 = checkBox調査.Checked;
            Classification.増設 = checkBox増設.Checked;
            Classification.改造 = checkBox改造.Checked;
            Classification.校正 = checkBox校正1.Checked;
            Classification.その他 = checkBoxその他1.Checked;
        }

        #region 各イベント

        /// <summary>
        /// 状況・原因・処置を報告書作成で開き (ボタンの順にタブ)、完了なら3項目とも取り込む
        /// </summary>
        private void button項目拡大_Click(object sender, EventArgs e)
        {
            // The tab index is 0, 1 or 2 by button order, or -1 for any other sender.
            int tab = Array.IndexOf(new[] { button状況, button原因, button処置 }, sender);
            // Passes a temporary copy, so Cancel leaves the textboxes untouched.
            var item = new ServiceReport() { 状況 = textBox状況.Text, 原因 = textBox原因.Text, 処置 = textBox処置.Text };
            using (ReportEditForm form = new ReportEditForm(item, tab))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    textBox状況.Text = form.Item.状況;
                    textBox原因.Text = form.Item.原因;
                    textBox処置.Text = form.Item.処置;
                }
            }
        }

        /// <summary>
        /// ボタンの下にカレンダーを出し、選んだ日付を短い日付形式で入れる
        /// </summary>
        private void button日付_Click(object sender, EventArgs e)
        {
            // Only the 着手日 and 完了日 buttons are matched; any other sender fills 出荷日.
            TextBox tb = sender == button着手日 ? textBox着手日 : sender == button完了日 ? textBox完了日 : textBox出荷日;
            PickDate((Button)sender, tb);
        }

        /// <summary>
        /// Shared KeyDown handler for the combo boxes.
        /// </summary>
        private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // DropDownList は文字を消せないので Esc / Delete で未選択に戻す
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Delete)
            {
                (sender as ComboBox).SelectedIndex = -1;
            }
        }

        #endregion

        #region TopMenuイベント

        private void topMenu_ClickNew(object sender, EventArgsTopMenu e)
        {
            // An empty list with blank true clears the screen to a new report with no number.
            ShowRecord(new List<ServiceReport>(), true);
        }

        private void topMenu_ClickEdit(object sender, EventArgsTopMenu e)
        {
            // An unsaved or blank report cannot be edited. Result is set to Cancel and a message
            // is shown.
            if (string.IsNullOrEmpty(Record.報告書NO))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.DbcNotExistCode, this);
            }
        }

        private void topMenu_ClickRegist(object sender, EventArgsTopMenu e)
        {
            // The screen is read before validation, so checks see the current input.
            ReadScreen();
            try
            {
                if (e.EditState == EditStates.New)
                {
                    // 報告書NO は InsertRecords が採番して Record に入れる。作業内容・作業分類はその番号で1件ずつ
                    ServiceReportTable.ValidateInsert(Record);
                    ServiceReportTable.InsertRecords(Record);
                    Content.報告書NO = Record.報告書NO;
                    Classification.報告書NO = Record.報告書NO;
                    // Short-circuit: if the content insert fails, the classification insert is not
                    // attempted. The report row is already written by then.
                    if (!WorkContentRepository.InsertRecords(Content) || !WorkClassificationStore.InsertRecords(Classification))
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                else
                {
                    ServiceReportTable.ValidateUpdate(Record);
                    ServiceReportTable.UpdateRecords(Record);
                    // Updates the content and classification objects that ShowRecord loaded, with
                    // the screen values copied in.
                    if (!WorkContentRepository.UpdateRecords(Content) || !WorkClassificationStore.UpdateRecords(Classification))
                        throw new SimMes.SimMesException(SimMes.MesCodes.DBAccessError);
                }
                // Reloads from the tables, so the screen shows the stored values, including a
                // newly assigned number.
                ShowRecord(ServiceReportTable.SelectRecords(0, Record.報告書NO));
            }
            catch (SimMes.SimMesException ex)
            {
                // On a validation or database error, Result is set to Cancel and the input stays
                // on screen.
                e.Result = DialogResult.Cancel;
                SimMes.Show(ex.Code, this);
            }
        }

        private void topMenu_ClickCansel(object sender, EventArgsTopMenu e)
        {
            // Result is the user's answer to the confirmation prompt.
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            // On OK, reloads the saved report and drops unsaved edits. blank is true, so if the
            // report is gone the screen clears.
            if (e.Result == DialogResult.OK)
            {
                // 新規の取消は最新の報告書へ戻る
                ShowRecord(string.IsNullOrEmpty(Record.報告書NO) ?
                    ServiceReportTable.SelectLastRecord() :
                    ServiceReportTable.SelectRecords(0, Record.報告書NO), true);
            }
        }

        /// <summary>
        /// 報告書を削除する (作業内容・作業分類は DeleteRecords がともに消す)
        /// </summary>
        private void topMenu_ClickRemove(object sender, EventArgsTopMenu e)
        {
            // An unsaved report has nothing to delete, so the action is cancelled silently.
            if (string.IsNullOrEmpty(Record.報告書NO))
            {
                e.Result = DialogResult.Cancel;
                return;
            }
            e.Result = SimMes.Show(SimMes.MesCodes.ConfirmDelete, this);
            if (e.Result == DialogResult.OK)
            {
                try
                {
                    ServiceReportTable.ValidateDelete(Record);
                    ServiceReportTable.DeleteRecords(Record);
                    // Moves to the report before the deleted number; if there is none, blank
                    // clears the screen.
                    ShowRecord(ServiceReportTable.SelectPrevRecord(Record.報告書NO), true);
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
            // Only a saved report is reloaded. If it no longer exists, ShowRecord keeps the
            // current screen.
            if (!string.IsNullOrEmpty(Record.報告書NO))
            {
                ShowRecord(ServiceReportTable.SelectRecords(0, Record.報告書NO));
            }
        }

        /// <summary>
        /// 保存済みの報告書を印刷する
        /// </summary>
        private void topMenu_ClickPrint(object sender, EventArgsTopMenu e)
        {
            // Unsaved reports cannot be printed; a message is shown instead.
            if (string.IsNullOrEmpty(Record.報告書NO))
            {
                SimMes.Show(SimMes.MesCodes.ConfirmUnRegisted, this);
                return;
            }
            // Prints Record as currently held, which does not include control edits until
            // ReadScreen runs.
            using (ReportPrintForm form = new ReportPrintForm(Record))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 報告書NO 欄の番号で報告書を開く
        /// </summary>
        private void topMenu_ClickSearch(object sender, EventArgsTopMenu e)
        {
            // Trimmed, so input made only of spaces counts as empty.
            string key = textBox報告書NO.Text.Trim();
            if (string.IsNullOrEmpty(key))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.NotInputReportKey, this);
                return;
            }
            // When no report matches, the screen keeps the current report while the textbox keeps
            // the typed key.
            if (!ShowRecord(ServiceReportTable.SelectRecords(0, key)))
            {
                e.Result = DialogResult.Cancel;
                SimMes.Show(SimMes.MesCodes.RecordNotFoundError, this);
            }
        }

        /// <summary>
        /// Navigation passes blank false, so an empty result leaves the current report shown.
        /// </summary>
        private void topMenu_ClickFirst(object sender, EventArgsTopMenu e)
        {
            ShowRecord(ServiceReportTable.SelectFirstRecord());
        }

        private void topMenu_ClickPrev(object sender, EventArgsTopMenu e)
        {
            // Steps relative to the current report number.
            ShowRecord(ServiceReportTable.SelectPrevRecord(Record.報告書NO));
        }

        private void topMenu_ClickNext(object sender, EventArgsTopMenu e)
        {
            ShowRecord(ServiceReportTable.SelectNextRecord(Record.報告書NO));
        }

        private void topMenu_ClickLast(object sender, EventArgsTopMenu e)
        {
            ShowRecord(ServiceReportTable.SelectLastRecord());
        }

        private void topMenu_EditStatusChanged(object sender, EventArgsTopMenu e)
        {
            // Locks input while not editing.
            Common2.ControlReadOnly(this, !e.IsEdit);
            // 削除は参照中の報告書に対して行う (TopMenu は削除で状態を変えない)
            topMenu.EnabledRemove = !e.IsEdit;
            // 報告書NO は参照中だけ検索用に入力でき、登録時に採番される
            textBox報告書NO.ReadOnly = e.IsEdit;
        }

        #endregion

        /// <summary>
        /// 破棄時にインスタンスも消す
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Cleared after disposal, so the next GetInstance builds a fresh form.
            instance = null;
        }
    }
}
