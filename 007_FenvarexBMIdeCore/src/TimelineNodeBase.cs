/*
 * Abstract base for one row of the timeline's vertical tree view. It stores the
 * TimelineViewRenderer given at construction and forwards drag registration, keyframe-type setting
 * and selection reset to it. Subclasses supply the row height, expansion state, start and life
 * frame values with their ranges, drag handling, curve-panel collection and drawing of the row's
 * title, value and frame areas.
 */
using System;
using System.Collections.Generic;
using Fenvarex.BM.Plugin.RenderDevice;
using Fenvarex.Util;
using Fenvarex.BM;
using Fenvarex.Math;
using Fenvarex.BM.Enums;

namespace Fenvarex.BM.IdeCore
{
	// ツリービュー（縦の階層表示）の各行のデータクラス
    public abstract class TimelineNodeBase : IDisposable
    {
		/// <summary>
		/// Each subclass decides which device objects it owns and releases them.
		/// </summary>
		public abstract void Dispose();

		// コンストラクタ
		public TimelineNodeBase(TimelineViewRenderer renderer)
		{
			// The renderer must be supplied here because all of the forwarding methods below
			// dereference it.
			Renderer = renderer;
		}

		// lineblockを描画する描画ユニットのクラス
		protected TimelineViewRenderer Renderer { get; set; }
        
        // ラインブロックの高さ
        public abstract int PanelHeight { get; }

		// 展開状態のセットと得たり
		public abstract bool IsExpanded { get; set; }

		// カレントシーン中の相対フレーム開始位置セットと得たり
		public abstract int ActiveStart { set; get; }
		
		// カレントシーン中の相対フレーム開始位置のレンジ。
		public abstract int ActiveStartRange { set; get; }
		
		// 寿命セットと得たり
		public abstract int Life { set; get; }
		
		// フレーム長（オブジェクトのフレーム範囲を表す）のレンジ
		public abstract int LifeRange { set; get; }
		
		// ドラッグ操作を有効にする
        public void AddDragObject(DragableInterface di, DragDetailBase detail)
        {
            // Registration and removal go through the shared renderer, which holds the drag state.
            Renderer.AddDragObject(di, detail);
        }

		// ドラッグ操作を解除する
        public void DeleteDragObject()
        {
            // This takes no argument; it clears whatever drag object the renderer currently holds.
            Renderer.DeleteDragObject();
        }
		
		// キーフレーム形状セット
		public void SetKeyframeType(KeyframeType type)
		{
			Renderer.SetKeyframeType(type);
		}

		// 選択されたレンダーオブジェクトのIDをリセットする
		public void ResetSelectedObjectID()
		{
			Renderer.ResetSelectedObjectID();
		}
		
		// 移動分だけ内容をスライド
        public abstract void Dragging(DragDetailBase detail,int move_diff_x, int move_diff_y,float rotate_offset);

		// ドラッグ終了
        public abstract void DragEnd(DragDetailBase detail);

		// このオブジェクトに関連するカーブ値を収集
        public abstract void CollectParam(List<TimelineCurvePanelBase> dst);
		
		// 各行のタイトル
		public abstract void DrawTag(TimelineViewRenderer renderer,float x, float y);

		// 各行の終端オブジェクト
		public abstract void DrawValue(TimelineViewRenderer renderer,float x, float y);
		
		// 各行のフレーム箇所
		public abstract void DrawFrame(TimelineViewRenderer renderer,float x, float y, RepaintDetail repaint_detail, bool build_vertex);
	}
}
