/*
 * Menu-click handlers that send the first currently selected node to an editor for one of its
 * parameters. Each handler reads the selection from SolutionManager.Instance and returns without
 * doing anything when it is empty. Otherwise it either opens an inspector form (user data, or
 * texture pattern for layer 1 or 2) or calls
 * ApplicationManager.Instance.RequestCurrentTimelineParam with the node and three fixed strings.
 * The handlers keep no state of their own, so what they do depends entirely on the selection at
 * the moment of the click. All of them ignore sender and e, so they behave the same whichever
 * control raises them.
 */
using System;
using System.Collections.Generic;
using Fenvarex.Control;
using Fenvarex.Util;
using Fenvarex.Math;

namespace Fenvarex.BM.IdeCore
{
    public partial class IdeNodeInspectorBuilder
    {
        /// <summary>
        /// Opens the user data editor for the first selected node under the key
        /// "Basic_Basic_UserData". With three nodes selected, only selectedNodes[0] is passed on
        /// and the other two are ignored, the same as in every handler below.
        /// </summary>
        private static void _OnMenuClickedByUserData(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            // An empty selection returns here without touching any form or the timeline. Count is
            // read without a null check, so SelectedNode must return a list, even an empty one,
            // rather than null.
            if (selectedNodes.Count > 0)
            {
                // The form comes from the Instance property rather than a constructor, so repeated
                // clicks go through one shared form object. The texture pattern handlers further
                // down differ here: they construct a new form on every click.
                InspectorUserDataEditForm f =
                    InspectorUserDataEditForm.Instance;
                f.Show(selectedNodes[0], "Basic_Basic_UserData");
            }
        }

