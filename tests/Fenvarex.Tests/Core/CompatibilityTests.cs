/*
 * These tests load old solution files and check how they are upgraded. Each test writes the
 * embedded 1.2.9 text, altered by string replacement, to the temp folder and loads it with
 * NodeBase.LoadFromFile. They then check the upgraded emitter parameters and the version stamped
 * on the solution. Load wraps the load in a MessageBoxCloser so a test can count the messages the
 * load raised. Emitter reaches the only emitter under the only project. Edits change the version
 * or revision text, the emitter type, or insert elements just before Scale_Value_Initial so they
 * land inside ResIdeNode.
 */
using System.IO;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Xunit;

namespace Fenvarex.Tests.Core
{
    public class CompatibilityTests
    {
        // A 1.2.9 file: stripe emitters kept their scale in the vector fields only, and alpha
        // influence was saved as On/Off. The texture settings are for the revision step.
        private const string OldFile =
@"<?xml version=""1.0""?>
<Solution FileVersion=""1.2.9"" Revision=""R16000"">
  <ChildList>
    <EffectProject>
      <ResIdeNode><Basic_Meta_Name>Project</Basic_Meta_Name></ResIdeNode>
      <ChildList>
        <EffectEmitter>
          <ResIdeNode>
            <Basic_Meta_Name>Trail</Basic_Meta_Name>
            <Basic_Meta_NodeType>EmitterStripe</Basic_Meta_NodeType>
            <Basic_Basic_EmitterType>Stripe</Basic_Basic_EmitterType>
            <Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType>On</Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType>
            <Scale_Value_Initial><x_>3</x_><y_>4</y_><z_>5</z_></Scale_Value_Initial>
            <Texture_Layer1_TextureAnimationType>Scroll</Texture_Layer1_TextureAnimationType>
            <Texture_Layer2_TextureCropAnimationType>_4x1</Texture_Layer2_TextureCropAnimationType>
          </ResIdeNode>
        </EffectEmitter>
      </ChildList>
    </EffectProject>
  </ChildList>
</Solution>";

        // Loads the text as a solution file; a message box that the load shows is counted and closed.
        private static Solution Load(string name, string xml, out int reported)
        {
            // Each test uses its own fixed file name in the temp folder, and the file is
            // overwritten on every run.
            string file = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(file, xml);
            using (var boxes = new MessageBoxCloser())
            {
                var solution = (Solution)NodeBase.LoadFromFile<Solution>(file, null);
                // Closed is read before the closer is disposed, so the count covers only this
                // load.
                reported = boxes.Closed;
                return solution;
            }
        }

        private static UberParamStorage Emitter(Solution solution)
        {
            // The path is solution to its first child (the project) to that child's first child
            // (the emitter).
            return ((GroupNodeBase)((GroupNodeBase)solution.ChildList[0]).ChildList[0]).UberParam;
        }

        [Fact]
        public void OldTimingEmitter_WithGenerateTimeZero_BecomesConstantAndIsStamped()
        {
            int reported;
            // The text is marked version 1.1.1 and given a Timing emitter with generate time 0 and
            // count 5. The expected result is a Constant emitter with count 1 and interval 0,
            // stamped 1.3.3, and no message shown.
            var solution = Load("core_old_timing.bmsln", OldFile.Replace("1.2.9", "1.1.1").Replace("<Scale_Value_Initial>",
                "<Generate_Basic_GenerateType>Timing</Generate_Basic_GenerateType><Generate_Constant_GenerateTime>0</Generate_Constant_GenerateTime>" +
                "<Generate_Constant_GenerateCount>5</Generate_Constant_GenerateCount><Scale_Value_Initial>"), out reported);

            var p = Emitter(solution);
            Assert.Equal(0, reported);
            Assert.Equal("1.3.3", solution.FileVersion);
            Assert.Equal(GenerateType.Constant, p.Generate_Basic_GenerateType);
            Assert.Equal(new[] { 1f, 0f }, new[] { p.Generate_Constant_GenerateCount, p.Generate_Constant_GenerateInterval });
        }

        [Fact]
        public void OldSecondLayerProjection_MovesToTheSecondLayersMapping()
        {
            int reported;
            // The text is marked 1.0.0 and sets Projection as layer 2's animation type. After
            // loading, Projection must appear as layer 2's mapping type, while layer 1's mapping
            // stays Basic.
            var solution = Load("core_old_projection.bmsln", OldFile.Replace("1.2.9", "1.0.0").Replace("<Scale_Value_Initial>",
                "<Texture_Layer2_TextureAnimationType>Projection</Texture_Layer2_TextureAnimationType><Scale_Value_Initial>"), out reported);

            var p = Emitter(solution);
            Assert.Equal(0, reported);
            Assert.Equal(TextureMappingType.Projection, p.Texture2_MappingType);
            Assert.Equal(TextureMappingType.Basic, p.Texture1_MappingType);
        }

        [Fact]
        public void RevisionThatCannotBeRead_IsReported_AndTheFileStillLoads()
        {
            int reported;
            // Only the revision text changes, to a lower-case prefix. The test expects one
            // message, the tree loaded with its emitter name, and FileVersion left at 1.2.9 rather
            // than stamped 1.3.3.
            var solution = Load("core_bad_rev.bmsln", OldFile.Replace("R16000", "r16000"), out reported);

            Assert.Equal(1, reported);
            Assert.Equal("Trail", ((GroupNodeBase)solution.ChildList[0]).ChildList[0].Name);
            Assert.Equal("1.2.9", solution.FileVersion);
        }

        [Fact]
        public void LoadingOldVersion_UpgradesParametersAndStampsCurrentVersion()
        {
            string file = Path.Combine(Path.GetTempPath(), "core_old_1_2_9.bmsln");
            File.WriteAllText(file, OldFile);

            var solution = (Solution)NodeBase.LoadFromFile<Solution>(file, null);

            var emitter = (EffectEmitter)((GroupNodeBase)solution.ChildList[0]).ChildList[0];
            Assert.Equal("Trail", emitter.Name);
            Assert.Equal("1.3.3", solution.FileVersion);
            // The old file held scale only in the x_ field of the vector, 3 here, which must come
            // through as Scale_Value_InitialX. The On value for alpha influence must become
            // Multiply.
            Assert.Equal(3f, emitter.UberParam.Scale_Value_InitialX);
            Assert.Equal(AlphaParentNodeInfluenceType.Multiply, emitter.UberParam.Basic_ParentNodeInfluence_AlphaParentNodeInfluenceType);
        }

        [Fact]
        public void OldRevision_AtCurrentVersion_StillGetsTheRevisionStep()
        {
            string file = Path.Combine(Path.GetTempPath(), "core_old_rev.bmsln");
            // The version is already 1.3.3, but the revision is older (R15000), and the node
            // becomes a model emitter. Scroll on layer 1 must still turn into Crop and _4x1 on
            // layer 2 into _1x1, which shows the revision step runs without a version upgrade.
            File.WriteAllText(file, OldFile.Replace("1.2.9", "1.3.3").Replace("R16000", "R15000")
                .Replace("EmitterStripe", "EmitterModel").Replace(">Stripe<", ">Model<"));

            var solution = (Solution)NodeBase.LoadFromFile<Solution>(file, null);

            var p = ((GroupNodeBase)((GroupNodeBase)solution.ChildList[0]).ChildList[0]).UberParam;
            Assert.Equal(TextureAnimationType.Crop, p.Texture_Layer1_TextureAnimationType);
            Assert.Equal(TextureCropAnimationType._1x1, p.Texture_Layer2_TextureCropAnimationType);
        }
    }
}
