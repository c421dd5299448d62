namespace Torvoza.Controls
{
    /// <summary>
    /// 程序各界面的基类窗体
    /// </summary>
    public class Form : System.Windows.Forms.Form
    {
    }
}
