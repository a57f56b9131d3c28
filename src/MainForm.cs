/*
 * Acts as the MDI container of the client: each menu handler gets a child form from that form
 * type's GetInstance, attaches it to this window through MdiParent and shows it inside, while the
 * Window menu arranges, minimizes or closes the open children. Logout and exit only set
 * DialogResult, to Retry and Abort, so the code that displayed this form can tell the two apart;
 * under ShowDialog, setting it also ends the dialog. The signed-in staff code and name sit in two
 * public properties for other code to set and read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceInfoClient.Properties;

namespace ServiceInfoClient
{
    public partial class MainForm : Form
    {
		/// <summary>
		/// 担当CD
		/// </summary>
		public string 担当CD { get; set; }

		/// <summary>
		/// 担当者名
		/// </summary>
		public string 担当者 { get; set; }

		public MainForm()
		{
			// The designer call sets Text, so the suffix below must be appended after it or it
			// would be overwritten.
			this.InitializeComponent();

            //-- 未リリースの趣旨をタイトルバーに掲げる
            this.Text = this.Text + " [試用版]";

			// Both properties start as empty strings rather than null until a caller assigns the
			// signed-in staff.
			担当者 = string.Empty;
			担当CD = string.Empty;
		}

		/// <summary>
		/// Looks for an open child whose runtime type is exactly the given type; a subclass does
		/// not match. Returns the first match in MdiChildren order, or null when none is open.
		/// </summary>
		public Form GetMdiChildForm(Type type)
		{
			foreach (Form f in this.MdiChildren)
			{
				if (type == f.GetType())
					return f;
			}
			return null;
		}


		#region コントロールイベント

		/// <summary>
		/// ログアウト
		/// </summary>
		private void ToolStripMenuItemログアウト_Click(object sender, EventArgs e)
		{
			// Retry marks a logout, letting the caller handle it differently from the Abort that
			// exit sets.
			this.DialogResult = DialogResult.Retry;
		}

		/// <summary>
		/// 終了
		/// </summary>
		private void ToolStripMenuItem終了_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Abort;
		}

		private void toolStripMenuItem重ねて表示_Click(object sender, EventArgs e)
		{
			this.LayoutMdi(MdiLayout.Cascade);
		}

		private void toolStripMenuItem垂直に表示_Click(object sender, EventArgs e)
		{
			// TileHorizontal places the children one above another, each spanning the full width.
			this.LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void toolStripMenuItem水平に表示_Click(object sender, EventArgs e)
		{
			// TileVertical places the children side by side, each spanning the full height.
			this.LayoutMdi(MdiLayout.TileVertical);
		}

		private void toolStripMenuItem最小化_Click(object sender, EventArgs e)
		{
			foreach (Form f in this.MdiChildren)
				f.WindowState = FormWindowState.Minimized;
		}
		/// <summary>
		/// MdiChildren returns an array, so closing forms inside the loop does not disturb the
		/// iteration; a child that cancels its own closing stays open.
		/// </summary>
		private void toolStripMenuItem全て閉じる_Click(object sender, EventArgs e)
		{
			foreach (Form f in this.MdiChildren)
				f.Close();
		}

		/// <summary>
		/// Form初期化
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			// サイズ、位置を調整
			Rectangle r = Screen.GetWorkingArea(this);
			// Sizes the window from the working area of the screen holding it. Example: a
			// 1920x1040 area gives width 1728 and height 1020, which the check below caps at 900.
			// Only the height is capped.
			r.Width = r.Width * 9 / 10;
			r.Height = r.Height - 20;			// タイトルの高さ分少なく
			if (r.Height > maxHeight)
			{
				r.Height = maxHeight;
			}

			this.Size = new Size(r.Width, r.Height);
			// The window is placed at 10,10.
			this.Location = new Point(10, 10);
		}

		/// <summary>
		/// 見積
		/// </summary>
		private void ToolStripMenuItem見積_Click(object sender, EventArgs e)
		{
			// MdiParent is set before Show so the form opens inside this container instead of as a
			// separate top-level window; the same order holds in each handler below that opens a
			// child.
			QuotationForm frm = QuotationForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 報告書
		/// </summary>
		private void ToolStripMenuItem報告書_Click(object sender, EventArgs e)
		{
			ReportForm frm = ReportForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 情報カード
		/// </summary>
		private void ToolStripMenuItem情報カード_Click(object sender, EventArgs e)
		{
			ServiceCardForm frm = ServiceCardForm.GetInstance();

			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 履歴
		/// </summary>
		private void ToolStripMenuItem履歴_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// 担当者
		/// </summary>
		private void ToolStripMenuItem担当者_Click(object sender, EventArgs e)
		{
			PersonMasterForm frm = PersonMasterForm.GetInstance();

			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 部署
		/// </summary>
		private void ToolStripMenuItem部署_Click(object sender, EventArgs e)
		{
			DepartmentMasterForm frm = DepartmentMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// パスワード変更
		/// </summary>
		private void ToolStripMenuItemパスワード変更_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 取引先保守
		/// </summary>
		private void toolStripMenuItem取引先保守_Click(object sender, EventArgs e)
		{
			// Opens the same form type as the partner master handler below.
			ClientMasterForm frm = ClientMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 取引先
		/// </summary>
		private void toolStripMenuItem取引先マスタ_Click(object sender, EventArgs e)
		{
			ClientMasterForm frm = ClientMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// メーカー
		/// </summary>
		private void toolStripMenuItemメーカーマスタ_Click(object sender, EventArgs e)
		{
			MakerMasterForm frm = MakerMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 単位区分
		/// </summary>
		private void toolStripMenuItem単位区分マスタ_Click(object sender, EventArgs e)
		{
			UnitMasterForm frm = UnitMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 品番
		/// </summary>
		private void toolStripMenuItem品番マスタ_Click(object sender, EventArgs e)
		{
			PartNumberMasterForm frm = PartNumberMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 対応区分
		/// </summary>
		private void toolStripMenuItem対応区分マスタ_Click(object sender, EventArgs e)
		{
			// Unlike its neighbours, this handler calls Activate after Show instead of setting
			// ActiveControl, which brings the child to the front even when it was already open.
			ResponseCategoryMasterForm frm = ResponseCategoryMasterForm.GetInstance();
			frm.MdiParent = this;
			frm.Show();
			frm.Activate();
		}

		/// <summary>
		/// 製品分類
		/// </summary>
		private void ToolStripMenuItem製品分類マスタ_Click(object sender, EventArgs e)
		{
			ProductClassMasterForm frm = ProductClassMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 装置分類
		/// </summary>
		private void ToolStripMenuItem装置分類マスタ_Click(object sender, EventArgs e)
		{
			EquipmentClassMasterForm frm = EquipmentClassMasterForm.GetInstance();
            frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// ユニット分類
		/// </summary>
		private void ToolStripMenuItemユニット区分マスタ_Click(object sender, EventArgs e)
		{
			UnitClassMasterForm frm = UnitClassMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 不良区分
		/// </summary>
		private void toolStripMenuItem不良区分マスタ_Click(object sender, EventArgs e)
		{
			DefectCategoryMasterForm frm = DefectCategoryMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 故障部位
		/// </summary>
		private void ToolStripMenuItem故障部位区分マスタ_Click(object sender, EventArgs e)
		{
			FaultLocationMasterForm frm = FaultLocationMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 故障部品
		/// </summary>
		private void ToolStripMenuItem故障部品区分マスタ_Click(object sender, EventArgs e)
		{
			FaultPartMasterForm frm = FaultPartMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 故障原因
		/// </summary>
		private void ToolStripMenuItem故障原因区分マスタ_Click(object sender, EventArgs e)
		{
			FaultCauseMasterForm frm = FaultCauseMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// 検査結果
		/// </summary>
		private void toolStripMenuItem検査結果マスタ_Click(object sender, EventArgs e)
		{
			InspectionResultMasterForm frm = InspectionResultMasterForm.GetInstance();
			frm.MdiParent = this;
			this.ActiveControl = frm;
			frm.Show();
		}

		/// <summary>
		/// Aboutボタン
		/// </summary>
		private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
		{
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// releases it once the dialog returns.
			using (AboutBox frm = new AboutBox())
			{
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// インポート
		/// </summary>
		private void toolStripMenuItemImport_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Exportボタン
		/// </summary>
		private void toolStripMenuItemExport_Click(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// 使用アイコンについて
        /// </summary>
        private void 使用アイコンについてToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally and disposed on return, the same way as the About dialog.
            using (IconCreditsForm frm = new IconCreditsForm())
            {
                frm.ShowDialog();
            }
        }

        private void 見積有効期限マスタToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuoteValidityMasterForm frm = QuoteValidityMasterForm.GetInstance();

            frm.MdiParent = this;
            this.ActiveControl = frm;
            frm.Show();
        }

        private void 納期マスタToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeliveryTypeMasterForm frm = DeliveryTypeMasterForm.GetInstance();

            frm.MdiParent = this;
            this.ActiveControl = frm;
            frm.Show();
        }

        private void toolStripMenuItem自社マスタ_Click(object sender, EventArgs e)
        {
            CompanyInfoForm frm = CompanyInfoForm.GetInstance();

            frm.MdiParent = this;
            this.ActiveControl = frm;
            frm.Show();
        }

        private void toolStripMenuItem支払期限_Click(object sender, EventArgs e)
        {
            PaymentDeadlineMasterForm frm = PaymentDeadlineMasterForm.GetInstance();

            frm.MdiParent = this;
            this.ActiveControl = frm;
            frm.Show();
        }

        private void toolStripMenuItem支払方法マスタ_Click(object sender, EventArgs e)
        {
            PaymentMethodMasterForm frm = PaymentMethodMasterForm.GetInstance();

            frm.MdiParent = this;
            this.ActiveControl = frm;
            frm.Show();
        }

        private void toolStripMenuItem消費税マスタ_Click(object sender, EventArgs e)
        {
            ConsumptionTaxMasterForm frm = ConsumptionTaxMasterForm.GetInstance();

            frm.MdiParent = this;
            this.ActiveControl = frm;
            frm.Show();
        }

        #endregion
    }
}
