/*
 * Upgrades a node tree saved under an older file version to the current parameter layout.
 * ConvertToCurrentVersion reads the solution's file version and revision number, then runs a fixed
 * series of version-gated passes in ascending version order, so each pass sees parameters already
 * reshaped by the earlier ones. Every pass walks the solution's child list recursively: it
 * descends into a group before editing that group's own UberParamStorage, and it mutates the nodes
 * in place. The solution node's own parameters are not edited by any pass. After the gated passes,
 * the version is stamped and one final repair pass runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.Math;
using Fenvarex.Util;
using Fenvarex.BM.Enums;
using Fenvarex.BM;
using System.Text.RegularExpressions;

namespace Fenvarex.BM.IDEParam
{
  /// <summary>
  /// Holds only static helpers with no fields, so the node tree passed in is the only state the
  /// passes share.
  /// </summary>
  public class NodeCompatibility
  {
    /// <summary>
    /// VersionのIntのコンバート
    /// </summary>
    /// <param name="stringVersion">version</param>
    public static int VersionToInt(string stringVersion)
    {
      // Packs "major.minor.patch" as major*10000 + minor*100 + patch, so "1.2.5" becomes 10205 and
      // integer comparison follows version order while minor and patch stay below 100. Parts after
      // the third are ignored. Fewer than three parts, an empty part or a non-numeric part throws.
      string[] strArray = stringVersion.Split('.');
      int num = Convert.ToInt32(strArray[0]) * 10000;
      num += Convert.ToInt32(strArray[1]) * 100;
      num += Convert.ToInt32(strArray[2]);
      return num;
    }

    /// <summary>
    /// ノードを現行バージョンにコンバートする。
    /// </summary>
    /// <param name="group_node">コンバートするノード。Groupノードを指定すると、パラメーターは配下に対してすべて適用されます。</param>
    public static void ConvertToCurrentVersion(NodeBase group_node)
    {
      // only for solution node
      Solution solution = group_node as Solution;
      // Any node that is not a Solution is returned unchanged.
      if (solution == null)
      {
        return;
      }

      // An exception from parsing or from any pass is caught below. Passes that already ran keep
      // their changes, and both SetCurrentVersion and the final repair are skipped.
      try
      {
        int version = VersionToInt(solution.FileVersion);
        string revision_str = (string)solution.Revision.Clone();
        Regex reg = new Regex("[A-Z]");
        // Takes the text before the first ':' and strips uppercase ASCII letters before
        // converting. Example: "AB123:x" gives "AB123", then "123", then 123. Any other leftover
        // character makes Convert.ToInt32 throw.
        int rev = Convert.ToInt32(reg.Replace(revision_str.Split(':')[0], ""));


        // These are independent ifs, not else-ifs, so an old file runs every later pass whose
        // bound it falls under. Example: a 0.5.0 file (500) runs each pass from 0.6.0 through
        // 1.3.0, except the exact 0.9.1 and 1.0.2 branches and the 1.2.4/1.2.5 pair, which need at
        // least 1.2.1.
        if (version <= VersionToInt("0.6.0"))
        {
          Convert0_6_0ago(solution, version);
        }
        if (version <= VersionToInt("0.7.0"))
        {
          Convert0_7_0ago(solution, version);
        }
        if (version <= VersionToInt("0.8.0"))
        {
          Convert0_8_0ago(solution, version);
        }
        if (version <= VersionToInt("0.9.0"))
        {
          Convert0_9_0ago(solution, version);
        }
        // 0.9.1 (901) fails the <= 0.9.0 test, so it gets its own branch. Its slope angles are
        // converted here, and it still receives the Offsetuv remap.
        if (version == VersionToInt("0.9.1"))
        {
          Convert0_9_1(solution, version);
          Convert0_9_0ago(solution, version);
        }
        if (version <= VersionToInt("1.0.0"))
        {
          Convert1_0_0ago(solution, version);
        }
        if (version <= VersionToInt("1.0.1") && version != VersionToInt("1.0.2"))
        {
          Convert1_0_1ago(solution, version);
        }
        // 1.0.2 (10002) is above both 1.0.0 and 1.0.1. This branch therefore replays the 1.0.0
        // texture pass and sets the 1.0.2 field flags instead of running the 1.0.1 pass.
        if (version == VersionToInt("1.0.2"))
        {
          Convert1_0_0ago(solution, version);
          Convert1_0_2(solution, version);
        }
        if (version <= VersionToInt("1.1.0"))
        {
          Convert1_1_0ago(solution, version);
        }
        if (version <= VersionToInt("1.1.1"))
        {
          Convert1_1_1ago(solution, version);
        }
        if (version <= VersionToInt("1.2.1"))
        {
          Convert1_2_1ago(solution, version);
        }
        // Both ranges start at 1.2.1 inclusive. A 1.2.1 file gets the 1.2.1 scale pass and the
        // vertex color rotations, and files older than 1.2.1 get neither rotation.
        if (VersionToInt("1.2.1") <= version && version <= VersionToInt("1.2.4"))
        {
          Convert1_2_4ago(solution, version);
        }
        if (VersionToInt("1.2.1") <= version && version <= VersionToInt("1.2.5"))
        {
          Convert1_2_5ago(solution, version);
        }
        // Strictly below 1.3.0 here, while the next pass also includes 1.3.0 itself.
        if (version < VersionToInt("1.3.0"))
        {
          Convert1_3_0less(solution, version);
        }
        if (version <= VersionToInt("1.3.0"))
        {
          Convert1_3_0ago(solution, version);
        }
        // Gated on the revision number rather than the file version, so it can run for a file
        // whose version needs no other pass.
        if (rev < 15097)
        {
          ConvertRev15097ago(solution);
        }


        // Reached only when every gated pass finished without throwing.
        solution.SetCurrentVersion();

        // Runs on every successful load, whatever the file version was.
        ConvertIrregularParameter(solution);
      }
      catch (Exception e)
      {
        // The error text is shown in a message box and the exception does not propagate out of
        // this method.
        MessageBox.Show(e.ToString(), "BISHMON LOAD ERROR");
      }

    }

    /// <summary>
    /// 特殊なパターンで不整合が起きているパラメーターの補正
    /// </summary>
    static private void ConvertIrregularParameter(GroupNodeBase g)
    {
      // Same traversal as the version passes: a group's descendants are repaired before the
      // group's own parameters.
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          ConvertIrregularParameter(node as GroupNodeBase);
        }

        UberParamStorage uberParam = node.UberParam;

        // A non-Basic draw type with a null or empty layer-2 picture name is reset to Basic. Nodes
        // that have a layer-2 picture keep their draw type.
        if ((string.IsNullOrEmpty(uberParam.Texture_Layer2_PictureName)) && (uberParam.Texture_Basic_TextureDrawType != Fenvarex.BM.Enums.TextureDrawType.Basic))
        {
          uberParam.Texture_Basic_TextureDrawType = Fenvarex.BM.Enums.TextureDrawType.Basic;
        }
      }
    }

    /// <summary>
    /// For model emitters, forces both texture layers to Crop animation with a 1x1 crop,
    /// overwriting whatever the version passes left there.
    /// </summary>
    static private void ConvertRev15097ago(GroupNodeBase g)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          ConvertRev15097ago(node as GroupNodeBase);
        }

        UberParamStorage uberParam = node.UberParam;
        if (uberParam.Basic_Meta_NodeType == NodeType.EmitterModel)
        {
          uberParam.Texture_Layer1_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer1_TextureCropAnimationType = TextureCropAnimationType._1x1;
          uberParam.Texture_Layer2_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer2_TextureCropAnimationType = TextureCropAnimationType._1x1;
        }
      }
    }


    /// <summary>
    /// Remaps alpha parent influence: On becomes Multiply and Off becomes Lerp, and other values
    /// are left alone. Mass-particle emitters from 1.2.6 (10206) or earlier become Multiply
    /// whatever their old value.
    /// </summary>
    static private void Convert1_3_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_3_0ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        // Example: a mass particle from a 1.3.0 file (10300) fails the version test, so it goes
        // through the On/Off mapping instead.
        if (uberParam.Basic_Basic_EmitterType == EmitterType.MassParticle && fileVer <= VersionToInt("1.2.6"))
        {
          uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType = AlphaParentNodeInfluenceType.Multiply;
        }
        else
        {
          if (uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType == AlphaParentNodeInfluenceType.On)
          {
            uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType = AlphaParentNodeInfluenceType.Multiply;
          }
          else if (uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType == AlphaParentNodeInfluenceType.Off)
          {
            uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType = AlphaParentNodeInfluenceType.Lerp;
          }
        }

      }
    }

    /// <summary>
    /// For stripe emitters, copies the X component of each three-component scale value into the
    /// X-only scale fields, and rebuilds the value and speed curves as one-component curves.
    /// </summary>
    static private void Convert1_3_0less(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_3_0less(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        if (uberParam.Basic_Meta_NodeType == NodeType.EmitterStripe)
        {
          uberParam.Scale_Value_InitialX = uberParam.Scale_Value_Initial.x_;
          uberParam.Scale_Value_RangeX = uberParam.Scale_Value_Range.x_;
          uberParam.Scale_Speed_InitialX = uberParam.Scale_Speed_Initial.x_;
          uberParam.Scale_Speed_RangeX = uberParam.Scale_Speed_Range.x_;
          uberParam.Scale_Acceleration_InitialX = uberParam.Scale_Acceleration_Initial.x_;
          uberParam.Scale_Acceleration_RangeX = uberParam.Scale_Acceleration_Range.x_;

          // Each Vector3 keyframe becomes a Vector1 keyframe with the same frame, slopes and
          // keyframe type, keeping only element 0, so an empty curve gives an empty X curve.
          // Acceleration gets only its initial and range values, with no curve copy.
          List<KeyFrame<Vector3>> sv3_keys = uberParam.Scale_Value_Curve.KeyFrameArray;
          List<KeyFrame<Vector1>> sv1_keys = new List<KeyFrame<Vector1>>();
          foreach (KeyFrame<Vector3> frame in sv3_keys)
          {
            KeyFrame<Vector1> new_frame = new KeyFrame<Vector1>();
            new_frame.Frame = frame.Frame;
            new_frame.SlopeL = frame.SlopeL;
            new_frame.SlopeR = frame.SlopeR;
            new_frame.KeyframeType = frame.KeyframeType;
            new_frame.Value[0] = frame.Value[0];
            new_frame.ElementKeyframeType[0] = frame.ElementKeyframeType[0];
            new_frame.ElementSlopeL[0] = frame.ElementSlopeL[0];
            new_frame.ElementSlopeR[0] = frame.ElementSlopeR[0];
            sv1_keys.Add(new_frame);
          }
          uberParam.Scale_Value_CurveX.KeyFrameArray = sv1_keys;


          List<KeyFrame<Vector3>> ss3_keys = uberParam.Scale_Speed_Curve.KeyFrameArray;
          List<KeyFrame<Vector1>> ss1_keys = new List<KeyFrame<Vector1>>();
          foreach (KeyFrame<Vector3> frame in ss3_keys)
          {
            KeyFrame<Vector1> new_frame = new KeyFrame<Vector1>();
            new_frame.Frame = frame.Frame;
            new_frame.SlopeL = frame.SlopeL;
            new_frame.SlopeR = frame.SlopeR;
            new_frame.KeyframeType = frame.KeyframeType;
            new_frame.Value[0] = frame.Value[0];
            new_frame.ElementKeyframeType[0] = frame.ElementKeyframeType[0];
            new_frame.ElementSlopeL[0] = frame.ElementSlopeL[0];
            new_frame.ElementSlopeR[0] = frame.ElementSlopeR[0];
            ss1_keys.Add(new_frame);
          }
          uberParam.Scale_Speed_CurveX.KeyFrameArray = ss1_keys;
        }
      }
    }

    /// <summary>
    /// For quad emitters with constant color, rotates three vertex colors. Left-bottom takes the
    /// old right-top, right-bottom takes the old left-bottom, and right-top takes the old
    /// right-bottom. The fourth vertex is not touched.
    /// </summary>
    static private void Convert1_2_5ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_2_5ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        if ((uberParam.Basic_Meta_NodeType == NodeType.EmitterQuad) && (uberParam.Color_Basic_ColorType == ColorType.Constant))
        {
          //まずすべて退避する
          ColorRGBA temp_leftBottomValue = uberParam.Color_VertexLeftBottom_Value.clone();
          // All three values and ranges are cloned before any is written. Writing in place first
          // would make the later assignments read colors that were already replaced.
          ColorRGBA temp_leftBottomRange = uberParam.Color_VertexLeftBottom_Range.clone();
          ColorRGBA temp_rightBottomValue = uberParam.Color_VertexRightBottom_Value.clone();
          ColorRGBA temp_rightBottomRange = uberParam.Color_VertexRightBottom_Range.clone();
          ColorRGBA temp_rightTopValue = uberParam.Color_VertexRightTop_Value.clone();
          ColorRGBA temp_rightTopRange = uberParam.Color_VertexRightTop_Range.clone();

          //値の交換
          uberParam.Color_VertexLeftBottom_Value = temp_rightTopValue;
          uberParam.Color_VertexLeftBottom_Range = temp_rightTopRange;
          uberParam.Color_VertexRightBottom_Value = temp_leftBottomValue;
          uberParam.Color_VertexRightBottom_Range = temp_leftBottomRange;
          uberParam.Color_VertexRightTop_Value = temp_rightBottomValue;
          uberParam.Color_VertexRightTop_Range = temp_rightBottomRange;
        }
      }
    }

    /// <summary>
    /// Applies the same vertex rotation as Convert1_2_5ago to quad emitters with curve color, and
    /// also moves each vertex's keyframe list with it. The two passes test different color types,
    /// so a node is rotated at most once.
    /// </summary>
    static private void Convert1_2_4ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_2_4ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        if ((uberParam.Basic_Meta_NodeType == NodeType.EmitterQuad) && (uberParam.Color_Basic_ColorType == ColorType.Curve))
        {
          //まずすべて退避する
          ColorRGBA temp_leftBottomValue = uberParam.Color_VertexLeftBottom_Value.clone();
          ColorRGBA temp_leftBottomRange = uberParam.Color_VertexLeftBottom_Range.clone();
          // The keyframe lists of all three curves are read before any curve is reassigned, so
          // each assignment below takes another vertex's old list.
          List<KeyFrame<ColorRGBA>> temp_leftBottomCurve = uberParam.Color_VertexLeftBottom_Curve.KeyFrameArray;
          ColorRGBA temp_rightBottomValue = uberParam.Color_VertexRightBottom_Value.clone();
          ColorRGBA temp_rightBottomRange = uberParam.Color_VertexRightBottom_Range.clone();
          bool temp_rightBottom_randomChannelSync = uberParam.Color_VertexRightBottom_RandomChannelSync;
          List<KeyFrame<ColorRGBA>> temp_rightBottomCurve = uberParam.Color_VertexRightBottom_Curve.KeyFrameArray;
          ColorRGBA temp_rightTopValue = uberParam.Color_VertexRightTop_Value.clone();
          ColorRGBA temp_rightTopRange = uberParam.Color_VertexRightTop_Range.clone();
          bool temp_rightTop_randomChannelSync = uberParam.Color_VertexRightTop_RandomChannelSync;
          List<KeyFrame<ColorRGBA>> temp_rightTopCurve = uberParam.Color_VertexRightTop_Curve.KeyFrameArray;

          //値の交換
          uberParam.Color_VertexLeftBottom_Value = temp_rightTopValue;
          uberParam.Color_VertexLeftBottom_Range = temp_rightTopRange;
          uberParam.Color_VertexLeftBottom_Curve.KeyFrameArray = temp_rightTopCurve;
          uberParam.Color_VertexRightBottom_Value = temp_leftBottomValue;
          uberParam.Color_VertexRightBottom_Range = temp_leftBottomRange;
          uberParam.Color_VertexRightBottom_Curve.KeyFrameArray = temp_leftBottomCurve;
          uberParam.Color_VertexRightTop_Value = temp_rightBottomValue;
          uberParam.Color_VertexRightTop_Range = temp_rightBottomRange;
          uberParam.Color_VertexRightTop_Curve.KeyFrameArray = temp_rightBottomCurve;
        }
      }
    }

    /// <summary>
    /// Scales particle size by 0.70710677. Simple particles are scaled in the X-only initial value
    /// and curve. Particles are scaled in X and Y of the initial value and of each curve keyframe,
    /// leaving Z. Range values are not scaled. Example: an initial X of 2.0 becomes about 1.414.
    /// </summary>
    static private void Convert1_2_1ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_2_1ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        if (uberParam.Basic_Meta_NodeType == NodeType.EmitterSimpleParticle)
        {
          uberParam.Scale_Value_InitialX = uberParam.Scale_Value_InitialX * 0.70710677f;
          List<KeyFrame<Vector1>> keys = uberParam.Scale_Value_CurveX.KeyFrameArray;
          foreach (KeyFrame<Vector1> frame in keys)
          {
            Vector1 tempV1 = frame.Value; tempV1[0] = tempV1[0] * 0.70710677f; 
          }
          // Each keyframe's first element is multiplied through the Value indexer, then the list
          // is assigned back to the curve.
          uberParam.Scale_Value_CurveX.KeyFrameArray = keys;
        }
        else if (uberParam.Basic_Meta_NodeType == NodeType.EmitterParticle)
        {
          uberParam.Scale_Value_Initial.x_ = uberParam.Scale_Value_Initial.x_ * 0.70710677f;
          uberParam.Scale_Value_Initial.y_ = uberParam.Scale_Value_Initial.y_ * 0.70710677f;
          List<KeyFrame<Vector3>> keys = uberParam.Scale_Value_Curve.KeyFrameArray;
          foreach (KeyFrame<Vector3> frame in keys)
          {
            Vector3 tempV3 = frame.Value; tempV3[0] = tempV3[0] * 0.70710677f; tempV3[1] = tempV3[1] * 0.70710677f; 
          }
          uberParam.Scale_Value_Curve.KeyFrameArray = keys;
        }
      }
    }


    /// <summary>
    /// Covers several unrelated upgrades: square scale for particles, a layer-2 reset for models,
    /// replacing Timing and TimeEqually generation with Constant generation, and mapping the alpha
    /// test types Always and Never onto flags.
    /// </summary>
    static private void Convert1_1_1ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_1_1ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        if (uberParam.Basic_Meta_NodeType == NodeType.EmitterParticle)
        {
          uberParam.Scale_Basic_Square = true;
        }
        if (uberParam.Basic_Meta_NodeType == NodeType.EmitterModel)
        {
          // Model emitters lose their layer-2 texture. The draw type falls back to Basic, and
          // layer 2 is cleared to Crop 1x1 with an empty picture, Repeat addressing and Linear
          // filtering.
          uberParam.Texture_Basic_TextureDrawType = TextureDrawType.Basic;

          uberParam.Texture_Layer2_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer2_TextureCropAnimationType = TextureCropAnimationType._1x1;
          uberParam.Texture_Layer2_PictureName = "";
          uberParam.Texture_Layer2_PictureRelativePath = "";
          uberParam.Texture_Layer2_TextureAddressType = TextureAddressType.Repeat;
          uberParam.Texture_Layer2_TextureFilterType = TextureFilterType.Linear;
        }

        //逐次発生はとりあえず定数発生で代替する
        if ((uberParam.Generate_Basic_GenerateType == GenerateType.Timing) || (uberParam.Generate_Basic_GenerateType == GenerateType.TimeEqually))
        {
          // Mass-particle emitters keep their Timing or TimeEqually type. For the others, a time
          // of exactly 1 changes only the type and leaves count and interval as they were.
          if (uberParam.Basic_Meta_NodeType != NodeType.EmitterMassParticle)
          {
            uberParam.Generate_Basic_GenerateType = GenerateType.Constant;
            int genTime = uberParam.Generate_Constant_GenerateTime;
            int genCnt = uberParam.Generate_Constant_GenerateCount;
            if (genTime != 1)
            {
              if (genCnt > genTime && genTime != 0)
              {
                // Integer division. Count 10 over time 2 gives 5 with no remainder, so the
                // interval is 1 and the count 5. Count 7 over time 2 gives 3 with remainder 1, so
                // the interval is (2/7)*3, about 0.857, and the count 3.
                int result = genCnt / genTime;
                if (result > 1)
                {
                  if ((genCnt % genTime) == 0)
                  {
                    uberParam.Generate_Constant_GenerateInterval = 1;
                    uberParam.Generate_Constant_GenerateCount = result;
                  }
                  else
                  {
                    uberParam.Generate_Constant_GenerateInterval =(float)((double)genTime / (double)genCnt) * result;
                    uberParam.Generate_Constant_GenerateCount = result;
                  }
                }
                else
                {
                  // Here the count is above the time but below twice the time. Example: count 3
                  // over time 2 gives an interval of 2/3, about 0.667, and a count of 1.
                  uberParam.Generate_Constant_GenerateInterval = (float)((double)genTime / (double)genCnt);
                  uberParam.Generate_Constant_GenerateCount = 1;
                }
              }
              else
              {
                // Covers counts no larger than the time, and a time of 0. Example: count 2 over
                // time 6 gives an interval of 3. Time 0 with a positive count gives an interval
                // of 0. With count 0 and time 0 the division yields NaN, which is replaced by 0.
                // With count 0 and a nonzero time it yields infinity, which is kept.
                uberParam.Generate_Constant_GenerateInterval = (float)((double)genTime / (double)genCnt);
                uberParam.Generate_Constant_GenerateCount = 1;
                if (Single.IsNaN(uberParam.Generate_Constant_GenerateInterval))
                {
                  uberParam.Generate_Constant_GenerateInterval = 0;
                }
              }
            }
          }
        }

        // Always clears the alpha test flag, and Never hides the node by clearing its display
        // flag. Other test types are unchanged.
        if (uberParam.Blend_Basic_AlphaTestType == AlphaTestType.Always)
        {
          uberParam.Blend_Basic_AlphaTest = false;
        }
        else if (uberParam.Blend_Basic_AlphaTestType == AlphaTestType.Never)
        {
          uberParam.Basic_Meta_Display = false;         
        }

      }
    }


    /// <summary>
    /// Moves parent-influence Off settings into the newer field-influence properties, adjusts
    /// gravity and radial power fields, and converts the area slope from radians to degrees.
    /// </summary>
    static private void Convert1_1_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_1_0ago(node as GroupNodeBase, fileVer);
        }
        UberParamStorage uberParam = node.UberParam;

        // Only Off is copied from the TranslateField, RotateField and ScaleField properties into
        // the FieldTranslate, FieldRotate and FieldScale ones. On values are not carried over.
        if (uberParam.Basic_ParentNodeInfluence_TranslateFieldParentNodeInfluenceType == TranslateFieldParentNodeInfluenceType.Off)
        {
          uberParam.Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType = TranslateFieldParentNodeInfluenceType.Off;
        }
        if (uberParam.Basic_ParentNodeInfluence_RotateFieldParentNodeInfluenceType == RotateFieldParentNodeInfluenceType.Off)
        {
          uberParam.Basic_ParentNodeInfluence_FieldRotateParentNodeInfluenceType = Fenvarex.BM.Enums.RotateFieldParentNodeInfluenceType.Off;
        }
        if (uberParam.Basic_ParentNodeInfluence_ScaleFieldParentNodeInfluenceType == ScaleFieldParentNodeInfluenceType.Off)
        {
          uberParam.Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType = ScaleFieldParentNodeInfluenceType.Off;
        }

        //重力フィールド(1.0.0以前)はすべて重力拡大率を有効にする
        if (uberParam.Basic_Meta_NodeType == NodeType.FieldGravity)
        {
          // Runs after the Off copy, so gravity fields end with scale influence On even when Off
          // was just copied in.
          uberParam.Basic_ParentNodeInfluence_FieldScaleParentNodeInfluenceType = ScaleFieldParentNodeInfluenceType.On;
        }

        //放射フィールド（1.0.0、1.0.1以前）はすべて移動値変更を適用する
        if (fileVer > 700 && fileVer != 10002)
        {
          // 700 and 10002 are the VersionToInt values of 0.7.0 and 1.0.2. Since this pass runs
          // only up to 1.1.0, radial power fields from files above 0.7.0 through 1.1.0, except
          // 1.0.2, get translate influence On.
          if (uberParam.Basic_Meta_NodeType == NodeType.FieldRadialpower)
          {
            uberParam.Basic_ParentNodeInfluence_FieldTranslateParentNodeInfluenceType = TranslateFieldParentNodeInfluenceType.On;
          }
        }
        //ラジアンから度に修正
        
        if (fileVer != 901)
        {
          // 901 is 0.9.1, whose slope Convert0_9_1 already converted during the same load.
          // Converting it again would scale it a second time. Example: 1.5708 becomes about 90.
          Vector3 cAngle = uberParam.GenerateShape_Area_Slope;
          cAngle.x_ = (float)(cAngle.x_ * (180 / System.Math.PI));
          cAngle.y_ = (float)(cAngle.y_ * (180 / System.Math.PI));
          cAngle.z_ = (float)(cAngle.z_ * (180 / System.Math.PI));
          uberParam.GenerateShape_Area_Slope = cAngle;
        }

      }
    }

    /// <summary>
    /// Reached only for files at exactly 1.0.2. Sets the old-1.6 field compatibility flag and the
    /// 1.6 flag on every node below the solution.
    /// </summary>
    static private void Convert1_0_2(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_0_2(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        uberParam.Field_Option_OldV16Compatible = true;

        uberParam.Basic_Basic_Version1_6 = true;
      }
    }

    /// <summary>
    /// Sets the 1.6 flag on every node below the solution. The dispatcher runs this pass for 1.0.1
    /// and older.
    /// </summary>
    static private void Convert1_0_1ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_0_1ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        uberParam.Basic_Basic_Version1_6 = true;
      }
    }

    /// <summary>
    /// Moves old per-layer animation speeds into the newer texture fields. Afterwards, a layer that
    /// was Scroll, Projection, Nothing or Transform is Crop, while Crop and Pattern layers keep
    /// their type and get their speed copied into the crop unit time or time scale.
    /// </summary>
    static private void Convert1_0_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert1_0_0ago(node as GroupNodeBase, fileVer);
        }

        UberParamStorage uberParam = node.UberParam;

        if (uberParam.Texture_Layer1_TextureAnimationType == TextureAnimationType.Crop)
        {
          uberParam.Texture1_Animation_Crop_UnitTime = uberParam.Texture_Layer1_AnimationSpeed;
        }
        if (uberParam.Texture_Layer2_TextureAnimationType == TextureAnimationType.Crop)
        {
          uberParam.Texture2_Animation_Crop_UnitTime = uberParam.Texture_Layer2_AnimationSpeed;
        }

        if (uberParam.Texture_Layer1_TextureAnimationType == TextureAnimationType.Pattern)
        {
          uberParam.Texture1_Animation_TimeScale = uberParam.Texture_Layer1_AnimationSpeed;
        }
        if (uberParam.Texture_Layer2_TextureAnimationType == TextureAnimationType.Pattern)
        {
          uberParam.Texture2_Animation_TimeScale = uberParam.Texture_Layer2_AnimationSpeed;
        }

        // Model emitters copy their model-specific layer-1 settings onto the shared layer-1 fields
        // and are set to Scroll, so the Scroll block below converts them too. This block must stay
        // ahead of that one.
        if (uberParam.Basic_Meta_NodeType == NodeType.EmitterModel)
        {
          uberParam.Texture_Layer1_PictureName = "";
          uberParam.Texture_Layer1_PictureRelativePath = "";
          uberParam.Texture_Layer1_TextureAddressType = uberParam.Model_TextureLayer1_TextureAddressType;
          uberParam.Texture_Layer1_TextureFilterType = uberParam.Model_TextureLayer1_TextureFilterType;
          uberParam.Texture_Layer1_HScrollSpeed = uberParam.Model_TextureLayer1_HScrollSpeed;
          uberParam.Texture_Layer1_VScrollSpeed = uberParam.Model_TextureLayer1_VScrollSpeed;
          uberParam.Texture_Layer1_TextureAnimationType = TextureAnimationType.Scroll;
          uberParam.Texture_Layer1_TextureCropAnimationType = TextureCropAnimationType._1x1;
        }

        //各テクスチャで、SCROLLは一律[CROP]、CROP_TIMEを100000に変換する
        if (uberParam.Texture_Layer1_TextureAnimationType == TextureAnimationType.Scroll)
        {
          // Scroll speeds become a negated translate speed, keeping the existing Z. Example: H 0.5
          // and V -0.2 give (-0.5, 0.2, z).
          Vector3 newScroll = new Vector3(-1 * uberParam.Texture_Layer1_HScrollSpeed, -1 * uberParam.Texture_Layer1_VScrollSpeed
            , uberParam.Texture1_Translate_Speed_Initial.z_);
          uberParam.Texture1_Translate_Speed_Initial = newScroll;
          uberParam.Texture_Layer1_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture1_Animation_Crop_UnitTime = 100000;
        }
        if (uberParam.Texture_Layer2_TextureAnimationType == TextureAnimationType.Scroll)
        {
          Vector3 newScroll = new Vector3(-1 * uberParam.Texture_Layer2_HScrollSpeed, -1 * uberParam.Texture_Layer2_VScrollSpeed
            , uberParam.Texture2_Translate_Speed_Initial.z_);
          uberParam.Texture2_Translate_Speed_Initial = newScroll;
          uberParam.Texture_Layer2_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture2_Animation_Crop_UnitTime = 100000;
        }

        // Projection moves out of the animation type into the mapping type, and the layer becomes
        // Crop 1x1.
        if (uberParam.Texture_Layer1_TextureAnimationType == TextureAnimationType.Projection)
        {
          uberParam.Texture_Layer1_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer1_TextureCropAnimationType = TextureCropAnimationType._1x1;
          uberParam.Texture1_MappingType = TextureMappingType.Projection;
        }
        if (uberParam.Texture_Layer2_TextureAnimationType == TextureAnimationType.Projection)
        {
          uberParam.Texture_Layer2_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer2_TextureCropAnimationType = TextureCropAnimationType._1x1;
          uberParam.Texture2_MappingType = TextureMappingType.Projection;
        }
        if ( (uberParam.Texture_Layer1_TextureAnimationType == TextureAnimationType.Nothing)
          || (uberParam.Texture_Layer1_TextureAnimationType == TextureAnimationType.Transform) )
        {
          uberParam.Texture_Layer1_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer1_TextureCropAnimationType = TextureCropAnimationType._1x1;
        }
        if ((uberParam.Texture_Layer2_TextureAnimationType == TextureAnimationType.Nothing)
          || (uberParam.Texture_Layer2_TextureAnimationType == TextureAnimationType.Transform))
        {
          uberParam.Texture_Layer2_TextureAnimationType = TextureAnimationType.Crop;
          uberParam.Texture_Layer2_TextureCropAnimationType = TextureCropAnimationType._1x1;
        }

        }

    }

    /// <summary>
    /// Converts the area slope from radians to degrees for every node below the solution. The
    /// dispatcher calls it only for files at exactly 0.9.1.
    /// </summary>
    static private void Convert0_9_1(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert0_9_1(node as GroupNodeBase, fileVer);
        }
        UberParamStorage uberParam = node.UberParam;

        Vector3 cAngle = uberParam.GenerateShape_Area_Slope;
        cAngle.x_ = (float)(cAngle.x_ * (180 / System.Math.PI));
        cAngle.y_ = (float)(cAngle.y_ * (180 / System.Math.PI));
        cAngle.z_ = (float)(cAngle.z_ * (180 / System.Math.PI));
        uberParam.GenerateShape_Area_Slope = cAngle;
      }
    }

    /// <summary>
    /// Replaces the Offsetuv draw type with Distortion. Runs for 0.9.0 and older, and for 0.9.1.
    /// </summary>
    static private void Convert0_9_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert0_9_0ago(node as GroupNodeBase, fileVer);
        }
        UberParamStorage uberParam = node.UberParam;

        if (uberParam.Texture_Basic_TextureDrawType == TextureDrawType.Offsetuv)
        {
          uberParam.Texture_Basic_TextureDrawType = TextureDrawType.Distortion;
        }
      }
    }



    /// <summary>
    /// Runs before Convert1_3_0ago, so it reads the alpha influence while it still holds On or Off.
    /// </summary>
    static private void Convert0_8_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert0_8_0ago(node as GroupNodeBase, fileVer);
        }
        UberParamStorage uberParam = node.UberParam;

        // Control nodes (project, null) get no parent alpha. Other nodes get a rate of 1 when alpha influence is
        // On and 0 otherwise. Files at 0.6.0 or earlier also run the identical Convert0_7_0ago
        // pass, with the same result.
        if (uberParam.Basic_Meta_NodeType == Fenvarex.BM.Enums.NodeType.ControlNull)
        {
          uberParam.Basic_ParentNodeInfluence_ParentAlphaRate = 0;
        }
        else
        {
          uberParam.Basic_ParentNodeInfluence_ParentAlphaRate
            = (Fenvarex.BM.Enums.AlphaParentNodeInfluenceType.On == uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType) ? 1.0f : 0;
        }
      }
    }


    /// <summary>
    /// Same body as Convert0_8_0ago, gated at 0.7.0.
    /// </summary>
    static private void Convert0_7_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert0_7_0ago(node as GroupNodeBase, fileVer);
        }
        UberParamStorage uberParam = node.UberParam;

        if (uberParam.Basic_Meta_NodeType == Fenvarex.BM.Enums.NodeType.ControlNull)
        {
          uberParam.Basic_ParentNodeInfluence_ParentAlphaRate = 0;
        }
        else
        {
          uberParam.Basic_ParentNodeInfluence_ParentAlphaRate
            = (Fenvarex.BM.Enums.AlphaParentNodeInfluenceType.On == uberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType) ? 1.0f : 0;
        }
      }
    }


    /// <summary>
    /// Sets the 1.5 flag to the inverse of Basic_Basic_InterchangedBm2 and turns on centripetal
    /// force for every node below the solution.
    /// </summary>
    static private void Convert0_6_0ago(GroupNodeBase g, int fileVer)
    {
      foreach (NodeBase node in g.ChildList)
      {
        if (node is GroupNodeBase)
        {
          Convert0_6_0ago(node as GroupNodeBase, fileVer);
        }
        UberParamStorage uberParam = node.UberParam;
        
        uberParam.Basic_Basic_Version1_5 = !(uberParam.Basic_Basic_InterchangedBm2);

        //定数はfale巡回フィールドはTrue
        uberParam.Field_Magnitude_CentripetalForce = true;

      }
    }
  }
}
