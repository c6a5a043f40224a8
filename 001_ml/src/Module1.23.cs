/*
 * Helpers over raw 32-bit memory layouts, each reading fields by byte offset. Vector-like
 * containers keep begin, end and capacity pointers at offsets 0, 4 and 8: append methods grow them
 * through a helper first and re-find an argument that points into their own buffer, and release
 * methods free the buffer and zero all three words. Other methods free node trees and write raw
 * records to a shared binary stream. The rest sort and dedupe 64-bit keys, do float math, compare
 * length-prefixed strings and pack colors.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Appends the 4-byte pointer at _Val to the vector at self and grows it first when full. The
    /// value is copied from the buffer's current contents, so _Val may point into the vector
    /// itself.
    /// </summary>
    internal static unsafe void dik(std.jw* self, fbxsdk.FbxMesh** _Val)
    {
        // The end pointer sits at offset 4 and the begin pointer at offset 0. The element is in
        // the buffer when begin <= _Val < end.
        uint last = (uint)*(int*)((byte*)self + 4);
        bool inside = (uint)_Val < last && (uint)*(int*)self <= (uint)_Val;
        if (inside)
        {
            // Keeps the aliased element as an index rather than a pointer, because djc may move
            // the buffer and leave _Val dangling. For example, with begin at 0x1000 and _Val at
            // 0x100C, the index is 3.
            int index = ((int)_Val - *(int*)self) >> 2;
            // The vector is full when end equals the capacity pointer at offset 8, so one more
            // slot is reserved before writing.
            if ((int)last == *(int*)((byte*)self + 8))
            {
                djc(self, 1u);
            }
            // Rebuilds the source address from the index and the begin pointer as they are after
            // any growth.
            fbxsdk.FbxMesh** source = (fbxsdk.FbxMesh**)(index * 4 + *(int*)self);
            // The new element goes at the current end, which is re-read because djc may have
            // changed it.
            fbxsdk.FbxMesh** first = (fbxsdk.FbxMesh**)*(int*)((byte*)self + 4);
            fbxsdk.FbxMesh** ptr = first;
            // The flag is set on both branches, so the cleanup in finally only runs if the store
            // throws before the flag is set.
            bool flag = false;
            try
            {
                if (first != null)
                {
                    *(int*)first = *(int*)source;
                    flag = true;
                }
                else
                {
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr, (void*)first);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            // _Val lies outside the buffer, so it stays valid across growth and is read directly
            // after djc.
            if ((int)last == *(int*)((byte*)self + 8))
            {
                djc(self, 1u);
            }
            fbxsdk.FbxMesh** first = (fbxsdk.FbxMesh**)*(int*)((byte*)self + 4);
            fbxsdk.FbxMesh** ptr = first;
            bool flag = false;
            try
            {
                if (first != null)
                {
                    *(int*)first = *(int*)_Val;
                    flag = true;
                }
                else
                {
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr, (void*)first);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    /// <summary>
    /// Forwards to djd, which frees the buffer and resets all three pointers.
    /// </summary>
    internal static unsafe void dil(std.jw* self)
    {
        djd(self);
    }

    /// <summary>
    /// Frees the block whose address is held in the first word.
    /// </summary>
    internal static unsafe void dim(std.ks* self)
    {
        delete((void*)*(int*)self);
    }

    internal static unsafe void din(std.kt* self)
    {
        delete((void*)*(int*)self);
    }

    internal static unsafe ml.bm.bmb.EffectEmitter_Quad* dip(ml.bm.bmb.EffectEmitter_Quad* quad)
    {
        return quad;
    }

    /// <summary>
    /// Puts the three-word header into an empty state and returns the same pointer.
    /// </summary>
    internal static unsafe boost.container.container_detail.kx* dis(boost.container.container_detail.kx* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees the buffer at offset 0 only when the word at offset 8 is nonzero. A header zeroed by
    /// dis is therefore left alone.
    /// </summary>
    internal static unsafe void dit(boost.container.container_detail.kx* self)
    {
        if (*(int*)((byte*)self + 8) != 0)
        {
            delete((void*)*(int*)self);
        }
    }

    /// <summary>
    /// Two of these handles are equal when their first words hold the same address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool diw(std.jh* self, std.jh* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dix(std.jg* self, std.jg* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Clears the vector but keeps its buffer. After ejg runs, end is set back to begin, so the
    /// capacity is unchanged.
    /// </summary>
    internal static unsafe void diy(std.js* self)
    {
        ejg((std._Container_base0*)self);
        *(int*)((byte*)self + 4) = *(int*)self;
    }

    internal static unsafe void diz(std.js* self, ulong* _First, ulong* _Last)
    {
    }

    /// <summary>
    /// Releases the buffer only if begin is non-null and then zeroes begin, end and capacity. A
    /// second call finds begin zero and does nothing.
    /// </summary>
    internal static unsafe void djb(std.js* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Does the same as djb for the jw layout: frees the buffer if begin is set, then zeroes all
    /// three pointers.
    /// </summary>
    internal static unsafe void djd(std.jw* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Stores the element pointer in the first word. The container argument is not used.
    /// </summary>
    internal static unsafe std.jc* djh(std.jc* self, ulong* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.kr* djj(std.kr* self, fbxsdk.FbxMesh** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.ld* djm(std.ld* self, std.la* _Pnode, std.lc* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal static unsafe std.lf* djn(std.lf* self, std.ky* _Pnode, std.le* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Frees every node of a subtree. Each node's child at offset 8 is handled by recursion, and
    /// the loop then follows the child at offset 0. A node whose byte at offset 13 is nonzero ends
    /// the walk and is never freed.
    /// </summary>
    internal static unsafe void djo(std.jz* self, std.ky* _Rootnode)
    {
        std.ky* nodeptr = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                // The offset-8 child is freed before this node is destroyed, because its pointer
                // is read out of the node.
                djo(self, (std.ky*)*(int*)((byte*)nodeptr + 8));
                // The offset-0 link is saved before the node's memory is released.
                nodeptr = (std.ky*)*(int*)nodeptr;
                // Destroys the payload stored at offset 16 through cma before the node block is
                // freed.
                cma((std.au*)((byte*)_Rootnode + 16), true, 0u);
                delete((void*)_Rootnode);
                _Rootnode = nodeptr;
            }
            while (*(sbyte*)((byte*)nodeptr + 13) == 0);
        }
    }

    /// <summary>
    /// Does the same teardown as djo for la nodes, destroying each payload with cqu.
    /// </summary>
    internal static unsafe void djr(std.kb* self, std.la* _Rootnode)
    {
        std.la* nodeptr = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                djr(self, (std.la*)*(int*)((byte*)nodeptr + 8));
                nodeptr = (std.la*)*(int*)nodeptr;
                cqu((std.ba*)((byte*)_Rootnode + 16), true, 0u);
                delete((void*)_Rootnode);
                _Rootnode = nodeptr;
            }
            while (*(sbyte*)((byte*)nodeptr + 13) == 0);
        }
    }

    /// <summary>
    /// Writes s to the stream returned by dbs() and returns the stream's position from before the
    /// write, which is where the data starts. If the field at offset 4 does not change, the result
    /// is the 64-bit all-ones value instead.
    /// </summary>
    internal static unsafe ulong dkb(ml.bmconv.binary_stream* s)
    {
        uint temp = (uint)*(int*)((byte*)dbs() + 4);
        dbq((ml.bmconv.binary_stream*)dbs(), s);
        return (uint)*(int*)((byte*)dbs() + 4) != temp ? temp : 18446744073709551615u;
    }

    /// <summary>
    /// When cow() is true, the vector is converted using type and node unless the node's
    /// generated-shape type is non-default and its Normal flag is set. In that case, and whenever
    /// cow() is false, it is loaded as-is through dbg. unusedTag is never read.
    /// </summary>
    internal static unsafe void dkc(ml.bmconv.ValueLoader* loader, ml.vec3* to, Fenvarex.Math.Vector3 from, ml.bm.CoordinateSystemConvertType type, Fenvarex.BM.IDEParam.NodeBase node, ml.bmconv.ValueLoader.CheckNormalDirectionMove* unusedTag)
    {
        if (cow())
        {
            if (node.UberParam.GenerateShape_Basic_GenerateShapeType != default(Fenvarex.BM.Enums.GenerateShapeType) && node.UberParam.GenerateShape_Basic_Normal)
            {
                dbg(loader, to, from);
            }
            else
            {
                eel(loader, to, from, type, node);
            }
        }
        else
        {
            dbg(loader, to, from);
        }
    }

    /// <summary>
    /// Applies the same choice as dkc to a curve of vectors instead of a single value.
    /// </summary>
    internal static unsafe void dkd(ml.bmconv.ValueLoader* loader, ml.bm.jt* to, Fenvarex.BM.IDEParam.Curve<Fenvarex.Math.Vector3> from, ml.bm.CoordinateSystemConvertType type, Fenvarex.BM.IDEParam.NodeBase node, ml.bmconv.ValueLoader.CheckNormalDirectionMove* unusedTag)
    {
        if (cow())
        {
            if (node.UberParam.GenerateShape_Basic_GenerateShapeType != default(Fenvarex.BM.Enums.GenerateShapeType) && node.UberParam.GenerateShape_Basic_Normal)
            {
                dbg(loader, to, from);
            }
            else
            {
                eel(loader, to, from, type, node);
            }
        }
        else
        {
            dbg(loader, to, from);
        }
    }

    /// <summary>
    /// Does the same as dkb for the js container, written through dla. On a write that does not
    /// move the position it returns the 32-bit all-ones value.
    /// </summary>
    internal static unsafe uint dke(std.js* s)
    {
        uint temp = (uint)*(int*)((byte*)dbs() + 4);
        dla((ml.bmconv.binary_stream*)dbs(), s);
        return (uint)*(int*)((byte*)dbs() + 4) != temp ? temp : 4294967295u;
    }

    /// <summary>
    /// Writes exactly 16 raw bytes of the UserData record and reports where they start, or all-ones
    /// if the position did not move.
    /// </summary>
    internal static unsafe uint dkf(ml.bm.UserData* s)
    {
        uint temp = (uint)*(int*)((byte*)dbs() + 4);
        dbq((ml.bmconv.binary_stream*)dbs(), (void*)s, 16u);
        return (uint)*(int*)((byte*)dbs() + 4) != temp ? temp : 4294967295u;
    }

    internal static unsafe void dkg(boost.container.kw* self, sbyte* f, uint n)
    {
    }

    /// <summary>
    /// Writes the record as a raw 696-byte block with no per-field conversion.
    /// </summary>
    internal static unsafe void dki(ml.bmconv.binary_stream* stream, ml.bm.bmb.EffectNull* src)
    {
        dbq(stream, (void*)src, 696u);
    }

    /// <summary>
    /// Writes the record as a raw 136-byte block.
    /// </summary>
    internal static unsafe void dkj(ml.bmconv.binary_stream* stream, ml.bm.bmb.EffectField_Gravity* src)
    {
        dbq(stream, (void*)src, 136u);
    }

    /// <summary>
    /// Allocates room for _Count 44-byte nodes. A count of zero returns null without reporting an
    /// error.
    /// </summary>
    internal static unsafe std.ky* dkl(uint _Count, std.ky* unused)
    {
        void* p = null;
        if (_Count != 0u)
        {
            // 97612893 is the largest count whose byte size fits in 32 bits: 97612893 * 44 =
            // 4294967292, and one more would wrap past 4294967295.
            if (97612893u >= _Count)
            {
                p = @new(_Count * 44u);
            }
            // When the count is too large, or @new returns null, ejf is called and null is
            // returned.
            if (p == null)
            {
                ejf();
                return null;
            }
        }
        return (std.ky*)p;
    }

    /// <summary>
    /// Allocates _Count 44-byte la nodes under the same size limit and zero-count rule as dkl.
    /// </summary>
    internal static unsafe std.la* dkm(uint _Count, std.la* unused)
    {
        void* p = null;
        if (_Count != 0u)
        {
            if (97612893u >= _Count)
            {
                p = @new(_Count * 44u);
            }
            if (p == null)
            {
                ejf();
                return null;
            }
        }
        return (std.la*)p;
    }

    /// <summary>
    /// Frees the buffer whose address is in the first word if that address is nonzero.
    /// </summary>
    internal static unsafe void dkn(boost.container.container_detail.lr* self)
    {
        uint data = (uint)*(int*)self;
        if (data != 0u)
        {
            delete((void*)data);
        }
    }

    /// <summary>
    /// Releases the layer-element array by viewing it as its FbxLayerElementArray base. dku through
    /// dkx do the same for their types.
    /// </summary>
    internal static unsafe void dkt(fbxsdk.jv* self)
    {
        emj((fbxsdk.FbxLayerElementArray*)self);
    }

    internal static unsafe void dku(fbxsdk.kl* self)
    {
        emj((fbxsdk.FbxLayerElementArray*)self);
    }

    internal static unsafe void dkv(fbxsdk.kj* self)
    {
        emj((fbxsdk.FbxLayerElementArray*)self);
    }

    internal static unsafe void dkw(fbxsdk.km* self)
    {
        emj((fbxsdk.FbxLayerElementArray*)self);
    }

    internal static unsafe void dkx(fbxsdk.kn* self)
    {
        emj((fbxsdk.FbxLayerElementArray*)self);
    }

    /// <summary>
    /// Inserts n items at pos into a new, larger buffer. dlc picks the size from the capacity at
    /// offset 8 and n, and dlh moves the old contents around the inserted range.
    /// </summary>
    internal static unsafe boost.container.container_detail.jy* dlb(boost.container.jx* self, boost.container.container_detail.jy* result, sbyte** pos, uint n, boost.container.container_detail.jo insert_range_proxy, boost.container.container_detail.jf unusedTag)
    {
        uint growth;
        sbyte* newStart;
        uint position = (uint)*(int*)pos;
        // The insertion point is kept as an offset because the old buffer is replaced. The
        // returned iterator is rebuilt from the begin pointer that dlh leaves in self.
        uint positionOffset = position - (uint)*(int*)self;
        sbyte* pos_1 = (sbyte*)position;
        growth = dlc(4294967295u, (uint)*(int*)((byte*)self + 8), n);
        if (growth > 4294967295u)
        {
            dbm();
        }
        newStart = (sbyte*)@new(growth);
        dlh(self, newStart, growth, pos_1, n, insert_range_proxy);
        *(int*)result = *(int*)self + (int)positionOffset;
        return result;
    }

    /// <summary>
    /// Does the same as dlb for the jl range proxy, moving and inserting through dlj.
    /// </summary>
    internal static unsafe boost.container.container_detail.jy* dld(boost.container.jx* self, boost.container.container_detail.jy* result, sbyte** pos, uint n, boost.container.container_detail.jl insert_range_proxy, boost.container.container_detail.jf unusedTag)
    {
        uint temp;
        sbyte* newStart;
        uint position = (uint)*(int*)pos;
        uint positionOffset = position - (uint)*(int*)self;
        sbyte* pos_1 = (sbyte*)position;
        temp = dlc(4294967295u, (uint)*(int*)((byte*)self + 8), n);
        if (temp > 4294967295u)
        {
            dbm();
        }
        newStart = (sbyte*)@new(temp);
        dlj(self, newStart, temp, pos_1, n, insert_range_proxy);
        *(int*)result = *(int*)self + (int)positionOffset;
        return result;
    }

    /// <summary>
    /// Removes adjacent duplicates in place using == on the values and returns the new logical end,
    /// or _Last if there are none. For example, [1,1,2,2,3] becomes [1,2,3,...] and the result is
    /// _First + 3.
    /// </summary>
    internal static unsafe ulong* dlg(ulong* _First, ulong* _Last, std.jn _Pred)
    {
        ulong* first;
        if (_First != _Last)
        {
            first = _First;
            _First += 8 / 8;
            if (_First != _Last)
            {
                bool found = false;
                do
                {
                    // The first adjacent equal pair marks where compacting starts. Until then,
                    // nothing needs to move.
                    if (*first == *_First)
                    {
                        found = true;
                        break;
                    }
                    first = _First;
                    _First += 8 / 8;
                }
                while (_First != _Last);
                if (found)
                {
                    _First += 8 / 8;
                    while (_First != _Last)
                    {
                        ulong val = *_First;
                        // Each value that differs from the last kept one is copied to the next
                        // kept slot.
                        if (*first != val)
                        {
                            first += 8 / 8;
                            *first = val;
                        }
                        _First += 8 / 8;
                    }
                    return first + (8 / 8);
                }
            }
        }
        return _Last;
    }

    /// <summary>
    /// Copies the bytes in [f, l) to r, allowing the ranges to overlap, and returns the end of the
    /// copy.
    /// </summary>
    internal static unsafe sbyte* dli(sbyte* f, sbyte* l, sbyte* r)
    {
        int n = (int)(l - f);
        memmove(r, f, (uint)n);
        return n + r;
    }

    /// <summary>
    /// Partitions [_First, _Last) around the median-chosen pivot into three parts: less, equal and
    /// greater. It writes the bounds of the equal block into result's two words and compares only
    /// with &lt;.
    /// </summary>
    internal static unsafe std.lu* dlk(std.lu* result, ulong* _First, ulong* _Last, std.jm _Pred)
    {
        ulong* mid = _First + (_Last - _First) / 2;
        // dlq moves a median estimate into *mid, which becomes the first pivot element.
        dlq(_First, mid, _Last - 1, _Pred);
        ulong* pivotFirst = mid;
        ulong* pivotLast = mid + 1;
        // Widens the equal block to the left over neighbours that are neither less nor greater
        // than the pivot.
        while (_First < pivotFirst)
        {
            ulong before = *(pivotFirst - 1);
            ulong current = *pivotFirst;
            if (before < current || current < before)
            {
                break;
            }
            pivotFirst--;
        }
        // Widens the equal block to the right in the same way.
        if (pivotLast < _Last)
        {
            ulong pivot = *pivotFirst;
            do
            {
                ulong next = *pivotLast;
                if (next < pivot || pivot < next)
                {
                    break;
                }
                pivotLast++;
            }
            while (pivotLast < _Last);
        }
        ulong* greaterFirst = pivotLast;
        ulong* lessLast = pivotFirst;
        for (; ; )
        {
            // Scans right past larger values. An equal value is swapped onto the end of the equal
            // block, and the scan stops at a smaller value.
            for (; greaterFirst < _Last; greaterFirst++)
            {
                ulong pivot = *pivotFirst;
                ulong value = *greaterFirst;
                if (pivot < value)
                {
                    continue;
                }
                if (value < pivot)
                {
                    break;
                }
                ulong* slot = pivotLast;
                pivotLast++;
                if (slot != greaterFirst)
                {
                    ulong swap = *slot;
                    *slot = value;
                    *greaterFirst = swap;
                }
            }
            // Scans left past smaller values. An equal value is swapped onto the front of the
            // equal block, and the scan stops at a larger value.
            for (; _First < lessLast; lessLast--)
            {
                ulong* candidate = lessLast - 1;
                ulong value = *candidate;
                ulong pivot = *pivotFirst;
                if (value < pivot)
                {
                    continue;
                }
                if (pivot < value)
                {
                    break;
                }
                pivotFirst--;
                if (pivotFirst != candidate)
                {
                    ulong swap = *pivotFirst;
                    *pivotFirst = value;
                    *candidate = swap;
                }
            }
            // The left side is done but a smaller value sits at greaterFirst. The equal block is
            // shifted one slot right so that value can be placed before it.
            if (lessLast == _First)
            {
                if (greaterFirst == _Last)
                {
                    break;
                }
                if (pivotLast != greaterFirst)
                {
                    ulong swap = *pivotFirst;
                    *pivotFirst = *pivotLast;
                    *pivotLast = swap;
                }
                pivotLast++;
                ulong* low = pivotFirst;
                pivotFirst++;
                ulong moved = *low;
                *low = *greaterFirst;
                *greaterFirst = moved;
                greaterFirst++;
            }
            else if (greaterFirst == _Last)
            {
                lessLast--;
                pivotFirst--;
                if (lessLast != pivotFirst)
                {
                    ulong swap = *lessLast;
                    *lessLast = *pivotFirst;
                    *pivotFirst = swap;
                }
                pivotLast--;
                ulong moved = *pivotFirst;
                *pivotFirst = *pivotLast;
                *pivotLast = moved;
            }
            else
            {
                // Both scans stopped on misplaced values, so they are swapped and both scans
                // continue.
                lessLast--;
                ulong swap = *greaterFirst;
                *greaterFirst = *lessLast;
                *lessLast = swap;
                greaterFirst++;
            }
        }
        *(int*)result = (int)pivotFirst;
        *(int*)((byte*)result + 4) = (int)pivotLast;
        return result;
    }

    /// <summary>
    /// Copies the 8-byte elements in [_First, _Last) to _Dest with memmove, then returns the
    /// pointer just past the last copied element. The unused arguments only select this overload.
    /// </summary>
    internal static unsafe ulong* dln(ulong* _First, ulong* _Last, ulong* _Dest, std.lg* unusedAlloc, ulong* unusedValue, std._Scalar_ptr_iterator_tag unusedTag)
    {
        uint length = (uint)((_Last - _First) * 8);
        return (ulong*)((byte*)memmove(_Dest, _First, length) + (int)length);
    }

    /// <summary>
    /// Does the same as dln for 4-byte pointer elements.
    /// </summary>
    internal static unsafe fbxsdk.FbxMesh** dlo(fbxsdk.FbxMesh** _First, fbxsdk.FbxMesh** _Last, fbxsdk.FbxMesh** _Dest, std.lh* unusedAlloc, fbxsdk.FbxMesh** unusedValue, std._Scalar_ptr_iterator_tag unusedTag)
    {
        uint length = (uint)((_Last - _First) * 4);
        return (fbxsdk.FbxMesh**)((byte*)memmove(_Dest, _First, length) + (int)length);
    }

    /// <summary>
    /// Places a median estimate at _Mid. _Last points at the final element, not one past it.
    /// </summary>
    internal static unsafe void dlq(ulong* _First, ulong* _Mid, ulong* _Last, std.jm _Pred)
    {
        int count = (int)(_Last - _First);
        // With more than 40 elements, it takes the median of three medians of three. For a count
        // of 99, step is 12, so the samples are spaced 12 apart around the start, middle and end.
        if (40 < count)
        {
            int step = (count + 1) / 8;
            int twoSteps = step * 2;
            ulong* _Mida = _First + step;
            dlt(_First, _Mida, _First + twoSteps, _Pred);
            dlt(_Mid - step, _Mid, _Mid + step, _Pred);
            ulong* _Midb = _Last - step;
            dlt(_Last - twoSteps, _Midb, _Last, _Pred);
            dlt(_Mida, _Mid, _Midb, _Pred);
        }
        else
        {
            dlt(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Sorts [_First, _Last) in place by insertion with &lt;.
    /// </summary>
    internal static unsafe void dlr(ulong* _First, ulong* _Last, std.jm _Pred, ulong* unusedValue)
    {
        if (_First != _Last)
        {
            ulong* nextptr = _First + 8 / 8;
            if (nextptr != _Last)
            {
                do
                {
                    ulong* ptr = nextptr;
                    ulong temp = *nextptr;
                    // A value smaller than the first element shifts the whole sorted prefix up one
                    // slot with one memmove and goes to the front. With nextptr at index 3, 24
                    // bytes move to _First + 1.
                    if (temp < *_First)
                    {
                        uint s1 = (uint)((nextptr - _First) * 8);
                        memmove((byte*)nextptr - s1 + 8, _First, s1);
                        *_First = temp;
                    }
                    else
                    {
                        // Otherwise the value is at least *_First, so the backward shift must stop
                        // before reaching the front, and no bounds check is needed.
                        ulong* firstptr = nextptr;
                        for (; ; )
                        {
                            firstptr -= 8 / 8;
                            ulong previous = *firstptr;
                            if (!(temp < previous))
                            {
                                break;
                            }
                            *ptr = previous;
                            ptr = firstptr;
                        }
                        *ptr = temp;
                    }
                    nextptr += 8 / 8;
                }
                while (nextptr != _Last);
            }
        }
    }

    /// <summary>
    /// Sorts three elements in place so that *_First &lt;= *_Mid &lt;= *_Last.
    /// </summary>
    internal static unsafe void dlt(ulong* _First, ulong* _Mid, ulong* _Last, std.jm _Pred)
    {
        ulong vf = *_First;
        ulong vm = *_Mid;
        if (vm < vf)
        {
            *_Mid = vf;
            *_First = vm;
        }
        ulong vl = *_Last;
        if (vl < *_Mid)
        {
            ulong v = vl;
            *_Last = *_Mid;
            *_Mid = v;
            vf = *_First;
            if (v < vf)
            {
                *_Mid = vf;
                *_First = v;
            }
        }
    }

    /// <summary>
    /// Moves the hole at _Hole down to the bottom of a max-heap of _Bottom elements, always taking
    /// the larger child. It then pushes *_Val back up to its place, never going above the starting
    /// hole. The children of i are at 2i+1 and 2i+2.
    /// </summary>
    internal static unsafe void dlu(ulong* _First, int _Hole, int _Bottom, ulong* _Val, std.jm _Pred)
    {
        int dest = _Hole;
        int child = _Hole * 2 + 2;
        if (child < _Bottom)
        {
            do
            {
                if (_First[child] < _First[child - 1])
                {
                    --child;
                }
                _First[_Hole] = _First[child];
                _Hole = child;
                child = child * 2 + 2;
            }
            while (child < _Bottom);
        }
        // When child equals _Bottom, only the left child at _Bottom - 1 exists, so the hole moves
        // there.
        if (child == _Bottom)
        {
            _First[_Hole] = _First[_Bottom - 1];
            _Hole = _Bottom - 1;
        }
        int bc = _Hole;
        int parent = (_Hole - 1) / 2;
        if (dest < _Hole)
        {
            do
            {
                ulong val = _First[parent];
                // The climb stops at the first parent that is not less than the value being
                // placed.
                if (!(val < *_Val))
                {
                    break;
                }
                _First[bc] = val;
                bc = parent;
                parent = (parent - 1) / 2;
            }
            while (dest < bc);
        }
        _First[bc] = *_Val;
    }

    /// <summary>
    /// Computes the square root in double and narrows the result to float.
    /// </summary>
    internal static float dlw(float value) => (float) System.Math.Sqrt((double) value);

    /// <summary>
    /// Returns the reciprocal. An input of 0 gives infinity under IEEE float rules.
    /// </summary>
    internal static float dlx(float value) => 1f / value;

    /// <summary>
    /// Returns 1/sqrt(value) using the same double-precision square root as dlw.
    /// </summary>
    internal static float dly(float value) => 1f / (float) System.Math.Sqrt((double) value);

    /// <summary>
    /// Two strings are equal when the lengths at offset 0 match and the bytes stored from offset 4
    /// match for that length.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlz(aiString* self, aiString* other)
    {
        uint length = (uint)*(int*)self;
        if (length != (uint)*(int*)other)
        {
            return false;
        }
        byte* left = (byte*)self + 4;
        byte* right = (byte*)other + 4;
        for (uint i = 0u; i < length; i++)
        {
            if (left[i] != right[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Packs four floats, expected in 0 to 1, into one 32-bit value. The float at offset 0 goes in
    /// the low byte and the one at offset 12 in the high byte, each scaled by 255 and truncated.
    /// For example, (1, 0, 0, 1) gives 0xFF0000FF.
    /// </summary>
    internal static unsafe uint dma(ko* color)
    {
        return (((uint)(*(float*)((byte*)color + 12) * 255f) << 8 | (uint)(*(float*)((byte*)color + 8) * 255f)) << 8 | (uint)(*(float*)((byte*)color + 4) * 255f)) << 8 | (uint)(*(float*)color * 255f);
    }

    internal static unsafe void dmf(std.mh* self)
    {
        dmz(self);
    }

    internal static unsafe void dmg(std.mg* self)
    {
        dnb(self);
    }

    /// <summary>
    /// Appends one 1044-byte NodeBundle, copied into the new slot by dom. As in dik, an argument
    /// inside the buffer is kept as an index and rebuilt after dna grows the buffer.
    /// </summary>
    internal static unsafe void dmh(std.mg* self, ml.bmconv.k.__l37.NodeBundle* _Val)
    {
        uint last = (uint)*(int*)((byte*)self + 4);
        bool inside = (uint)_Val < last && (uint)*(int*)self <= (uint)_Val;
        if (inside)
        {
            // The element index is the byte distance divided by the 1044-byte element size. For
            // example, an offset of 2088 gives index 2.
            int index = ((int)_Val - *(int*)self) / 1044;
            if ((int)last == *(int*)((byte*)self + 8))
            {
                dna(self, 1u);
            }
            ml.bmconv.k.__l37.NodeBundle* source = (ml.bmconv.k.__l37.NodeBundle*)(index * 1044 + *(int*)self);
            ml.bmconv.k.__l37.NodeBundle* first = (ml.bmconv.k.__l37.NodeBundle*)*(int*)((byte*)self + 4);
            ml.bmconv.k.__l37.NodeBundle* ptr = first;
            bool flag = false;
            try
            {
                if (first != null)
                {
                    dom(first, source);
                    flag = true;
                }
                else
                {
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr, (void*)first);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1044;
        }
        else
        {
            if ((int)last == *(int*)((byte*)self + 8))
            {
                dna(self, 1u);
            }
            ml.bmconv.k.__l37.NodeBundle* first = (ml.bmconv.k.__l37.NodeBundle*)*(int*)((byte*)self + 4);
            ml.bmconv.k.__l37.NodeBundle* ptr = first;
            bool flag = false;
            try
            {
                if (first != null)
                {
                    dom(first, _Val);
                    flag = true;
                }
                else
                {
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    delete((void*)ptr, (void*)first);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1044;
        }
    }

    internal static unsafe void dmi(std.mj* self)
    {
        dnd(self);
    }

    /// <summary>
    /// Appends an aiBone pointer, growing through dnc when end has reached capacity. Index recovery
    /// covers the case where _Val points into the buffer.
    /// </summary>
    internal static unsafe void dmj(std.mj* self, aiBone** _Val)
    {
        aiBone** first;
        uint temp = (uint)*(int*)((byte*)self + 4);
        bool inside = (uint)_Val < temp && (uint)*(int*)self <= (uint)_Val;
        aiBone** temp3;
        if (inside)
        {
            int n2 = ((int)_Val - *(int*)self) >> 2;
            if ((int)temp == *(int*)((byte*)self + 8))
            {
                dnc(self, 1u);
            }
            aiBone** cur = (aiBone**)(n2 * 4 + *(int*)self);
            first = (aiBone**)*(int*)((byte*)self + 4);
            aiBone** ptr = first;
            bool temp_1 = false;
            try
            {
                if (first != null)
                {
                    *(int*)first = *(int*)cur;
                    temp_1 = true;
                }
                else
                {
                    temp_1 = true;
                }
            }
            finally
            {
                if (!temp_1)
                {
                    delete((void*)ptr, (void*)first);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            if ((int)temp == *(int*)((byte*)self + 8))
            {
                dnc(self, 1u);
            }
            temp3 = (aiBone**)*(int*)((byte*)self + 4);
            // An argument outside the buffer is read directly, since growth leaves it untouched.
            if (temp3 != null)
            {
                *(int*)temp3 = *(int*)_Val;
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    internal static unsafe void dmk(std.mo* self)
    {
        dnf(self);
    }

    /// <summary>
    /// Appends an aiAnimation pointer, following the same grow-then-copy steps as dmj with dne.
    /// </summary>
    internal static unsafe void dml(std.mo* self, aiAnimation** _Val)
    {
        aiAnimation** first;
        uint temp = (uint)*(int*)((byte*)self + 4);
        bool inside = (uint)_Val < temp && (uint)*(int*)self <= (uint)_Val;
        aiAnimation** temp3;
        if (inside)
        {
            int n2 = ((int)_Val - *(int*)self) >> 2;
            if ((int)temp == *(int*)((byte*)self + 8))
            {
                dne(self, 1u);
            }
            aiAnimation** cur = (aiAnimation**)(n2 * 4 + *(int*)self);
            first = (aiAnimation**)*(int*)((byte*)self + 4);
            aiAnimation** ptr = first;
            bool temp_1 = false;
            try
            {
                if (first != null)
                {
                    *(int*)first = *(int*)cur;
                    temp_1 = true;
                }
                else
                {
                    temp_1 = true;
                }
            }
            finally
            {
                if (!temp_1)
                {
                    delete((void*)ptr, (void*)first);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            if ((int)temp == *(int*)((byte*)self + 8))
            {
                dne(self, 1u);
            }
            temp3 = (aiAnimation**)*(int*)((byte*)self + 4);
            if (temp3 != null)
            {
                *(int*)temp3 = *(int*)_Val;
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    internal static unsafe void dmn(std.mp* self)
    {
        dnh(self);
    }

    internal static unsafe void dmp(std.mq* self)
    {
        dnj(self);
    }

    /// <summary>
    /// Returns the element count as the byte distance from begin to end divided by 8.
    /// </summary>
    internal static unsafe uint dmr(std.mr* self)
    {
        return (uint)((*(int*)((byte*)self + 4) - *(int*)self) >> 3);
    }

    internal static unsafe void dmt(std.ms* self)
    {
        dnm(self);
    }

    internal static unsafe void dmv(std.mt* self)
    {
        dno(self);
    }

    internal static unsafe void dmw(std.mu* self)
    {
        dnq(self);
    }
}
