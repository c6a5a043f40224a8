/*
 * Drives the effects shown in the scene view. The constructor initializes the effect system, takes
 * its resource manager, and points that manager at the database and cache directories, which
 * reloads resources. It then registers the control with PlayManager and ApplicationManager, and
 * Dispose undoes this. AddEffect first walks the project tree to load and register referenced
 * solution files, then has the effect system create the effect and wraps it in a
 * SceneViewEffectObject. Update and Draw forward to every object in the list. referenceSolutions
 * and the resource manager's registered solutions are cleared together so they stay in step.
 */
using System;
using System.Collections.Generic;

using Fenvarex.Math;
using Fenvarex.BM.Plugin.SceneView;
using Fenvarex.Util;

namespace Fenvarex.BM.IdeCore
{
    public class SceneViewEffectControl : IDisposable, PlayableInterface
    {
        private IBMEffectSystem effect_system_;
        private ISceneViewRenderer renderer_;
        private IBMResourceManager resource_manager_;
        private string assembly_name_;
        /// <summary>
        /// Solutions already loaded for reference nodes; LoadResource checks it by Filename so each
        /// referenced name is loaded and registered once.
        /// </summary>
        private List<IDEParam.Solution> referenceSolutions = new List<IDEParam.Solution>();

        public IBMResourceManager ResourceManager
        {
            get { return resource_manager_; }
        }
        /// <summary>
        /// The profile getters read the effect system's counters; Draw calls ResetProfile and
        /// ResetDrawProfile before drawing any effect.
        /// </summary>
        public int Profile_Draw_VertexProcessCount
        {
            get { return effect_system_.Profile_Draw_VertexProcessCount; }
        }
        public int[] Profile_Draw_PrimitiveProcessCount
        {
            get { return effect_system_.Profile_Draw_PrimitiveProcessCount; }
        }
        public int Profile_Draw_TextureSwitchCount
        {
            get { return effect_system_.Profile_Draw_TextureSwitchCount; }
        }
        public int Profile_Draw_ShaderSwitchCount
        {
            get { return effect_system_.Profile_Draw_ShaderSwitchCount; }
        }
        public int Profile_Draw_VertexArrayDrawCount
        {
            get { return effect_system_.Profile_Draw_VertexArrayDrawCount; }
        }
        public int Profile_Memory_AllocatedSize
        {
            get { return effect_system_.Profile_Memory_AllocatedSize; }
        }

        private List<SceneViewEffectObject> effect_list_ = new List<SceneViewEffectObject>();

        public SceneViewEffectControl(IBMEffectSystem effectSystem, ISceneViewRenderer renderer)
        {
            renderer_ = renderer;
            assembly_name_ = string.Empty;

            effect_system_ = effectSystem;
            // InitializeSystem must come before ResourceManagerInstance and
            // NotifyDatabaseDirChange, which both use the resource manager.
            effect_system_.InitializeSystem();
            resource_manager_ = effect_system_.ResourceManagerInstance();

            NotifyDatabaseDirChange();

            // Registration happens after the effect system and resources are set up.
            PlayManager.Instance.AddPlayable(this);
            ApplicationManager.Instance.AddSceneControl(this);
        }

        public void NotifyDatabaseDirChange()
        {
            IBMResourceManager r = resource_manager_;
            // Re-reads both directories from DatabaseManager, then reloads so resources come from
            // the new location.
            r.DatabaseDir = DatabaseManager.Instance.DatabaseDir;
            r.CacheBaseDir = DatabaseManager.IdeWorkPath;
            ReloadResource();
        }

        public void ReloadResource()
        {
            resource_manager_.Reload();
            // Dropping the loaded references after a reload makes the next AddEffect load
            // referenced solutions from disk again.
            referenceSolutions.Clear();
            resource_manager_.UnregisterAllBmsln();
        }

        public void Dispose()
        {
            RemoveAllEffect();
            referenceSolutions.Clear();
            resource_manager_.UnregisterAllBmsln();

            if (effect_system_ != null)
            {
                effect_system_.FinalizeSystem();
                effect_system_.Dispose();
            }

            PlayManager.Instance.RemovePlayable(this);
            ApplicationManager.Instance.RemoveSceneControl(this);
        }

