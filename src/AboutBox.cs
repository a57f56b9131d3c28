using System.Reflection;
using System.Windows.Forms;

namespace ServiceInfoClient
{
    /// <summary>
    /// アセンブリ情報 (タイトル、バージョン、著作権、説明) を表示するバージョン情報ダイアログ。
    /// </summary>
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run first, because it creates the labels and text box assigned below.
            InitializeComponent();
            Assembly asm = Assembly.GetExecutingAssembly();
            // Without the attribute, title is null and string.Format renders it as empty text.
            string title = asm.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
            this.Text = string.Format("{0} のバージョン情報", title);
            this.labelProductName.Text = title;
            this.labelVersion.Text = string.Format("バージョン {0}", asm.GetName().Version);
            this.labelCopyright.Text = asm.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
            this.textBoxDescription.Text = asm.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
        }
    }
}
