/*
 * Edits and draws one animation curve on a timeline. Each keyframe of the curve holds a fixed
 * number of float elements given by ValueType. Most edits turn a keyframe id into an index with
 * FindKeyframeArrayElementIndexFromId, change the list from CurveParam.KeyFrameArray, then assign
 * the list back to the curve. Values set by paste, direct entry, dragging or generated curves go
 * through AdjustKeyframeValue, which clamps them to the attribute's bounds and truncates them for
 * integer parameters. The selection methods set flags on keyframes and register drag details, and
 * Dragging later uses those details to move values or turn slope handles.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Fenvarex.Math;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.IdeCore;
using Fenvarex.Util;
using Fenvarex.BM.IdeCore.Resources;
using static Fenvarex.Util.Const;

namespace Fenvarex.BM.IdeCore
{
	/// <summary>
	/// ValueType needs a parameterless constructor because the panel creates fresh instances to
	/// sample values into and to test whether the type is a color.
	/// </summary>
	public class TimelineCurvePanel<ValueType> : TimelineCurvePanelBase where ValueType : class,IFixedCollection<float>,new()
	{
		/// <summary>
		/// Reads the curve from the property's value on uber_param and takes element 0 of each
		/// attribute lookup, so the property must carry at least one GroupUnitParameterAttribute
		/// and one ParameterAdditionAttribute.
		/// </summary>
		public TimelineCurvePanel(TimelineNode parent,PropertyInfo prop,UberParamStorage uber_param):
			this(parent,(CurveBase)prop.GetValue(uber_param,null),uber_param,DotNet.Instance.GetCustomAttributes<GroupUnitParameterAttribute>(prop)[0],DotNet.Instance.GetCustomAttributes<ParameterAdditionAttribute>(prop)[0])
		{
		}
		
		internal TimelineCurvePanel(TimelineNode parent,CurveBase src_param,UberParamStorage uber_param,
		GroupUnitParameterAttribute gup_attr,ParameterAdditionAttribute cp_attr):
			base(parent,src_param,uber_param,gup_attr,cp_attr)
		{
			
		}
		
		/// <summary>
		/// The cast throws if the base curve is not a Curve&lt;ValueType&gt;; every typed method
		/// below depends on it.
		/// </summary>
		public Curve<ValueType> CurveParam
		{
			get{
				return (Curve<ValueType>)base.CurveParam;
			}
		}
		
		/// <summary>
		/// Comes from the keyframe type rather than the curve, so it is the same for every panel
		/// with the same ValueType.
		/// </summary>
		public override int ElementCount{
			get{
				return KeyFrame<ValueType>.GetElementCount();
			}
		}
		
		protected override TimelineCurvePanelDrawUnitBase CurveCreateDrawUnit(TimelineViewRenderer renderer)
		{
			return new TimelineCurvePanelDrawUnit<ValueType>(renderer,this);
		}
		
		/// <summary>
		/// Copies the keyframes in array order into plain KeyframeInfo records (frame plus value,
		/// type and both slopes per element), which PasteFrameList and MergeFrameList take back in.
		/// </summary>
		protected override KeyframeInfo[] FrameList()
		{
			var keys = new KeyframeInfo[CurveParam.KeyframeCount];
			int key_pos = 0;
			foreach(KeyFrame<ValueType> kf in CurveParam.KeyFrameArray)
			{
				var kfi = new KeyframeInfo{Element=new KeyframeInfo.ElementInfo[ElementCount],Frame=kf.Frame};
				for(int v=0;v!=ElementCount;v++)
				{
					kfi.Element[v].KeyframeType=kf.ElementKeyframeType[v];
					kfi.Element[v].Value = kf[v];
					kfi.Element[v].SlopeL = kf.ElementSlopeL[v];
					kfi.Element[v].SlopeR = kf.ElementSlopeR[v];
				}
				keys[key_pos]=kfi;
				key_pos++;
			}
			return keys;
		}
		
		protected override void PasteFrameList(KeyframeInfo[] keys)
		{
			// An empty list returns before ClearKeyframe, so pasting nothing leaves the existing
			// keys in place; otherwise the curve's keys are replaced by the pasted ones.
			if(keys.Length==0){return;}
			ClearKeyframe();
			MergeFrameList(keys);
		}
		
		protected override void MergeFrameList(KeyframeInfo[] keys)
		{
			if(keys.Length==0){return;}
			
			// The element count is taken from the first key only and applied to all keys. Pasting
			// 3-element keys into a 1-element curve gives e_min = 1, so only element 0 is copied.
			int e_min = System.Math.Min(ElementCount ,keys[0].Element.Length);
			
			for(int k=0;k<keys.Length;k++)
			{
				// Add returns the array index of the keyframe at that frame, and that index is
				// used into the freshly read list.
				int key_idx = CurveParam.Add(keys[k].Frame);
				List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
				var kf=kl[key_idx];
				
				for(int e=0;e<e_min;e++)
				{
					kf.ElementKeyframeType[e] = keys[k].Element[e].KeyframeType;
					kf.ElementSlopeL[e] = keys[k].Element[e].SlopeL;
					kf.ElementSlopeR[e] = keys[k].Element[e].SlopeR;
				}
				// Values are written only when e_min is 1, 2 or 3; for any other count the key
				// keeps the value it got from Add, while types and slopes are still copied.
				switch(e_min)
				{
					case 1:kf[0] = keys[k].Element[0].Value;break;
					case 2:kf[0] = keys[k].Element[0].Value;
						   kf[1] = keys[k].Element[1].Value;break;
					case 3:kf[0] = keys[k].Element[0].Value;
						   kf[1] = keys[k].Element[1].Value;
						   kf[2] = keys[k].Element[2].Value;break;
				}
				// Pasted values are clamped and, for integer parameters, truncated, the same as
				// values typed in.
				kf.Value = AdjustKeyframeValue(kf,SrcParamAddAttr.NumberType);
				kl[key_idx]=kf;
				// Written back on each pass so the next Add sees the keys merged so far.
				CurveParam.KeyFrameArray=kl;
			}
		}
		
		
		/// <summary>
		/// Sets the frame as given; no SnapFrame is applied here, unlike AddKeyframe.
		/// </summary>
		public override void SetKeyframeFrame(int keyframe_id,float frame)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			
			List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
			kl[idx].Frame=frame;
			CurveParam.KeyFrameArray=kl;
		}
		
		public override float GetKeyframeFrame(int keyframe_id)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			return CurveParam.KeyFrameArray[idx].Frame;
		}
		
		public override void SetKeyframeType(int element_id,int keyframe_id,KeyframeType type)
		{
			int keyframe_array_id = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			
			List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
			kl[keyframe_array_id].ElementKeyframeType[element_id] = type;
			CurveParam.KeyFrameArray=kl;
		}
		
		public override KeyframeType GetKeyframeType(int element_id,int keyframe_id)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			return CurveParam.KeyFrameArray[idx].ElementKeyframeType[element_id];
		}
		
		/// <summary>
		/// Takes an index into KeyFrameArray directly instead of a keyframe id, unlike the other
		/// getters.
		/// </summary>
		public override KeyframeType GetKeyframeType_FromArrayId(int element_id,int keyframe_arrayid)
		{
			return CurveParam.KeyFrameArray[keyframe_arrayid].ElementKeyframeType[element_id];
		}
		
		/// <summary>
		/// Adds a key without changing the curve's shape at that frame: each element is sampled
		/// from the current curve at the snapped frame and used as the new key's value.
		/// </summary>
		public override void AddKeyframe(float frame,KeyframeType keyframeType)
		{
			frame = SnapFrame(frame);
			var value = new ValueType();
			for(int v=0;v<value.Count;v++)
			{
				value[v]=CurveParam.Value(frame,v);
			}
			int id = CurveParam.Add(frame,value);
			// Index 0 has no earlier key to derive slopes from, so only the requested type is set
			// on every element.
			if(id==0)
			{
				List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
				KeyFrame<ValueType> kf=kl[id];
				var kf_types = kf.ElementKeyframeType;
				for(int v=0;v<kf_types.Length;v++)
				{
					kf_types[v] = keyframeType;
				}
				kf.ElementKeyframeType = kf_types;
				kl[id]=kf;
				CurveParam.KeyFrameArray=kl;
				return;
			}
			if(id>0)
			{
				List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
				KeyFrame<ValueType> kf=kl[id];
				KeyFrame<ValueType> pre_kf=kl[id-1];
				
				var kf_types = kf.ElementKeyframeType;
				for(int v=0;v<kf_types.Length;v++)
				{
					kf_types[v] = keyframeType;
				}
				kf.ElementKeyframeType = kf_types;
				
				var slope_l =kf.ElementSlopeL;
				var slope_r =kf.ElementSlopeR;
				
				for(int v=0;v<value.Count;v++)
				{
					// When the earlier key is Spline, both slopes become the angle in radians of
					// the line from that key to this one. For an earlier key at frame 0, value 0
					// and a new key at frame 10, value 10, atan2(10, 10) gives about 0.785. Other
					// types keep the slopes set by Add.
					if(pre_kf.ElementKeyframeType[v] == KeyframeType.Spline)
					{
						double dx = System.Math.Abs(kf.Frame-pre_kf.Frame);
						// Two keys on the same frame give no direction, so the slopes are left as
						// they are.
						if(dx!=0)
						{
							double dy = kf[v]-pre_kf[v];
							slope_l[v] = (float)System.Math.Atan2(dy,dx);
							slope_r[v] = slope_l[v];
						}
					}
					else
					if(pre_kf.ElementKeyframeType[v] == KeyframeType.BreakSpline)
				   	{
						double dx = System.Math.Abs(kf.Frame-pre_kf.Frame);
						if(dx!=0)
						{
							double dy = kf[v]-pre_kf[v];
							slope_l[v] = (float)System.Math.Atan2(dy,dx);
						}
				   }
				}
				
				kf.ElementSlopeL=slope_l;
				kf.ElementSlopeR=slope_r;
				
				kl[id]=kf;
				CurveParam.KeyFrameArray=kl;
			}
		}
		
		/// <summary>
		/// Like the overload above, but each element takes its type from the earlier key. A key
		/// added at index 0 keeps the types and slopes Add gave it.
		/// </summary>
		public override void AddKeyframe(float frame)
		{
			frame = SnapFrame(frame);
			var value = new ValueType();
			for(int v=0;v<value.Count;v++)
			{
				value[v]=CurveParam.Value(frame,v);
			}
			int id = CurveParam.Add(frame,value);
			if(id>0)
			{
				List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
				KeyFrame<ValueType> kf=kl[id];
				KeyFrame<ValueType> pre_kf=kl[id-1];
				
				var kf_types = kf.ElementKeyframeType;
				for(int v=0;v<kf_types.Length;v++)
				{
					kf_types[v] = pre_kf.ElementKeyframeType[v];
				}
				kf.ElementKeyframeType = kf_types;
				
				var slope_l =kf.ElementSlopeL;
				var slope_r =kf.ElementSlopeR;
				
				for(int v=0;v<value.Count;v++)
				{
					if(pre_kf.ElementKeyframeType[v] == KeyframeType.Spline)
					{
						double dx = System.Math.Abs(kf.Frame-pre_kf.Frame);
						if(dx!=0)
						{
							double dy = kf[v]-pre_kf[v];
							slope_l[v] = (float)System.Math.Atan2(dy,dx);
							slope_r[v] = slope_l[v];
						}
					}
					else
					if(pre_kf.ElementKeyframeType[v] == KeyframeType.BreakSpline)
				   	{
						double dx = System.Math.Abs(kf.Frame-pre_kf.Frame);
						if(dx!=0)
						{
							double dy = kf[v]-pre_kf[v];
							slope_l[v] = (float)System.Math.Atan2(dy,dx);
						}
				   }
				}
				
				kf.ElementSlopeL=slope_l;
				kf.ElementSlopeR=slope_r;
				
				kl[id]=kf;
				CurveParam.KeyFrameArray=kl;
			}
		}
		
		
		
		protected override void RemoveKeyframe(int keyframe_id)
		{
			int id = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			CurveParam.Remove(id);
		}
		
		public override float GetSlopeLeft(int element_id,int keyframe_id)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			return CurveParam.KeyFrameArray[idx].ElementSlopeL[element_id];
		}
		
		public override void SetSlopeLeft(int element_id,int keyframe_id,float value)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
			kl[idx].ElementSlopeL[element_id]=value;
			CurveParam.KeyFrameArray=kl;
		}
		
		public override float GetSlopeRight(int element_id,int keyframe_id)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			return CurveParam.KeyFrameArray[idx].ElementSlopeR[element_id];
		}
		
		public override void SetSlopeRight(int element_id,int keyframe_id,float value)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
			kl[idx].ElementSlopeR[element_id]=value;
			CurveParam.KeyFrameArray=kl;
		}
		
		/// <summary>
		/// Builds new KeyFrame objects so this curve does not share keyframes with the source.
		/// Frame, values, types and slopes are copied, but not ids or selection flags. The source
		/// must be a Curve&lt;ValueType&gt;.
		/// </summary>
		public override void CopyNodeParam(CurveBase source)
		{
			var typed_source = (Curve<ValueType>)source;
			List<KeyFrame<ValueType>> skl=typed_source.KeyFrameArray;
			List<KeyFrame<ValueType>> kl=new List<KeyFrame<ValueType>>();
			for(int kf_idx=0;kf_idx<typed_source.KeyframeCount;kf_idx++)
			{
				var kf = new KeyFrame<ValueType>();
				kf.Frame = skl[kf_idx].Frame;
				for(int v=0;v<ElementCount;v++)
				{
					kf[v] = skl[kf_idx][v];
					kf.ElementKeyframeType[v] = skl[kf_idx].ElementKeyframeType[v];
					kf.ElementSlopeL[v] = skl[kf_idx].ElementSlopeL[v];
					kf.ElementSlopeR[v] = skl[kf_idx].ElementSlopeR[v];
				}
				kl.Add(kf);
			}
			CurveParam.KeyFrameArray=kl;
		}
		
		/// <summary>
		/// Hit test for one keyframe channel. For spline elements the left handle tip is tested
		/// first, then the right tip; each needs the mouse within the mark width on both axes.
		/// Failing those, a key value hit needs only the vertical distance within the mark width.
		/// Returns null when nothing is hit.
		/// </summary>
		protected override ParamIdDetail ParamId(int mouse_x,int mouse_y,int keyframe_id,int panel_height,int channel,float keyframe_x)
		{
			var curve = CurveParam;
			int index = curve.FindKeyframeArrayElementIndexFromId(keyframe_id);
			KeyFrame<ValueType> kf = curve.KeyFrameArray[index];
			float keyframe_y = CurveDrawUnit.ValueToPositionY(CurveDrawUnit.MaxValue-kf[channel]);
			// Pixels per value unit. MakeHandleSlopeOffset uses it to turn the stored slope into
			// the drawn handle direction.
			float range_rate = panel_height / CurveDrawUnit.ValueRange;
			
			if(kf.IsSpline(channel))
			{
				Vector3 slope_l = TimelineCurvePanelDrawUnitBase.MakeHandleSlopeOffset(kf.ElementSlopeL[channel],range_rate);
				
				float slope_x=keyframe_x+slope_l.x_*Const.Size.TimelineViewKeyframeHandleLength;
				float slope_y=keyframe_y+slope_l.y_*Const.Size.TimelineViewKeyframeHandleLength;
				
				float dx = slope_x-mouse_x;
				float dy = slope_y-mouse_y;
				if(System.Math.Abs(dx) <= Const.Size.TimelineViewKeyframeMarkWidth &&
				   System.Math.Abs(dy) <= Const.Size.TimelineViewKeyframeMarkWidth)
				{
					return new ParamIdDetail(keyframe_id,channel,kf.Frame,kf.ElementSlopeL[channel],ParamIdDetail.ObjectType.SlopeL,
						keyframe_x,keyframe_y,mouse_x,mouse_y,range_rate);
				}
				
				// The right handle is drawn on the opposite side of the key, so its offset is
				// subtracted.
				Vector3 slope_r = TimelineCurvePanelDrawUnitBase.MakeHandleSlopeOffset(kf.ElementSlopeR[channel],range_rate);
				
				slope_x=keyframe_x-slope_r.x_*Const.Size.TimelineViewKeyframeHandleLength;
				slope_y=keyframe_y-slope_r.y_*Const.Size.TimelineViewKeyframeHandleLength;
				
				dx = slope_x-mouse_x;
				dy = slope_y-mouse_y;
				if(System.Math.Abs(dx) <= Const.Size.TimelineViewKeyframeMarkWidth &&
				   System.Math.Abs(dy) <= Const.Size.TimelineViewKeyframeMarkWidth)
				{
					return new ParamIdDetail(keyframe_id,channel,kf.Frame,kf.ElementSlopeR[channel],ParamIdDetail.ObjectType.SlopeR,
						keyframe_x,keyframe_y,mouse_x,mouse_y,range_rate);
				}
			}
			float height = System.Math.Abs(mouse_y-keyframe_y);
			if(height <= Const.Size.TimelineViewKeyframeMarkWidth)
			{
				// A value hit stores a clone of the whole value as the start value, which Dragging
				// adds the mouse movement to.
				return new ParamIdDetail(keyframe_id,channel,kf.Frame,kf.ValueClone(),ParamIdDetail.ObjectType.Value);
			}
			return null;
		}
		
		/// <summary>
		/// Refreshes the frame and start value from the current key, so a later drag starts from
		/// the key as it is now.
		/// </summary>
		public override void ResetParamId(ParamIdDetail detail)
		{
			var curve = CurveParam;
			int index = curve.FindKeyframeArrayElementIndexFromId(detail.KeyframeId);
			KeyFrame<ValueType> kf = curve.KeyFrameArray[index];
			
			kf.IsSpline(detail.ElementIndex);
			
			detail.Frame = kf.Frame;
			detail.StartValue = kf.ValueClone();
		}
		
		/// <summary>
		/// Allocates a ValueType on every call just to test its type; ClampValue calls this on
		/// every value drag.
		/// </summary>
		public override bool IsColor()
		{
			return (new ValueType())
				is ColorRGBA;
		}
		
		/// <summary>
		/// Any curve type not matched here, including any other ValueType, is reported as
		/// "CurveVector3d".
		/// </summary>
		public override string GetTypeName()
		{
			if(CurveParam is Curve<Vector1>)
			{
				return "CurveFloat";
			}
			if(CurveParam is Curve<Vector2>)
			{
				return "CurveVector2d";
			}
			if(CurveParam is Curve<ColorRGBA>)
			{
				return "CurveColorRgb";
			}
			return "CurveVector3d";
		}
		
		/// <summary>
		/// selected_id is an index into KeyFrameArray, not a keyframe id. Other keys are not
		/// deselected, and an index out of range selects nothing.
		/// </summary>
		public override void EnableSelectedKeyframe(int selected_id)
		{
			List<KeyFrame<ValueType>> kl = CurveParam.KeyFrameArray;
			for(int i=0;i<CurveParam.KeyframeCount;i++)
			{
				if(i==selected_id)
				{
					EnableSelectedKeyframe(kl[i]);
				}
			}
			CurveParam.KeyFrameArray = kl;
		}
		
		public override void EnableSelectedKeyframeValue(int selected_id,int element_no)
		{
			List<KeyFrame<ValueType>> kl = CurveParam.KeyFrameArray;
			for(int i=0;i<CurveParam.KeyframeCount;i++)
			{
				if(i==selected_id)
				{
					EnableSelectedKeyframeValue(kl[i],element_no);
				}
			}
			CurveParam.KeyFrameArray = kl;
		}
		
		/// <summary>
		/// Clears both the key flag and every element flag on all keys.
		/// </summary>
		public override void DisableSelectedKeyframeAll()
		{
			List<KeyFrame<ValueType>> kl = CurveParam.KeyFrameArray;
			foreach(KeyFrame<ValueType> kfv in kl)
			{
				DisableSelectedKey(kfv);
			}
			CurveParam.KeyFrameArray = kl;
		}
		
		/// <summary>
		/// SelectedKeyframeValue must hold at least ElementCount entries.
		/// </summary>
		void DisableSelectedKey(KeyFrame<ValueType> kfv)
		{
			kfv.SelectedKeyframe = false;
			List<bool> _bools = kfv.SelectedKeyframeValue;
			for(int i=0;i<ElementCount;i++)
			{
				_bools[i] = false;
			}
			kfv.SelectedKeyframeValue = _bools;
		}
		
		void EnableSelectedKeyframe(KeyFrame<ValueType> kfv)
		{
			kfv.SelectedKeyframe = true;
		}
		
		void EnableSelectedKeyframeValue(KeyFrame<ValueType> kfv,int element_no)
		{
			List<bool> _bools = kfv.SelectedKeyframeValue;
			for(int i=0;i<ElementCount;i++)
			{
				if(i==element_no)
				{
					_bools[i] = true;
				}
			}
			kfv.SelectedKeyframeValue = _bools;
		}
		
		public override float GetKeyframeFromId(int keyframe_id)
		{
			int idx = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			return CurveParam.KeyFrameArray[idx].Frame;
		}
		
		/// <summary>
		/// Selects one element of the key with this id and registers drag details with the key's
		/// array index and its pixel position. The y position is offset by the frame box height, as
		/// in the rectangle selection. Without a draw unit there are no pixel positions, so nothing
		/// is done.
		/// </summary>
		public override void SetSelectedParam(int element_id,int keyframe_id)
		{
			if(CurveDrawUnit==null){return;}
			List<KeyFrame<ValueType>> kl = CurveParam.KeyFrameArray;
			int i=0;
			foreach(KeyFrame<ValueType> kfv in kl)
			{
				// 編集用データの選択フラグを有効に (KeyFrame.KeyFrameValue)
				if(kfv.Id==keyframe_id)
				{
					kfv.SelectedKeyframe = true;
					float pos_x = Parent.WidthRateToBoxPixelX(kfv.Frame);
					AddKeyframeDragDetail(i,(int)pos_x,kfv.Frame);
					List<bool> _bools = kfv.SelectedKeyframeValue;
					for(int j=0;j<ElementCount;j++)
					{
						if(j==element_id)
						{
							_bools[j] = true;
							float pos_y=CurveDrawUnit.ValueToPositionY(CurveDrawUnit.MaxValue-(float)kfv[j])+Const.Size.TimelineViewFrameBoxHeight;
							AddKeyframeValueDragDetail(i,(int)pos_x,(int)pos_y,j);
						}
					}
					kfv.SelectedKeyframeValue = _bools;
				}
				i++;
			}
			CurveParam.KeyFrameArray = kl;
		}
		
		/// <summary>
		/// width and height are measured back from the mouse. With mouse_x 100 and width 30 the x
		/// range is 70 to 100; with width -30 it is 100 to 130. The comparisons are strict, so keys
		/// exactly on an edge are not selected.
		/// </summary>
		public override void SetSelectedParam(float mouse_x,float mouse_y,float width,float height)
		{
			if(CurveDrawUnit==null){return;}
			
			List<KeyFrame<ValueType>> kl = CurveParam.KeyFrameArray;
			float x_min = mouse_x-((0.0f<width)?width:0.0f);
			float y_min = mouse_y-((0.0f<height)?height:0.0f);
			float x_max = mouse_x-((0.0f<width)?0.0f:width);
			float y_max = mouse_y-((0.0f<height)?0.0f:height);
			int i=0;
			foreach(KeyFrame<ValueType> kfv in kl)
			{
				List<bool> _bools=kfv.SelectedKeyframeValue;
				float pos_x = Parent.WidthRateToBoxPixelX(kfv.Frame);
				//フレームが当たり判定に入っているか
				if(x_min < pos_x && pos_x < x_max)
				{
					// The key itself is selected only if the rectangle reaches into the frame box
					// strip at the top of the panel.
					kfv.SelectedKeyframe = y_min < Const.Size.TimelineViewFrameBoxHeight && (0.0f < y_max);
					if(kfv.SelectedKeyframe)
					{
						AddKeyframeDragDetail(i,(int)pos_x,kfv.Frame);
					}
					// When the panel is collapsed, keys inside the x range keep their element
					// flags unchanged.
					if(IsExpanded)
					{
						for(int j=0;j<ElementCount;j++)
						{
							// Hidden elements are always deselected, so they can't be dragged
							// unseen.
							if(!Parent.GetElementVisibility(j))
							{
								_bools[j] = false;
								continue;
							}
							
							float pos_y=CurveDrawUnit.ValueToPositionY(CurveDrawUnit.MaxValue-kfv[j])+Const.Size.TimelineViewFrameBoxHeight;
							//値が当たり判定内に入っているか
							_bools[j] = y_min < pos_y && pos_y < y_max;
							
							if(_bools[j])
							{
								AddKeyframeValueDragDetail(i,(int)pos_x,(int)pos_y,j);
							}
						}
					}
				}
				else
				{
					// Keys outside the x range lose both the key flag and every element flag.
					kfv.SelectedKeyframe = false;
					for(int j=0;j<ElementCount;j++)
					{
						_bools[j] = false;
					}
				}
				kfv.SelectedKeyframeValue = _bools;
				i++;
			}
			CurveParam.KeyFrameArray = kl;
		}
		
		public override void SetKeyframeValue(int element_id,int keyframe_id,float value)
		{
			int keyframe_array_id = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			
			List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
			KeyFrame<ValueType> kf=kl[keyframe_array_id];
			// The whole value, not just the edited element, is then clamped and truncated.
			kf[element_id] = value;
			kf.Value = AdjustKeyframeValue(kf,SrcParamAddAttr.NumberType);
			kl[keyframe_array_id]=kf;
			CurveParam.KeyFrameArray=kl;
		}
		
		/// <summary>
		/// Works on a copy, so the key passed in is not changed. Elements are clamped to MinValue
		/// and MaxValue, which must hold a ValueType, and then cut toward zero for integer
		/// parameters. With bounds 0 and 10, 12.6 becomes 10 and -0.5 becomes 0; as an integer, 3.9
		/// becomes 3 and -2.7 would become -2.
		/// </summary>
		private ValueType AdjustKeyframeValue(KeyFrame<ValueType> v,NumberType type)
		{
			int e_count = ElementCount;
			var _v = new KeyFrame<ValueType>();
			for(int e=0;e<e_count;e++)
			{
				_v[e] = v[e];
			}
			if(SrcParamAddAttr.MinValue!=null)
			{
				var min = new KeyFrame<ValueType>();
				min.Value = (ValueType)SrcParamAddAttr.MinValue;
				for(int e=0;e<e_count;e++)
				{
					if(_v[e]<min[e]){_v[e]=min[e];}
				}
			}
			if(SrcParamAddAttr.MaxValue!=null)
			{
				var max = new KeyFrame<ValueType>();
				max.Value = (ValueType)SrcParamAddAttr.MaxValue;
				for(int e=0;e<e_count;e++)
				{
					if(_v[e]>max[e]){_v[e]=max[e];}
				}
			}
			if(type == NumberType.Integer)
			{
				for(int e=0;e<e_count;e++)
				{
					_v[e] = (int)_v[e];
				}
			}
			return _v.Value;
		}
		
		public override float GetKeyframeValue(int element_id,int keyframe_id)
		{
			int keyframe_array_id = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
			return CurveParam.KeyFrameArray[keyframe_array_id][element_id];
		}
		
		/// <summary>
		/// Without a MinValue on the attribute, -9999999 is returned as an open lower bound;
		/// GetMaxValue uses 9999999 the same way.
		/// </summary>
		public override float GetMinValue(int element_id)
		{
			if(SrcParamAddAttr.MinValue!=null)
			{
				var min_value = new KeyFrame<ValueType>();
				min_value.Value = (ValueType)SrcParamAddAttr.MinValue;
				return min_value[element_id];
			}
			return -9999999.0f;
		}
		
		public override float GetMaxValue(int element_id)
		{
			if(SrcParamAddAttr.MaxValue!=null)
			{
				var max_value = new KeyFrame<ValueType>();
				max_value.Value = (ValueType)SrcParamAddAttr.MaxValue;
				return max_value[element_id];
			}
			return 9999999.0f;
		}
		
		/// <summary>
		/// Color elements are clamped to 0 through the configured maximum for R, G, B and A, by
		/// element index. Values of other types pass through unchanged.
		/// </summary>
		float ClampValue(float value,int element_id)
		{
			if(IsColor())
			{
				decimal[] colors={ApplicationManager.Instance.ColorMaximumR,ApplicationManager.Instance.ColorMaximumG,ApplicationManager.Instance.ColorMaximumB,ApplicationManager.Instance.ColorMaximumA};
				return Arithmetic.Clamp(value,0.0f,(float)colors[element_id]);
			}
			return value;
		}
		
		/// <summary>
		/// Handles only KeyframeValueDragDetail here; every other drag detail goes to the base
		/// class.
		/// </summary>
		public override void Dragging(DragDetailBase detail,int move_diff_x,int move_diff_y,float rotate_offset)
		{
			if(detail is KeyframeValueDragDetail)
			{
				var _detail = (KeyframeValueDragDetail)detail;

				int keyframe_id = _detail.ParamIdDetail.KeyframeId;
				int keyframe_array_id = CurveParam.FindKeyframeArrayElementIndexFromId(keyframe_id);
				
				List<KeyFrame<ValueType>> kl=CurveParam.KeyFrameArray;
				switch(_detail.ParamIdDetail.Type)
				{
					case ParamIdDetail.ObjectType.Value:
					{
						//Value を変更する
						var start_value = new KeyFrame<ValueType>();
						start_value.Value = (ValueType)_detail.ParamIdDetail.StartValue;
						float start=start_value[_detail.ParamIdDetail.ElementIndex];
						float value = start+CurveDrawUnit.YCoordToValue(move_diff_y,_detail.PanelHeight);
						value = SnapValue(value);
						value = ClampValue(value,_detail.ParamIdDetail.ElementIndex);
	
						KeyFrame<ValueType> new_value = new KeyFrame<ValueType>();
						new_value[_detail.ParamIdDetail.ElementIndex] = value;
						new_value.Value = AdjustKeyframeValue(new_value,SrcParamAddAttr.NumberType);
						
						kl[keyframe_array_id][_detail.ParamIdDetail.ElementIndex]=new_value[_detail.ParamIdDetail.ElementIndex];
						CurveParam.KeyFrameArray=kl;
						break;
					}
					case ParamIdDetail.ObjectType.SlopeL:
					{
						// The current mouse position is the drag's start position minus the move
						// difference. The handle's slope comes from the key's drawn position to
						// that point.
						float slope_rad_l = TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
							_detail.ParamIdDetail.ValueX,_detail.ParamIdDetail.ValueY,
							_detail.ParamIdDetail.MouseX-move_diff_x,_detail.ParamIdDetail.MouseY-move_diff_y,
							_detail.ParamIdDetail.DrawH);
						kl[keyframe_array_id].ElementSlopeL[_detail.ParamIdDetail.ElementIndex] = slope_rad_l;
						// A Spline key keeps both handles in line, so the other side is set to the
						// same slope; a BreakSpline key lets them differ.
						if(kl[keyframe_array_id].ElementKeyframeType[_detail.ParamIdDetail.ElementIndex]==KeyframeType.Spline)
						{
							kl[keyframe_array_id].ElementSlopeR[_detail.ParamIdDetail.ElementIndex] = slope_rad_l;
						}
						CurveParam.KeyFrameArray=kl;
						break;
					}
					case ParamIdDetail.ObjectType.SlopeR:
					{
						float slope_rad_r = TimelineCurvePanelDrawUnitBase.MakeHandleSlope(
							_detail.ParamIdDetail.ValueX,_detail.ParamIdDetail.ValueY,
							_detail.ParamIdDetail.MouseX-move_diff_x,_detail.ParamIdDetail.MouseY-move_diff_y,
							_detail.ParamIdDetail.DrawH);
						kl[keyframe_array_id].ElementSlopeR[_detail.ParamIdDetail.ElementIndex] = slope_rad_r;
						if(kl[keyframe_array_id].ElementKeyframeType[_detail.ParamIdDetail.ElementIndex]==KeyframeType.Spline)
						{
							kl[keyframe_array_id].ElementSlopeL[_detail.ParamIdDetail.ElementIndex] = slope_rad_r;
						}
						CurveParam.KeyFrameArray=kl;
						break;
					}
					// Treats the stored slope as a tangent: converts it to an angle, adds
					// rotate_offset in radians and converts it back. A slope of 0 with an offset
					// of 0.1 becomes about 0.1003.
					case ParamIdDetail.ObjectType.RotateSlopeL:
					{
						float slope_rad_l = kl[keyframe_array_id].ElementSlopeL[_detail.ParamIdDetail.ElementIndex];
						float slope_rad=(float)System.Math.Tan(System.Math.Atan(slope_rad_l)+rotate_offset);
						kl[keyframe_array_id].ElementSlopeL[_detail.ParamIdDetail.ElementIndex] = slope_rad;
						if(kl[keyframe_array_id].ElementKeyframeType[_detail.ParamIdDetail.ElementIndex]==KeyframeType.Spline)
						{
							kl[keyframe_array_id].ElementSlopeR[_detail.ParamIdDetail.ElementIndex] = slope_rad;
						}
						CurveParam.KeyFrameArray=kl;
						break;
					}
					case ParamIdDetail.ObjectType.RotateSlopeR:
					{
						float slope_rad_r = kl[keyframe_array_id].ElementSlopeR[_detail.ParamIdDetail.ElementIndex];
						float slope_rad=(float)System.Math.Tan(System.Math.Atan(slope_rad_r)+rotate_offset);
						kl[keyframe_array_id].ElementSlopeR[_detail.ParamIdDetail.ElementIndex] = slope_rad;
						if(kl[keyframe_array_id].ElementKeyframeType[_detail.ParamIdDetail.ElementIndex]==KeyframeType.Spline)
						{
							kl[keyframe_array_id].ElementSlopeL[_detail.ParamIdDetail.ElementIndex] = slope_rad;
						}
						CurveParam.KeyFrameArray=kl;
						break;
					}
				}
				// Repaints after any value drag detail, even when the switch matched no case.
				RepaintTimeline();
				return;
			}
			
			base.Dragging(detail,move_diff_x,move_diff_y,rotate_offset);
		}
		
		/// <summary>
		/// Draws the active key's readout. Row 0 is the frame. Each element then takes one row,
		/// plus two slope rows if it is a spline type. For a Vector2 key whose element 0 is Spline,
		/// the rows are frame, X, left slope, right slope, Y.
		/// </summary>
		public override void DrawValue(TimelineViewRenderer renderer)
		{
			int index=CurveParam.FindKeyframeArrayElementIndexFromId(ActiveKeyId);
			// A negative index means there is no active key, so nothing is drawn.
			if(index<0){return;}
			
			int pos=0;
			DrawKeyFrameFrameToValue(renderer,CurveParam.KeyFrameArray[index].Frame,pos);pos++;
			
			if(IsExpanded)
			{
				KeyFrame<ValueType> val = CurveParam.KeyFrameArray[index];
				int _draw_value_count = ElementCount;
				// There are labels for three elements only; a single-element curve draws its value
				// with an empty label.
				string[] _str={"","",""};
				if(!(CurveParam is Curve<Vector1>))
				{
					if(CurveParam is Curve<ColorRGBA>)
					{
						_str[0]="R";
						_str[1]="G";
						_str[2]="B";
					}else
					{
						_str[0]="X";
						_str[1]="Y";
						_str[2]="Z";
					}
				}
				for(int i=0;i<_draw_value_count;i++)
				{
					DrawValue(_str[i],val[i],Const.Size.TimelineViewFrameBoxHeight*pos++);
					if(	CurveParam.KeyFrameArray[index].ElementKeyframeType[i]==KeyframeType.Spline ||
						CurveParam.KeyFrameArray[index].ElementKeyframeType[i]==KeyframeType.BreakSpline)
					{
						DrawValue(TimelineString.SlopeLeft,CurveParam.KeyFrameArray[index].ElementSlopeL[i],Const.Size.TimelineViewFrameBoxHeight*pos++);
						DrawValue(TimelineString.SlopeRight,CurveParam.KeyFrameArray[index].ElementSlopeR[i],Const.Size.TimelineViewFrameBoxHeight*pos++);
					}
				}
			}
		}

		/// <summary>
		/// Replaces every key with alternating peaks (center plus oscillation) and troughs (center
		/// minus oscillation), half a cycle apart. An end of 0 is taken as 1. With start 0,
		/// cycle_width 0.5, end 1 and 5 cycles, keys land at 0, 0.25, 0.5, 0.75, 1.0 and 1.25; then
		/// the next start, 1.5, is past the end and the loop stops. The last trough can therefore
		/// lie past end.
		/// </summary>
		public override void MakeCycleCurve(float start, float end, int cycle, float cycle_width, float[] center, float[] oscillation, List<KeyframeType> keyframetypes, float[] slopeL, float[] slopeR)
		{
			List<KeyFrame<ValueType>> kl = new List<KeyFrame<ValueType>>();

			float start_frm = start;
			float end_frm = 1f;
			if (end != 0) end_frm = end;
			
			float half_width = cycle_width * 0.5f;
			for (int count = 0; count < cycle; count++)
			{
				var kf1 = new KeyFrame<ValueType>();
				var kf2 = new KeyFrame<ValueType>();
				kf1.Frame = start_frm;
				kf2.Frame = start_frm + half_width;
				start_frm += cycle_width;

				for (int v = 0; v < ElementCount; v++)
				{
					kf1[v] = center[v] + oscillation[v];
					kf2[v] = center[v] - oscillation[v];

					kf1.ElementKeyframeType[v] = keyframetypes[v];
					kf2.ElementKeyframeType[v] = keyframetypes[v];
					kf1.ElementSlopeL[v] = slopeL[v];
					kf2.ElementSlopeL[v] = slopeL[v];
					kf1.ElementSlopeR[v] = slopeR[v];
					kf2.ElementSlopeR[v] = slopeR[v];
				}

				kf1.Value = AdjustKeyframeValue(kf1, SrcParamAddAttr.NumberType);
				kf2.Value = AdjustKeyframeValue(kf2, SrcParamAddAttr.NumberType);

				kl.Add(kf1);
				kl.Add(kf2);

				if (start_frm > end_frm) break;
			}
			CurveParam.KeyFrameArray = kl;
		}

		/// <summary>
		/// Replaces every key with count keys spread from frame 0 to 1 in steps of 1/(count-1);
		/// count 3 gives frames 0, 0.5 and 1. values holds the elements of one key after another.
		/// The same types and slopes apply to every key, and a null array leaves those fields at
		/// their defaults. With count 1 the step is infinite, but only the key at frame 0 is made.
		/// </summary>
		public override void MakeCurve(int count, float[] values, List<KeyframeType> keyframetypes, float[] slopeL, float[] slopeR)
		{
			List<KeyFrame<ValueType>> kl = new List<KeyFrame<ValueType>>();
			float rate = 1f / (count - 1);
			float aim = 0;
			for (int i = 0; i != count; ++i)
			{
				var kf = new KeyFrame<ValueType>();
				kf.Frame = aim;
				aim += rate;

				for (int v = 0; v != ElementCount; v++)				{
					kf[v] = values[i*ElementCount + v];
					if (keyframetypes != null) {kf.ElementKeyframeType[v] = keyframetypes[v];}
					if (slopeL != null) { kf.ElementSlopeL[v] = slopeL[v]; }
					if (slopeR != null) { kf.ElementSlopeR[v] = slopeR[v]; }
				}
				kf.Value = AdjustKeyframeValue(kf, SrcParamAddAttr.NumberType);

				kl.Add(kf);
			}
			CurveParam.KeyFrameArray = kl;
		}
	}
}
