/*
 * Maps keyboard shortcuts to editor actions and runs them for the active form. A single instance
 * held in a static field fills four tables: force-global actions, global actions, actions keyed by
 * form type and key, and actions for any docking form. Process decides which tables may answer,
 * based on the active form and the focused control. ProcessCore looks up the trimmed key in those
 * tables in a fixed order and stops at the first hit. A true result tells the caller the key was
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvarex.BM.IdeCore.cmd.run;
using Fenvarex.Util;
namespace Fenvarex.BM.IdeCore
{
  class ShortcutManager
   {
    /// <summary>
    /// Instance field initializers run before this body, so the dictionaries exist when Registry
    /// adds to them.
    /// </summary>
    ShortcutManager()
     {
      Initialize();

      Registry();
     }

    /// <summary>
    /// With an active form, force-global entries such as undo are tried whatever has focus. The
    /// other tables are tried only when no control is focused or the focused one is a Panel, so
    /// Left with a TextBox focused does not step playback.
    /// </summary>
    public bool Process(Keys key_data)
     {
      var active_form=ApplicationManager.Instance.ActiveForm;

      if(active_form!=null)
       {
        var active_control=DotNet.Instance.ActiveControlFromContainerControl(active_form);

        if(ProcessCore(true,key_data,active_form))
         {
          return true;
         }

        if(active_control==null || active_control is Panel)
         {
          if(ProcessCore(false,key_data,active_form))
           {
            return true;
           }
         }

        return false;
       }
      else
       {
        // With no active form only the global table is consulted: the force-global table is
        // skipped and the form checks fail on null.
        return ProcessCore(false,key_data,null);
       }
     }

    Keys KeysTrim(Keys key_data)
     {
      // Keeps the key code and the Shift, Control and Alt bits and drops all other bits;
      // Keys.Control|Keys.Z passes through unchanged.
      key_data&=Keys.KeyCode|Keys.Shift|Keys.Control|Keys.Alt;

      return key_data;
     }

    /// <summary>
    /// is_force selects the force-global table alone. Otherwise the global, form-local and docking
    /// tables are tried in that order, so a globally bound key such as Home never reaches a
    /// form-local entry.
    /// </summary>
    bool ProcessCore(bool is_force,Keys key_data,Form form)
     {
      key_data=KeysTrim(key_data);

      Action func=null;

      if(is_force)
       {
        if(force_global_dict_.TryGetValue(key_data,out  func))
         {
          func();
          return true;
         }
       }
      else
       {
        if(global_dict_.TryGetValue(key_data,out func))
         {
          func();
          return true;
         }

        var local_func=default(Action<Form>);

        // The lookup uses the type the form reports through ShortcutBaseType, which need not be
        // its runtime type.
        if((form is ShortcutReceiveInterface) && form_local_dict_.TryGetValue(new FormKeys((form as ShortcutReceiveInterface).ShortcutBaseType(),key_data),out local_func))
         {
          local_func(form);

          return true;
         }
        var local_func2=default(Action<DockingFormBase>);

        // Reached only when no form-local entry matched, so a form-local Space binding would take
        // precedence over this one.
        if((form is DockingFormBase) && dockform_local_dict_.TryGetValue(key_data,out local_func2))
         {
          local_func2(form as DockingFormBase);

          return true;
         }
       }

      return false;
     }
    void Initialize()
     {

     }

    /// <summary>
    /// Registration uses Add, which throws ArgumentException on a duplicate key; any such throw
    /// escapes the constructor of the single instance.
    /// </summary>
    void Registry()
     {
      RegistryForceGlobal();
      RegistryGlobal();
      RegistryFormLocal();
      RegistryDockFormLocal();
     }
    /// <summary>
    /// Key for the form-local table: a form type plus a trimmed key, compared by value through
    /// FormKeysComparer.
    /// </summary>
    class FormKeys
     {
      public FormKeys(Type t,Keys k)
       {
        this.Type=t;
        this.Keys=k;
       }
      public Type Type{get;set;}
      public Keys Keys{get;set;}
     }
    class FormKeysComparer:IEqualityComparer<FormKeys>
     {
      public bool Equals(FormKeys x,FormKeys y)
       {
        return x.Type==y.Type && x.Keys==y.Keys;
       }
      public int GetHashCode(FormKeys obj)
       {
        // XOR of both hashes, so equal pairs give equal hashes as Equals requires.
        return obj.Type.GetHashCode()^obj.Keys.GetHashCode();
       }
     }
    /// <summary>
    /// Keys here include modifiers, so Ctrl+Z and Z are different entries.
    /// </summary>
    Dictionary<Keys,Action> force_global_dict_=new Dictionary<Keys,Action>();
    Dictionary<Keys,Action> global_dict_=new Dictionary<Keys,Action>();
    Dictionary<FormKeys,Action<Form>> form_local_dict_=new Dictionary<FormKeys,Action<Form>>(new FormKeysComparer());
    /// <summary>
    /// Actions for any DockingFormBase, whatever its concrete type.
    /// </summary>
    Dictionary<Keys,Action<DockingFormBase>> dockform_local_dict_=new Dictionary<Keys,Action<DockingFormBase>>();
    private static ShortcutManager instance_=new ShortcutManager();

    public static ShortcutManager Instance
     {
      get
       {
        return instance_;
       }
     }
    void RegistryForceGlobal()
     {
      {
       force_global_dict_.Add(Keys.Control|Keys.Z,() => 
       {
        UndoManager.Instance.Undo();
       });
      }

      {
       force_global_dict_.Add(Keys.Control|Keys.Y,() => 
       {
        UndoManager.Instance.Redo();
       });
      }

      {
       // Ctrl+Y and Ctrl+Shift+Z both redo.
       force_global_dict_.Add(Keys.Control|Keys.Shift|Keys.Z,() => 
       {
        UndoManager.Instance.Redo();
       });
      }
     }

    void RegistryGlobal()
     {
      {
       global_dict_.Add(Keys.Home,() => 
       {
        cmd.run.PlayManager.MoveStartFrame();
       });
      }

      {
       global_dict_.Add(Keys.End,() => 
       {
        cmd.run.PlayManager.MoveEndFrame();
       });
      }

      {
       global_dict_.Add(Keys.Left,() => 
       {
        cmd.run.PlayManager.StepBack();
       });
      }

      {
       global_dict_.Add(Keys.Right,() => 
       {
        cmd.run.PlayManager.StepForward();
       });
      }

      {
       global_dict_.Add(Keys.Up,() => 
       {
        cmd.run.PlayManager.PlayCurrent();
       });
      }

      {
       // Shift+Up is a separate key value from Up, so it runs PlayBegin while plain Up runs
       // PlayCurrent.
       global_dict_.Add(Keys.Up|Keys.Shift,() => 
       {
        cmd.run.PlayManager.PlayBegin();
       });
      }

      {
       global_dict_.Add(Keys.Down,() => 
       {
        cmd.run.PlayManager.Stop();
       });
      }
     }

    void RegistryFormLocal()
     {
      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.A),(form) => 
       {
        (form as SchematicViewForm).FrameAll();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.S),(form) => 
       {
        (form as SchematicViewForm).FrameSelectll();
       });
      }
      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.Q),(form) => 
       {
        (form as SchematicViewForm).ScaleDown();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.W),(form) => 
       {
        (form as SchematicViewForm).ScaleUp();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.E),(form) => 
       {
        (form as SchematicViewForm).ScaleReset();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.I),(form) => 
       {
        (form as SchematicViewForm).DispositionNode();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.C),(form) => 
       {
        (form as SchematicViewForm).CopySelectedNode();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.Delete),(form) => 
       {
        (form as SchematicViewForm).RemoveSelectedNode();
       });
      }

      {
       // Delete and D both remove the selected nodes. D is also bound on SceneViewForm, which is a
       // distinct key because the form type is part of it.
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.D),(form) => 
       {
        (form as SchematicViewForm).RemoveSelectedNode();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.X),(form) => 
       {
        (form as SchematicViewForm).DisconnectFromParent();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.O),(form) => 
       {
        (form as SchematicViewForm).Connect();
       });
      }

      {
       // Indexer assignment replaces the E binding added above, so E runs FlipExpand, not
       // ScaleReset, on SchematicViewForm; Add would throw here.
       form_local_dict_[new FormKeys(typeof(SchematicViewForm),Keys.E)]=(form) => 
       {
        (form as SchematicViewForm).FlipExpand();
       };
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SchematicViewForm),Keys.V),(form) => 
       {
        (form as SchematicViewForm).FlipVisible();
       });
      }
      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.B),(form) => 
       {
        (form as SceneViewForm).RotateGrayscaleColor();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.G),(form) => 
       {
        (form as SceneViewForm).ToggleGridVisible();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.Z),(form) => 
       {
        (form as SceneViewForm).ToggleDepthObjectVisible();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.F),(form) => 
       {
        (form as SceneViewForm).ToggleFogVisible();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.P),(form) => 
       {
        (form as SceneViewForm).ToggleProfileVisible();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.R),(form) => 
       {
        (form as SceneViewForm).ResetCamera();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(SceneViewForm),Keys.D),(form) => 
       {
        (form as SceneViewForm).RotateDrawMode();
       });

      }      {
       form_local_dict_.Add(new FormKeys(typeof(TimelineViewForm),Keys.Q),(form) => 
       {
        (form as TimelineViewForm).ScaleDown();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(TimelineViewForm),Keys.W),(form) => 
       {
        (form as TimelineViewForm).ScaleUp();
       });
      }

      {
       // TimelineViewForm keeps E as ScaleReset, since the replacement above applies only to
       // SchematicViewForm.
       form_local_dict_.Add(new FormKeys(typeof(TimelineViewForm),Keys.E),(form) => 
       {
        (form as TimelineViewForm).ScaleReset();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(TimelineViewForm),Keys.T),(form) => 
       {
        (form as TimelineViewForm).NodeExpansion();
       });
      }

      {
       form_local_dict_.Add(new FormKeys(typeof(TimelineViewForm),Keys.R),(form) => 
       {
        (form as TimelineViewForm).NodeCollapse();
       });
      }


     }

    void RegistryDockFormLocal()
     {
      {
       // Space toggles floating on any docking form that has no form-local Space entry of its own.
       dockform_local_dict_.Add(Keys.Space,(form) => 
       {
        form.Shortcut_ToggleFloat();
       });
      }
     }

   }
}