        /// <summary>
        /// Requests the timing parameter of the first selected node. The first two strings form the
        /// pair "Generate"/"Timing", and the third names the exact entry.
        /// </summary>
        private static void _OnMenuClickedByGenerateTiming(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                // The third argument is built from the first two plus a suffix, joined by
                // underscores: "Generate" and "Timing" give "Generate_Timing_Timing". The
                // translate, rotate, scale, field, color, blend and deformation handlers follow
                // the same scheme. Only the texture color scale handlers break from it.
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Generate", "Timing",
                    "Generate_Timing_Timing");
            }
        }

        /// <summary>
        /// Requests the translate value curve. The pair is "Translate"/"Value" and the key is
        /// "Translate_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTranslateValueCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Translate", "Value",
                    "Translate_Value_Curve");
            }
        }

        /// <summary>
        /// Differs from the translate value handler only in the middle argument, "Speed" in place
        /// of "Value". That change carries into the key, which becomes "Translate_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTranslateSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Translate", "Speed",
                    "Translate_Speed_Curve");
            }
        }

        /// <summary>
        /// Requests the rotate value curve. The CurveX handler that follows sends the same
        /// "Rotate"/"Value" pair, so only the third string tells the two requests apart.
        /// </summary>
        private static void _OnMenuClickedByRotateValueCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Rotate", "Value",
                    "Rotate_Value_Curve");
            }
        }

        /// <summary>
        /// The X variant keeps both leading arguments of Rotate_Value_Curve and only appends "X" to
        /// the key, giving "Rotate_Value_CurveX". Renaming the key here alone leaves the pair
        /// unchanged.
        /// </summary>
        private static void _OnMenuClickedByRotateValueCurveX(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Rotate", "Value",
                    "Rotate_Value_CurveX");
            }
        }

        /// <summary>
        /// Speed counterpart of the rotate value curve: the pair is "Rotate"/"Speed" and the key is
        /// "Rotate_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByRotateSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Rotate", "Speed",
                    "Rotate_Speed_Curve");
            }
        }

        /// <summary>
        /// Sends the same "Rotate"/"Speed" pair as the handler above, with the key
        /// "Rotate_Speed_CurveX". The X suffix is the only difference between the two calls.
        /// </summary>
        private static void _OnMenuClickedByRotateSpeedCurveX(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Rotate", "Speed",
                    "Rotate_Speed_CurveX");
            }
        }

        /// <summary>
        /// Requests the scale value curve using the pair "Scale"/"Value". It mirrors the rotate
        /// value handler, with "Scale" in place of "Rotate".
        /// </summary>
        private static void _OnMenuClickedByScaleValueCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Scale", "Value", "Scale_Value_Curve");
            }
        }

        /// <summary>
        /// The X variant of the scale value curve. It uses the same pair as the previous handler
        /// and the key "Scale_Value_CurveX".
        /// </summary>
        private static void _OnMenuClickedByScaleValueCurveX(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Scale", "Value",
                    "Scale_Value_CurveX");
            }
        }

        /// <summary>
        /// Requests the scale speed curve: the pair is "Scale"/"Speed" and the key is
        /// "Scale_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByScaleSpeedCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Scale", "Speed", "Scale_Speed_Curve");
            }
        }

        /// <summary>
        /// Shares the "Scale"/"Speed" pair with the handler above and differs only by the key
        /// suffix, "Scale_Speed_CurveX".
        /// </summary>
        private static void _OnMenuClickedByScaleSpeedCurveX(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Scale", "Speed",
                    "Scale_Speed_CurveX");
            }
        }

        /// <summary>
        /// Starts a run of "Field" handlers. In each one the first argument stays "Field", and only
        /// the middle argument and the key change. Here the middle argument is "Size" and the key
        /// is "Field_Size_Curve".
        /// </summary>
        private static void _OnMenuClickedByFieldSizeCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Size", "Field_Size_Curve");
            }
        }

        /// <summary>
        /// Field handler for "Position". The key "Field_Position_Curve" follows the join scheme
        /// directly.
        /// </summary>
        private static void _OnMenuClickedByFieldPositionCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Position",
                    "Field_Position_Curve");
            }
        }

        /// <summary>
        /// Field handler for "Axis", requesting the key "Field_Axis_Curve" for the first selected
        /// node.
        /// </summary>
        private static void _OnMenuClickedByFieldAxisCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Axis", "Field_Axis_Curve");
            }
        }

        /// <summary>
        /// Field handler for "Slope". The key is "Field_Slope_Curve".
        /// </summary>
        private static void _OnMenuClickedByFieldSlopeCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Slope",
                    "Field_Slope_Curve");
            }
        }

        /// <summary>
        /// Field handler for "Magnitude". The key is "Field_Magnitude_Curve".
        /// </summary>
        private static void _OnMenuClickedByFieldMagnitudeCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Magnitude",
                    "Field_Magnitude_Curve");
            }
        }

        /// <summary>
        /// Requests the field area curve. The handler after this one sends the same "Field"/"Area"
        /// pair.
        /// </summary>
        private static void _OnMenuClickedByFieldAreaCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Area", "Field_Area_Curve");
            }
        }

        /// <summary>
        /// Uses the same "Field"/"Area" pair as the area curve handler but appends "3d" to the key,
        /// giving "Field_Area_Curve3d". So the pair alone does not identify the curve; the key
        /// does.
        /// </summary>
        private static void _OnMenuClickedByFieldAreaCurve3d(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Area",
                    "Field_Area_Curve3d");
            }
        }

        /// <summary>
        /// Field handler for "Direction". The key is "Field_Direction_Curve".
        /// </summary>
        private static void _OnMenuClickedByFieldDirectionCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "Direction",
                    "Field_Direction_Curve");
            }
        }

        /// <summary>
        /// Field handler for "CenterPosition". The middle argument is one word, and the key is
        /// "Field_CenterPosition_Curve".
        /// </summary>
        private static void _OnMenuClickedByFieldCenterPositionCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Field", "CenterPosition",
                    "Field_CenterPosition_Curve");
            }
        }

        /// <summary>
        /// Starts the "Color" handlers. Here the middle argument is "Center" and the key is
        /// "Color_Center_Curve".
        /// </summary>
        private static void _OnMenuClickedByColorCenterCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Color", "Center", "Color_Center_Curve");
            }
        }

        /// <summary>
        /// Requests the color curve for the left-top vertex: the pair is "Color"/"VertexLeftTop"
        /// and the key is "Color_VertexLeftTop_Curve".
        /// </summary>
        private static void _OnMenuClickedByColorVertexLeftTopCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Color", "VertexLeftTop",
                    "Color_VertexLeftTop_Curve");
            }
        }

        /// <summary>
        /// The method name has no "Vertex", but the call sends "VertexRightTop" and
        /// "Color_VertexRightTop_Curve". The arguments, not the name, decide which curve is
        /// requested.
        /// </summary>
        private static void _OnMenuClickedByColorRightTopCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Color", "VertexRightTop",
                    "Color_VertexRightTop_Curve");
            }
        }

        /// <summary>
        /// Requests the left-bottom vertex color curve. The pair is "Color"/"VertexLeftBottom" and
        /// the key is "Color_VertexLeftBottom_Curve".
        /// </summary>
        private static void _OnMenuClickedByColorVertexLeftBottomCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Color", "VertexLeftBottom",
                    "Color_VertexLeftBottom_Curve");
            }
        }

        /// <summary>
        /// As with the right-top handler, the name leaves out "Vertex" while the call uses
        /// "VertexRightBottom" and "Color_VertexRightBottom_Curve".
        /// </summary>
        private static void _OnMenuClickedByColorRightBottomCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Color", "VertexRightBottom",
                    "Color_VertexRightBottom_Curve");
            }
        }

        /// <summary>
        /// Requests the blend curve. The middle argument is "Basic" rather than a value/speed
        /// choice, which gives the key "Blend_Basic_Curve".
        /// </summary>
        private static void _OnMenuClickedByBlendCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Blend", "Basic", "Blend_Basic_Curve");
            }
        }

        /// <summary>
        /// Opens the texture pattern editor for layer 1 of the first selected node. This goes
        /// through a form, not a timeline request.
        /// </summary>
        private static void _OnMenuClickedByTexturePattern(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                // A new form object is constructed on every click. The user data handler instead
                // reuses the object from its Instance property.
                InspectorTextureEditForm f =
                    new InspectorTextureEditForm();

                // The layer is picked only by this string, "Texture_Layer1_Pattern". The layer 2
                // handler builds the same kind of form and passes "Texture_Layer2_Pattern".
                f.Show(selectedNodes[0], "Texture_Layer1_Pattern");
            }
        }

        /// <summary>
        /// Requests the RGB color scale curve of texture layer 1. Unlike the earlier handlers, the
        /// key cannot be built by joining the first two arguments. "Texture1ColorScale" with "RGB"
        /// maps to "Texture1_Color_Scale_Rgb_Value_Curve", which splits the group name apart and
        /// inserts "Value".
        /// </summary>
        private static void _OnMenuClickedByTexture1ColorScaleRGBCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1ColorScale", "RGB",
                    "Texture1_Color_Scale_Rgb_Value_Curve");
            }
        }

        /// <summary>
        /// Alpha counterpart of the RGB handler above. It uses the pair
        /// "Texture1ColorScale"/"Alpha" and the key "Texture1_Color_Scale_Alpha_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture1ColorScaleAlphaCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1ColorScale", "Alpha",
                    "Texture1_Color_Scale_Alpha_Value_Curve");
            }
        }

        /// <summary>
        /// Requests the translate value curve for texture layer 1. The group is "Texture1Translate"
        /// and the key is "Texture1_Translate_Value_Curve", so the layer number is part of both the
        /// group and the key.
        /// </summary>
        private static void _OnMenuClickedByTexture1TranslateCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1Translate", "Value",
                    "Texture1_Translate_Value_Curve");
            }
        }

        /// <summary>
        /// Speed version of the layer 1 translate handler. It sends "Texture1Translate"/"Speed" and
        /// the key "Texture1_Translate_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture1TranslateSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1Translate", "Speed",
                    "Texture1_Translate_Speed_Curve");
            }
        }

        /// <summary>
        /// Requests the layer 1 rotate value curve, using the group "Texture1Rotate" and the key
        /// "Texture1_Rotate_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture1RotateCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1Rotate", "Value",
                    "Texture1_Rotate_Value_Curve");
            }
        }

        /// <summary>
        /// Speed version of the layer 1 rotate handler: "Texture1Rotate"/"Speed" with the key
        /// "Texture1_Rotate_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture1RotateSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1Rotate", "Speed",
                    "Texture1_Rotate_Speed_Curve");
            }
        }

        /// <summary>
        /// Requests the layer 1 scale value curve. The group is "Texture1Scale" and the key is
        /// "Texture1_Scale_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture1ScaleCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1Scale", "Value",
                    "Texture1_Scale_Value_Curve");
            }
        }

        /// <summary>
        /// Speed version of the layer 1 scale handler. The key is "Texture1_Scale_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture1ScaleSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture1Scale", "Speed",
                    "Texture1_Scale_Speed_Curve");
            }
        }

        /// <summary>
        /// Opens the texture pattern editor for layer 2. Like the layer 1 handler, it creates a
        /// fresh form object on each click.
        /// </summary>
        private static void _OnMenuClickedByTexture2Pattern(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                InspectorTextureEditForm f =
                    new InspectorTextureEditForm();

                f.Show(selectedNodes[0], "Texture_Layer2_Pattern");
            }
        }

        /// <summary>
        /// Starts the layer 2 handlers, which mirror the layer 1 set with "Texture2" in both the
        /// group and the key. Here the pair is "Texture2ColorScale"/"Rgb" and the key is
        /// "Texture2_Color_Scale_Rgb_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2ColorScaleRGBCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2ColorScale", "Rgb",
                    "Texture2_Color_Scale_Rgb_Value_Curve");
            }
        }

        /// <summary>
        /// Layer 2 alpha color scale. The pair is "Texture2ColorScale"/"Alpha" and the key is
        /// "Texture2_Color_Scale_Alpha_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2ColorScaleAlphaCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2ColorScale", "Alpha",
                    "Texture2_Color_Scale_Alpha_Value_Curve");
            }
        }

        /// <summary>
        /// Requests the layer 2 translate value curve: "Texture2Translate"/"Value" with the key
        /// "Texture2_Translate_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2TranslateCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2Translate", "Value",
                    "Texture2_Translate_Value_Curve");
            }
        }

        /// <summary>
        /// Speed version of the layer 2 translate handler. The key is
        /// "Texture2_Translate_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2TranslateSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2Translate", "Speed",
                    "Texture2_Translate_Speed_Curve");
            }
        }

        /// <summary>
        /// Requests the layer 2 rotate value curve, using the group "Texture2Rotate" and the key
        /// "Texture2_Rotate_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2RotateCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2Rotate", "Value",
                    "Texture2_Rotate_Value_Curve");
            }
        }

        /// <summary>
        /// Speed version of the layer 2 rotate handler. The key is "Texture2_Rotate_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2RotateSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2Rotate", "Speed",
                    "Texture2_Rotate_Speed_Curve");
            }
        }

        /// <summary>
        /// Requests the layer 2 scale value curve: "Texture2Scale"/"Value" with the key
        /// "Texture2_Scale_Value_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2ScaleCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2Scale", "Value",
                    "Texture2_Scale_Value_Curve");
            }
        }

        /// <summary>
        /// Speed version of the layer 2 scale handler. The key is "Texture2_Scale_Speed_Curve".
        /// </summary>
        private static void _OnMenuClickedByTexture2ScaleSpeedCurve(
            object sender, EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Texture2Scale", "Speed",
                    "Texture2_Scale_Speed_Curve");
            }
        }

        /// <summary>
        /// Requests the deformation size curve with the pair "Deformation"/"Size". Like the others,
        /// it does nothing when the selection is empty and uses only the first selected node
        /// otherwise.
        /// </summary>
        private static void _OnMenuClickedByDeformationSizeCurve(object sender,
            EventArgs e)
        {
            // SelectedNodes.
            List<Fenvarex.BM.IDEParam.NodeBase> selectedNodes =
                SolutionManager.Instance.SelectedNode;

            if (selectedNodes.Count > 0)
            {
                ApplicationManager.Instance.RequestCurrentTimelineParam(
                    selectedNodes[0], "Deformation", "Size",
                    "Deformation_Size_Curve");
            }
        }
    }
}
