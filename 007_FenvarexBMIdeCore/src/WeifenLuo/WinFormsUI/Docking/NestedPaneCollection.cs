namespace WeifenLuo.WinFormsUI.Docking
{
}
