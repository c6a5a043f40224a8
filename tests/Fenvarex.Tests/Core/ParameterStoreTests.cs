/*
 * Checks that UberParamStorage keeps its values in a native block laid out as
 * UberParamStorage.NativeData, and that new nodes start with the expected defaults. It also checks
 * that a group node's child array lists its children's blocks, and that undo info restores both
 * the property and the native slot. Slot finds a field's address as the block's start plus the
 * field's marshalled offset.
 */
using System;
using System.Runtime.InteropServices;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;
using Xunit;

namespace Fenvarex.Tests.Core
{
    public unsafe class ParameterStoreTests
    {
        private static IntPtr Slot(UberParamStorage p, string field)
        {
            // ToPointer gives the block's start, and Marshal.OffsetOf gives the field's offset in
            // NativeData. A field name that NativeData lacks makes OffsetOf throw
            // ArgumentException.
            return new IntPtr(p.ToPointer()) + (int)Marshal.OffsetOf(typeof(UberParamStorage.NativeData), field);
        }

        [Fact]
        public void NativeBlock_HoldsWhatThePropertiesSet()
        {
            var p = new UberParamStorage();
            p.Basic_Basic_Life = 77;
            p.Blend_Basic_Alpha = 0.25f;
            p.Basic_Basic_EmitterType = EmitterType.Stripe;
            p.Basic_Meta_Display = false;
            p.Translate_Value_Initial = new Vector3(1f, 2f, 3f);
            p.Basic_Meta_Name = "名前";
            p.Translate_Value_Curve.Add(5f, new Vector3(7f, 8f, 9f));

            Assert.Equal(77, Marshal.ReadInt32(Slot(p, "Basic_Basic_Life")));
            Assert.Equal(0.25f, *(float*)Slot(p, "Blend_Basic_Alpha"));
            Assert.Equal((int)EmitterType.Stripe, Marshal.ReadInt32(Slot(p, "Basic_Basic_EmitterType")));
            // The bool is stored as one byte, so false reads back as 0.
            Assert.Equal(0, Marshal.ReadByte(Slot(p, "Basic_Meta_Display")));
            // The Vector3 is three consecutive floats, and index 1 is y.
            Assert.Equal(2f, ((float*)Slot(p, "Translate_Value_Initial"))[1]);
            // The string slot holds a 64-bit pointer to bytes stored elsewhere. Seven bytes cover
            // the name's two characters, at three UTF-8 bytes each, and the terminating zero.
            var name = new IntPtr(Marshal.ReadInt64(Slot(p, "Basic_Meta_Name")));
            Assert.Equal(new byte[] { 0xE5, 0x90, 0x8D, 0xE5, 0x89, 0x8D, 0 }, Bytes(name, 7));
            var curve = (PODCurve*)Slot(p, "Translate_Value_Curve");
            Assert.Equal(1, curve->numElemenets);
            // PODKeyFrame3: types, left slopes, right slopes, values, then the frame.
            float* key = (float*)curve->dataPointer;
            // With three components per group, types fill floats 0–2, left slopes 3–5, right
            // slopes 6–8, values 9–11 and the frame 12. So the key added at frame 5 with (7,8,9)
            // reads back as 7, 8, 9, 5.
            Assert.Equal(new[] { 7f, 8f, 9f, 5f }, new[] { key[9], key[10], key[11], key[12] });
        }

        private static byte[] Bytes(IntPtr p, int n)
        {
            var b = new byte[n];
            Marshal.Copy(p, b, 0, n);
            return b;
        }

        [Fact]
        public void NewNode_IsShownEnabledUnscaledAndOtherwiseZero()
        {
            // A fresh EffectEmitter's parameters are shown and enabled, with scale 1 on each axis
            // read here: y, the X property, and z from the native slot. Node colour alpha is 1,
            // and life, texture name and generate count are zero or empty.
            var p = new EffectEmitter().UberParam;

            Assert.True(p.Basic_Meta_Display);
            Assert.True(p.Basic_Meta_Enable);
            Assert.Equal(1f, p.Scale_Value_Initial.y_);
            Assert.Equal(1f, p.Scale_Value_InitialX);
            Assert.Equal(1f, p.Basic_Meta_NodeColor.a_);
            Assert.Equal(1f, ((float*)Slot(p, "Scale_Value_Initial"))[2]);
            Assert.Equal(0, p.Basic_Basic_Life);
            Assert.Equal("", p.Texture_Layer1_PictureName);
            Assert.Equal(0, Marshal.ReadInt32(Slot(p, "Generate_Constant_GenerateCount")));
        }

        [Fact]
        public void ChildArraySlot_ListsTheChildrensBlocksInOrder()
        {
            var parent = new EffectNull();
            var first = new EffectEmitter();
            var second = new EffectField();
            // Adding second and then inserting first at index 0 checks that the array follows list
            // position, not the order of adding.
            parent.Add(second);
            parent.Insert(first, 0);

            var array = (PODChildArray*)Slot(parent.UberParam, "ChildArray");
            Assert.Equal(2, array->numElemenets);
            // Each entry is a 64-bit pointer equal to that child block's ToPointer address.
            long* children = (long*)array->dataPointer;
            Assert.Equal((long)first.UberParam.ToPointer(), children[0]);
            Assert.Equal((long)second.UberParam.ToPointer(), children[1]);

            parent.Remove(first);
            // The slot is read again after Remove, and its count has dropped to 1.
            Assert.Equal(1, ((PODChildArray*)Slot(parent.UberParam, "ChildArray"))->numElemenets);
        }

        [Fact]
        public void UndoInfo_RestoresParametersPositionAndAdditionState()
        {
            var node = new EffectEmitter { Name = "Before" };
            node.UberParam.Basic_Basic_Life = 10;
            node.LocalPosition = new Vector3(8f, 16f, 0f);
            node.IsExpanded = true;
            // The snapshot is taken after the Before values are set. Each of them is then changed
            // before SetUndoInfo puts them back.
            UndoInfo undo = node.GetUndoInfo();

            node.Name = "After";
            node.UberParam.Basic_Basic_Life = 20;
            node.LocalPosition.x_ = 99f;
            node.IsExpanded = false;
            node.SetUndoInfo(undo);

            Assert.Equal("Before", node.Name);
            Assert.Equal(10, node.UberParam.Basic_Basic_Life);
            Assert.Equal(8f, node.LocalPosition.x_);
            Assert.True(node.IsExpanded);
            // Life is checked in the native slot as well, so restoring only the managed property
            // would fail this test.
            Assert.Equal(10, Marshal.ReadInt32(Slot(node.UberParam, "Basic_Basic_Life")));
        }
    }
}
