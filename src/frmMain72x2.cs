namespace IxroTia
{
    /// <summary>
    /// The 72x2 edition's main window: frmMain, which adapts its menus to the edition it reads.
    /// </summary>
    public class frmMain72x2 : frmMain
    {
    }
}
