/*
 * Holds low-level helpers for growable arrays, tree and list nodes, and a few small value
 * utilities. Each array header is three 32-bit words: begin at offset 0, end at 4 and capacity end
 * at 8. The append routines grow the array through a reserve call when end equals capacity end,
 * copy the value into the slot at end, and then advance end by the element size. The teardown
 * routines may first run a range-destroy loop over the elements, then call ejg, free the buffer
 * and zero all three words. The tree-erase routines recurse on one child link and loop on the
 * other until they reach a node whose flag byte at offset 13 is set.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Appends one 12-byte, three-float value to the array at self. When _Val points inside the
    /// array's own storage, the element index is saved before dnp may grow the buffer, and the
    /// source address is rebuilt from the new begin afterwards. Example: begin 0x1000 and _Val
    /// 0x1018 give index 2; if growth moves begin to 0x2000, the source becomes 0x2018.
    /// </summary>
    internal unsafe static void dmx(std.mu* self, ml.vec3* _Val)
    {
        // The second header word is the current end. The test uses unsigned comparison, begin <=
        // _Val < end, so it only passes for addresses inside the used part of the buffer.
        uint end = (uint)(*(int*)((byte*)self + 4));
        if ((uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val)
        {
            long index = ((byte*)_Val - (byte*)(*(int*)self)) / 12;
            // End equal to capacity end (offset 8) means there is no free slot, so dnp is asked
            // for room for one more element before anything is read.
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dnp(self, 1u);
            }
            // Recomputed from the begin word read after dnp, not from the old _Val, because growth
            // can move the elements.
            ml.vec3* source = (ml.vec3*)(index * 12 + *(int*)self);
            ml.vec3* slot = (ml.vec3*)(*(int*)((byte*)self + 4));
            ml.vec3* placed = slot;
            bool constructed = false;
            try
            {
                // The copy is skipped when the slot address is null, but end is still advanced
                // afterwards.
                if (slot != null)
                {
                    *(float*)slot = *(float*)source;
                    *(float*)((byte*)slot + 4) = *(float*)((byte*)source + 4);
                    *(float*)((byte*)slot + 8) = *(float*)((byte*)source + 8);
                }
                constructed = true;
            }
            finally
            {
                // constructed is set only after the copy finishes, so this cleanup runs only when
                // an exception leaves the try block. In that case the end increment below is never
                // reached.
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 12;
        }
        else
        {
            // The value lies outside the array, so it can be read directly even if dnp moves the
            // buffer.
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dnp(self, 1u);
            }
            ml.vec3* slot = (ml.vec3*)(*(int*)((byte*)self + 4));
            ml.vec3* placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(float*)slot = *(float*)_Val;
                    *(float*)((byte*)slot + 4) = *(float*)((byte*)_Val + 4);
                    *(float*)((byte*)slot + 8) = *(float*)((byte*)_Val + 8);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 12;
        }
    }

    /// <summary>
    /// Releases the array buffer of self. When begin is non-zero, it calls ejg on the header, frees
    /// the buffer at begin and zeros begin, end and capacity end. A zero begin (never allocated or
    /// already released) skips everything, so a second call does nothing.
    /// </summary>
    internal unsafe static void dmz(std.mh* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.mg header. Only the buffer is freed; no per-element
    /// cleanup runs.
    /// </summary>
    internal unsafe static void dnb(std.mg* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.mj header.
    /// </summary>
    internal unsafe static void dnd(std.mj* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.mo header.
    /// </summary>
    internal unsafe static void dnf(std.mo* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.mp header.
    /// </summary>
    internal unsafe static void dnh(std.mp* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Before the buffer is freed, dnw runs doy on each 12-byte element between begin and end, so
    /// every nested array header stored in the buffer releases its own storage first. Freeing the
    /// outer buffer first would lose those nested pointers.
    /// </summary>
    internal unsafe static void dnj(std.mq* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            dnw(self, (std.mr*)(*(int*)self), (std.mr*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.ms header.
    /// </summary>
    internal unsafe static void dnm(std.ms* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.mt header.
    /// </summary>
    internal unsafe static void dno(std.mt* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for the std.mu arrays that dmx appends to.
    /// </summary>
    internal unsafe static void dnq(std.mu* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Builds an iterator by storing the element pointer in its first word. The owning-array
    /// argument is not read.
    /// </summary>
    internal unsafe static std.mm* dnt(std.mm* self, aiBone** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the NodeBundle pointer as the iterator's only word. _Pvector is not read.
    /// </summary>
    internal unsafe static std.mn* dnu(std.mn* self, ml.bmconv.k.__l37.NodeBundle* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Walks [_First, _Last) in 12-byte steps and calls doy on each element; an empty range calls
    /// nothing. _Last must be reachable from _First in whole 12-byte steps, because the loop stops
    /// only on exact equality.
    /// </summary>
    internal unsafe static void dnw(std.mq* self, std.mr* _First, std.mr* _Last)
    {
        std.mr* current = _First;
        if (_First != _Last)
        {
            do
            {
                doy(current);
                current = (std.mr*)((byte*)current + 12);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Stores the Weight pointer as the iterator's only word. _Pvector is not read.
    /// </summary>
    internal unsafe static std.nf* dny(std.nf* self, ml.bmconv.k.__l77.Weight* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Swaps two floats through a temporary.
    /// </summary>
    internal unsafe static void doa(float* left, float* right)
    {
        float temp = *left;
        *left = *right;
        *right = temp;
    }

    /// <summary>
    /// Writes a string object to stream, including its terminating zero. The length comes from
    /// offset 16, and the word at offset 20 is the capacity. At capacity 16 or more, the characters
    /// live on the heap at the pointer in the first word; otherwise they sit inline in the object's
    /// first 16 bytes.
    /// </summary>
    internal unsafe static void dob(ml.bmconv.binary_stream* stream, std.au* src)
    {
        sbyte* text;
        uint length = (uint)(*(int*)((byte*)src + 16));
        if (16u <= (uint)(*(int*)((byte*)src + 20)))
        {
            text = (sbyte*)(*(int*)src);
        }
        else
        {
            text = (sbyte*)src;
        }
        // One byte is added for the terminator: a length-3 string such as "abc" writes 4 bytes.
        dbq(stream, (void*)text, length + 1u);
    }

    /// <summary>
    /// Searches NodeBundle entries 1044 bytes apart, comparing each entry's leading aiString with
    /// _Val through dlz. Returns the first match, or _Last when nothing matches. An empty range
    /// returns _First, which then equals _Last.
    /// </summary>
    internal unsafe static ml.bmconv.k.__l37.NodeBundle* dog(ml.bmconv.k.__l37.NodeBundle* _First, ml.bmconv.k.__l37.NodeBundle* _Last, aiString* _Val)
    {
        ml.bmconv.k.__l37.NodeBundle* current = _First;
        if (_First != _Last)
        {
            while (!dlz((aiString*)current, _Val))
            {
                current = (ml.bmconv.k.__l37.NodeBundle*)((byte*)current + 1044);
                if (current == _Last)
                {
                    break;
                }
            }
        }
        return current;
    }

    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Dest with memmove, which also handles overlapping
    /// ranges, and returns the address one past the last pointer written. The trailing arguments
    /// are not read.
    /// </summary>
    internal unsafe static aiBone** dor(aiBone** _First, aiBone** _Last, aiBone** _Dest, std.mx* __unnamed003, aiBone** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        // Shifting right by 2 and multiplying by 4 rounds the byte distance down to whole 4-byte
        // pointers. For example, 3 pointers give 12 bytes and a return value of _Dest + 12.
        uint count = (uint)(int)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (aiBone**)((byte*)memmove((void*)_Dest, (void*)_First, count) + (int)count);
    }

    /// <summary>
    /// Same pointer copy as dor, for aiAnimation pointers, with the same rounding and return value.
    /// </summary>
    internal unsafe static aiAnimation** dos(aiAnimation** _First, aiAnimation** _Last, aiAnimation** _Dest, std.my* __unnamed003, aiAnimation** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint count = (uint)(int)((((byte*)_Last - (byte*)_First) >> 2) * 4);
        return (aiAnimation**)((byte*)memmove((void*)_Dest, (void*)_First, count) + (int)count);
    }

    /// <summary>
    /// Calls doz on triples of Weight positions around _First, _Mid and _Last. Weight entries are 8
    /// bytes, so count is the byte distance divided by 8. Above 40 entries it uses three spread-out
    /// triples and then one triple of their middle positions; at 40 or fewer it uses the single
    /// triple _First, _Mid, _Last.
    /// </summary>
    internal unsafe static void dov(ml.bmconv.k.__l77.Weight* _First, ml.bmconv.k.__l77.Weight* _Mid, ml.bmconv.k.__l77.Weight* _Last, std.jm _Pred)
    {
        int count = (int)(((byte*)_Last - (byte*)_First) >> 3);
        if (40 < count)
        {
            // step is about one eighth of the range. For count 100, step = 101 / 8 = 12, so the
            // triples are _First, _First+12, _First+24, then _Mid-12, _Mid, _Mid+12, then
            // _Last-24, _Last-12, _Last (in entries).
            uint step = (uint)((count + 1) / 8);
            // Byte offset of two steps, since each entry is 8 bytes: step 12 gives 192 bytes,
            // which is 24 entries.
            int doubleStep = (int)step * 16;
            ml.bmconv.k.__l77.Weight* lowMedian = (ml.bmconv.k.__l77.Weight*)((byte*)_First + (int)(step * 8u));
            doz(_First, lowMedian, (ml.bmconv.k.__l77.Weight*)((byte*)_First + doubleStep), _Pred);
            doz((ml.bmconv.k.__l77.Weight*)((byte*)_Mid - (int)(step * 8u)), _Mid, (ml.bmconv.k.__l77.Weight*)((byte*)_Mid + (int)(step * 8u)), _Pred);
            ml.bmconv.k.__l77.Weight* highMedian = (ml.bmconv.k.__l77.Weight*)((byte*)_Last - (int)(step * 8u));
            doz((ml.bmconv.k.__l77.Weight*)((byte*)_Last - doubleStep), highMedian, _Last, _Pred);
            // The last doz works on the three middle positions of the triples above, so it must
            // run after them.
            doz(lowMedian, _Mid, highMedian, _Pred);
        }
        else
        {
            doz(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.mr header; dnw calls it once per element.
    /// </summary>
    internal unsafe static void doy(std.mr* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Takes the square root in double and narrows the result to float; a negative input gives NaN.
    /// </summary>
    internal static float dpb(float value)
    {
        return (float)Math.Sqrt(value);
    }

    /// <summary>
    /// Empty body: nothing is released for an FbxVector4.
    /// </summary>
    internal unsafe static void dpc(fbxsdk.FbxVector4* self)
    {
    }

    /// <summary>
    /// Empty body: nothing is released for an FbxVector2.
    /// </summary>
    internal unsafe static void dpd(fbxsdk.FbxVector2* self)
    {
    }

    /// <summary>
    /// Packs four colour channels into one 32-bit value: r in the lowest byte, then g, then b, and
    /// a in the highest. Each channel is multiplied by 255 and truncated, so r=1, g=0.5, b=0, a=1
    /// gives 255, 127, 0, 255, which is 0xFF007FFF. No channel is clamped or masked, so a value
    /// above 1 (for example r=2, giving 510) sets bits in the next byte up. self is not read.
    /// </summary>
    internal unsafe static uint dpf(ml.bmconv.fbx_loader2* self, float r, float g, float b, float a)
    {
        return (((uint)(a * 255f) << 8 | (uint)(b * 255f)) << 8 | (uint)(g * 255f)) << 8 | (uint)(r * 255f);
    }

    /// <summary>
    /// Same packing, taking the floats at offsets 0, 4, 8 and 12 of the vector as r, g, b and a.
    /// </summary>
    internal unsafe static uint dpf(ml.bmconv.fbx_loader2* self, ml.bmconv.fbx_loader2.Vector4* source)
    {
        return (((uint)(*(float*)((byte*)source + 12) * 255f) << 8 | (uint)(*(float*)((byte*)source + 8) * 255f)) << 8 | (uint)(*(float*)((byte*)source + 4) * 255f)) << 8 | (uint)(*(float*)source * 255f);
    }

    /// <summary>
    /// Counts the bytes before the first zero byte. A null pointer or an empty string both give 0.
    /// </summary>
    internal unsafe static uint dpg(sbyte* s)
    {
        uint length = 0u;
        if (s != null)
        {
            byte* current = (byte*)s;
            if (*current != 0)
            {
                do
                {
                    current++;
                    length++;
                }
                while (*current != 0);
            }
        }
        return length;
    }

    /// <summary>
    /// Initializes an fbx_loader2: zeros the three-word array header at its start, then has dpj set
    /// up the RootData that begins at offset 12. Returns self.
    /// </summary>
    internal unsafe static ml.bmconv.fbx_loader2* dpi(ml.bmconv.fbx_loader2* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        dpj((ml.bmconv.fbx_loader2.RootData*)((byte*)self + 12));
        return self;
    }

    /// <summary>
    /// Releases an AnimationData by passing its leading string object to cma with the same
    /// arguments dtv uses for each element.
    /// </summary>
    internal unsafe static void dpu(ml.bmconv.fbx_loader2.AnimationData* self)
    {
        cma((std.au*)self, true, 0u);
    }

    /// <summary>
    /// Runs dqg, dpv, dpx and dpw in that fixed order, each receiving the same loader, target Mesh
    /// and source pMesh.
    /// </summary>
    internal unsafe static void dqj(ml.bmconv.fbx_loader2* self, ml.bmconv.fbx_loader2.MeshData* Mesh, fbxsdk.FbxMesh* pMesh)
    {
        dqg(self, Mesh, pMesh);
        dpv(self, Mesh, pMesh);
        dpx(self, Mesh, pMesh);
        dpw(self, Mesh, pMesh);
    }

    /// <summary>
    /// Empty body: nothing is released for this type.
    /// </summary>
    internal unsafe static void dqm(fbxsdk.ju* self)
    {
    }

    /// <summary>
    /// Forwards to elm with the object viewed as an FbxProperty.
    /// </summary>
    internal unsafe static void dqo(fbxsdk.kg* self)
    {
        elm((fbxsdk.FbxProperty*)self);
    }

    /// <summary>
    /// Forwards to elm with the object viewed as an FbxProperty, the same as dqo.
    /// </summary>
    internal unsafe static void dqp(fbxsdk.kh* self)
    {
        elm((fbxsdk.FbxProperty*)self);
    }

    /// <summary>
    /// Releases the std.nz array through dsd.
    /// </summary>
    internal unsafe static void dqq(std.nz* self)
    {
        dsd(self);
    }

    /// <summary>
    /// Appends one 32-bit value, handling a value inside the array the same way dmx does. The index
    /// is saved before dsc may grow the storage, and the source is rebuilt from the new begin.
    /// Example: begin 0x4000 and _Val 0x400C give index 3.
    /// </summary>
    internal unsafe static void dqr(std.nz* self, uint* _Val)
    {
        uint end = (uint)(*(int*)((byte*)self + 4));
        if ((uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val)
        {
            long index = ((byte*)_Val - (byte*)(*(int*)self)) / 4;
            // A full array (end equals capacity end) is grown by one slot before the slot at end
            // is used.
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsc(self, 1u);
            }
            uint* source = (uint*)(index * 4 + *(int*)self);
            uint* slot = (uint*)(*(int*)((byte*)self + 4));
            uint* placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            // A value outside the array is copied directly after any growth; this branch has no
            // cleanup guard around the copy.
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsc(self, 1u);
            }
            uint* slot = (uint*)(*(int*)((byte*)self + 4));
            if (slot != null)
            {
                *(int*)slot = *(int*)_Val;
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    /// <summary>
    /// Releases the std.oa array through dsf.
    /// </summary>
    internal unsafe static void dqs(std.oa* self)
    {
        dsf(self);
    }

    /// <summary>
    /// Appends a 44-byte BoneReferenceTableData, copied into the slot at end by dqd, growing
    /// through dsg when the array is full. If _Val lies inside the array, its index (byte offset /
    /// 44) is taken before growth so that the copy reads the relocated element.
    /// </summary>
    internal unsafe static void dqu(std.ob* self, ml.bmconv.fbx_loader2.BoneReferenceTableData* _Val)
    {
        uint end = (uint)(*(int*)((byte*)self + 4));
        if ((uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val)
        {
            long index = ((byte*)_Val - (byte*)(*(int*)self)) / 44;
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsg(self, 1u);
            }
            ml.bmconv.fbx_loader2.BoneReferenceTableData* source = (ml.bmconv.fbx_loader2.BoneReferenceTableData*)(index * 44 + *(int*)self);
            ml.bmconv.fbx_loader2.BoneReferenceTableData* slot = (ml.bmconv.fbx_loader2.BoneReferenceTableData*)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.BoneReferenceTableData* placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    dqd(slot, source);
                }
                constructed = true;
            }
            finally
            {
                // If dqd throws, constructed stays false, only this cleanup call runs and end is
                // not advanced.
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 44;
        }
        else
        {
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsg(self, 1u);
            }
            ml.bmconv.fbx_loader2.BoneReferenceTableData* slot = (ml.bmconv.fbx_loader2.BoneReferenceTableData*)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.BoneReferenceTableData* placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    dqd(slot, _Val);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 44;
        }
    }

    /// <summary>
    /// Releases the std.oc array through dsj.
    /// </summary>
    internal unsafe static void dqv(std.oc* self)
    {
        dsj(self);
    }

    /// <summary>
    /// Releases the std.oe array through dsl, which also destroys each element.
    /// </summary>
    internal unsafe static void dqx(std.oe* self)
    {
        dsl(self);
    }

    /// <summary>
    /// Releases the std.oh array through dso.
    /// </summary>
    internal unsafe static void dqz(std.oh* self)
    {
        dso(self);
    }

    /// <summary>
    /// Returns an iterator positioned at begin, taken from the first header word.
    /// </summary>
    internal unsafe static std.oi* dra(std.oh* self, std.oi* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Returns an iterator positioned at end, taken from the second header word.
    /// </summary>
    internal unsafe static std.oi* drb(std.oh* self, std.oi* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Releases the std.oj array through dsq.
    /// </summary>
    internal unsafe static void dre(std.oj* self)
    {
        dsq(self);
    }

    /// <summary>
    /// Begin iterator of the MaterialData array.
    /// </summary>
    internal unsafe static std.ok* drf(std.oj* self, std.ok* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// End iterator of the MaterialData array.
    /// </summary>
    internal unsafe static std.ok* drg(std.oj* self, std.ok* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Appends a 76-byte MaterialData, copied by dvs, growing through dsp when full. A source
    /// inside the array is found again by its index (byte offset / 76) after growth.
    /// </summary>
    internal unsafe static void drh(std.oj* self, ml.bmconv.fbx_loader2.MaterialData* _Val)
    {
        uint end = (uint)(*(int*)((byte*)self + 4));
        if ((uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val)
        {
            long index = ((byte*)_Val - (byte*)(*(int*)self)) / 76;
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsp(self, 1u);
            }
            ml.bmconv.fbx_loader2.MaterialData* source = (ml.bmconv.fbx_loader2.MaterialData*)(index * 76 + *(int*)self);
            ml.bmconv.fbx_loader2.MaterialData* slot = (ml.bmconv.fbx_loader2.MaterialData*)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.MaterialData* placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    dvs(slot, source);
                }
                constructed = true;
            }
            finally
            {
                // Runs only if dvs throws; end then keeps its old value.
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 76;
        }
        else
        {
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsp(self, 1u);
            }
            ml.bmconv.fbx_loader2.MaterialData* slot = (ml.bmconv.fbx_loader2.MaterialData*)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.MaterialData* placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    dvs(slot, _Val);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 76;
        }
    }

    /// <summary>
    /// Begin iterator of the std.ol array.
    /// </summary>
    internal unsafe static std.om* dri(std.ol* self, std.om* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// End iterator of the std.ol array.
    /// </summary>
    internal unsafe static std.om* drj(std.ol* self, std.om* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Releases the AnimationData array through dsw.
    /// </summary>
    internal unsafe static void drl(std.oo* self)
    {
        dsw(self);
    }

    /// <summary>
    /// Appends one MeshData pointer, 4 bytes, growing through dsz when full. Only the pointer is
    /// copied; the MeshData it points to is neither copied nor owned by this call.
    /// </summary>
    internal unsafe static void dro(std.oq* self, ml.bmconv.fbx_loader2.MeshData** _Val)
    {
        uint end = (uint)(*(int*)((byte*)self + 4));
        if ((uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val)
        {
            long index = ((byte*)_Val - (byte*)(*(int*)self)) / 4;
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsz(self, 1u);
            }
            ml.bmconv.fbx_loader2.MeshData** source = (ml.bmconv.fbx_loader2.MeshData**)(index * 4 + *(int*)self);
            ml.bmconv.fbx_loader2.MeshData** slot = (ml.bmconv.fbx_loader2.MeshData**)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.MeshData** placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dsz(self, 1u);
            }
            ml.bmconv.fbx_loader2.MeshData** slot = (ml.bmconv.fbx_loader2.MeshData**)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.MeshData** placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)_Val;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    /// <summary>
    /// Releases the MeshData pointer array through dta.
    /// </summary>
    internal unsafe static void drp(std.oq* self)
    {
        dta(self);
    }

    /// <summary>
    /// Appends one NodeData pointer, using the same inside-the-array index handling as dro, with
    /// growth through dtb.
    /// </summary>
    internal unsafe static void drq(std.os* self, ml.bmconv.fbx_loader2.NodeData** _Val)
    {
        uint end = (uint)(*(int*)((byte*)self + 4));
        if ((uint)_Val < end && (uint)(*(int*)self) <= (uint)_Val)
        {
            long index = ((byte*)_Val - (byte*)(*(int*)self)) / 4;
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dtb(self, 1u);
            }
            ml.bmconv.fbx_loader2.NodeData** source = (ml.bmconv.fbx_loader2.NodeData**)(index * 4 + *(int*)self);
            ml.bmconv.fbx_loader2.NodeData** slot = (ml.bmconv.fbx_loader2.NodeData**)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.NodeData** placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            if ((int)end == *(int*)((byte*)self + 8))
            {
                dtb(self, 1u);
            }
            ml.bmconv.fbx_loader2.NodeData** slot = (ml.bmconv.fbx_loader2.NodeData**)(*(int*)((byte*)self + 4));
            ml.bmconv.fbx_loader2.NodeData** placed = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)_Val;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)placed, (void*)slot);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    /// <summary>
    /// Builds an iterator from the header's first word.
    /// </summary>
    internal unsafe static std.ou* drw(std.ot* self, std.ou* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Frees the block addressed by the first word; the word itself is left unchanged.
    /// </summary>
    internal unsafe static void dry(std.ow* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Frees the block addressed by the first word and leaves the word as it is.
    /// </summary>
    internal unsafe static void drz(std.ox* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Frees the block addressed by the first word and leaves the word as it is.
    /// </summary>
    internal unsafe static void dsa(std.oy* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Same release sequence as dmz, for the 32-bit value array that dqr appends to.
    /// </summary>
    internal unsafe static void dsd(std.nz* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for a std.oa header.
    /// </summary>
    internal unsafe static void dsf(std.oa* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Destroys each 44-byte element with dqe through dtm before the buffer is freed, then zeros
    /// the header.
    /// </summary>
    internal unsafe static void dsh(std.ob* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            dtm(self, (ml.bmconv.fbx_loader2.BoneReferenceTableData*)(*(int*)self), (ml.bmconv.fbx_loader2.BoneReferenceTableData*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Runs dxi on each 12-byte element through dtp before the buffer is freed, then zeros the
    /// header.
    /// </summary>
    internal unsafe static void dsl(std.oe* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            dtp(self, (std.og*)(*(int*)self), (std.og*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Drops the last _Count PolygonData entries (208 bytes each) by moving end back; no
    /// per-element cleanup runs. Example: _Count 2 moves end back 416 bytes. The count is not
    /// checked against the current size.
    /// </summary>
    internal unsafe static void dsm(std.oh* self, uint _Count)
    {
        ml.bmconv.fbx_loader2.PolygonData* newEnd = (ml.bmconv.fbx_loader2.PolygonData*)(*(int*)((byte*)self + 4) - (int)(_Count * 208u));
        *(int*)((byte*)self + 4) = (int)newEnd;
    }

    /// <summary>
    /// Same release sequence as dmz, for the PolygonData array; duu also calls it for arrays held
    /// inside tree nodes.
    /// </summary>
    internal unsafe static void dso(std.oh* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Destroys each 232-byte NodeData with dpm through dtt, then frees and zeros the header.
    /// </summary>
    internal unsafe static void dss(std.ol* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            dtt(self, (ml.bmconv.fbx_loader2.NodeData*)(*(int*)self), (ml.bmconv.fbx_loader2.NodeData*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Begin iterator of the AnimationData array.
    /// </summary>
    internal unsafe static std.pm* dsu(std.oo* self, std.pm* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Destroys each 32-byte AnimationData through dtv before freeing the buffer and zeroing the
    /// header.
    /// </summary>
    internal unsafe static void dsw(std.oo* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            dtv(self, (ml.bmconv.fbx_loader2.AnimationData*)(*(int*)self), (ml.bmconv.fbx_loader2.AnimationData*)(*(int*)((byte*)self + 4)));
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Begin iterator built from the first word of a std.op.
    /// </summary>
    internal unsafe static std.pp* dsx(std.op* self, std.pp* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Same release sequence as dmz, for the MeshData pointer array; the pointed-to MeshData
    /// objects are not released here.
    /// </summary>
    internal unsafe static void dta(std.oq* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same release sequence as dmz, for the NodeData pointer array.
    /// </summary>
    internal unsafe static void dtc(std.os* self)
    {
        if (*(int*)self != 0)
        {
            ejg((std._Container_base0*)self);
            delete((void*)(*(int*)self));
            *(int*)self = 0;
            *(int*)((byte*)self + 4) = 0;
            *(int*)((byte*)self + 8) = 0;
        }
    }

    /// <summary>
    /// Zeros the first two words, then stores in the first word the result of dva, which receives
    /// self viewed as a std.py. _Parg and _Al are not read.
    /// </summary>
    internal unsafe static std.ot* dte(std.ot* self, std.pu* _Parg, std.pv* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)self = (int)dva((std.py*)self);
        return self;
    }

    /// <summary>
    /// Two iterators are equal when their stored pointers match; the result is marshalled as a
    /// one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool dtg(std.nk* self, std.nk* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Pointer equality of two std.nj iterators, also returned as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool dti(std.nj* self, std.nj* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Calls dqe on each 44-byte element of [_First, _Last); an empty range does nothing.
    /// </summary>
    internal unsafe static void dtm(std.ob* self, ml.bmconv.fbx_loader2.BoneReferenceTableData* _First, ml.bmconv.fbx_loader2.BoneReferenceTableData* _Last)
    {
        ml.bmconv.fbx_loader2.BoneReferenceTableData* current = _First;
        if (_First != _Last)
        {
            do
            {
                dqe(current);
                current = (ml.bmconv.fbx_loader2.BoneReferenceTableData*)((byte*)current + 44);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Calls dxi on each 12-byte element of [_First, _Last).
    /// </summary>
    internal unsafe static void dtp(std.oe* self, std.og* _First, std.og* _Last)
    {
        std.og* current = _First;
        if (_First != _Last)
        {
            do
            {
                dxi(current);
                current = (std.og*)((byte*)current + 12);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Calls dpm on each 232-byte NodeData of [_First, _Last).
    /// </summary>
    internal unsafe static void dtt(std.ol* self, ml.bmconv.fbx_loader2.NodeData* _First, ml.bmconv.fbx_loader2.NodeData* _Last)
    {
        ml.bmconv.fbx_loader2.NodeData* current = _First;
        if (_First != _Last)
        {
            do
            {
                dpm(current);
                current = (ml.bmconv.fbx_loader2.NodeData*)((byte*)current + 232);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Releases the leading string object of each 32-byte AnimationData through cma, the same call
    /// dpu makes.
    /// </summary>
    internal unsafe static void dtv(std.oo* self, ml.bmconv.fbx_loader2.AnimationData* _First, ml.bmconv.fbx_loader2.AnimationData* _Last)
    {
        ml.bmconv.fbx_loader2.AnimationData* current = _First;
        if (_First != _Last)
        {
            do
            {
                cma((std.au*)current, true, 0u);
                current = (ml.bmconv.fbx_loader2.AnimationData*)((byte*)current + 32);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Stores the PolygonData pointer as the iterator's only word.
    /// </summary>
    internal unsafe static std.nr* duc(std.nr* self, ml.bmconv.fbx_loader2.PolygonData* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Frees a single node; self is not read.
    /// </summary>
    internal unsafe static void duf(std.py* self, std.pw* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// Stores the element pointer as the iterator's only word.
    /// </summary>
    internal unsafe static std.nq* dui(std.nq* self, std.og* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the ControlPointWeightInfo pointer as the iterator's only word.
    /// </summary>
    internal unsafe static std.nu* duj(std.nu* self, ml.bmconv.fbx_loader2.ControlPointWeightInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the node pointer as the iterator's only word; the list argument is not read.
    /// </summary>
    internal unsafe static std.qa* dun(std.qa* self, std.pw* _Pnode, std.pz* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Frees a whole subtree. A node whose byte at offset 13 is non-zero ends the walk and is never
    /// freed. For each other node, it recurses into the child at offset 8, steps to the child at
    /// offset 0 and then frees the current node. Recursion depth therefore follows offset-8 links,
    /// while offset-0 links are handled by the loop.
    /// </summary>
    internal unsafe static void duo(std.ny* self, std.qf* _Rootnode)
    {
        std.qf* next = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                duo(self, (std.qf*)(*(int*)((byte*)next + 8)));
                // The child link is read before the node is freed on the next line, because it
                // cannot be read from freed memory afterwards.
                next = (std.qf*)(*(int*)next);
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((byte*)next + 13) == 0);
        }
    }

    /// <summary>
    /// Same walk as duo, but before each node is freed its value at offset 16 is released through
    /// cma.
    /// </summary>
    internal unsafe static void dur(std.op* self, std.pq* _Rootnode)
    {
        std.pq* next = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                dur(self, (std.pq*)(*(int*)((byte*)next + 8)));
                next = (std.pq*)(*(int*)next);
                std.qc* value = (std.qc*)((byte*)_Rootnode + 16);
                cma((std.au*)value, true, 0u);
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((byte*)next + 13) == 0);
        }
    }

    /// <summary>
    /// Same walk as duo, but the value at offset 16 holds, at its own offset 4, an array header
    /// that dso releases before the node is freed.
    /// </summary>
    internal unsafe static void duu(std.ot* self, std.pw* _Rootnode)
    {
        std.pw* next = _Rootnode;
        if (*(sbyte*)((byte*)_Rootnode + 13) == 0)
        {
            do
            {
                duu(self, (std.pw*)(*(int*)((byte*)next + 8)));
                next = (std.pw*)(*(int*)next);
                std.ov* value = (std.ov*)((byte*)_Rootnode + 16);
                dso((std.oh*)((byte*)value + 4));
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((byte*)next + 13) == 0);
        }
    }

    /// <summary>
    /// Stores the node pointer as the iterator's only word; the list argument is not read.
    /// </summary>
    internal unsafe static std.qd* dux(std.qd* self, std.pq* _Pnode, std.qg* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    internal unsafe static std.qf* dvd(uint _Count, std.qf* __unnamed001)
    {
        void* result = null;
        if (_Count == 0)
        {
            return (std.qf*)result;
        }
        if (178956970u >= _Count)
        {
            result = @new(_Count * 24u);
            if (result != null)
            {
                return (std.qf*)result;
            }
        }
        ejf();
        return default(std.qf*);
    }

    /// <summary>
    /// Same allocation for 44-byte nodes. 97612893 × 44 = 4294967292 is the last product that fits
    /// in 32 bits, so larger counts go to ejf.
    /// </summary>
    internal unsafe static std.pq* dve(uint _Count, std.pq* __unnamed001)
    {
        void* result = null;
        if (_Count == 0)
        {
            return (std.pq*)result;
        }
        if (97612893u >= _Count)
        {
            result = @new(_Count * 44u);
            if (result != null)
            {
                return (std.pq*)result;
            }
        }
        ejf();
        return default(std.pq*);
    }

    /// <summary>
    /// Same allocation for 32-byte nodes. 134217727 × 32 = 4294967264; a count of 134217728 would
    /// give exactly 2^32 and wrap to 0.
    /// </summary>
    internal unsafe static std.pw* dvf(uint _Count, std.pw* __unnamed001)
    {
        void* result = null;
        if (_Count == 0)
        {
            return (std.pw*)result;
        }
        if (134217727u >= _Count)
        {
            result = @new(_Count * 32u);
            if (result != null)
            {
                return (std.pw*)result;
            }
        }
        ejf();
        return default(std.pw*);
    }

    /// <summary>
    /// Releases the value at offset 16 of a single node with cma, then frees the node; unlike dur,
    /// it does not touch any children.
    /// </summary>
    internal unsafe static void dvo(std.op* self, std.pq* _Newnode)
    {
        std.qc* value = (std.qc*)((byte*)_Newnode + 16);
        cma((std.au*)value, true, 0u);
        delete((void*)_Newnode);
    }
}