        /// <summary>
        /// Recursive walk over the children of gp. An ObjectNode of type ObjectReference with a
        /// non-empty reference name loads BmslnDatabaseDir + name + ".bmsln", for example name "fx"
        /// gives the path ending in "fx.bmsln". EffectNull and EffectProject children are walked in
        /// turn, and other node kinds are ignored. A failed load (null) records nothing, so a later
        /// call tries that file again.
        /// </summary>
        private void LoadResource(IDEParam.GroupNodeBase gp)
        {
            foreach (IDEParam.NodeBase child in gp.ChildList)
            {
                if (child is IDEParam.ObjectNode)
                {
                    if (child.UberParam.Basic_Meta_NodeType == Enums.NodeType.ObjectReference &&
                        child.UberParam.Basic_Basic_ReferenceNodeName.Length > 0)
                    {
                        if (!referenceSolutions.Exists(rf => rf.Filename == child.UberParam.Basic_Basic_ReferenceNodeName))
                        {
                            IDEParam.Solution rs = DatabaseManager.Instance.LoadBmsln(
                                DatabaseManager.Instance.BmslnDatabaseDir + child.UberParam.Basic_Basic_ReferenceNodeName + ".bmsln");
                            if (rs != null)
                            {
                                referenceSolutions.Add(rs);
                                resource_manager_.RegisterBmsln(child.UberParam.Basic_Basic_ReferenceNodeName, rs.UberParam);
                            }
                        }
                    }
                }
                else if (child is IDEParam.EffectNull || child is IDEParam.EffectProject)
                {
                    LoadResource(child as IDEParam.GroupNodeBase);
                }
            }
        }

        public SceneViewEffectObject AddEffect(IDEParam.EffectProject ep, int random_seed)
        {
            // References are loaded and registered before CreateEffect, so the effect can find
            // them when it is built.
            LoadResource(ep);

            SceneViewEffectObject seo = null;
            // Any exception while creating or wrapping the effect is written to the console and
            // the method returns null. A null from CreateEffect also yields null. Only objects
            // that were built enter effect_list_.
            try
            {
                IBMEffect ei = effect_system_.CreateEffect(ep.UberParam);
                if (ei != null)
                {
                    seo = new SceneViewEffectObject(ei, renderer_, ep.UberParam);
                    effect_list_.Add(seo);
                }
            }
            catch (Exception e)
            {
                seo = null;
                Console.WriteLine("ERROR: " + e.Message);
            }

            return seo;
        }

        public void RemoveEffect(SceneViewEffectObject seo)
        {
            // Like RemoveAllEffect, the effect system releases what it created.
            if (effect_list_.Remove(seo))
            {
                this.effect_system_.ReleaseEffect(seo.EffectInterface);
            }
        }

        public void RemoveAllEffect()
        {
            // Every listed effect is handed back to the effect system before the list is emptied.
            foreach (SceneViewEffectObject seo in effect_list_)
            {
                this.effect_system_.ReleaseEffect(seo.EffectInterface);
            }
            effect_list_.Clear();
        }

        public void Update()
        {
            // Advances the effects in the order they were added.
            foreach (SceneViewEffectObject seo in effect_list_)
            {
                seo.Update();
            }
        }

        /// <summary>
        /// Clears the profile counters, then draws each effect in list order with the same matrix,
        /// camera, depth-texture flag and draw mode.
        /// </summary>
        public void Draw(Matrix44 m, SceneViewCameraObject ca, bool depth_texture, SceneViewEffectObject.DrawModeType draw_mode)
        {
            effect_system_.ResetProfile();

            effect_system_.ResetDrawProfile();

            // エフェクトの根本
            foreach (SceneViewEffectObject seo in effect_list_)
            {
                seo.SetMatrix(m);
                seo.Draw(renderer_, ca, depth_texture, draw_mode);
            }
        }
    }
}
