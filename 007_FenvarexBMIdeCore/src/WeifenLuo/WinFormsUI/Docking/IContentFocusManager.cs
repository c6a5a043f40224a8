/*
 * Declares focus tracking for dock content: activating, giving up focus, and adding or removing
 * tracked content.
 */
namespace WeifenLuo.WinFormsUI.Docking
{
    internal interface IContentFocusManager
    {
        void Activate(IDockContent content);
        void GiveUpFocus(IDockContent content);
        void AddToList(IDockContent content);
        void RemoveFromList(IDockContent content);
    }
}
