/*
 * Works on native objects through raw pointers and fixed byte offsets. These include counted
 * character buffers that keep their length at offset 16 and a capacity word at offset 20,
 * three-word containers whose first word is zero when they own no block, option descriptors with
 * flag bytes at offsets 92 to 96, tree nodes and stream buffers. Construction helpers zero the two
 * counts and call cma with false before filling a buffer, and teardown calls cma with true, so a
 * buffer must be set up by one of them before it is assigned, moved or destroyed. Allocation
 * helpers wrap the constructor call in try/finally so the raw block is freed if construction
 * throws. GetWideCharCount sizes the buffer that ConvertToWideChar then fills.
 */
using System;

internal partial class Module1
	{
		internal static unsafe void delete(void* A_0, void* A_1)
		{
		}
		internal static unsafe void DestroyRuntimeError(std.runtime_error* self)
		{
			ejd((std.exception*)(self));
		}
		internal static unsafe void DestroyLicenseException(ml.bmconv.LicenseException* self)
		{
			ejd((std.exception*)(self));
		}
		/// <summary>
		/// Zeroing the length and capacity words first gives cma a defined starting state before
		/// clz is handed _Right.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal static unsafe std.au* ConstructString(std.au* self, std.au* _Right)
		{
			*(int*)((byte*)self + 16) = 0;
			*(int*)((byte*)self + 20) = 0;
			cma(self, false, 0u);
			clz(self, _Right, 0u, uint.MaxValue);
			return self;
		}
		internal static unsafe std.au* ConstructString(std.au* self, sbyte* _Ptr)
		{
			*(int*)((byte*)self + 16) = 0;
			*(int*)((byte*)self + 20) = 0;
			cma(self, false, 0u);
			sbyte* cursor = default(sbyte*);
			uint length;
			// Measures the zero-terminated input by scanning to its terminator, and empty input
			// skips the loop with length 0. For "abc" the cursor stops three bytes past _Ptr, so
			// length is 3 and the terminator is not counted.
			if (*_Ptr == 0)
			{
				length = 0;
			}
			else
			{
				cursor = _Ptr;
				do
				{
					cursor++;
				}
				while (*cursor != 0);
				length = (uint)(cursor - _Ptr) / (uint)sizeof(sbyte);
			}
			clz(self, _Ptr, length);
			return self;
		}
		internal static unsafe void DestroyString(std.au* self)
		{
			cma(self, true, 0u);
		}
		internal static unsafe void InitializeCharPointer(std.bj* self, sbyte** _Ptr)
		{
		}
		internal static unsafe void DestroyLogicError(std.logic_error* self)
		{
			ejd((std.exception*)(self));
		}
		internal static unsafe void DestroyConvertException(ml.bmconv.ConvertException* self)
		{
			ejd((std.exception*)(self));
		}
		internal static unsafe void DestroyOptionsError(boost.program_options.error* self)
		{
			ejd((std.exception*)(self));
		}
		internal static unsafe void DestroyBadFunctionCall(boost.bad_function_call* self)
		{
			ejd((std.exception*)(self));
		}
		internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* self)
		{
			// The first word is read as an unsigned counter. Zero means nothing is held, so coc
			// runs only for a nonzero word.
			uint counter = (uint)(*(int*)self);
			if (counter != 0)
			{
				coc(counter);
			}
		}
		internal static unsafe void ReleaseParsedOptions(boost.program_options.ei* self)
		{
			TidyContainer((std.er*)self);
		}
		internal static unsafe std.au* AssignString(std.au* self, std.au* _Right)
		{
			// The self check keeps clz from being handed the same object as source and target.
			if (self != _Right)
			{
				clz(self, _Right, 0u, uint.MaxValue);
			}
			return self;
		}
		internal static unsafe int CompareString(std.au* self, std.au* _Right)
		{
			// _Right's characters sit inline at its start while its capacity word at offset 20 is
			// below 16; otherwise they are behind the pointer in its first word. cpc then receives
			// self's full length from offset 16 along with that text and _Right's length.
			uint length = (uint)(*(int*)((byte*)_Right + 16));
			sbyte* text = ((16u > (uint)(*(int*)((byte*)_Right + 20))) ? ((sbyte*)_Right) : ((sbyte*)(*(int*)_Right)));
			return cpc(self, 0u, (uint)(*(int*)((byte*)self + 16)), text, length);
		}
		internal static unsafe int CompareString(std.au* self, sbyte* _Ptr)
		{
			sbyte* cursor = default(sbyte*);
			uint length;
			// Same terminator scan as the pointer constructor, so the length excludes the
			// terminator before cpc is called.
			if (*_Ptr == 0)
			{
				length = 0;
			}
			else
			{
				cursor = _Ptr;
				do
				{
					cursor++;
				}
				while (*cursor != 0);
				length = (uint)(cursor - _Ptr) / (uint)sizeof(sbyte);
			}
			return cpc(self, 0u, (uint)(*(int*)((byte*)self + 16)), _Ptr, length);
		}
		internal static unsafe sbyte DecimalPoint(std.be* self)
		{
			return *(sbyte*)((byte*)self + 12);
		}
		internal static unsafe sbyte ThousandsSeparator(std.be* self)
		{
			return *(sbyte*)((byte*)self + 13);
		}
		internal static unsafe void DestroyWideString(std.ba* self)
		{
			cqu(self, true, 0u);
		}
		internal static unsafe void DestroyContainer(std.el* self)
		{
			TidyContainer(self);
		}
		internal static unsafe void DestroyContainer(std.eo* self)
		{
			cra(self);
		}
		internal static unsafe void DestroyContainer(std.ep* self)
		{
			TidyContainer(self);
		}
		internal static unsafe void DestroyContainer(boost.eh* self)
		{
			crd(self);
		}
		internal static unsafe void DestroyContainer(std.er* self)
		{
			TidyContainer(self);
		}
		internal static unsafe bool IsComposing(boost.program_options.et* self)
		{
			return *((byte*)self + 92) != 0;
		}
		internal static unsafe uint MinTokens(boost.program_options.et* self)
		{
			// Returns 1 only when the byte at 95 is clear and no value is stored at offset 64.
			// Either one being set lets the option take zero tokens, and ParseValue uses that same
			// offset-64 value when it receives an empty token list.
			if (*((byte*)self + 95) == 0 && *(int*)((byte*)self + 64) == 0)
			{
				return 1u;
			}
			return 0u;
		}
		internal static unsafe uint MaxTokens(boost.program_options.et* self)
		{
			// A set byte at 94 raises the limit to 32000 tokens. Otherwise the byte at 95 chooses
			// one token when clear and none when set.
			if (*((byte*)self + 94) != 0)
			{
				return 32000u;
			}
			int result;
			if (*((byte*)self + 95) == 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return (uint)result;
		}
		internal static unsafe bool IsRequired(boost.program_options.et* self)
		{
			return *((byte*)self + 96) != 0;
		}
		internal static unsafe bool ApplyDefault(boost.program_options.et* self, boost.any* value_store)
		{
			// The value at offset 36 counts as absent when its first word is zero; then
			// value_store is left untouched and false is returned. Otherwise cno gets value_store
			// and that value, and true is returned.
			boost.any* defaultValue = (boost.any*)((byte*)self + 36);
			if (*(int*)defaultValue == 0)
			{
				return false;
			}
			cno(value_store, defaultValue);
			return true;
		}
		/// <summary>
		/// Same layout, offsets and rules as the et overloads above.
		/// </summary>
		internal static unsafe bool IsComposing(boost.program_options.ev* self)
		{
			return *((byte*)self + 92) != 0;
		}
		internal static unsafe uint MinTokens(boost.program_options.ev* self)
		{
			if (*((byte*)self + 95) == 0 && *(int*)((byte*)self + 64) == 0)
			{
				return 1u;
			}
			return 0u;
		}
		internal static unsafe uint MaxTokens(boost.program_options.ev* self)
		{
			if (*((byte*)self + 94) != 0)
			{
				return 32000u;
			}
			int result;
			if (*((byte*)self + 95) == 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return (uint)result;
		}
		internal static unsafe bool IsRequired(boost.program_options.ev* self)
		{
			return *((byte*)self + 96) != 0;
		}
		internal static unsafe bool ApplyDefault(boost.program_options.ev* self, boost.any* value_store)
		{
			boost.any* defaultValue = (boost.any*)((byte*)self + 36);
			if (*(int*)defaultValue == 0)
			{
				return false;
			}
			cno(value_store, defaultValue);
			return true;
		}
		/// <summary>
		/// Same layout, offsets and rules as the et overloads above.
		/// </summary>
		internal static unsafe bool IsComposing(boost.program_options.ew* self)
		{
			return *((byte*)self + 92) != 0;
		}
		internal static unsafe uint MinTokens(boost.program_options.ew* self)
		{
			if (*((byte*)self + 95) == 0 && *(int*)((byte*)self + 64) == 0)
			{
				return 1u;
			}
			return 0u;
		}
		internal static unsafe uint MaxTokens(boost.program_options.ew* self)
		{
			if (*((byte*)self + 94) != 0)
			{
				return 32000u;
			}
			int result;
			if (*((byte*)self + 95) == 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return (uint)result;
		}
		internal static unsafe bool IsRequired(boost.program_options.ew* self)
		{
			return *((byte*)self + 96) != 0;
		}
		internal static unsafe bool ApplyDefault(boost.program_options.ew* self, boost.any* value_store)
		{
			boost.any* defaultValue = (boost.any*)((byte*)self + 36);
			if (*(int*)defaultValue == 0)
			{
				return false;
			}
			cno(value_store, defaultValue);
			return true;
		}
		internal static unsafe void FreeStorage(std.ex* self)
		{
			delete(*(int*)self);
		}
		internal static unsafe void FreeStorage(std.ey* self)
		{
			delete(*(int*)self);
		}
		internal static unsafe std.au* MoveAssignString(std.au* self, std.au* _Right)
		{
			// Without this guard, cma with true would run on the source object itself before
			// AssignRvalue reads from it.
			if (self != _Right)
			{
				cma(self, true, 0u);
				AssignRvalue(self, _Right);
			}
			return self;
		}
		internal static unsafe void AssignRvalue(std.au* self, std.au* _Right)
		{
			// Inline case: with capacity below 16 the characters live inside the object, so length
			// plus one bytes (text and terminator) are copied. A length of 5 copies 6 bytes.
			if ((uint)(*(int*)((byte*)_Right + 20)) < 16u)
			{
				uint length = (uint)(*(int*)((byte*)_Right + 16) + 1);
				if (length != 0)
				{
					memmove((void*)self, (void*)_Right, length);
				}
			}
			else
			{
				// Heap case: self takes over the pointer in _Right's first word, and _Right's
				// first word is then zeroed so only self still refers to that block.
				sbyte** storage = (sbyte**)self;
				bool moved = false;
				try
				{
					if (self != null)
					{
						*(int*)self = *(int*)_Right;
					}
					moved = true;
				}
				finally
				{
					if (!moved)
					{
						delete((void*)storage, (void*)self);
					}
				}
				*(int*)_Right = 0;
			}
			*(int*)((byte*)self + 16) = *(int*)((byte*)_Right + 16);
			*(int*)((byte*)self + 20) = *(int*)((byte*)_Right + 20);
			// _Right is passed to cma with false, the same call the constructors make, after its
			// length, capacity and contents have been taken.
			cma(_Right, false, 0u);
		}
		internal static unsafe void TidyNumpunct(std.be* self)
		{
			eit(*(int*)((byte*)self + 8));
			eit(*(int*)((byte*)self + 16));
			eit(*(int*)((byte*)self + 20));
		}
		/// <summary>
		/// Wide counterpart of the copy constructor, using cqu and crh in the same order.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal static unsafe std.ba* ConstructWideString(std.ba* self, std.ba* _Right)
		{
			*(int*)((byte*)self + 16) = 0;
			*(int*)((byte*)self + 20) = 0;
			cqu(self, false, 0u);
			crh(self, _Right, 0u, uint.MaxValue);
			return self;
		}
		internal static unsafe void TidyContainer(std.el* self)
		{
			// A zero first word means there is no block, so there is nothing to destroy. Otherwise
			// ejg runs, each 24-byte item from the first word up to the second is torn down, and
			// the block is freed. All three words are zeroed so a repeat call returns early.
			if (*(int*)self == 0)
			{
				return;
			}
			ejg((std._Container_base0*)self);
			DestroyStringRange(self, (std.au*)(*(int*)self), (std.au*)(*(int*)((byte*)self + 4)));
			delete(*(int*)self);
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
		internal static unsafe void TidyContainer(std.ep* self)
		{
			// Frees the block and zeroes the three words without visiting any items.
			if (*(int*)self != 0)
			{
				ejg((std._Container_base0*)self);
				delete(*(int*)self);
				*(int*)self = 0;
				*(int*)((byte*)self + 4) = 0;
				*(int*)((byte*)self + 8) = 0;
			}
		}
		internal static unsafe void TidyContainer(std.er* self)
		{
			// Same sequence as the 24-byte variant, with 56-byte items torn down by
			// DestroyOptionRange.
			if (*(int*)self == 0)
			{
				return;
			}
			ejg((std._Container_base0*)self);
			DestroyOptionRange(self, (boost.program_options.fr*)(*(int*)self), (boost.program_options.fr*)(*(int*)((byte*)self + 4)));
			delete(*(int*)self);
			*(int*)self = 0;
			*(int*)((byte*)self + 4) = 0;
			*(int*)((byte*)self + 8) = 0;
		}
		internal static unsafe void DestroyStringRange(std.el* self, std.au* _First, std.au* _Last)
		{
			// Steps 24 bytes at a time, calling cma with true on each item, so three items span 72
			// bytes. _Last must lie a whole number of steps past _First or the loop does not stop.
			if (_First != _Last)
			{
				std.au* item = _First;
				do
				{
					cma(item, true, 0u);
					item = (std.au*)((byte*)item + 24);
				}
				while (item != _Last);
			}
		}
		internal static unsafe void DestroyOptionRange(std.er* self, boost.program_options.fr* _First, boost.program_options.fr* _Last)
		{
			// Same walk with 56-byte steps, calling czi on each item.
			if (_First != _Last)
			{
				boost.program_options.fr* item = _First;
				do
				{
					czi(item);
					item = (boost.program_options.fr*)((byte*)item + 56);
				}
				while (item != _Last);
			}
		}
		internal static unsafe std.dm* ConstructIterator(std.dm* self, std.au* _Parg, std._Container_base0* _Pvector)
		{
			*(int*)self = (int)_Parg;
			return self;
		}
		internal static unsafe void EraseTree(std.ej* self, std.fc* _Rootnode)
		{
			// The child at offset 8 is erased recursively. The loop then moves to the node at
			// offset 0 and releases the previous node's payload at offset 16 with cwx before
			// freeing it. A nonzero byte at offset 13 marks where the walk stops, so a root with
			// that byte set is left alone. Recursion deepens only along offset-8 links; offset-0
			// links are followed by the loop.
			std.fc* node = _Rootnode;
			if (*((byte*)_Rootnode + 13) == 0)
			{
				do
				{
					EraseTree(self, (std.fc*)(*(int*)((byte*)node + 8)));
					node = (std.fc*)(*(int*)node);
					cwx((std.em*)((byte*)_Rootnode + 16), 0u);
					delete((void*)_Rootnode);
					_Rootnode = node;
				}
				while (*((byte*)node + 13) == 0);
			}
		}
		internal static unsafe void EraseTree(std.ek* self, std.ff* _Rootnode)
		{
			// Same walk for these nodes, releasing each payload with cxd.
			std.ff* node = _Rootnode;
			if (*((byte*)_Rootnode + 13) == 0)
			{
				do
				{
					EraseTree(self, (std.ff*)(*(int*)((byte*)node + 8)));
					node = (std.ff*)(*(int*)node);
					cxd((std.fl*)((byte*)_Rootnode + 16));
					delete((void*)_Rootnode);
					_Rootnode = node;
				}
				while (*((byte*)node + 13) == 0);
			}
		}
		internal static unsafe void ParseValue(boost.program_options.et* self, boost.any* value_store, std.el* new_tokens)
		{
			// Equal first and second words mean an empty token list. If a value is stored at
			// offset 64, cno copies it into value_store and the tokens are not parsed. Otherwise,
			// or when that value is empty, ekz handles the tokens.
			if (*(int*)new_tokens == *(int*)((byte*)new_tokens + 4))
			{
				boost.any* implicitValue = (boost.any*)((byte*)self + 64);
				if (*(int*)implicitValue != 0)
				{
					cno(value_store, implicitValue);
					return;
				}
			}
			ekz(value_store, new_tokens, 0, 0);
		}
		internal static unsafe boost.program_options.eu* CreateTypedValue(bool* v)
		{
			// Allocates 136 bytes and builds the descriptor in place with ctc. The constructed
			// flag stays false only if ctc throws, and then finally frees the block before the
			// exception continues. A null allocation returns null without calling ctc.
			boost.program_options.eu* storage = (boost.program_options.eu*)@new(136u);
			bool constructed = false;
			boost.program_options.eu* result;
			try
			{
				if (storage != null)
				{
					result = ctc(storage, v);
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)storage);
				}
			}
			return result;
		}
		internal static unsafe void ParseValue(boost.program_options.ev* self, boost.any* value_store, std.el* new_tokens)
		{
			// Same empty-list rule as the et overload, with cuc parsing the tokens.
			if (*(int*)new_tokens == *(int*)((byte*)new_tokens + 4))
			{
				boost.any* implicitValue = (boost.any*)((byte*)self + 64);
				if (*(int*)implicitValue != 0)
				{
					cno(value_store, implicitValue);
					return;
				}
			}
			cuc(value_store, new_tokens, 0, 0);
		}
		internal static unsafe void ParseValue(boost.program_options.ew* self, boost.any* value_store, std.el* new_tokens)
		{
			// Same empty-list rule as the et overload, with cue parsing the tokens.
			if (*(int*)new_tokens == *(int*)((byte*)new_tokens + 4))
			{
				boost.any* implicitValue = (boost.any*)((byte*)self + 64);
				if (*(int*)implicitValue != 0)
				{
					cno(value_store, implicitValue);
					return;
				}
			}
			cue(value_store, new_tokens, 0, 0);
		}
		internal static unsafe boost.any* ConstructAny(boost.any* self, std.au* value)
		{
			// Builds a 28-byte holder from value with ctf, freeing it if ctf throws. The holder
			// pointer goes into self's first word, which is the word ApplyDefault and ParseValue
			// test against zero to decide whether a value is present.
			boost.any.ed* storage = (boost.any.ed*)@new(28u);
			bool constructed = false;
			boost.any.ed* result;
			try
			{
				if (storage != null)
				{
					result = ctf(storage, value);
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)storage);
				}
			}

			*(int*)self = (int)result;
			return self;
		}
		/// <summary>
		/// True when cpc returns a negative result for _Left against _Right's text. The text is
		/// picked inline or through the pointer, by the same capacity test as CompareString.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		internal static unsafe bool StringLess(std.au* _Left, std.au* _Right)
		{
			uint length = (uint)(*(int*)((byte*)_Right + 16));
			sbyte* text = ((16u > (uint)(*(int*)((byte*)_Right + 20))) ? ((sbyte*)_Right) : ((sbyte*)(*(int*)_Right)));
			return (cpc(_Left, 0u, (uint)(*(int*)((byte*)_Left + 16)), text, length) < 0) ? true : false;
		}
		internal static unsafe void DestroySharedPtrRange(boost.fn* _First, boost.fn* _Last, std.fo* _Al)
		{
			// Each 8-byte item keeps its counter in its second word. Zero counters are skipped and
			// nonzero ones go to coc.
			boost.fn* item = _First;
			if (item != _Last)
			{
				do
				{
					uint counter = (uint)(*(int*)((byte*)item + 4));
					if (counter != 0)
					{
						coc(counter);
					}
					item = (boost.fn*)((byte*)item + 8);
				}
				while (item != _Last);
			}
		}
		internal static unsafe void DestroySharedPtrRange(boost.fp* _First, boost.fp* _Last, std.fq* _Al)
		{
			boost.fp* item = _First;
			if (item != _Last)
			{
				do
				{
					uint counter = (uint)(*(int*)((byte*)item + 4));
					if (counter != 0)
					{
						coc(counter);
					}
					item = (boost.fp*)((byte*)item + 8);
				}
				while (item != _Last);
			}
		}
		internal static unsafe void ConstructDummy(boost.fy.dummy* self)
		{
		}
		internal static unsafe void ConstructDummy(boost.gb.dummy* self)
		{
		}
		internal static unsafe void ConstructDummy(boost.gd.dummy* self)
		{
		}
		internal static unsafe boost.program_options.et* CreateTypedValue(std.au* v)
		{
			// Same allocate, construct and free-on-throw pattern as the bool overload, with cuw as
			// the constructor.
			boost.program_options.et* storage = (boost.program_options.et*)@new(136u);
			bool constructed = false;
			boost.program_options.et* result;
			try
			{
				if (storage != null)
				{
					result = cuw(storage, v);
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)storage);
				}
			}
			return result;
		}
		internal static unsafe boost.program_options.ev* CreateTypedValue(float* v)
		{
			// Same allocate, construct and free-on-throw pattern, with cux as the constructor.
			boost.program_options.ev* storage = (boost.program_options.ev*)@new(136u);
			bool constructed = false;
			boost.program_options.ev* result;
			try
			{
				if (storage != null)
				{
					result = cux(storage, v);
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)storage);
				}
			}
			return result;
		}
		internal static unsafe boost.program_options.ew* CreateTypedValue(int* v)
		{
			// Same allocate, construct and free-on-throw pattern, with cuy as the constructor.
			boost.program_options.ew* storage = (boost.program_options.ew*)@new(136u);
			bool constructed = false;
			boost.program_options.ew* result;
			try
			{
				if (storage != null)
				{
					result = cuy(storage, v);
				}
				else
				{
					result = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)storage);
				}
			}
			return result;
		}
		internal static unsafe sbyte* MakeLocaleString(sbyte* _Ptr, sbyte* __unnamed001, _Cvtvec* __unnamed002)
		{
			// Copies the zero-terminated input, terminator included, into a block obtained from
			// elf. For "ab" the end pointer stops 2 bytes past _Ptr, so length is 3 and three
			// bytes are copied.
			sbyte* end = _Ptr;
			if (*_Ptr != 0)
			{
				do
				{
					end = end + 1;
				}
				while (*end != 0);
			}
			uint length = (uint)(end - _Ptr + 1);
			sbyte* copy = (sbyte*)elf(length);
			if (0U < length)
			{
				sbyte* target = copy;
				do
				{
					*target = *_Ptr;
					target++;
					length -= 1U;
					_Ptr++;
				}
				while (length > 0U);
			}
			return copy;
		}
		internal static unsafe void DestroyStream(boost.detail.gk* self)
		{
			// The object at offset 80 is passed to cvo and then to ejv, in that order.
			boost.detail.gk* buffer = (boost.detail.gk*)((byte*)self + 80);
			cvo((std.gl*)buffer);
			ejv((std.bf*)buffer);
		}
		internal static unsafe void DestroyStream(std.gl* self)
		{
			std.gl* buffer = (std.gl*)((byte*)self + 80);
			cvo(buffer);
			ejv((std.bf*)buffer);
		}
		internal static unsafe void MoveVector(std.er* self, std.er* _Right, std.ds __unnamed001)
		{
			// Takes _Right's three words after ejh runs, then zeroes them. A later TidyContainer
			// on _Right therefore finds a zero first word and frees nothing.
			ejh((std._Container_base0*)self, (std._Container_base0*)_Right);
			*(int*)self = *(int*)_Right;
			*(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		internal static unsafe void TidyStringBuffer(std.gm* self)
		{
			// The block returned by ekc is freed only when bit 0 of the word at offset 60 is set,
			// after ekf or ekd runs depending on whether eka returns a pointer. Both areas are
			// then reset to null, the word at 56 is cleared, and bit 0 is cleared with &= -2 so a
			// repeat call skips the release.
			if ((*(int*)((byte*)self + 60) & 1) != 0)
			{
				if (eka((std.bc*)self) != null)
				{
					ekf((std.bc*)self);
				}
				else
				{
					ekd((std.bc*)self);
				}
				delete((void*)ekc((std.bc*)self));
			}
			eke((std.bc*)self, null, null, null);
			ekg((std.bc*)self, null, null);
			*(int*)((byte*)self + 56) = 0;
			*(int*)((byte*)self + 60) &= -2;
		}
		internal static unsafe int GetStringBufferMode(std.gm* self, int _Mode)
		{
			// Maps _Mode bits to internal flags: bit 1 clear gives 4, bit 2 clear adds 2, bit 8
			// adds 8 and bit 4 adds 16. So _Mode 3 gives 0, _Mode 1 gives 2, and _Mode 8 gives
			// 4|2|8 = 14.
			int state = (((_Mode & 1) != 0) ? 0 : 4);
			if ((_Mode & 2) == 0)
			{
				state |= 2;
			}
			if ((_Mode & 8) != 0)
			{
				state |= 8;
			}
			if ((_Mode & 4) != 0)
			{
				state |= 16;
			}
			return state;
		}
		internal static unsafe std.fc* AllocateNodes(uint _Count, std.fc* __unnamed001)
		{
			// A count of 0 returns null without allocating. 67108863 is the largest count whose
			// size at 64 bytes per node fits in 32 bits (67108863 × 64 = 4294967232). A larger
			// count, or a null result from @new, leads to ejf.
			if (_Count != 0)
			{
				if (67108863U >= _Count)
				{
					void* storage = @new(_Count * 64u);
					if (storage != null)
					{
						return (std.fc*)storage;
					}
				}
				ejf();
			}
			return null;
		}
		internal static unsafe std.ff* AllocateNodes(uint _Count, std.ff* __unnamed001)
		{
			if (_Count != 0)
			{
				// Same overflow guard for 88-byte nodes: 48806446 × 88 = 4294967248, while one
				// more node would pass uint.MaxValue.
				if (48806446U >= _Count)
				{
					void* storage = @new(_Count * 88u);
					if (storage != null)
					{
						return (std.ff*)storage;
					}
				}
				ejf();
			}
			return null;
		}
		internal static unsafe void PushBack(std.el* self, std.au* _Val)
		{
			// When _Val points inside the container's own range, its index is taken first because
			// cxq may run when the second word equals the third. The source is then recomputed
			// from the first word, so it is read at its current address. For example, _Val at
			// first+48 gives index 2.
			uint last = (uint)(*(int*)((byte*)self + 4));
			std.au* slot;
			if ((uint)_Val < last && (uint)(*(int*)self) <= (uint)_Val)
			{
				int index = ((int)_Val - *(int*)self) / 24;
				if (last == (uint)(*(int*)((byte*)self + 8)))
				{
					cxq(self, 1u);
				}
				std.au* source = (std.au*)(index * 24 + *(int*)self);
				slot = (std.au*)(*(int*)((byte*)self + 4));
				std.au* placement = slot;
				bool constructed = false;
				try
				{
					if (slot != null)
					{
						*(int*)((byte*)slot + 16) = 0;
						*(int*)((byte*)slot + 20) = 0;
						cma(slot, false, 0u);
						AssignRvalue(slot, source);
					}
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						delete((void*)placement, (void*)slot);
					}
				}
			}
			else
			{
				if (last == (uint)(*(int*)((byte*)self + 8)))
				{
					cxq(self, 1u);
				}
				// The new item is built at the second word: counts are zeroed, cma runs with
				// false, and AssignRvalue takes _Val's contents, zeroing _Val's first word when it
				// held a pointer. The second word advances by 24 only after construction returns.
				slot = (std.au*)(*(int*)((byte*)self + 4));
				std.au* placement = slot;
				bool constructed = false;
				try
				{
					if (slot != null)
					{
						*(int*)((byte*)slot + 16) = 0;
						*(int*)((byte*)slot + 20) = 0;
						cma(slot, false, 0u);
						AssignRvalue(slot, _Val);
					}
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						delete((void*)placement, (void*)slot);
					}
				}
			}
			*(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 24;
		}
		internal static unsafe void DestroyBadAnyCast(boost.bad_any_cast* self)
		{
			elk((std.bad_cast*)(self));
		}
		internal static unsafe void DestroyPointerBuffer(boost.detail.gy* self)
		{
			eju((std.bc*)(self));
		}
		internal static unsafe void DestroyPointerBuffer(boost.detail.gz* self)
		{
			eju((std.bc*)(self));
		}
		internal static unsafe void ConstructStringAt(std.fh* self, std.au* _Ptr, std.au* _Val)
		{
			// Copy-constructs at _Ptr in the same steps as the copy constructor. A null _Ptr is
			// skipped, and finally frees the slot only if construction throws.
			std.au* placement = _Ptr;
			bool constructed = false;
			try
			{
				if (_Ptr != null)
				{
					*(int*)((byte*)_Ptr + 16) = 0;
					*(int*)((byte*)_Ptr + 20) = 0;
					cma(_Ptr, false, 0u);
					clz(_Ptr, _Val, 0u, uint.MaxValue);
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					delete((void*)placement, (void*)_Ptr);
				}
			}
		}
		internal static unsafe std.bc* SetBuffer(boost.detail.gz* self, sbyte* s, long n)
		{
			// The area starts and is positioned at s and ends at s+n, with n narrowed to int.
			eke((std.bc*)self, s, s, s + (int)n);
			return (std.bc*)self;
		}
		internal static unsafe std.bi* SeekOffset(boost.detail.gz* self, std.bi* position, long off, int way, int which)
		{
			// A request with bit 2 set in which is refused. The returned position is -1 with both
			// other fields zero, the same result any out-of-range seek gets.
			if ((which & 2) != 0)
			{
				*(long*)position = -1L;
				*(long*)((byte*)position + 8) = 0L;
				*(int*)((byte*)position + 16) = 0;
				return position;
			}
			// size is the end minus begin and current is ejz minus begin. way 0 counts from begin,
			// way 1 from current and way 2 backwards from the end. With size 10 and current 4: way
			// 1 with off -6 gives target -2 and fails, way 2 with off 3 lands at begin+7, and way
			// 0 with off 11 fails. Any other way leaves moved true and reports the position
			// unchanged.
			sbyte* begin = ekc((std.bc*)self);
			int size = (int)(ekd((std.bc*)self) - begin);
			int current = (int)(ejz((std.bc*)self) - begin);
			bool moved = true;
			switch (way)
			{
			case 0:
				if (off >= 0L && off <= size)
				{
					eke((std.bc*)self, begin, begin + (int)off, begin + size);
				}
				else
				{
					moved = false;
				}
				break;
			case 1:
			{
				int target = (int)(current + off);
				if (target >= 0 && target <= size)
				{
					eke((std.bc*)self, begin, begin + target, begin + size);
				}
				else
				{
					moved = false;
				}
				break;
			}
			case 2:
				if (off >= 0L && off <= size)
				{
					eke((std.bc*)self, begin, begin - (int)off + size, begin + size);
				}
				else
				{
					moved = false;
				}
				break;
			}
			if (!moved)
			{
				*(long*)position = -1L;
				*(long*)((byte*)position + 8) = 0L;
				*(int*)((byte*)position + 16) = 0;
				return position;
			}
			*(long*)position = ejz((std.bc*)self) - ekc((std.bc*)self);
			*(long*)((byte*)position + 8) = 0L;
			*(int*)((byte*)position + 16) = 0;
			return position;
		}
		internal static float AbsoluteValue(float a)
		{
			return (float)System.Math.Abs(a);
		}
		/// <summary>
		/// The tolerance is an absolute 1e-6 whatever the magnitude. 1.0000005 and 1 compare equal,
		/// but near 1000 the float step is about 6e-5, so distinct values there never count as
		/// equal.
		/// </summary>
		internal static bool NearlyEqual(float a, float b)
		{
			return (((float)System.Math.Abs(a - b) < 1E-06f) ? 1 : 0) != 0;
		}
		/// <summary>
		/// IsNearlyOne and IsNearlyZero apply the same 1e-6 absolute tolerance around 1 and around
		/// 0.
		/// </summary>
		internal static bool IsNearlyOne(float a)
		{
			return (((float)System.Math.Abs(a - 1f) < 1E-06f) ? 1 : 0) != 0;
		}
		internal static bool IsNearlyZero(float a)
		{
			return (((float)System.Math.Abs(a) < 1E-06f) ? 1 : 0) != 0;
		}
		internal static unsafe void DestroyLengthError(std.length_error* self)
		{
			ejd((std.exception*)(self));
		}
		/// <summary>
		/// The little-endian loader stores each value as given, with no byte reordering.
		/// </summary>
		internal static unsafe void LoadValue(ml.bmconv.LittleEndianValueLoader* self, float* to, float from)
		{
			*(float*)to = from;
		}
		internal static unsafe void LoadValue(ml.bmconv.LittleEndianValueLoader* self, ushort* to, ushort from)
		{
			*(ushort*)to = from;
		}
		internal static unsafe void LoadValue(ml.bmconv.LittleEndianValueLoader* self, short* to, short from)
		{
			*(short*)to = from;
		}
		internal static unsafe void LoadValue(ml.bmconv.LittleEndianValueLoader* self, uint* to, uint from)
		{
			*(uint*)to = from;
		}
		internal static unsafe void LoadValue(ml.bmconv.LittleEndianValueLoader* self, int* to, int from)
		{
			*(int*)to = from;
		}
		/// <summary>
		/// The ulong is stored through a long cast, which keeps its bit pattern.
		/// </summary>
		internal static unsafe void LoadValue(ml.bmconv.LittleEndianValueLoader* self, ulong* to, ulong from)
		{
			*(long*)to = (long)from;
		}
		/// <summary>
		/// Keeps the low 32 bits, while the big-endian overload below keeps the high 32 bits. For
		/// 0x0000000100000002 this gives 2 here and 1 there.
		/// </summary>
		internal static unsafe void LoadTruncatedValue(ml.bmconv.LittleEndianValueLoader* self, uint* to, ulong from)
		{
			*(int*)to = (int)from;
		}
		internal static unsafe void LoadTruncatedValue(ml.bmconv.BigEndianValueLoader* self, uint* to, ulong from)
		{
			*(int*)to = (int)(from >> 32);
		}
		internal static unsafe void delete(void* A_0, void* A_1, boost_container_new_t A_2)
		{
		}
		internal static unsafe void AppendStream(ml.bmconv.binary_stream* self, ml.bmconv.binary_stream* src)
		{
			// The second word is read as the length and the first as the data pointer. An empty
			// src returns before dbq is called.
			uint length = (uint)(*(int*)((byte*)src + 4));
			if (length == 0)
			{
				return;
			}
			dbq(self, (void*)(*(int*)src), length);
		}
		internal static unsafe void ReleaseStreamBuffer(ml.bmconv.binary_stream* self)
		{
			ddq((boost.container.jx*)self);
		}
		internal static unsafe void DestroyAssignContext(ml.bm.module.AssignContext* self)
		{
		}
		internal static unsafe uint GetWideCharCount(sbyte* _str, uint _count)
		{
			// The int.MaxValue limit keeps the int cast passed to MultiByteToWideChar from turning
			// negative. A zero result for nonempty input is treated as failure. The returned count
			// adds 1 for a terminator, so input that converts to 3 wide chars yields 4, the size
			// ConvertToWideChar needs.
			if (_count > 2147483647U)
			{
				throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
			}
			uint length = (uint)MultiByteToWideChar(3U, 0U, _str, (int)_count, null, 0);
			if (length == 0U && _count > 0U)
			{
				throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
			}
			return length + 1U;
		}
		internal static unsafe void ConvertToWideChar(char* _dest, uint _size, sbyte* _src, uint _count)
		{
			if (_size <= 2147483647U && _count <= 2147483647U)
			{
				// A result that fills _size leaves no room for the terminator and is rejected, as
				// is zero output when _size exceeds 1. Otherwise a zero is written at
				// _dest[length]; with _size 4 and 3 chars written, the terminator goes at index 3.
				uint length = (uint)MultiByteToWideChar(3U, 0U, _src, (int)_count, _dest, (int)_size);
				if (length >= _size || (length == 0U && _size > 1U))
				{
					throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
				}
				*(short*)((byte*)_dest + length * 2U) = 0;
				return;
			}
			// Reached when either _size or _count exceeds int.MaxValue.
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
	}
