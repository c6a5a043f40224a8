/*
 * Classifies an EffectEmitter_Quad record into a uv_rotation DetailType by reading raw fields at
 * fixed byte offsets through pointer arithmetic. The two methods, den and deo, run the same
 * decision tree. An integer selector picks one of four branches. Inside a branch, each test either
 * checks whether three-float vectors are near zero or checks an integer gate against zero. The
 * methods differ only in the offsets they read, so each one classifies its own field group of the
 * same record. Neither method keeps state or writes to the record, and the caller must pass a
 * record at least 1972 bytes long.
 */
using System;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using i8 = System.SByte;
using i16 = System.Int16;
using i32 = System.Int32;
using i64 = System.Int64;
using u8 = System.Byte;
using u16 = System.UInt16;
using u32 = System.UInt32;
using u64 = System.UInt64;
using f32 = System.Single;
using f64 = System.Double;
using vptr = System.IntPtr;
using __vcrt_va_list = System.IntPtr;
using _iobuf = System.IntPtr;
using _locale_t = System.IntPtr;
using _Ctype = ml.CTypeLeaf_u16;
using _Tr = ml.CTypeLeaf_char;
using _Tr16 = ml.CTypeLeaf_u16;
using _Mmreg = ml.CTypeLeaf_u32;
using _Costr = ml.CTypeLeaf_char;
using _Wcostr = ml.CTypeLeaf_u16;
using _Uint = ml.CTypeLeaf_u32;
using _Sum = ml.CTypeLeaf_u32;
using _Diff = ml.CTypeLeaf_u32;
using _Me = ml.CTypeLeaf_char;
using _Ty = ml.CTypeLeaf_u32;
using _Valtype = ml.CTypeLeaf_char;
using _Yty = ml.CTypeLeaf_f64;
using _Initfun = ml.CTypeLeaf_f64;
using __vcrt_bool = ml.CTypeLeaf_bool;
using uint8_t = ml.CTypeLeaf_u8;
using uint16_t = ml.CTypeLeaf_u16;
using uint32_t = ml.CTypeLeaf_u32;
using uint64_t = ml.CTypeLeaf_u64;
using wint_t = ml.CTypeLeaf_u16;
using wctype_t = ml.CTypeLeaf_u16;
using errno_t = ml.CTypeLeaf_i32;
using _off_t = ml.CTypeLeaf_i64;
using _purecall_handler = ml.ExternFuncLeaf_void;
using _invalid_parameter_handler = ml.ExternFuncLeaf_void;
using _loff_t = ml.CTypeLeaf_i64;
using _dev_t = ml.CTypeLeaf_u32;
using _ino_t = ml.CTypeLeaf_u16;
using _CoreCrtSecureSearchSortCompareFunction = ml.ExternFuncLeaf_i32;
using _CoreCrtNonSecureSearchSortCompareFunction = ml.ExternFuncLeaf_i32;
using _onexit_t = ml.ExternFuncLeaf_i32;
using _CrtExitCallback = ml.ExternFuncLeaf_void;
using uintptr_t = ml.CTypeLeaf_u64;
using jmp_buf = ml.CTypeLeaf_array;
using fpos_t = ml.CTypeLeaf_i64;
using wchar_t = ml.CTypeLeaf_u16;
using std = ml.NameSpaceLeaf;
using sqlite3_int64 = ml.CTypeLeaf_i64;
using sqlite_int64 = ml.CTypeLeaf_i64;
using sqlite3 = ml.CTypeLeaf_void;
using sqlite3_callback = ml.ExternFuncLeaf_i32;
using sqlite3_mutex = ml.CTypeLeaf_void;
using sqlite3_vfs = ml.CTypeLeaf_void;
using sqlite3_value = ml.CTypeLeaf_void;
using FuncDef = ml.CTypeLeaf_void;
using sqlite3_context = ml.CTypeLeaf_void;
using sqlite3_stmt = ml.CTypeLeaf_void;
using Mem = ml.CTypeLeaf_void;
using sqlite3_file = ml.CTypeLeaf_void;
using sqlite3_api_routines = ml.CTypeLeaf_void;
using sqlite3_index_info = ml.CTypeLeaf_void;
using sqlite3_index_constraint = ml.CTypeLeaf_void;
using sqlite3_index_orderby = ml.CTypeLeaf_void;
using sqlite3_index_constraint_usage = ml.CTypeLeaf_void;
using sqlite3_vtab = ml.CTypeLeaf_void;
using sqlite3_vtab_cursor = ml.CTypeLeaf_void;
using sqlite3_backup = ml.CTypeLeaf_void;
using BtCursor = ml.CTypeLeaf_void;
using UnpackedRecord = ml.CTypeLeaf_void;
using Pager = ml.CTypeLeaf_void;
using sqlite3_module = ml.CTypeLeaf_void;
using sqlite3_pcache = ml.CTypeLeaf_void;
using PgHdr = ml.CTypeLeaf_void;
using Bddl = ml.CTypeLeaf_void;
using ddlVolDefn = ml.CTypeLeaf_void;
using ns = ml.NameSpaceLeaf;
using CRYPTO_EX_DATA_IMPL = ml.CTypeLeaf_void;
using lhash_st_OPENSSL_STRING = ml.CTypeLeaf_void;
using lhash_st_OPENSSL_CSTRING = ml.CTypeLeaf_void;
using FuncDven = ml.CTypeLeaf_void;
using BitArray = ml.CTypeLeaf_void;

