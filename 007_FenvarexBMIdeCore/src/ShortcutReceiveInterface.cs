/*
 * Declares a receiver that reports its shortcut base type as a System.Type.
 */
using System;

namespace Fenvarex.BM.IdeCore {
    public interface ShortcutReceiveInterface {
        System.Type ShortcutBaseType();
    }
}
