namespace ServiceInfoClient
{
    public partial class FaultCauseMasterForm : System.Windows.Forms.Form
    {
    }
}
