/*
 * Edits three trading-partner records, held in the 得意先, 納品先 and 請求先 properties, through a modal
 * dialog with nine text boxes per record. The caller assigns all three objects before showing the
 * form. OnShown copies their fields into the boxes, and it is called again after nearly every
 * change to repaint all 27 boxes from the objects. Typed input passes first through a Validating
 * handler, which normalizes text through Filter, and then a Validated handler, which writes the
 * value into the object, so the objects rather than the boxes hold the state. Search buttons
 * replace a whole record with a picked one, the copy buttons overwrite the delivery or billing
 * fields from 得意先, and the two bottom buttons only set DialogResult.
 */
using System;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// 得意先情報の更新を行うフォームクラスです
    /// </summary>
    public partial class CustomerDetailForm : Form
    {
        #region プロパティ

        /// <summary>
        /// Customer record shown and edited in the first group box. It must be non-null before the
        /// form is shown, because OnShown reads its members without a check, and edits are written
        /// into this object in place.
        /// </summary>
        public TradingPartner 得意先{ get; set; }
        /// <summary>
        /// Delivery record for the second group box, with the same non-null rule. button納品先引用
        /// overwrites its nine fields from 得意先.
        /// </summary>
        public TradingPartner 納品先 { get; set; }
        /// <summary>
        /// Billing record for the third group box, with the same rules as 納品先. button請求先引用
        /// overwrites its fields from 得意先.
        /// </summary>
        public TradingPartner 請求先 { get; set; }

        #endregion

        public CustomerDetailForm()
        {
            // Builds the controls and wires every Validating, Validated and Click handler in the
            // designer part; the boxes stay empty until OnShown runs.
            InitializeComponent();
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            //得意先
            textBox得意先CD.Text = 得意先.取引先CD;
            // Serves both as the first-display hook and as the repaint routine the other handlers
            // call. Every box is overwritten from its object, so the objects are the single source
            // of truth, and text not yet stored by a Validated handler would be replaced.
            textBox得意先.Text = 得意先.取引先;
            textBox得意先部署.Text = 得意先.取引先部署;
            textBox得意先担当者.Text = 得意先.取引先担当者;
            textBox得意先ZIP.Text = 得意先.取引先ZIP;
            textBox得意先住所1.Text = 得意先.取引先住所1;
            textBox得意先住所2.Text = 得意先.取引先住所2;
            textBox得意先TEL.Text = 得意先.取引先TEL;
            textBox得意先FAX.Text = 得意先.取引先FAX;

            //納品先
            textBox納品先CD.Text = 納品先.取引先CD;
            textBox納品先.Text = 納品先.取引先;
            textBox納品先部署.Text = 納品先.取引先部署;
            textBox納品先担当者.Text = 納品先.取引先担当者;
            textBox納品先ZIP.Text = 納品先.取引先ZIP;
            textBox納品先住所1.Text = 納品先.取引先住所1;
            textBox納品先住所2.Text = 納品先.取引先住所2;
            textBox納品先TEL.Text = 納品先.取引先TEL;
            textBox納品先FAX.Text = 納品先.取引先FAX;

            //請求先
            textBox請求先CD.Text = 請求先.取引先CD;
            textBox請求先.Text = 請求先.取引先;
            textBox請求先部署.Text = 請求先.取引先部署;
            textBox請求先担当者.Text = 請求先.取引先担当者;
            textBox請求先ZIP.Text = 請求先.取引先ZIP;
            textBox請求先住所1.Text = 請求先.取引先住所1;
            textBox請求先住所2.Text = 請求先.取引先住所2;
            textBox請求先TEL.Text = 請求先.取引先TEL;
            textBox請求先FAX.Text = 請求先.取引先FAX;

            // Each direct call also goes through the base implementation, so the Shown event is
            // raised again for any subscriber, not only on first display.
            base.OnShown(e);
        }

        #region Smallボタンクリック処理

        /// <summary>
        /// 得意先Smallボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button得意先_Click(object sender, EventArgs e)
        {
            // The search dialog is disposed when the block ends, after SelectItem has been read.
            using(PartnerSearchForm form = new PartnerSearchForm())
            {
                // Any result other than OK, such as closing the search dialog, leaves 得意先
                // untouched.
                if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Replaces the reference rather than copying fields, so a caller holding the
                    // previous object will not see the new pick and has to read the property back
                    // after this dialog closes.
                    得意先 = form.SelectItem;
                    // Repaints all groups so the nine customer boxes show the picked record.
                    OnShown(new EventArgs());   //画面再描画
                }
            }
        }

        /// <summary>
        /// 納品先Smallボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button納品先_Click(object sender, EventArgs e)
        {
            // Same flow as button得意先_Click, but the pick replaces 納品先.
            using (PartnerSearchForm form = new PartnerSearchForm())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    納品先 = form.SelectItem;
                    OnShown(new EventArgs());
                }
            }
        }

        /// <summary>
        /// 請求先Smallボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button請求先_Click(object sender, EventArgs e)
        {
            // Same flow as button得意先_Click, but the pick replaces 請求先.
            using (PartnerSearchForm form = new PartnerSearchForm())
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    請求先 = form.SelectItem;
                    OnShown(new EventArgs());
                }
            }
        }

        #endregion

        #region 引用ボタンクリック処理

        /// <summary>
        /// 納品先引用ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button納品先引用_Click(object sender, EventArgs e)
        {
            // Copies field by field into the existing 納品先 object instead of assigning the
            // reference, so later edits to 得意先 stay separate from the delivery record. Clicking
            // the button moves focus, which first runs the focused box's Validating and Validated
            // handlers, so a customer value just typed is already stored before this copy.
            // Example: if 得意先.取引先CD is "A100", 納品先.取引先CD becomes "A100".
            納品先.取引先CD = 得意先.取引先CD;
            納品先.取引先 = 得意先.取引先;
            納品先.取引先部署 = 得意先.取引先部署;
            納品先.取引先担当者 = 得意先.取引先担当者;
            納品先.取引先住所1 = 得意先.取引先住所1;
            納品先.取引先住所2 = 得意先.取引先住所2;
            納品先.取引先ZIP = 得意先.取引先ZIP;
            納品先.取引先TEL = 得意先.取引先TEL;
            納品先.取引先FAX = 得意先.取引先FAX;

            // Repaints so the delivery boxes show the copied values.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先引用ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button請求先引用_Click(object sender, EventArgs e)
        {
            // Same field-by-field copy as button納品先引用_Click, this time into the billing record.
            請求先.取引先CD = 得意先.取引先CD;
            請求先.取引先 = 得意先.取引先;
            請求先.取引先部署 = 得意先.取引先部署;
            請求先.取引先担当者 = 得意先.取引先担当者;
            請求先.取引先住所1 = 得意先.取引先住所1;
            請求先.取引先住所2 = 得意先.取引先住所2;
            請求先.取引先ZIP = 得意先.取引先ZIP;
            請求先.取引先TEL = 得意先.取引先TEL;
            請求先.取引先FAX = 得意先.取引先FAX;

            OnShown(new EventArgs());
        }

        #endregion

        #region 完了ボタン・キャンセルボタンクリック処理

        /// <summary>
        /// 完了ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button顧客情報更新_Click(object sender, EventArgs e)
        {
            // When the form is shown through ShowDialog, setting DialogResult closes it and
            // becomes the value ShowDialog returns. The edited records are already in the three
            // properties.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonキャンセル_Click(object sender, EventArgs e)
        {
            // Only reports the result: values already written into the objects by Validated
            // handlers remain there, so the caller still sees those edits on Cancel.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 得意先情報バリデーションチェック処理

        /// <summary>
        /// 得意先CD_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先CD_Validating(object sender, CancelEventArgs e)
        {
            // The cast assumes the handler is attached only to a TextBox, as the designer does.
            var tb = (TextBox)sender;

            // e.Cancel is never set, so focus always leaves the box and Validated follows with the
            // text that Filter.ToHalfAscii returned.
            tb.Text = Filter.ToHalfAscii(tb.Text);
        }

        /// <summary>
        /// 得意先CD_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先CD_Validated(object sender, EventArgs e)
        {
            // Runs after textBox得意先CD_Validating, so the stored code is the already-normalized
            // text.
            var tb = (TextBox)sender;

            //得意先情報クラスに値を格納する
            得意先.取引先CD = tb.Text;

            // Repaints every box from the three objects; every other Validated handler in this
            // class does the same except textBox得意先_Validated.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            // Stores the customer name without a repaint, so the boxes are refreshed only by the
            // next handler that calls OnShown.
            得意先.取引先 = tb.Text;
        }

        /// <summary>
        /// 得意先部署_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先部署_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            // Plain text field with no Validating handler, so the text is stored exactly as typed.
            得意先.取引先部署 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先担当者_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先担当者_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            得意先.取引先担当者 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先郵便番号_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先ZIP_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            // The ZIP, TEL and FAX boxes in all three groups share Filter.ToZipTelFax. Because
            // e.Cancel is never set, any input is accepted once it has been rewritten.
            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 得意先郵便番号_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先ZIP_Validated(object sender, EventArgs e)
        {
            // Trace: typing into the ZIP box and tabbing away runs Validating, which rewrites the
            // text through Filter.ToZipTelFax. This handler then stores the rewritten text in
            // 得意先.取引先ZIP, and OnShown writes all 27 boxes back from the objects.
            var tb = (TextBox)sender;

            //得意先情報クラスに値を格納する
            得意先.取引先ZIP = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先住所1_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先住所1_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            // Address fields have no Validating step, so they are stored exactly as typed.
            得意先.取引先住所1 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先住所2_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先住所2_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            得意先.取引先住所2 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先TEL_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先TEL_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            // Same rewrite as the ZIP box, applied to the customer TEL box.
            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 得意先TEL_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先TEL_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //得意先情報クラスに値を格納する
            得意先.取引先TEL = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 得意先FAX_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先FAX_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            // Same rewrite as the ZIP box, applied to the customer FAX box.
            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 得意先FAX_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox得意先FAX_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //得意先情報クラスに値を格納する
            得意先.取引先FAX = tb.Text;

            OnShown(new EventArgs());
        }

        #endregion

        #region 納品先・請求先情報バリデーションチェック処理

        /// <summary>
        /// 納品先CD_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先CD_Validating(object sender, CancelEventArgs e)
        {
            // The delivery and billing handlers mirror the customer ones: codes pass through
            // Filter.ToHalfAscii, ZIP, TEL and FAX pass through Filter.ToZipTelFax, and everything
            // else is stored as typed.
            var tb = (TextBox)sender;

            tb.Text = Filter.ToHalfAscii(tb.Text);
        }

        /// <summary>
        /// 納品先CD_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先CD_Validated(object sender, EventArgs e)
        {
            // Writes into whichever object 納品先 currently references, whether the caller's original
            // or one picked by search, so the edit persists even if the dialog is later cancelled.
            var tb = (TextBox)sender;

            //納品先情報にクラスに値を格納する
            納品先.取引先CD = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            納品先.取引先 = tb.Text;

            // Unlike the customer name box, this handler repaints after storing the name.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先部署_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先部署_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            納品先.取引先部署 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先担当者_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先担当者_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            納品先.取引先担当者 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先郵便番号_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先ZIP_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 納品先郵便番号_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先ZIP_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //納品先情報にクラスに値を格納する
            納品先.取引先ZIP = tb.Text;

            // Repaints so the delivery ZIP box and the other 26 boxes reflect the stored objects.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先住所1_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先住所1_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            納品先.取引先住所1 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先住所2_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先住所2_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            納品先.取引先住所2 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先TEL_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先TEL_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 納品先TEL_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先TEL_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //納品先情報にクラスに値を格納する
            納品先.取引先TEL = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 納品先FAX_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先FAX_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 納品先FAX_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox納品先FAX_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //納品先情報にクラスに値を格納する
            納品先.取引先FAX = tb.Text;

            // After this repaint, the delivery group shows exactly the stored 納品先 values.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先CD_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先CD_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            // The billing code is normalized the same way as the other two code boxes.
            tb.Text = Filter.ToHalfAscii(tb.Text);
        }

        /// <summary>
        /// 請求先CD_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先CD_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //請求先情報クラスに値を格納する
            請求先.取引先CD = tb.Text;

            // A typed billing code replaces only 取引先CD; the other eight billing fields keep their
            // values until they are edited, copied or replaced by a search pick.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            請求先.取引先 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先部署_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先部署_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            請求先.取引先部署 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先担当者_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先担当者_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            請求先.取引先担当者 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先郵便番号_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先ZIP_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 請求先郵便番号_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先ZIP_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //請求先情報クラスに値を格納する
            請求先.取引先ZIP = tb.Text;

            // Same store-then-repaint sequence as the customer ZIP handler, applied to 請求先.
            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先住所1_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先住所1_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            請求先.取引先住所1 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先住所2_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先住所2_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            請求先.取引先住所2 = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先TEL_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先TEL_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 請求先TEL_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先TEL_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //請求先情報クラスに値を格納する
            請求先.取引先TEL = tb.Text;

            OnShown(new EventArgs());
        }

        /// <summary>
        /// 請求先FAX_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先FAX_Validating(object sender, CancelEventArgs e)
        {
            var tb = (TextBox)sender;

            tb.Text = Filter.ToZipTelFax(tb.Text);
        }

        /// <summary>
        /// 請求先FAX_バリデーションチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox請求先FAX_Validated(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            //請求先情報クラスに値を格納する
            請求先.取引先FAX = tb.Text;

            // Last field in tab order within the billing group; its repaint leaves all three
            // groups consistent with the objects returned to the caller.
            OnShown(new EventArgs());
        }

        #endregion
    }
}
