/*
 * Shows the 2D image layers and preview models of Image2dProject objects in a scene view.
 * SceneViewImage2dControl registers with the play and application managers and owns one
 * Image2dResourceManager, a name-keyed texture cache that every SceneViewImage2dObject it creates
 * shares. It passes Draw, DrawModel and reload calls on to each object. A reload rebuilds the
 * cache first, then each object rebuilds its image and model lists from it. Each object keeps its
 * image list indexed in step with its project's ChildList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvarex.BM.Enums;
using Fenvarex.BM.IDEParam;
using Fenvarex.BM.Plugin;
using Fenvarex.BM.Plugin.Preview;
using Fenvarex.BM.Plugin.RenderDevice;
using DepthTestType = Fenvarex.BM.Plugin.RenderDevice.DepthTestType;
using Fenvarex.ImageLoader;

namespace Fenvarex.BM.IdeCore
{
	public class SceneViewImage2dControl : System.IDisposable, PlayableInterface
	{
		public SceneViewImage2dControl()
		{
			this.resource_manager_ = new Image2dResourceManager();
			// Runs before registration, so the resource manager has its texture directory before
			// any frame or event reaches this control; the object list is still empty here, so
			// only the cache reload does any work.
			this.NotifyDatabaseDirChange();
			PlayManager.Instance.AddPlayable(this);
			ApplicationManager.Instance.AddSceneControl(this);
		}

		#region IDisposable
		public void Dispose()
		{
			PlayManager.Instance.RemovePlayable(this);
			ApplicationManager.Instance.RemoveSceneControl(this);
		}
		#endregion IDisposable

		#region custom

		public SceneViewImage2dObject AddImage2d(Image2dProject p)
		{
			var obj = new SceneViewImage2dObject(p, this.resource_manager_);
			this.image_obj_list_.Add(obj);
			return obj;
		}

		public void RemoveImage2d(SceneViewImage2dObject s)
		{
			this.image_obj_list_.Remove(s);
		}

		public void RemoveAllImage2d()
		{
			this.image_obj_list_.Clear();
			// Disposes every cached texture and empties the cache, after the objects that used
			// them have been dropped.
			this.resource_manager_.Dispose();
		}

		#endregion custom

		#region PlayableInterface
		public void Update()
		{
		}

		public void Draw()
		{
			foreach(var obj in this.image_obj_list_) {
				obj.Draw();
			}
		}

		public void DrawModel()
		{
			foreach(var obj in this.image_obj_list_) {
				obj.DrawModel();
			}
		}
		#endregion PlayableInterface

		#region SingletonEventListener
		public void NotifyDatabaseDirChange()
		{
			this.resource_manager_.TextureDatabaseDir = DatabaseManager.Instance.TextureDatabaseDir;
			this.ReloadResource();
		}

		public void ReloadResource()
		{
			// The cache is rebuilt before the objects refresh, so their Load calls get the new
			// textures rather than the disposed ones.
			this.resource_manager_.Reload();
			foreach(var s in this.image_obj_list_) {
				s.ReloadResource(this.resource_manager_);
			}
		}

		public void DestroyResource()
		{

		}
		#endregion SingletonEventListener

		#region member variable

		private Image2dResourceManager resource_manager_;
		private List<SceneViewImage2dObject> image_obj_list_ = new List<SceneViewImage2dObject>();
		#endregion member variable
	}

	public class Image2dResourceManager : System.IDisposable
	{
		/// <summary>
		/// Extensions are tried in this order and the first existing file wins, so a .dds file
		/// beats a .png file of the same name.
		/// </summary>
		private List<string> ext_list_ = new List<string>();
		private Dictionary<string, Image2D> tex_list_ = new Dictionary<string, Image2D>();

		public Image2dResourceManager()
		{
			this.ext_list_.Add(".dds");
			this.ext_list_.Add(".bmp");
			this.ext_list_.Add(".png");
			this.ext_list_.Add(".tga");;
		}

		#region IDisposable
		public void Dispose()
		{
			foreach(var tex in this.tex_list_.Values) {
				tex.Dispose();
			}
			this.tex_list_.Clear();
		}
		#endregion IDisposable

		#region property

		public string TextureDatabaseDir {
			get;
			set;
		}

		#endregion property

		#region custom

		public Image2D Load(string name)
		{
			// Each key is matched with string.CompareTo, which compares by culture; a match
			// returns the cached texture.
			foreach(var key in this.tex_list_.Keys)
			{
				if(0 == name.CompareTo(key)) {
					return this.tex_list_[key];
				}
			}
			// On a miss the texture is loaded from disk; if no file exists the result is null and
			// nothing is cached, so the next call for that name searches the disk again.
			return this.Add(this.tex_list_, name);
		}

		private Image2D Add(Dictionary<string, Image2D> list, string name)
		{
			foreach(var ext in this.ext_list_)
			{
				// The path is built by plain concatenation, so directory "tex/" and name "sky" try
				// tex/sky.dds, tex/sky.bmp, tex/sky.png and tex/sky.tga in turn.
				var path = this.TextureDatabaseDir + name + ext;
				if(File.Exists(path)) {
					var tex = new Image2D(Loader.LoadFromFile(path), true, 1.0f);
					list.Add(name, tex);
					return tex;
				}
			}
			return null;
		}

		public void Reload()
		{
			// Every cached name is loaded again into a fresh dictionary, and names whose files are
			// now gone drop out. The old textures are disposed only after the new ones exist, and
			// then the dictionaries are swapped.
			var tex_list = new Dictionary<string, Image2D>();
			foreach(var name in this.tex_list_.Keys) {
				this.Add(tex_list, name);
			}
			this.Dispose();
			this.tex_list_ = tex_list;
		}
		#endregion custom
	}

	public class SceneViewImage2dObject
	{
		public SceneViewImage2dObject(
			Image2dProject image2d_project,
			Image2dResourceManager res_man)
		{
			this.image2d_project_ = image2d_project;
			this.MakeImageList(res_man);
		}

		#region custom

		public void MakeImageList(Image2dResourceManager res_man)
		{
			this.image_list_.Clear();
			this.model_list_.Clear();

			// The shared preview plugin, looked up by name, is unloaded before the model list is
			// rebuilt.
			IPreviewModelPlugin dummyModelPlugin = PluginManager.Instance.PreviewModelPlugins.Find("PreviewModelPlugin");
			if(dummyModelPlugin != null) {
				dummyModelPlugin.Unload();
			}

			// image
			foreach(var node in this.image2d_project_.ChildList) {
				var param = node.UberParam;
				// Exactly one entry is added per child node, null when the node names no texture
				// or no file is found, which keeps image_list_ index-aligned with ChildList for
				// Draw.
				if(param.Texture_Layer1_PictureName.Length != 0) {
					this.image_list_.Add(res_man.Load(param.Texture_Layer1_PictureName));
				} else {
					this.image_list_.Add(null);
				}
			}
			// model
			foreach(var node in this.image2d_project_.ChildList) {
				var param = node.UberParam;
				if(param.Model_Basic_ModelName.Length != 0) {
					var original = PluginManager.Instance.PreviewModelPlugins.Find("PreviewModelPlugin");
					if(original != null) {
						// The shared instance is used directly when it holds no file; otherwise a
						// clone is made, so each model node keeps its own import and Tag.
						if(original.FileName == string.Empty) {
							original.Import(this.SearchFile(param.Model_Basic_ModelName));
							original.Tag = param;
							this.model_list_.Add(original);
						} else {
							var clone = original.Clone();
							clone.Import(this.SearchFile(param.Model_Basic_ModelName));
							clone.Tag = param;
							this.model_list_.Add(clone);
						}
					}
				}
			}
		}

		private Uri SearchFile(string source)
		{
			// full path
			if(source.Length > 2 && source[1] == ':') {
				// A source whose second character is ':', such as C:\models\box, is treated as an
				// absolute path, and .fbx is tried before .dae.
				if(File.Exists(source + ".fbx")) {
					return new Uri(source + ".fbx");
				}
				if(File.Exists(source + ".dae")) {
					return new Uri(source + ".dae");
				}
			} else {
				// For a relative name, for example "box", the order is DatabaseDir+box.fbx,
				// ModelDatabaseDir+box.fbx, DatabaseDir+box.dae, ModelDatabaseDir+box.dae, and the
				// first file found wins.
				if(File.Exists(DatabaseManager.Instance.DatabaseDir + source + ".fbx")) {
					return new Uri(DatabaseManager.Instance.DatabaseDir + source + ".fbx");
				}
				if(File.Exists(DatabaseManager.Instance.ModelDatabaseDir + source + ".fbx")) {
					return new Uri(DatabaseManager.Instance.ModelDatabaseDir + source + ".fbx");
				}
				if(File.Exists(DatabaseManager.Instance.DatabaseDir + source + ".dae")) {
					return new Uri(DatabaseManager.Instance.DatabaseDir + source + ".dae");
				}
				if(File.Exists(DatabaseManager.Instance.ModelDatabaseDir + source + ".dae")) {
					return new Uri(DatabaseManager.Instance.ModelDatabaseDir + source + ".dae");
				}
			}
			return new Uri("c:\\");
		}

		#endregion custom

		#region PlayableInterface
		public void Update()
		{
		}

		public void Draw()
		{
			if(this.image2d_project_.ChildCount == 0) {
				return;
			}
			if(this.image_list_.Count == 0) {
				return;
			}

			var r = RenderDeviceInterfaceManager.Interface;
			int i = 0;
			foreach(var node in this.image2d_project_.ChildList) {
				var param = node.UberParam;
				if(param.Basic_Meta_Display) {
					// i advances for every node, including hidden nodes and nodes without a
					// texture, so it stays that node's index into image_list_.
					var image = image_list_[i];
					if(image == null) {
						i++;
						continue;
					}

					switch(param.Blend_Basic_BlendType)
					{
						default:
						case BlendType.Non:
							r.SetBlendOperation(BlendOp.Zero, BlendOp.One);
							break;

						case BlendType.Semitrans:
							r.SetBlendOperation(BlendOp.InvSrcAlpha, BlendOp.SrcAlpha);
							break;

						case BlendType.SemiAdd:
							r.SetBlendOperation(BlendOp.One, BlendOp.SrcAlpha);
							break;

						case BlendType.SemiSub:
							r.SetBlendOperation(BlendOp.InvSrcAlpha, BlendOp.Zero);
							break;

						case BlendType.Add:
							r.SetBlendOperation(BlendOp.One, BlendOp.One);
							break;

						case BlendType.Sub:
							r.SetBlendOperation(BlendOp.InvSrcColor, BlendOp.Zero);
							break;

						case BlendType.Reverse:
							r.SetBlendOperation(BlendOp.InvSrcColor, BlendOp.InvDstColor);
							break;
					}

					// Each image is drawn with depth test Always, a 2D view at the origin, and a
					// projection sized to that image's own width and height.
					r.SetDepthTestType(DepthTestType.Always);
					r.Set2DViewMatrix(0, 0, 0);
					r.Set2DProjectionMatrix(image.ImageWidth, image.ImageHeight, true, false);
					image.Draw();
				}
				i++;
			}
		}

		public void DrawModel()
		{
			int frame = PlayManager.Instance.CurrentFrame;
			foreach(var m in this.model_list_) {
				// Tag is the node's parameter object set in MakeImageList, so the model name and
				// visibility are read live on every frame.
				var param = m.Tag as UberParamStorage;
				if(param.Model_Basic_ModelName.Length != 0 && param.Basic_Meta_Display) {
					m.Update(frame, true);
					m.Draw();
				}
			}
		}
		#endregion PlayableInterface

		#region SingleEventListener
		public void ReloadResource(Image2dResourceManager res_man)
		{
			this.MakeImageList(res_man);
		}

		public void DestroyResource()
		{
			foreach(var image in this.image_list_) {
				if(image != null) {
					image.Dispose();
				}
			}
		}
		#endregion SingleEventListener

		#region member variable

		private Image2dProject image2d_project_;
		private List<Image2D> image_list_ = new List<Image2D>();
		private List<IPreviewModelPlugin> model_list_ = new List<IPreviewModelPlugin>();
		#endregion member variable
	}
}
