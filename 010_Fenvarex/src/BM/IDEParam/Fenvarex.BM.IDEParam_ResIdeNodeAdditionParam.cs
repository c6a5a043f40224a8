/*
 * Serializable holder for extra editor node state; it carries only an expanded flag.
 */
using System;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class ResIdeNodeAdditionParam
    {
        public bool IsExpanded { get; set; }

        public ResIdeNodeAdditionParam()
        {
        }        
    }
}
