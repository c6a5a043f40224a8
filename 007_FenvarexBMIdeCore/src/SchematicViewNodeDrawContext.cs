/*
 * Carries the renderer, font scale and link/node draw flags through a schematic draw pass,
 * together with a stack of positions that callers push and pop around nested drawing. The
 * constructor seeds the stack with a zero vector so that Position has a value before any push.
 */
using System;
using System.Collections.Generic;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    [Serializable]
    public class SchematicViewNodeDrawContext
    {
        /// <summary>
        /// レンダラー
        /// </summary>
        public SchematicViewRenderer Renderer { get; set; }

        /// <summary>
        /// フォントスケール
        /// </summary>
        public float FontScale { get; set; }

        /// <summary>
        /// リンクを描画するならtrue
        /// </summary>
        public bool LinkDraw { get; set; }

        /// <summary>
        /// ノードを描画するならtrue
        /// </summary>
        public bool NodeDraw { get; set; }

        /// <summary>
        /// Pops must balance pushes. Removing the seeded entry empties the stack, after which
        /// Position and PopPosition throw InvalidOperationException.
        /// </summary>
        private Stack<Vector3> position_stack_ = new Stack<Vector3>();

        public SchematicViewNodeDrawContext()
        {
            PushPosition(new Vector3());
        }

        public void PushPosition(Vector3 position)
        {
            var p = new Vector3();
            // Pushes a new Vector3 p after position.copy(p), not the caller's instance itself.
            position.copy(p);
            position_stack_.Push(p);
        }

        public Vector3 PopPosition()
        {
            return position_stack_.Pop();
        }

        /// <summary>
        /// 現在の位置
        /// </summary>
        public Vector3 Position
        {
            // Peek reads the top entry without removing it.
            get { return position_stack_.Peek(); }
        }
    }
}
