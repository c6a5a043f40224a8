/*
 * A node that owns an ordered child list and keeps three things in step with it: each child's
 * parent link, global positions, and the UberParam child array, which Insert, Remove and
 * OnPostLoading reassign after the list changes or is loaded. Traversal, hit testing and bounds
 * recurse through the children; when IsAbstract is set, the node's own base behaviour is skipped
 * so it acts only as a container. DispositionChild lays the tree out bottom-up, sizing each child
 * by its HierarchyRectangle width and centring the row of children under the parent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenvarex.BM.Enums;
using Fenvarex.Math;
using Fenvarex.Util;

namespace Fenvarex.BM.IDEParam
{
    [Serializable]
    public class GroupNodeBase : NodeBase
    {
		////////////////////////////////////////////////////////////////////////////////
		// static
		
        public delegate void LocalPositionDelegate(NodeBase node, Vector3 local_pos);

		
		////////////////////////////////////////////////////////////////////////////////
		// non-static

		
        private List<NodeBase> child_list_ = new List<NodeBase>();


        
        /// <summary>
        /// The setter swaps the list as is; unlike Insert and Remove it does not set parents or
        /// reassign UberParam's child array.
        /// </summary>
        public virtual List<NodeBase> ChildList
        {
            get { return child_list_; }
            set { child_list_ = value; }
        }

        public override int ChildCount
        {
            get
            {
                return child_list_.Count;
            }
        }

        public override void SetParentHierarchy(GroupNodeBase parent)
        {
            // The own parent link is set first, then every child is pointed back at this node so
            // the whole subtree agrees.
            base.SetParentHierarchy(parent);

            foreach (NodeBase node in child_list_)
            {
                node.SetParentHierarchy(this);
            }            
        }

        /// <summary>
        /// Children are disposed before the list is dropped; after this the list is null, so
        /// ChildCount, Add and traversal can no longer be used on this node.
        /// </summary>
        public override void Dispose()
        {
            foreach (NodeBase node in child_list_)
            {
                node.Dispose();                
            }

            child_list_ = null;

            base.Dispose();

        }

        public void Clear()
        {
            child_list_.Clear();
        }

        public NodeBase Add(NodeBase child)
        {
            return Insert(child, child_list_.Count);
        }

        /// <summary>
        /// index must lie in 0..Count or List.Insert throws; the parent is set before the position
        /// is recomputed, and the child array is reassigned last so it sees the new entry.
        /// </summary>
        public NodeBase Insert(NodeBase child, int index)
        {
            child_list_.Insert(index, child);
            child.SetParentHierarchy(this);
            child.MakeGlobalPosition();

            UberParam.AssignChildArray(child_list_);
            return child;
        }

        public void Remove(NodeBase child)
        {
            // Removal is by child.Index rather than by reference, so that index must match the
            // child's slot in this list; the parent is then cleared and the position recomputed.
            child_list_.RemoveAt(child.Index);
            child.Parent = null;
            child.MakeGlobalPosition();

            UberParam.AssignChildArray(child_list_);
        }

        public int ChildIndex(NodeBase child)
        {
            // Returns -1 when the child is not in this list.
            return child_list_.IndexOf(child);
        }

        public override void MakeGlobalPosition()
        {
			// Abstract groups have no position of their own but still update every child.
			if (!IsAbstract)
			{
				base.MakeGlobalPosition();
			}

            foreach (NodeBase child in child_list_)
            {
                child.MakeGlobalPosition();
            }
        }



        public override NodeBase GetNode(Vector3 position)
        {
            // Children are tested from the end of the list backwards, so the last matching child
            // wins and any hit inside a child takes priority over this node.
            for (int i = child_list_.Count - 1; i >= 0; i--)
            {
                NodeBase node = child_list_[i].GetNode(position);

                if (node != null)
                {
                    return node;
                }
            }

			if (!IsAbstract)
			{
			    return base.GetNode(position);
			}

			// An abstract group is never hit itself.
			return null;
        }


        /// <summary>
        /// Pre-order with hooks: timing_a, this node's own base visit, timing_b, the children in
        /// list order (skipped when is_traverse_child_node returns false, a null filter means
        /// always), then timing_c.
        /// </summary>
        public override void ForwardTraverseNode(PredicateDelegate predicate, IsTraverseChildNodeDelegate is_traverse_child_node, PredicateDelegate timing_a, PredicateDelegate timing_b, PredicateDelegate timing_c)
        {
			if (timing_a != null)
			{
				timing_a(this);
			}

			if (!IsAbstract)
			{	
				base.ForwardTraverseNode(predicate, is_traverse_child_node, timing_a, timing_b, timing_c);
			}

			if (timing_b != null)
			{
				timing_b(this);
			}

			if (
				is_traverse_child_node == null ||
				is_traverse_child_node(this)
			)
			{
				foreach (NodeBase child in child_list_)
				{
					child.ForwardTraverseNode(predicate, is_traverse_child_node, timing_a, timing_b, timing_c);
				}
			}

			if (timing_c != null)
			{
				timing_c(this);
			}
        }

        /// <summary>
        /// Mirror of the forward walk: children are visited last-to-first before this node's own
        /// visit, so a node comes after its descendants, with timing_b between the children and the
        /// node.
        /// </summary>
        public override void ReverseTraverseNode(PredicateDelegate predicate, IsTraverseChildNodeDelegate is_traverse_child_node, PredicateDelegate timing_a, PredicateDelegate timing_b, PredicateDelegate timing_c)
        {
			if (timing_a != null)
			{
				timing_a(this);
			}

			if (
				is_traverse_child_node == null ||
				is_traverse_child_node(this)
			)
			{
				for (int i = child_list_.Count - 1; i >= 0; i--)
				{
					child_list_[i].ReverseTraverseNode(predicate, is_traverse_child_node, timing_a, timing_b, timing_c);
				}
			}

			if (timing_b != null)
			{
				timing_b(this);
			}

			if (!IsAbstract)
			{
				base.ReverseTraverseNode(predicate, is_traverse_child_node, timing_a, timing_b, timing_c);
			}
			
			if (timing_c != null)
			{
				timing_c(this);
			}
		}


        /// <summary>
        /// With no children the sibling goes straight below at x 0; otherwise it is placed right of
        /// the subtree like a new child.
        /// </summary>
        public Vector3 MakeNextSiblingLocalPosition()
        {
            if (ChildCount != 0)
            {
                return MakeNextChildLocalPosition();
            }

            return new Vector3(0, Height * 2 + IntervalLengthY, 0);
        }

        public Vector3 MakeNextChildLocalPosition()
        {
            List<NodeBase> child_list = new List<NodeBase>();

            // Collects the nodes reached by ForwardTraverseNode to find the rightmost global x.
            ForwardTraverseNode(
                (node) =>
                {
                    child_list.Add(node);
                }
            );
            
            // Starts far left so any real position wins; if nothing is collected the value stays
            // at -100000.
            float max_x = -100000f;
            foreach (NodeBase node in child_list)
            {
                max_x = System.Math.Max(max_x, node.GlobalPosition.x_);
            }

            // Offset relative to this node, one row down; e.g. Width 10, IntervalLengthX 4, max_x
            // 50, own x 20 gives x = 20 + 4 + 50 - 20 = 54.
            return new Vector3(
                Width * 2 + IntervalLengthX + max_x - GlobalPosition.x_,
                Height * 2 + IntervalLengthY,
                0
            );
        }


		/// <summary>
		/// Width and Height act as half-extents: the box spans plus or minus (Width + half the gap)
		/// around the global position, and expanded groups grow it to cover every child's box
		/// recursively.
		/// </summary>
		public override Rectangle HierarchyRectangle()
		{
			Rectangle ret = new Rectangle();
			
			ret.MinX = GlobalPosition.x_ - Width - IntervalLengthX * 0.5f;
			ret.MaxX = GlobalPosition.x_ + Width + IntervalLengthX * 0.5f;
			ret.MinY = GlobalPosition.y_ - Height - IntervalLengthY * 0.5f;
			ret.MaxY = GlobalPosition.y_ + Height + IntervalLengthY * 0.5f;
			

			if (IsExpand)
			{
				foreach (NodeBase child in child_list_)
				{	
					Rectangle chr = child.HierarchyRectangle();

					ret.MinX = System.Math.Min(ret.MinX, chr.MinX);
					ret.MaxX = System.Math.Max(ret.MaxX, chr.MaxX);
					ret.MinY = System.Math.Min(ret.MinY, chr.MinY);
					ret.MaxY = System.Math.Max(ret.MaxY, chr.MaxY);
				}
			}

			return ret;
		}

        /// <summary>
        /// Default layout writes positions straight into LocalPosition.
        /// </summary>
        public void DispositionChild()
        {
			DispositionChild((NodeBase node, Vector3 local_pos) =>
			{
				node.LocalPosition = local_pos;
			});
		}
        
		/// <summary>
		/// Children are laid out first, through the same lpd, so each child's subtree width is final
		/// before this level is spaced.
		/// </summary>
		public void DispositionChild(LocalPositionDelegate lpd)
		{
			foreach (NodeBase node in child_list_)
			{
				if (node is GroupNodeBase)
				{
					((GroupNodeBase)node).DispositionChild(lpd);
				}
			}

			// diff holds each child's subtree width; their sum, halved and negated, is where the
			// row starts so that it is centred under this node.
			float[] diff = new float[child_list_.Count];

			float diff_x = 0;
			int i = 0;
			foreach (NodeBase node in child_list_)
			{
				Rectangle hr = node.HierarchyRectangle();
				diff[i] = hr.MaxX - hr.MinX;
				diff_x += diff[i];
				++i;
			}

			diff_x *= -0.5f;

			int ie = 0;
			foreach (NodeBase node in child_list_)
			{
				float child_diff = diff[ie];

				// The Width + IntervalLengthX * 0.5 terms cancel, leaving the running start plus
				// half this child's width, the child's centre; e.g. widths 10 and 30 start at -20,
				// giving centres -15 and 5.
				lpd(node, new Vector3(
					diff_x + Width + IntervalLengthX * 0.5f + child_diff * 0.5f - (Width + IntervalLengthX * 0.5f),
					Height * 2 + IntervalLengthY,
					0
				));

				diff_x += child_diff;
				++ie;
			}
		}		


        ////////////////////////////////
		// callback
		
        public override void OnPostLoading()
        {
			// Children finish loading first, then the child array is rebuilt from the loaded list
			// before UberParam's own post-load step.
			foreach (NodeBase child in child_list_)
			{
				child.OnPostLoading();
			}


            UberParam.AssignChildArray(child_list_);
            UberParam.OnPostLoading();
        }

    }	

}
