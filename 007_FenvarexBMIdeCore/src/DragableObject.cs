/*
 * Pairs a drag interface with its drag detail as two settable properties, with no logic.
 */
namespace Fenvarex.BM.IdeCore
{
  public class DragableObject
  {
    public DragableInterface Interface { get; set; }
    public DragDetailBase Detail { get; set; }

    public DragableObject()
    {
    }
  }
}
