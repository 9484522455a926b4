namespace IxroTia
{
    /// <summary>
    /// The 8080 edition's main window: frmMain, which adapts its menus to the edition it reads.
    /// </summary>
    public class frmMain2013 : frmMain
    {
    }
}