using _iobuf__Placeholder = ml.CTypeLeaf_void;

namespace ml
{
    internal unsafe partial class Module1 {
        /// <summary>
        /// Returns a DetailType by reading a selector at byte offset 1948 and then testing vectors
        /// and integer gates that belong to that selector; the first parameter is not read.
        /// </summary>
        internal static ml.bm.module.uv_rotation.Traits.DetailType den(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Quad* param)
        {
            // The selector is read as a raw 32-bit integer, and only the values 0 to 3 lead to
            // shape-dependent results.
            i32 _switch_value = *(i32*)((nint)param + 1948);
            switch (_switch_value)
            {
            case 0:
                {
                    // A vector counts as zero only when every component's absolute value is
                    // strictly below 1e-6. For example, (0, 5e-7, 0) passes, but a component of
                    // exactly 1e-6 fails, and so does NaN, because NaN compares false. Both
                    // vectors at 1044 and 1056 must be zero for the result to be _POINT_.
                    if (Math.Abs(((f32*)((nint)param + 1044))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1044))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1044))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    else
                    {
                        // Any single component at or above 1e-6 in either vector is enough to give
                        // _RING_.
                        return ml.bm.module.uv_rotation.Traits.DetailType._RING_;
                    }
                }
            case 1:
                {
                    // The tests in this branch run in order, and the first non-zero vector pair
                    // wins. If the pair at 1092/1104 is non-zero, the result is _COL_SINE_ even
                    // when the other pairs are non-zero too.
                    if (!(Math.Abs(((f32*)((nint)param + 1092))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1092))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1092))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1104))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1104))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1104))[2]) < 1.0E-06f))
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_SINE_;
                    }
                    // This test is reached only when the pair at 1092/1104 is entirely zero; a
                    // non-zero pair at 1068/1080 then gives _COL_LEPR_.
                    if (!(Math.Abs(((f32*)((nint)param + 1068))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1068))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1068))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1080))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1080))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1080))[2]) < 1.0E-06f))
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_LEPR_;
                    }
                    // When both earlier pairs are zero, this branch falls back to the same
                    // 1044/1056 test as case 0. So selector 1 with all of those pairs zeroed
                    // behaves exactly like selector 0.
                    if (Math.Abs(((f32*)((nint)param + 1044))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1044))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1044))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    return ml.bm.module.uv_rotation.Traits.DetailType._RING_;
                }
            // In this branch, an integer gate decides before any vector test runs.
            case 2:
                {
                    // A zero gate at 1552 returns _POINT_ at once, and the vector at 1056 is never
                    // read.
                    if (*(i32*)((nint)param + 1552) == 0)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    // Only the vector at 1056 is tested here, not the pair with 1044. For example,
                    // a vector of (0, 0, 3) gives _TORUS_, and (0, 0, 0) gives _COL_QUAD_.
                    if (Math.Abs(((f32*)((nint)param + 1056))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1056))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_QUAD_;
                    }
                    return ml.bm.module.uv_rotation.Traits.DetailType._TORUS_;
                }
            case 3:
                {
                    // This branch has the same shape as case 2, but it reads the gate at 1568.
                    if (*(i32*)((nint)param + 1568) == 0)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    // This branch tests only the vector at 1080. A vector that is all near zero
                    // gives _COL_CUBIC_, and any larger component gives _COL_BOUNCE_.
                    if (Math.Abs(((f32*)((nint)param + 1080))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1080))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1080))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_CUBIC_;
                    }
                    return ml.bm.module.uv_rotation.Traits.DetailType._COL_BOUNCE_;
                }
            // Any selector outside 0 to 3, including a negative one, gives _POINT_ without reading
            // any other field.
            default:
                {
                    return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                }
            }
        }
        /// <summary>
        /// Works the same way as den, but reads a different field group. The selector is at 1968.
        /// Each vector offset is 228 bytes later than its match in den (1044 becomes 1272), and
        /// each integer gate is 96 bytes later (1552 becomes 1648).
        /// </summary>
        internal static ml.bm.module.uv_rotation.Traits.DetailType deo(ml.bm.module.AssignContext* __unnamed000, ml.bm.bmb.EffectEmitter_Quad* param)
        {
            // The selector is read from 1968 rather than 1948, so the two methods can return
            // different results for the same record.
            i32 _switch_value = *(i32*)((nint)param + 1968);
            switch (_switch_value)
            {
            case 0:
                {
                    // This test matches case 0 of den, applied to the vectors at 1272 and 1284.
                    // All six components must be below 1e-6 in absolute value for the result to be
                    // _POINT_.
                    if (Math.Abs(((f32*)((nint)param + 1272))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1272))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1272))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    else
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._RING_;
                    }
                }
            case 1:
                {
                    // As in den, the pair tested first has priority. A non-zero pair at 1320/1332
                    // returns _COL_SINE_ before the pair at 1296/1308 is looked at.
                    if (!(Math.Abs(((f32*)((nint)param + 1320))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1320))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1320))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1332))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1332))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1332))[2]) < 1.0E-06f))
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_SINE_;
                    }
                    // This test is reached only when the pair at 1320/1332 is zero; a non-zero
                    // pair at 1296/1308 gives _COL_LEPR_.
                    if (!(Math.Abs(((f32*)((nint)param + 1296))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1296))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1296))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1308))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1308))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1308))[2]) < 1.0E-06f))
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_LEPR_;
                    }
                    // When both earlier pairs are zero, this falls back to the case 0 test on
                    // 1272/1284.
                    if (Math.Abs(((f32*)((nint)param + 1272))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1272))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1272))[2]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    return ml.bm.module.uv_rotation.Traits.DetailType._RING_;
                }
            case 2:
                {
                    // A zero gate at 1648 returns _POINT_ before the vector at 1284 is read.
                    if (*(i32*)((nint)param + 1648) == 0)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    // Only the vector at 1284 decides between _COL_QUAD_ and _TORUS_ here.
                    if (Math.Abs(((f32*)((nint)param + 1284))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1284))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_QUAD_;
                    }
                    return ml.bm.module.uv_rotation.Traits.DetailType._TORUS_;
                }
            case 3:
                {
                    // A zero gate at 1664 returns _POINT_ before the vector at 1308 is read.
                    if (*(i32*)((nint)param + 1664) == 0)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                    }
                    // A vector at 1308 that is all near zero gives _COL_CUBIC_; any component at
                    // or above 1e-6 gives _COL_BOUNCE_.
                    if (Math.Abs(((f32*)((nint)param + 1308))[0]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1308))[1]) < 1.0E-06f && Math.Abs(((f32*)((nint)param + 1308))[2]) < 1.0E-06f)
                    {
                        return ml.bm.module.uv_rotation.Traits.DetailType._COL_CUBIC_;
                    }
                    return ml.bm.module.uv_rotation.Traits.DetailType._COL_BOUNCE_;
                }
            default:
                {
                    // An unknown selector gives _POINT_, which keeps the result consistent with
                    // den's default.
                    return ml.bm.module.uv_rotation.Traits.DetailType._POINT_;
                }
            }
        }
    }
}
