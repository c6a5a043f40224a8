/*
 * These tests build a small tree in code: solution, then project, then emitter, then field. One
 * test saves and reloads it. One checks that cloning followed by DeleteUnvisibleNode changes only
 * the copy. One checks the order in which ReverseTraverseNode calls its visit and closing
 * callbacks and how its child filter prunes the walk. NewDir gives the save test an empty folder
 * under the temp path.
 */
using System.IO;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.Math;
using Xunit;

namespace Fenvarex.Tests.Core
{
    public class SolutionFileTests
    {
        private static string NewDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "core_tests", name);
            // Anything left from an earlier run is deleted, so stale files cannot affect the
            // result.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SaveAndLoad_KeepsTreeNamesValuesAndRewritesRelativePaths()
        {
            string root = NewDir("roundtrip");
            string db = Directory.CreateDirectory(Path.Combine(root, "db")).FullName;
            // db and work are siblings under root, so the relative path from the saved file to the
            // database is "../db".
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(root, "work")).FullName, "a.bmsln");

            var solution = new Solution();
            var project = new EffectProject { Name = "Project" };
            var emitter = new EffectEmitter { Name = "Spark", EmitterType = EmitterType.Particle };
            var field = new EffectField { Name = "Pull", FieldType = FieldType.Gravity };
            solution.Add(project);
            project.Add(emitter);
            emitter.Add(field);
            emitter.UberParam.Basic_Basic_Life = 77;
            emitter.UberParam.Translate_Value_Initial = new Vector3(1f, 2f, 3f);
            emitter.UberParam.Texture_Layer1_PictureName = "spark.tga";
            // A curve key at time 10 holding (4, 5, 6). After loading, Value(10f, 1) must give 5,
            // the y component of that key.
            emitter.UberParam.Translate_Value_Curve.Add(10f, new Vector3(4f, 5f, 6f));

            solution.SaveToFile(file, db);
            var loaded = (Solution)NodeBase.LoadFromFile<Solution>(file, null);

            var p = (GroupNodeBase)loaded.ChildList[0];
            var e = (EffectEmitter)p.ChildList[0];
            var f = (EffectField)e.ChildList[0];
            Assert.Equal(new[] { "Project", "Spark", "Pull" }, new[] { p.Name, e.Name, f.Name });
            Assert.IsType<EffectProject>(p);
            Assert.Equal(EmitterType.Particle, e.EmitterType);
            Assert.Equal(FieldType.Gravity, f.FieldType);
            Assert.Same(e, f.Parent);
            Assert.Equal(77, e.UberParam.Basic_Basic_Life);
            Assert.Equal(2f, e.UberParam.Translate_Value_Initial.y_);
            Assert.Equal(5f, e.UberParam.Translate_Value_Curve.Value(10f, 1));
            // The emitter, which has a picture name, gets "../db", while the field without a
            // picture gets an empty relative path.
            Assert.Equal("../db", e.UberParam.Texture_Layer1_PictureRelativePath);
            Assert.Equal("", f.UberParam.Texture_Layer1_PictureRelativePath);
        }

        [Fact]
        public void Clone_CopiesTree_AndDeleteUnvisibleNode_DropsHiddenSubtrees()
        {
            var solution = new Solution { PlayControlEndFrame = 60 };
            var project = new EffectProject { Name = "Project" };
            var shown = new EffectEmitter { Name = "Shown" };
            var hidden = new EffectEmitter { Name = "Hidden" };
            solution.Add(project);
            project.Add(shown);
            project.Add(hidden);
            hidden.Add(new EffectField { Name = "UnderHidden" });
            hidden.UberParam.Basic_Meta_Display = false;

            Solution copy = solution.Clone();
            // DeleteUnvisibleNode runs on the copy only. The hidden emitter and its child leave
            // the copy, while the original project keeps both children.
            copy.DeleteUnvisibleNode();

            var copiedProject = (GroupNodeBase)copy.ChildList[0];
            Assert.Equal(60, copy.PlayControlEndFrame);
            Assert.Equal(new[] { "Shown" }, copiedProject.ChildList.ConvertAll(n => n.Name).ToArray());
            Assert.Equal(2, project.ChildCount);
            // Renaming inside the copy must leave the original emitter's name unchanged, so the
            // clone shares no nodes.
            copiedProject.ChildList[0].Name = "Renamed";
            Assert.Equal("Shown", shown.Name);
        }

        [Fact]
        public void ReverseWalk_TakesTheChildFilterAndTimingsIntoNestedGroups()
        {
            var solution = new Solution();
            var project = new EffectProject { Name = "Project" };
            var emitter = new EffectEmitter { Name = "Spark" };
            solution.Add(project);
            project.Add(emitter);
            emitter.Add(new EffectField { Name = "Pull" });

            var visited = new System.Collections.Generic.List<string>();
            var closed = new System.Collections.Generic.List<string>();
            // The filter g => g != emitter stops the walk from entering the emitter, so Pull is
            // never visited. Children come before parents: Spark, then Project. The closing
            // callback lists the same nodes and then the solution itself.
            solution.ReverseTraverseNode(n => visited.Add(n.Name), g => g != emitter, null, null, n => closed.Add(n.Name));

            Assert.Equal(new[] { "Spark", "Project" }, visited.ToArray());
            Assert.Equal(new[] { "Spark", "Project", solution.Name }, closed.ToArray());
        }
    }
}
